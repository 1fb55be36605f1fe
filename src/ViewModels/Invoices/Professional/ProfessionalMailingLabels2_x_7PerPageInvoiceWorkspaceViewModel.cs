/*
 * Pairs the professional 2 x 7 mailing label view with the professional invoice data view model
 * through the base class's type arguments, and overrides Name, Description and FormTemplate with
 * fixed values; everything else is inherited.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Professional
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Professional;

    /// <summary>
    /// Workspace for the professional 2 x 7 per page mailing label layout, shown by
    /// ProfessionalMailingLabels2_x_7perpageInvoiceFormView, with professional invoice data.
    /// </summary>
    public class ProfessionalMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ProfessionalMailingLabels2_x_7perpageInvoiceFormView, FormProfessionalInvoiceDataViewModel>
    {
        /// <summary>
        /// Chains to the two-argument constructor with null for both the service context and the
        /// data parameter collection.
        /// </summary>
        public ProfessionalMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        /// <summary>
        /// Hands both arguments unchanged to the base constructor; this class keeps no state of its
        /// own.
        /// </summary>
        public ProfessionalMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public override string Name
        {
            get
            {
                return "Mailing Labels - 2upmail-2009";
            }
        }

        public override string Description
        {
            get
            {
                // The Name text with " Description" appended, so "Mailing Labels - 2upmail-2009"
                // becomes "Mailing Labels - 2upmail-2009 Description".
                return "Mailing Labels - 2upmail-2009 Description";
            }
        }

        /// <summary>
        /// Template kind for the professional 2 x 7 per page mailing label layout.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            // FormWindow titles itself with FormTypesUtil.GetStandardName of this value and passes
            // it to DataModelsUtil.GetTableInfos to build its insert-table buttons.
            get
            {
                return FormTemplateType.ProfessionalInvoiceMailingLabels2x7;
            }
        }
    }
}
