/*
 * Code-behind for the LaserPay pay-cheque subview. It only loads its XAML and can fill the
 * PayChequeView slot of a cheque view.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserPay_2009 
{
    /// <summary>
    /// Interaction logic for LaserPayPayChequeLayoutSubFormView.xaml
    /// </summary>
    public partial class LaserPayPayChequeLayoutSubFormView : PaychequeChequeLayoutSubFormView
    {
        #region Members

        #endregion
     
        public LaserPayPayChequeLayoutSubFormView()
        {
            InitializeComponent();
        }

        #region Overrides of SubFormViewPlaceHolder

        #endregion

    }
}
