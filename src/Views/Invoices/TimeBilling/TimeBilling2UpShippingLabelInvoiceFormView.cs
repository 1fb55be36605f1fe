/*
 * Defines a FormView whose constructor does nothing beyond building the controls declared in its
 * markup, where all of its layout lives.
 */
namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.TimeBilling
{
    using VALNEVIK.Huxley.RF.Forms.Views.Base;

    //----------------------------------------------------------------
    public partial class TimeBilling2UpShippingLabelInvoiceFormView : FormView
    {
        //----------------------------------------------------------------
        public TimeBilling2UpShippingLabelInvoiceFormView()
        {
            this.InitializeComponent();		
        }
    }
}
