/*
 * WPF code-behind for a view extending FormView; construction loads its XAML markup, and the class
 * holds no other logic.
 */
using System.Windows;
using System.Windows.Controls;

using VALNEVIK.Huxley.RF.Core.Presentation;


namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    /// <summary>
    /// Interaction logic for ProfessionalTaxInclusivePlainPaperPackingSlipInvoiceFormView.xaml
    /// </summary>
    public partial class ProfessionalTaxInclusivePlainPaperPackingSlipInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public ProfessionalTaxInclusivePlainPaperPackingSlipInvoiceFormView()
        {
            // Named elements from the XAML are unset until this completes.
            InitializeComponent();
        }
    }
}
