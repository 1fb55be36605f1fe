using System.ComponentModel;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.TimeBilling;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.TimeBilling;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.TimeBilling
{
    /// <summary>
    /// ViewModel class of TimeBilling - Tax Inclusive Pre Printed Invoice.
    /// </summary>
    [Localizable(false)]
    public class TimeBillingTaxInclusivePrePrintedInvoiceWorkspaceViewModel : FormWorkspaceViewModel<TimeBillingTaxInclusivePrePrintedInvoiceFormView, FormTimeBillingInvoiceDataViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TimeBillingTaxInclusivePrePrintedInvoiceWorkspaceViewModel" /> class.
        /// </summary>
        public TimeBillingTaxInclusivePrePrintedInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeBillingTaxInclusivePrePrintedInvoiceWorkspaceViewModel" /> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="dataParameterCollection">The data parameter collection.</param>
        public TimeBillingTaxInclusivePrePrintedInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        /// Gets the name; a literal string, as for the 2 x 7 mailing label form, so not localised.
        /// </summary>
        public override string Name
        {
            get { return "TimeBilling - Tax Inclusive Pre Printed Invoice"; }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public override string Description
        {
            get { return "TimeBilling - Tax Inclusive Pre Printed Invoice Description"; }
        }

        /// <summary>
        /// Gets the form template type, which pairs this class with the tax inclusive pre-printed view.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get { return FormTemplateType.TimeBillingInvoiceTaxInclusivePrePrinted; }
        }
    }
}
