/*
 * Connects the service invoice data type to the pre-printed invoice view through the generic
 * arguments of FormWorkspaceViewModel. It also fixes the display text and the template kind. The
 * constructors pass their arguments to the base, and the three overrides return constants.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Service
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Service;

    /// <summary>
    /// Workspace for the service pre-printed invoice layout, shown by
    /// ServicePrePrintedInvoiceFormView, with service invoice data.
    /// </summary>
    public class ServicePrePrintedInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ServicePrePrintedInvoiceFormView, FormServiceInvoiceDataViewModel>
    {
        /// <summary>
        /// Passes null for both arguments to the two-argument constructor.
        /// </summary>
        public ServicePrePrintedInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        /// <summary>
        /// Passes both arguments to the base unchanged and adds no checks.
        /// </summary>
        public ServicePrePrintedInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public override string Name
        {
            get
            {
                return "Service - Pre Printed Invoice";
            }
        }

        public override string Description
        {
            get
            {
                // This is the Name text with " Description" appended, so a rename needs both lines
                // changed.
                return "Service - Pre Printed Invoice Description";
            }
        }

        /// <summary>
        /// Template kind for the service pre-printed invoice layout.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                // The plain paper workspace returns ServiceInvoicePlainPaper, so this line and the
                // view type are what separate the two layouts.
                return FormTemplateType.ServiceInvoicePrePrinted;
            }
        }
    }
}
