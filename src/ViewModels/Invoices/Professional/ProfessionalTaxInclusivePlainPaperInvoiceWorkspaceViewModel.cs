/*
 * Workspace view model that pairs ProfessionalTaxInclusivePlainPaperInvoiceFormView with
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

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional.ProfessionalTaxInclusivePlainPaperInvoiceFormView, VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Professional.FormProfessionalInvoiceDataViewModel&gt;" />
    public class ProfessionalTaxInclusivePlainPaperInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ProfessionalTaxInclusivePlainPaperInvoiceFormView, FormProfessionalInvoiceDataViewModel>
    {
        /// <summary>
        /// Forwards null for both the service context and the parameter collection to the
        /// two-argument constructor.
        /// </summary>
        public ProfessionalTaxInclusivePlainPaperInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        public ProfessionalTaxInclusivePlainPaperInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        /// Constant display text with the Professional prefix; Description repeats it with the word
        /// Description appended.
        /// </summary>
        public override string Name
        {
            get
            {
                return "Professional - Tax Inclusive Plain Paper Invoice";
            }
        }

        public override string Description
        {
            get
            {
                return "Professional - Tax Inclusive Plain Paper Invoice Description";
            }
        }

        /// <summary>
        /// Typed identifier for the professional tax-inclusive plain-paper invoice, separate from
        /// the item equivalent.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ProfessionalInvoiceTaxInclusivePlainPaper;
            }
        }
    }
}
