/*
 * WPF form view extending FormView whose constructor does nothing but load and build its
 * XAML-defined layout.
 */
using VALNEVIK.Huxley.RF.Core.Presentation;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    public partial class ProfessionalMPoweredTaxExclusiveInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public ProfessionalMPoweredTaxExclusiveInvoiceFormView()
        {
            InitializeComponent();
        }
    }
}
