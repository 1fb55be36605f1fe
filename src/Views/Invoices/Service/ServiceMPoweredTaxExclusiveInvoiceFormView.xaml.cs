/*
 * Declares two independent FormView subclasses in one file; each is a partial class whose
 * constructor only builds the layout declared in its own XAML.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service
{
    /// <summary>
    /// Interaction logic for ServiceMPoweredTaxExclusiveInvoiceFormView.xaml
    /// </summary>
    public partial class ServiceMPoweredTaxExclusiveInvoiceFormView : FormView
    {
        public ServiceMPoweredTaxExclusiveInvoiceFormView()
        {
            // Must run before any named element from the markup is used, because those fields are
            // only assigned by this call.
            InitializeComponent();
        }
    }

    /// <summary>
    /// Interaction logic for ServiceMPoweredTaxInclusiveInvoiceFormView.xaml
    /// </summary>
    public partial class ServiceMPoweredTaxInclusiveInvoiceFormView : FormView
    {
        public ServiceMPoweredTaxInclusiveInvoiceFormView()
        {
            InitializeComponent();
        }
    }
}
