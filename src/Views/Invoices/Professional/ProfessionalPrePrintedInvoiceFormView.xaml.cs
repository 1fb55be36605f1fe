/*
 * WPF form view based on FormView; creating it loads the XAML that defines its layout, with no
 * further code here.
 */
using System.Windows;
using System.Windows.Controls;

using VALNEVIK.Huxley.RF.Core.Presentation;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    /// <summary>
    /// Interaction logic for ProfessionalPrePrintedInvoiceFormView.xaml
    /// </summary>
    public partial class ProfessionalPrePrintedInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public ProfessionalPrePrintedInvoiceFormView()
        {
            // Builds that tree.
            InitializeComponent();
        }
    }
}
