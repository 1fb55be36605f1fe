/*
 * Workspace view model that pairs ItemPrePrintedPackingSlipInvoiceFormView with
 * FormItemInvoiceDataViewModel through the shared form workspace base. It adds no state, only
 * constant Name, Description and FormTemplate values.
 */
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item.ItemPrePrintedPackingSlipInvoiceFormView, FormItemInvoiceDataViewModel&gt;" />
    public class ItemPrePrintedPackingSlipInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ItemPrePrintedPackingSlipInvoiceFormView, FormItemInvoiceDataViewModel>
    {
        /// <summary>
        /// Forwards null for both the service context and the parameter collection to the
        /// two-argument constructor.
        /// </summary>
        public ItemPrePrintedPackingSlipInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        public ItemPrePrintedPackingSlipInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        /// Constant display text; Description repeats it with the word Description appended.
        /// </summary>
        public override string Name
        {
            get
            {
                return "Item - Pre Printed Packing Slip";
            }
        }

        public override string Description
        {
            get
            {
                return "Item - Pre Printed Packing Slip Description";
            }
        }

        /// <summary>
        /// Typed identifier for the pre-printed packing slip, distinct from the pre-printed invoice
        /// value.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ItemInvoicePrePrintedPackingSlip;
            }
        }
    }
}
