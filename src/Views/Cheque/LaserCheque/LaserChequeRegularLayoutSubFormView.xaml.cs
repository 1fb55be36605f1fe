/*
 * Laser cheque regular layout. It is a RegularChequeLayoutSubFormView whose content comes entirely
 * from its XAML, loaded by the constructor.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserCheque
{
    /// <summary>
    /// Interaction logic for LaserChequeRegularLayoutSubFormView.xaml
    /// </summary>
    public partial class LaserChequeRegularLayoutSubFormView : RegularChequeLayoutSubFormView
    {
        #region Constructor

        public LaserChequeRegularLayoutSubFormView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
