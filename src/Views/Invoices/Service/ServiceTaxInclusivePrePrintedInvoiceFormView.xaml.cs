/*
 * A FormView subclass in WPF whose constructor loads the XAML that defines its content and does
 * nothing more.
 */
using System.Windows;
using System.Windows.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service
{
    /// <summary>
    /// Interaction logic for ServiceTaxInclusivePrePrintedInvoiceFormView.xaml
    /// </summary>
    public partial class ServiceTaxInclusivePrePrintedInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public ServiceTaxInclusivePrePrintedInvoiceFormView()
        {
            // Builds the element tree.
            InitializeComponent();
        }
    }
}
