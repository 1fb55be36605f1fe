/*
 * Workspace view model that pairs ItemPrePrintedInvoiceFormView with FormItemInvoiceDataViewModel
 * through the shared form workspace base. It holds no state and only returns fixed values for
 * Name, Description and FormTemplate.
 */
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item.ItemPrePrintedInvoiceFormView, VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item.FormItemInvoiceDataViewModel&gt;" />
    public class ItemPrePrintedInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ItemPrePrintedInvoiceFormView, FormItemInvoiceDataViewModel>
    {
        /// <summary>
        /// Forwards null for both the service context and the parameter collection to the
        /// two-argument constructor.
        /// </summary>
        public ItemPrePrintedInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        public ItemPrePrintedInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
                return "Item - Pre Printed Invoice";
            }
        }

        public override string Description
        {
            get
            {
                return "Item - Pre Printed Invoice Description";
            }
        }

        /// <summary>
        /// Typed identifier for the pre-printed invoice, separate from its packing slip and
        /// tax-inclusive variants.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ItemInvoicePrePrinted;
            }
        }
    }
}
