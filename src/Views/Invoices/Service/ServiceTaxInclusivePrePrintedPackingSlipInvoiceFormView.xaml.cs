/*
 * WPF form view derived from FormView; creating one builds its element tree from XAML and adds no
 * further logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service
{
    /// <summary>
    /// Interaction logic for ServiceTaxInclusivePrePrintedPackingSlipInvoiceFormView.xaml
    /// </summary>
    public partial class ServiceTaxInclusivePrePrintedPackingSlipInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public ServiceTaxInclusivePrePrintedPackingSlipInvoiceFormView()
        {
            // Reference named elements only after this.
            InitializeComponent();
        }
    }
}
