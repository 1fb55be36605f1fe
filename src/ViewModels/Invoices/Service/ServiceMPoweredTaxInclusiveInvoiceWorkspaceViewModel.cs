/*
 * Connects the service invoice data type to the MPowered tax inclusive invoice view through the
 * generic arguments of FormWorkspaceViewModel. It also fixes the display text and the template
 * kind. The constructors only pass their arguments through, and the three overrides return
 * constants.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Service
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Service;

    /// <summary>
    /// Workspace for the service MPowered tax inclusive invoice layout, shown by
    /// ServiceMPoweredTaxInclusiveInvoiceFormView, with service invoice data.
    /// </summary>
    public class ServiceMPoweredTaxInclusiveInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ServiceMPoweredTaxInclusiveInvoiceFormView, FormServiceInvoiceDataViewModel>
    {
        /// <summary>
        /// Passes null for both the context and the parameter collection, so an instance can be
        /// created without arguments.
        /// </summary>
        public ServiceMPoweredTaxInclusiveInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        public ServiceMPoweredTaxInclusiveInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public override string Name
        {
            get
            {
                // The only difference from the exclusive sibling's name is the word Inclusive.
                return "Service - MPowered Tax Inclusive Invoice";
            }
        }

        public override string Description
        {
            get
            {
                // This repeats the Name text with " Description" appended, so both must be edited
                // together.
                return "Service - MPowered Tax Inclusive Invoice Description";
            }
        }

        /// <summary>
        /// Template kind for the service MPowered tax inclusive invoice layout.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                // This must stay the inclusive member. The exclusive sibling uses the same data
                // type, so the only things that tell the two workspaces apart are this value and
                // the view type.
                return FormTemplateType.ServiceInvoiceMPoweredTaxInclusive;
            }
        }
    }
}
