/*
 * Pay cheque layout that ContinuousFeedChqFormView creates with a 20, 230 margin and exposes as
 * PayChequeView.
 */
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.ContinuousFeedCheque;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.ContinuousFeedCheque
{
    /// <summary>
    /// Interaction logic for ContinuousFeedChequePayChequeLayoutSubFormView.xaml
    /// </summary>
    public partial class ContinuousFeedChqPayChequeLayoutSubFormView : PaychequeChequeLayoutSubFormView
    {
        public ContinuousFeedChqPayChequeLayoutSubFormView()
        {
            // Builds the controls declared in the matching XAML; without it the view stays empty.
            this.InitializeComponent();
        }
    }
}
