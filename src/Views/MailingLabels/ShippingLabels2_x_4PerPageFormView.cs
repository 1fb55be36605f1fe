/*
 * Form view code-behind with no logic of its own beyond loading the components declared in its
 * markup.
 */
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.MailingLabels
{
    public partial class ShippingLabels2_x_4PerPageFormView : FormView
    {
        public ShippingLabels2_x_4PerPageFormView()
        {
            InitializeComponent();
        }
    }
}
