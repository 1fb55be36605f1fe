/*
 * Code-behind for the LaserPay refund subview. It only loads its XAML and can fill the
 * RefundChequeView slot of a cheque view.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserPay_2009
{
    /// <summary>
    /// Interaction logic for LaserPayRefundLayoutSubFormView.xaml
    /// </summary>
    public partial class LaserPayRefundLayoutSubFormView : RefundChequeLayoutSubFormView
    {
        #region Members

        #endregion

        public LaserPayRefundLayoutSubFormView()
        {
            InitializeComponent();
        }

        #region Overrides of SubFormViewPlaceHolder

        #endregion

    }
}
