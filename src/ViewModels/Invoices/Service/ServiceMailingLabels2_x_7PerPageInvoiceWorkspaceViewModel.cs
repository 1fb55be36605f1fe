using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Service
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Service;

    /// <summary>
    /// Workspace for the service 2 x 7 per page mailing label layout, shown by
    /// ServiceMailingLabels2_x_7perpageInvoiceFormView, with service invoice data.
    /// </summary>
    public class ServiceMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ServiceMailingLabels2_x_7perpageInvoiceFormView, FormServiceInvoiceDataViewModel>
    {
        /// <summary>
        /// Chains with nulls to the two-argument constructor.
        /// </summary>
        public ServiceMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        public ServiceMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        /// Fixed display name; the description adds " Description" to this same text.
        /// </summary>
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
                return "Mailing Labels - 2upmail-2009 Description";
            }
        }

        /// <summary>
        /// Template kind for the service 2 x 7 per page mailing label layout.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ServiceInvoiceMailingLabels2x7;
            }
        }
    }
}
