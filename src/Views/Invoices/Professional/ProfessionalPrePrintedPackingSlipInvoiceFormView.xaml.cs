/*
 * Code-behind for a WPF view inheriting FormView; the constructor only turns its XAML markup into
 * the live element tree.
 */
using System.Windows;
using System.Windows.Controls;

using VALNEVIK.Huxley.RF.Core.Presentation;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    /// <summary>
    /// Interaction logic for ProfessionalPrePrintedPackingSlipInvoiceFormView.xaml
    /// </summary>
    public partial class ProfessionalPrePrintedPackingSlipInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public ProfessionalPrePrintedPackingSlipInvoiceFormView()
        {
            // Named controls exist after this returns.
            InitializeComponent();
        }
    }
}
