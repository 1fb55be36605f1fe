/*
 * Builds the laser cheque form, creating one sub-view for each of the pay, regular, refund and
 * payable cheque layouts. Each sub-view is placed at the same fixed offset, and they are exposed
 * through the layout properties that ChequeViewBase declares.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserCheque
{
    /// <summary>
    /// Interaction logic for LaserChequeFormView.xaml
    /// </summary>
    public partial class LaserChequeFormView : ChequeViewBase
    {
        #region Constructor

        public LaserChequeFormView()
        {
            this.InitializeComponent();
            // The sub-view properties are filled only after the XAML has loaded.
            this.InitialiseSubViews();
        }

        private void InitialiseSubViews()
        {
            // Every sub-view gets the same margin of 20 left and 230 top, so each layout is drawn
            // in the same area of the form.
            this.PayChequeView = new LaserChequePaychequeLayoutSubFormView() { Margin = new Thickness(left: 20, top: 230, right: 0, bottom: 0) };
            this.RegularChequeView = new LaserChequeRegularLayoutSubFormView() { Margin = new Thickness(left: 20, top: 230, right: 0, bottom: 0) };
            this.RefundChequeView = new LaserChequeRefundLayoutSubFormView() { Margin = new Thickness(left: 20, top: 230, right: 0, bottom: 0) };
            this.PayableChequeView = new LaserChequePayableLayoutSubFormView() { Margin = new Thickness(left: 20, top: 230, right: 0, bottom: 0) };
        }

        #endregion

        #region Properties
        /// <summary>
        /// Overrides the base property declarations, so the base class reaches these laser-specific
        /// instances.
        /// </summary>
        public override PaychequeChequeLayoutSubFormView PayChequeView { get; set; }
        public override RegularChequeLayoutSubFormView RegularChequeView { get; set; }
        public override RefundChequeLayoutSubFormView RefundChequeView { get; set; }
        public override PayableChequeLayoutSubFormView PayableChequeView { get; set; }
        #endregion
    }
}
