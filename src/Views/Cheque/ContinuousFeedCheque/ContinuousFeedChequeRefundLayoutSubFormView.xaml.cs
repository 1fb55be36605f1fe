/*
 * Refund cheque layout that ContinuousFeedChqFormView creates with a 20, 230 margin and exposes as
 * RefundChequeView.
 */
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.ContinuousFeedCheque;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.ContinuousFeedCheque
{
    /// <summary>
    /// Interaction logic for ContinuousFeedChequeRefundLayoutSubFormView.xaml
    /// </summary>
    public partial class ContinuousFeedChqRefundLayoutSubFormView : RefundChequeLayoutSubFormView
    {
        public ContinuousFeedChqRefundLayoutSubFormView()
        {
            // Builds the controls declared in the matching XAML; without it the view stays empty.
            this.InitializeComponent();
        }
    }
}
