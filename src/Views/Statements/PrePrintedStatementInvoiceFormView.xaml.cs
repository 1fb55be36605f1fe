/*
 * Backs a FormView subclass whose layout is declared in XAML, adding no code besides its
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Statements
{
    /// <summary>
    /// Interaction logic for PrePrintedStatementInvoiceFormView.xaml
    /// </summary>
    public partial class PrePrintedStatementInvoiceFormView : FormView
    {
        public PrePrintedStatementInvoiceFormView()
        {
            // Loads the markup so the view's declared elements exist once construction returns.
            InitializeComponent();
        }
    }
}
