/*
 * Workspace view model that pairs ProfessionalPrePrintedInvoiceFormView with
 * FormProfessionalInvoiceDataViewModel through the shared form workspace base. It uses the
 * professional data view model rather than the item one. It adds no state and returns fixed Name,
 * Description and FormTemplate values.
 */
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Professional
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Professional;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional.ProfessionalPrePrintedInvoiceFormView, VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Professional.FormProfessionalInvoiceDataViewModel&gt;" />
    public class ProfessionalPrePrintedInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ProfessionalPrePrintedInvoiceFormView, FormProfessionalInvoiceDataViewModel>
    {
        /// <summary>
        /// Forwards null for both the service context and the parameter collection to the
        /// two-argument constructor.
        /// </summary>
        public ProfessionalPrePrintedInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        public ProfessionalPrePrintedInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
                return "Professional - Pre Printed Invoice";
            }
        }

        public override string Description
        {
            get
            {
                return "Professional - Pre Printed Invoice Description";
            }
        }

        /// <summary>
        /// Typed identifier for the professional pre-printed invoice, distinct from the item
        /// pre-printed invoice value.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ProfessionalInvoicePrePrinted;
            }
        }
    }
}
