/*
 * Code-behind that only loads the XAML of the payment form view. It adds no behaviour to FormView.
 */
using System.Windows;
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.ImportAssist
{
    /// <summary>
    /// Interaction logic for PaymentFormView.xaml
    /// </summary>
    public partial class PaymentFormView : FormView
    {
        public PaymentFormView()
        {
            InitializeComponent();
        }
    }
}
