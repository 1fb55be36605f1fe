/*
 * FormView-derived WPF view with no behaviour of its own beyond loading the XAML that lays it out
 * when constructed.
 */
using System.Windows;
using System.Windows.Controls;

using VALNEVIK.Huxley.RF.Core.Presentation;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    /// <summary>
    /// Interaction logic for ProfessionalTaxInclusivePlainPaperInvoiceFormView.xaml
    /// </summary>
    public partial class ProfessionalTaxInclusivePlainPaperInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public ProfessionalTaxInclusivePlainPaperInvoiceFormView()
        {
            // Keep other setup below this call.
            InitializeComponent();
        }
    }
}
