/*
 * Code-behind that pairs a FormView-derived WPF view with its XAML; the constructor loads that
 * markup and nothing else.
 */
using System.Windows;
using System.Windows.Controls;

using VALNEVIK.Huxley.RF.Core.Presentation;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    /// <summary>
    /// Interaction logic for ProfessionalPlainPaperInvoiceFormView.xaml
    /// </summary>
    public partial class ProfessionalPlainPaperInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public ProfessionalPlainPaperInvoiceFormView()
        {
            // Code needing named elements must follow.
            InitializeComponent();
        }
    }
}
