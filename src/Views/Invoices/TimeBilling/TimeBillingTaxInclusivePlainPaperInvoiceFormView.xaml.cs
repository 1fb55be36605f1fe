/*
 * Declares two FormView subclasses in the TimeBilling namespace; each is a partial class whose
 * constructor only builds the layout from its paired XAML file.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.TimeBilling
{
    /// <summary>
    /// Interaction logic for TimeBillingTaxInclusivePlainPaperInvoiceFormView.xaml
    /// </summary>
    public partial class TimeBillingTaxInclusivePlainPaperInvoiceFormView : FormView
    {
        public TimeBillingTaxInclusivePlainPaperInvoiceFormView()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Interaction logic for TimeBillingTaxInclusivePrePrintedInvoiceFormView.xaml
    /// </summary>
    public partial class TimeBillingTaxInclusivePrePrintedInvoiceFormView : FormView
    {
        public TimeBillingTaxInclusivePrePrintedInvoiceFormView()
        {
            // Loads only this class's markup; it shares nothing with the plain-paper view above.
            InitializeComponent();
        }
    }
}
