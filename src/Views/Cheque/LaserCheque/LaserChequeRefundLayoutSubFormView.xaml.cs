/*
 * Laser cheque refund layout. It is a RefundChequeLayoutSubFormView whose content comes entirely
 * from its XAML, loaded by the constructor.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserCheque
{
    /// <summary>
    /// Interaction logic for LaserChequeRefundLayoutSubFormView.xaml
    /// </summary>
    public partial class LaserChequeRefundLayoutSubFormView : RefundChequeLayoutSubFormView
    {
        #region Constructor
        public LaserChequeRefundLayoutSubFormView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
