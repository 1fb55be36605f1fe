/*
 * Code-behind that only initialises the markup-defined components; layout and bindings live in
 * markup and FormView.
 */
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.MailingLabels
{
    public partial class MailingLabels2_x_7perpageFormView : FormView
    {
        public MailingLabels2_x_7perpageFormView()
        {
            InitializeComponent();
        }
    }
}
