/*
 * Workspace view model that pairs ProfessionalTaxInclusivePrePrintedInvoiceFormView with
 * FormProfessionalInvoiceDataViewModel through the shared form workspace base. It uses the
 * professional data view model rather than the item one. It adds no state and returns constant
 * Name, Description and FormTemplate values.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Professional
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Professional;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional.ProfessionalTaxInclusivePrePrintedInvoiceFormView, VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Professional.FormProfessionalInvoiceDataViewModel&gt;" />
    public class ProfessionalTaxInclusivePrePrintedInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ProfessionalTaxInclusivePrePrintedInvoiceFormView, FormProfessionalInvoiceDataViewModel>
    {
        /// <summary>
        /// Forwards null for both the service context and the parameter collection to the
        /// two-argument constructor.
        /// </summary>
        public ProfessionalTaxInclusivePrePrintedInvoiceWorkspaceViewModel()
            : this(null, null)
        {

        }

        public ProfessionalTaxInclusivePrePrintedInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {

        }

        /// <summary>
        /// The text writes PrePrinted as one word; Description repeats it with the word Description
        /// appended.
        /// </summary>
        public override string Name
        {
            get
            {
                return "Professional - Tax Inclusive PrePrinted Invoice";
            }
        }

        public override string Description
        {
            get
            {
                return "Professional - Tax Inclusive PrePrinted Invoice Description";
            }
        }

        /// <summary>
        /// Typed identifier for the professional tax-inclusive pre-printed invoice, separate from
        /// the item equivalent.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ProfessionalInvoiceTaxInclusivePrePrinted;
            }
        }
    }
}
