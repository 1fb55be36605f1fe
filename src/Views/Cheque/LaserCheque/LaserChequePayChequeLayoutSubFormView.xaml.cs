/*
 * Laser cheque pay cheque layout. It is a PaychequeChequeLayoutSubFormView whose content comes
 * entirely from its XAML, loaded by the constructor.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserCheque
{
    /// <summary>
    /// Interaction logic for LaserChequePayChequeLayoutSubFormView.xaml
    /// </summary>
    public partial class LaserChequePaychequeLayoutSubFormView : PaychequeChequeLayoutSubFormView
    {
        #region Constructor
        public LaserChequePaychequeLayoutSubFormView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
