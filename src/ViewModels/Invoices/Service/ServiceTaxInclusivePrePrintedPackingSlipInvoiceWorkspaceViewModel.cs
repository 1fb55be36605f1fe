/*
 * Connects the service invoice data type to the tax inclusive pre-printed packing slip view
 * through the generic arguments of FormWorkspaceViewModel. It also fixes the display text and the
 * template kind. Neighbouring workspaces share this data type and differ only by view, strings and
 * template member, so those three must be kept distinct.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Service
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Service;

    /// <summary>
    /// Workspace for the service tax inclusive pre-printed packing slip layout, shown by
    /// ServiceTaxInclusivePrePrintedPackingSlipInvoiceFormView, with service invoice data.
    /// </summary>
    public class ServiceTaxInclusivePrePrintedPackingSlipInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ServiceTaxInclusivePrePrintedPackingSlipInvoiceFormView, FormServiceInvoiceDataViewModel>
    {
        /// <summary>
        /// Passes null for both arguments to the two-argument constructor.
        /// </summary>
        public ServiceTaxInclusivePrePrintedPackingSlipInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        /// <summary>
        /// Passes both arguments to the base unchanged and adds no checks.
        /// </summary>
        public ServiceTaxInclusivePrePrintedPackingSlipInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public override string Name
        {
            get
            {
                return "Service - Tax Inclusive Pre Printed Packing Slip Invoice";
            }
        }

        public override string Description
        {
            get
            {
                // This is the Name text with " Description" appended, so a rename needs both lines
                // changed.
                return "Service - Tax Inclusive Pre Printed Packing Slip Invoice Description";
            }
        }

        /// <summary>
        /// Template kind for the service tax inclusive pre-printed packing slip layout.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                // This member combines tax inclusive and packing slip. It differs from
                // ServiceInvoiceTaxInclusivePrePrinted and from
                // ServiceInvoicePrePrintedPackingSlip, which the neighbouring workspaces return.
                return FormTemplateType.ServiceInvoiceTaxInclusivePrePrintedPackingSlip;
            }
        }
    }
}
