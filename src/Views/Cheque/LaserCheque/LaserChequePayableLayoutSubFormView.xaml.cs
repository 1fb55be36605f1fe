/*
 * Laser cheque payable layout. It is a PayableChequeLayoutSubFormView whose content comes entirely
 * from its XAML, loaded by the constructor.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserCheque
{
    /// <summary>
    /// Interaction logic for LaserChequePayableLayoutSubFormView.xaml
    /// </summary>
    public partial class LaserChequePayableLayoutSubFormView : PayableChequeLayoutSubFormView
    {
        #region Constructor
        public LaserChequePayableLayoutSubFormView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
