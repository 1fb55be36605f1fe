/*
 * A FormView subclass whose sole runtime work is building its element tree from the associated
 * XAML on construction.
 */
using System.Windows;
using System.Windows.Controls;

using VALNEVIK.Huxley.RF.Core.Presentation;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    /// <summary>
    /// Interaction logic for ProfessionalPlainPaperPackingSlipInvoiceFormView.xaml
    /// </summary>
    public partial class ProfessionalPlainPaperPackingSlipInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public ProfessionalPlainPaperPackingSlipInvoiceFormView()
        {
            // Any later setup has to come after this.
            InitializeComponent();
        }
    }
}
