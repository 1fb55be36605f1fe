// Stand-in for the host application that loads the form designer module: only the members the module calls.

namespace VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents.Base
{
    public class RFRibbonDialogWindow : System.Windows.Window
    {
    }

}
