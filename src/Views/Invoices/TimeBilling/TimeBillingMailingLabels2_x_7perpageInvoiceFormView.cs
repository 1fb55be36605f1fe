/*
 * Defines a FormView whose constructor only calls InitializeComponent, so every control, binding
 * and position for this form comes from its markup.
 */
namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.TimeBilling
{
    using VALNEVIK.Huxley.RF.Forms.Views.Base;

    //----------------------------------------------------------------
    public partial class TimeBillingMailingLabels2_x_7perpageInvoiceFormView : FormView
    {
        //----------------------------------------------------------------
        public TimeBillingMailingLabels2_x_7perpageInvoiceFormView()
        {
            this.InitializeComponent();		
        }
    }
}
