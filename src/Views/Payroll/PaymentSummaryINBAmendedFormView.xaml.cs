/*
 * Builds the amended INB payment summary view from its XAML and adds nothing beyond
 * PaymentSummaryBaseFormView.
 */
namespace VALNEVIK.Huxley.RF.Forms.Views.Payroll
{
    public partial class PaymentSummaryINBAmendedFormView : PaymentSummaryBaseFormView
    {
        public PaymentSummaryINBAmendedFormView()
        {
            this.InitializeComponent();
        }
    }
}
