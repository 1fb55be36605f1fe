/*
 * Code-behind for the LaserPay payable subview. It only loads its XAML and can fill the
 * PayableChequeView slot of a cheque view.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserPay_2009 
{
    /// <summary>
    /// Interaction logic for LaserPayPayablelayoutSubFormView.xaml
    /// </summary>
    public partial class LaserPayPayablelayoutSubFormView : PayableChequeLayoutSubFormView
    {
        #region Members

        #endregion

        public LaserPayPayablelayoutSubFormView()
        {
            InitializeComponent();
        }

        #region Overrides of SubFormViewPlaceHolder

        #endregion

    }
}
