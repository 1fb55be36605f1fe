// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;

namespace VALNEVIK.Huxley.RF.Core.Presentation.ViewModels
{
    public class RFRibbonWindowViewModel
    {
        protected virtual void OnSelectionServiceSelectionChanged(object sender, EventArgs e)
        {
        }
    }
}
