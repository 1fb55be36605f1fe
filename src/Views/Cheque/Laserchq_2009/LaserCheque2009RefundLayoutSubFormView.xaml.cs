/*
 * Laserchq_2009 refund layout. It is a RefundChequeLayoutSubFormView whose content comes entirely
 * from its XAML, loaded by the constructor.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.Laserchq_2009
{
    /// <summary>
    /// Interaction logic for LaserCheque2009RefundLayoutSubFormView.xaml
    /// </summary>
    public partial class Laserchq_2009RefundLayoutSubFormView : RefundChequeLayoutSubFormView
    {
        #region Constructor
        public Laserchq_2009RefundLayoutSubFormView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
