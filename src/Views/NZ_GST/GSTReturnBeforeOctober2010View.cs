/*
 * Code-behind with no logic of its own; the form's layout and bindings come from its markup and
 * FormView.
 */
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.NZ_GST
{
    public partial class GSTReturnBeforeOctober2010View : FormView
    {
        public GSTReturnBeforeOctober2010View()
        {
            InitializeComponent();
        }

    }
}
