/*
 * Connects the service invoice data type to the plain paper invoice view through the generic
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
    /// Workspace for the service plain paper invoice layout, shown by
    /// ServicePlainPaperInvoiceFormView, with service invoice data.
    /// </summary>
    public class ServicePlainPaperInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ServicePlainPaperInvoiceFormView, FormServiceInvoiceDataViewModel>
    {
        /// <summary>
        /// Passes null for both arguments to the two-argument constructor.
        /// </summary>
        public ServicePlainPaperInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        /// <summary>
        /// Passes both arguments to the base unchanged and adds no checks.
        /// </summary>
        public ServicePlainPaperInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public override string Name
        {
            get
            {
                return "Service - Plain Paper Invoice";
            }
        }

        public override string Description
        {
            get
            {
                // This is the Name text with " Description" appended, so a rename needs both lines
                // changed.
                return "Service - Plain Paper Invoice Description";
            }
        }

        /// <summary>
        /// Template kind for the service plain paper invoice layout.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                // The packing slip and tax inclusive plain paper workspaces return their own
                // members, so this one must stay ServiceInvoicePlainPaper.
                return FormTemplateType.ServiceInvoicePlainPaper;
            }
        }
    }
}
