/*
 * Code-behind for the LaserPay regular subview. It only loads its XAML and can fill the
 * RegularChequeView slot of a cheque view.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserPay_2009 
{
    /// <summary>
    /// Interaction logic for LaserPayRegularLayoutSubFormView.xaml
    /// </summary>
    public partial class LaserPayRegularLayoutSubFormView : RegularChequeLayoutSubFormView
    {
        #region Members

        #endregion

        public LaserPayRegularLayoutSubFormView()
        {
            InitializeComponent();
        }

        #region Overrides of SubFormViewPlaceHolder

        #endregion

    }
}
