// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Services;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents.Base
{
    /// <summary>
    /// A dialog opened from the ribbon.
    /// </summary>
    public class RFRibbonDialogWindow : Window
    {
        public RFRibbonDialogWindow()
        {
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            SizeToContent = SizeToContent.WidthAndHeight;
        }

        public RFRibbonDialogWindow(IRFCommandService commandService) : this()
        {
            CommandService = commandService;
        }

        public IRFCommandService CommandService { get; }
    }
}
