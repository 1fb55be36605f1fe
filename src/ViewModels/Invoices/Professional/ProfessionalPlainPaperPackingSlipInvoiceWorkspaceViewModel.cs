/*
 * Pairs the professional plain paper packing slip view with the professional invoice data view
 * model through the base class's type arguments, and overrides Name, Description and FormTemplate
 * with fixed values; everything else is inherited.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Professional
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Professional;

    /// <summary>
    /// Workspace for the professional plain paper packing slip layout, shown by
    /// ProfessionalPlainPaperPackingSlipInvoiceFormView, with professional invoice data.
    /// </summary>
    public class ProfessionalPlainPaperPackingSlipInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ProfessionalPlainPaperPackingSlipInvoiceFormView, FormProfessionalInvoiceDataViewModel>
    {
        /// <summary>
        /// Chains to the two-argument constructor with null for both the service context and the
        /// data parameter collection.
        /// </summary>
        public ProfessionalPlainPaperPackingSlipInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        /// <summary>
        /// Hands both arguments unchanged to the base constructor; this class keeps no state of its
        /// own.
        /// </summary>
        public ProfessionalPlainPaperPackingSlipInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public override string Name
        {
            get
            {
                return "Professional - Plain Paper Packing Slip Invoice";
            }
        }

        public override string Description
        {
            get
            {
                // The Name text with " Description" appended, so "Professional - Plain Paper
                // Packing Slip Invoice" becomes "Professional - Plain Paper Packing Slip Invoice
                // Description".
                return "Professional - Plain Paper Packing Slip Invoice Description";
            }
        }

        /// <summary>
        /// Template kind for the professional plain paper packing slip layout.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            // FormWindow titles itself with FormTypesUtil.GetStandardName of this value and passes
            // it to DataModelsUtil.GetTableInfos to build its insert-table buttons.
            get
            {
                return FormTemplateType.ProfessionalInvoicePlainPaperPackingSlip;
            }
        }
    }
}
