/*
 * Pairs the service 2-up shipping label view with the service invoice data view model through the
 * base class's type arguments, and overrides Name, Description and FormTemplate with fixed values;
 * everything else is inherited.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Service
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Service;

    /// <summary>
    /// Workspace for the service 2-up shipping label layout, shown by
    /// Service2UpShippingLabelInvoiceFormView, with service invoice data.
    /// </summary>
    public class Service2UpShippingLabelInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<Service2UpShippingLabelInvoiceFormView, FormServiceInvoiceDataViewModel>
    {
        /// <summary>
        /// Chains to the two-argument constructor with null for both the service context and the
        /// data parameter collection.
        /// </summary>
        public Service2UpShippingLabelInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        /// <summary>
        /// Hands both arguments unchanged to the base constructor; this class keeps no state of its
        /// own.
        /// </summary>
        public Service2UpShippingLabelInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public override string Name
        {
            get
            {
                return "Service - 2 up Shipping Labels";
            }
        }

        public override string Description
        {
            get
            {
                // The Name text with " Description" appended, so "Service - 2 up Shipping Labels"
                // becomes "Service - 2 up Shipping Labels Description".
                return "Service - 2 up Shipping Labels Description";
            }
        }

        /// <summary>
        /// Template kind for the service 2-up shipping label layout.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            // FormWindow titles itself with FormTypesUtil.GetStandardName of this value and passes
            // it to DataModelsUtil.GetTableInfos to build its insert-table buttons.
            get
            {
                return FormTemplateType.ServiceInvoice2UpShippingLabel;
            }
        }
    }
}
