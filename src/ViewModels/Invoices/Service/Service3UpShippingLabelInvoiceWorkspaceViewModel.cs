/*
 * Connects the service invoice data type to the 3-up shipping label form view through the generic
 * arguments of FormWorkspaceViewModel, and fixes the text and template kind reported for it.
 * Everything else comes from that base class, and the overrides below keep no state of their own.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Service
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Service;

    /// <summary>
    /// Workspace for the service 3-up shipping label layout, shown by
    /// Service3UpShippingLabelInvoiceFormView, with service invoice data.
    /// </summary>
    public class Service3UpShippingLabelInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<Service3UpShippingLabelInvoiceFormView, FormServiceInvoiceDataViewModel>
    {
        /// <summary>
        /// Passes null for both the context and the parameter collection to the two-argument
        /// constructor.
        /// </summary>
        public Service3UpShippingLabelInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        public Service3UpShippingLabelInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public override string Name
        {
            get
            {
                // This is a constant, so it does not depend on which constructor built the
                // instance.
                return "Service - 3 up Shipping Labels";
            }
        }

        public override string Description
        {
            get
            {
                // This is the Name text followed by " Description", written out in full, so
                // changing one string does not change the other.
                return "Service - 3 up Shipping Labels Description";
            }
        }

        /// <summary>
        /// Template kind for the service 3-up shipping label layout.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ServiceInvoice3UpShippingLabel;
            }
        }
    }
}
