/*
 * Workspace view model that pairs ProfessionalTaxInclusivePlainPaperPackingSlipInvoiceFormView
 * with FormProfessionalInvoiceDataViewModel through the shared form workspace base. It uses the
 * professional data view model, not the item one. It holds no state and only supplies constant
 * Name, Description and FormTemplate values.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Professional
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Professional;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional.ProfessionalTaxInclusivePlainPaperPackingSlipInvoiceFormView, VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Professional.FormProfessionalInvoiceDataViewModel&gt;" />
    public class ProfessionalTaxInclusivePlainPaperPackingSlipInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ProfessionalTaxInclusivePlainPaperPackingSlipInvoiceFormView, FormProfessionalInvoiceDataViewModel>
    {
        /// <summary>
        /// Forwards null for both the service context and the parameter collection to the
        /// two-argument constructor.
        /// </summary>
        public ProfessionalTaxInclusivePlainPaperPackingSlipInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        public ProfessionalTaxInclusivePlainPaperPackingSlipInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        /// Constant display text; Description repeats it with the word Description appended.
        /// </summary>
        public override string Name
        {
            get
            {
                return "Professional - Tax Inclusive Plain Paper Packing Slip Invoice";
            }
        }

        public override string Description
        {
            get
            {
                return "Professional - Tax Inclusive Plain Paper Packing Slip Invoice Description";
            }
        }

        /// <summary>
        /// Typed identifier for the professional tax-inclusive plain-paper packing slip, distinct
        /// from the matching invoice value.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ProfessionalInvoiceTaxInclusivePlainPaperPackingSlip;
            }
        }
    }
}
