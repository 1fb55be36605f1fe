/*
 * Workspace view model that pairs ItemMPoweredTaxInclusiveInvoiceFormView with
 * FormItemInvoiceDataViewModel through the shared form workspace base. Beyond construction, it
 * only supplies constant Name, Description and FormTemplate values.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item
{
    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item.ItemMPoweredTaxInclusiveInvoiceFormView, FormItemInvoiceDataViewModel&gt;" />
    public class ItemMPoweredTaxInclusiveInvoiceWorkspaceViewModel :
        VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel
            <ItemMPoweredTaxInclusiveInvoiceFormView,
            FormItemInvoiceDataViewModel>
    {

        /// <summary>
        /// Passes null for both the context and the parameter collection on to the two-argument
        /// constructor.
        /// </summary>
        public ItemMPoweredTaxInclusiveInvoiceWorkspaceViewModel() : this(null,null) { }

        public ItemMPoweredTaxInclusiveInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context,dataParameterCollection) {}

        /// <summary>
        /// Both strings are constants; Description is the Name text followed by the word
        /// Description.
        /// </summary>
        public override string Description { get { return "Item - MPowered Tax Inclusive Invoice Description"; } }
        public override string Name { get { return "Item - MPowered Tax Inclusive Invoice"; } }

        /// <summary>
        /// Marks the tax-inclusive variant, as opposed to the exclusive one that shares the same
        /// data view model.
        /// </summary>
        public override FormTemplateType FormTemplate { get { return FormTemplateType.MPoweredTaxInclusiveInvoice; } }
    }
}
