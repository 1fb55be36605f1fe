/*
 * WPF view whose constructor does nothing besides loading its XAML markup; all other behavior is
 * supplied by the FormView base class.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Professional;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    /// <summary>
    /// Interaction logic for ProfessionalTaxInclusivePrePrintedPackingSlipInvoiceFormView.xaml
    /// </summary>
    public partial class ProfessionalTaxInclusivePrePrintedPackingSlipInvoiceFormView : FormView
    {
        public ProfessionalTaxInclusivePrePrintedPackingSlipInvoiceFormView()
        {
            // The build generates this method from the XAML; it constructs the declared layout,
            // and named controls remain null until it has finished.
            InitializeComponent();
        }
    }
}
