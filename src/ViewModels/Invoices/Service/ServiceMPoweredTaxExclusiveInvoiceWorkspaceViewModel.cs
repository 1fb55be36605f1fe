/*
 * Connects the service invoice data type to the MPowered tax exclusive invoice view through the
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
    /// Workspace for the service MPowered tax exclusive invoice layout, shown by
    /// ServiceMPoweredTaxExclusiveInvoiceFormView, with service invoice data.
    /// </summary>
    public class ServiceMPoweredTaxExclusiveInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ServiceMPoweredTaxExclusiveInvoiceFormView, FormServiceInvoiceDataViewModel>
    {
        public ServiceMPoweredTaxExclusiveInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        /// <summary>
        /// Passes both arguments to the base constructor unchanged and adds no checks, so handling
        /// of null is left to the base.
        /// </summary>
        public ServiceMPoweredTaxExclusiveInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public override string Name
        {
            get
            {
                return "Service - MPowered Tax Exclusive Invoice";
            }
        }

        public override string Description
        {
            get
            {
                // This repeats the Name text with " Description" appended, so both must be edited
                // together.
                return "Service - MPowered Tax Exclusive Invoice Description";
            }
        }

        /// <summary>
        /// Template kind for the service MPowered tax exclusive invoice layout.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                // The inclusive sibling returns ServiceInvoiceMPoweredTaxInclusive. If one class
                // is copied to make the other, this line has to change along with the view type.
                return FormTemplateType.ServiceInvoiceMPoweredTaxExclusive;
            }
        }
    }
}
