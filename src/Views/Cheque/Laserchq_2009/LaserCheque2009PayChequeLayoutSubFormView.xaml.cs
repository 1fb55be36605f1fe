/*
 * Laserchq_2009 pay cheque layout. It is a PaychequeChequeLayoutSubFormView whose content comes
 * entirely from its XAML, loaded by the constructor.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.Laserchq_2009
{
    /// <summary>
    /// Interaction logic for LaserCheque2009PayChequeLayoutSubFormView.xaml
    /// </summary>
    public partial class Laserchq_2009PayChequelayoutSubFormView : PaychequeChequeLayoutSubFormView
    {
        #region Constructor
        public Laserchq_2009PayChequelayoutSubFormView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
