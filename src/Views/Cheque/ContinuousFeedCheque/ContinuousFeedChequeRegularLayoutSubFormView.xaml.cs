/*
 * Regular cheque layout that ContinuousFeedChqFormView creates with a 20, 230 margin and exposes
 * as RegularChequeView.
 */
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.ContinuousFeedCheque;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.ContinuousFeedCheque
{
    /// <summary>
    /// Interaction logic for ContinuousFeedChequeRegularLayoutSubFormView.xaml
    /// </summary>
    public partial class ContinuousFeedChqRegularLayoutSubFormView : RegularChequeLayoutSubFormView
    {
        public ContinuousFeedChqRegularLayoutSubFormView()
        {
            // Builds the controls declared in the matching XAML; without it the view stays empty.
            this.InitializeComponent();
        }
    }
}
