/*
 * Defines two FormView subclasses side by side; each constructor only calls InitializeComponent,
 * so anything these views show comes from the matching XAML or from FormView.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service
{
    /// <summary>
    /// Interaction logic for ServicePrePrintedInvoiceFormView.xaml
    /// </summary>
    public partial class ServicePrePrintedInvoiceFormView : FormView
    {
        public ServicePrePrintedInvoiceFormView()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Interaction logic for ServicePrePrintedPackingSlipInvoiceFormView.xaml
    /// </summary>
    public partial class ServicePrePrintedPackingSlipInvoiceFormView : FormView
    {
        /// <summary>
        /// Builds this view's own XAML tree, independent of the class above.
        /// </summary>
        public ServicePrePrintedPackingSlipInvoiceFormView()
        {
            InitializeComponent();
        }
    }
}
