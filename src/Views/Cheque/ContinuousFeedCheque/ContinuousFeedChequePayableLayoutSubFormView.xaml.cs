/*
 * Payable cheque layout that ContinuousFeedChqFormView creates with a 20, 230 margin and exposes
 * as PayableChequeView.
 */
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.ContinuousFeedCheque;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.ContinuousFeedCheque
{
    /// <summary>
    /// Interaction logic for ContinuousFeedChequePayableLayoutSubFormView.xaml
    /// </summary>
    public partial class ContinuousFeedChqPayableLayoutSubFormView : PayableChequeLayoutSubFormView
    {
        public ContinuousFeedChqPayableLayoutSubFormView()
        {
            // Builds the controls declared in the matching XAML; without it the view stays empty.
            this.InitializeComponent();
        }
    }
}
