using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.ContinuousFeedCheque;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.ContinuousFeedCheque
{
    /// <summary>
    /// Interaction logic for ContinuousFeedChequeFormView.xaml
    /// </summary>
    public partial class ContinuousFeedChqFormView : ChequeViewBase
    {
        /// <summary>
        /// Each of the four sub-layouts is created once here, before anything can read the
        /// overridden view properties.
        /// </summary>
        public ContinuousFeedChqFormView()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, so the sub-layouts are built on a view whose own
            // markup is already loaded.
            this.InitialiseSubViews();
        }

        /// <summary>
        /// Initialises the sub view.
        /// </summary>
        private void InitialiseSubViews()
        {
            // All four sub-layouts share the same offset of 20 left and 230 top, so each prints in
            // the same place below the main form; changing one alone would shift only that cheque
            // type.
            this.PayChequeView = new ContinuousFeedChqPayChequeLayoutSubFormView {Margin = new Thickness(20, 230, 0, 0)};
            this.RegularChequeView = new ContinuousFeedChqRegularLayoutSubFormView {Margin = new Thickness(20, 230, 0, 0)};
            this.RefundChequeView = new ContinuousFeedChqRefundLayoutSubFormView {Margin = new Thickness(20, 230, 0, 0)};
            this.PayableChequeView = new ContinuousFeedChqPayableLayoutSubFormView { Margin = new Thickness(20, 230, 0, 0) };
        }

        /// <summary>
        /// Overrides the view for pay cheque sub form <see cref="PaychequeChequeLayoutSubFormView" />.
        /// </summary>
        public override PaychequeChequeLayoutSubFormView PayChequeView { get; set; }

        /// <summary>
        /// Overrides the view for regular cheque sub form <see cref="RegularChequeLayoutSubFormView" />.
        /// </summary>
        public override RegularChequeLayoutSubFormView RegularChequeView { get; set; }

        /// <summary>
        /// Overrides the view for refund cheque sub form <see cref="RefundChequeLayoutSubFormView" />
        /// </summary>
        public override RefundChequeLayoutSubFormView RefundChequeView { get; set; }

        /// <summary>
        /// Overrides the view for payable cheque sub form <see cref="PayableChequeLayoutSubFormView" />
        /// </summary>
        public override PayableChequeLayoutSubFormView PayableChequeView { get; set; }
    }
}
