/*
 * Connects the service invoice data type to the pre-printed packing slip view through the generic
 * arguments of FormWorkspaceViewModel. It also fixes the display text and the template kind. The
 * slip uses the same data type as the pre-printed invoice, so only the view, the strings and this
 * template member set it apart.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Service
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Service;

    /// <summary>
    /// Workspace for the service pre-printed packing slip layout, shown by
    /// ServicePrePrintedPackingSlipInvoiceFormView, with service invoice data.
    /// </summary>
    public class ServicePrePrintedPackingSlipInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ServicePrePrintedPackingSlipInvoiceFormView, FormServiceInvoiceDataViewModel>
    {
        /// <summary>
        /// Passes null for both the context and the parameter collection to the two-argument
        /// constructor.
        /// </summary>
        public ServicePrePrintedPackingSlipInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        /// <summary>
        /// Passes both arguments to the base unchanged and adds no checks.
        /// </summary>
        public ServicePrePrintedPackingSlipInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public override string Name
        {
            get
            {
                return "Service - Pre Printed Packing Slip Invoice";
            }
        }

        public override string Description
        {
            get
            {
                // This is the Name text with " Description" appended, so a rename needs both lines
                // changed.
                return "Service - Pre Printed Packing Slip Invoice Description";
            }
        }

        /// <summary>
        /// Template kind for the service pre-printed packing slip layout.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                // This is the PackingSlip member, not ServiceInvoicePrePrinted, even though both
                // use the same data type.
                return FormTemplateType.ServiceInvoicePrePrintedPackingSlip;
            }
        }
    }
}
