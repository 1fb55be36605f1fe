using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Service
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Service;

    /// <summary>
    /// Workspace for the service tax inclusive pre-printed invoice layout, shown by
    /// ServiceTaxInclusivePrePrintedInvoiceFormView, with service invoice data.
    /// The short class name is the one FormWorkspaceHelper builds for this layout.
    /// </summary>
    public class ServiceTaxInclusivePrePrintedWSVM : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ServiceTaxInclusivePrePrintedInvoiceFormView, FormServiceInvoiceDataViewModel>
    {
        /// <summary>
        /// Chains with nulls to the two-argument constructor.
        /// </summary>
        public ServiceTaxInclusivePrePrintedWSVM()
            : this(null, null)
        {
        }

        public ServiceTaxInclusivePrePrintedWSVM(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
                return "Service - Tax Inclusive Pre Printed Invoice";
            }
        }

        public override string Description
        {
            get
            {
                return "Service - Tax Inclusive Pre Printed Invoice Description";
            }
        }

        /// <summary>
        /// Template kind for the service tax inclusive pre-printed invoice layout.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ServiceInvoiceTaxInclusivePrePrinted;
            }
        }
    }
}
