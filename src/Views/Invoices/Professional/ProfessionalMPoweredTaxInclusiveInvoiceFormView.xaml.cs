/*
 * Code-behind for a FormView subclass in WPF; its content is declared in XAML markup that the
 * constructor loads, and the class adds no code of its own.
 */
using System.Windows;
using System.Windows.Controls;

using VALNEVIK.Huxley.RF.Core.Presentation;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    /// <summary>
    /// Interaction logic for ProfessionalMPoweredTaxInclusiveInvoiceFormView.xaml
    /// </summary>
    public partial class ProfessionalMPoweredTaxInclusiveInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public ProfessionalMPoweredTaxInclusiveInvoiceFormView()
        {
            // Loads that markup.
            InitializeComponent();
        }
    }
}
