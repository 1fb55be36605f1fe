// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Windows.Controls;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Controls
{
    public class RFImage : Image
    {
    }

    public class RFTextBox : TextBox
    {
        protected virtual bool SupressDashBorderAtDesignTime { get { return false; } }
    }
}
