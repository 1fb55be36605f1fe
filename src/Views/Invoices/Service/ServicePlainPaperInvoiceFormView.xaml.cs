/*
 * Holds two unrelated FormView subclasses, each a partial class paired with its own XAML; their
 * constructors only build that markup, and neither shares state with the other.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service
{
    /// <summary>
    /// Interaction logic for ServicePlainPaperInvoiceFormView.xaml
    /// </summary>
    public partial class ServicePlainPaperInvoiceFormView : FormView
    {
        public ServicePlainPaperInvoiceFormView()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Interaction logic for ServicePlainPaperPackingSlipInvoiceFormView.xaml
    /// </summary>
    public partial class ServicePlainPaperPackingSlipInvoiceFormView : FormView
    {
        /// <summary>
        /// Loads this view's own markup, separate from the class above.
        /// </summary>
        public ServicePlainPaperPackingSlipInvoiceFormView()
        {
            InitializeComponent();
        }
    }
}
