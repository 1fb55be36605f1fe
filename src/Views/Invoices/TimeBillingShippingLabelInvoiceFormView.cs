/*
 * Defines a FormView whose constructor does nothing beyond building the controls declared in its
 * markup, where all of its layout lives.
 */
namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices
{
    using VALNEVIK.Huxley.RF.Forms.Views.Base;

    //----------------------------------------------------------------
    public partial class TimeBillingShippingLabelInvoiceFormView : FormView
    {
        //----------------------------------------------------------------
        public TimeBillingShippingLabelInvoiceFormView()
        {
            this.InitializeComponent();		
        }
    }
}
