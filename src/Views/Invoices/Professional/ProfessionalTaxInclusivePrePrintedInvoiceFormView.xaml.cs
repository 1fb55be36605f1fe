/*
 * WPF form view for this section whose own code just loads its XAML layout, with every other
 * behavior inherited from FormView.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Professional;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    /// <summary>
    /// Interaction logic for ProfessionalTaxInclusivePrePrintedInvoiceFormView.xaml
    /// </summary>
    public partial class ProfessionalTaxInclusivePrePrintedInvoiceFormView : FormView
    {
        public ProfessionalTaxInclusivePrePrintedInvoiceFormView()
        {
            // Creates the elements described in the matching XAML and assigns named ones to
            // fields, so code using them must follow this call.
            InitializeComponent();
        }
    }

}
