/*
 * Workspace view model that pairs ItemMPoweredTaxExclusiveInvoiceFormView with
 * FormItemInvoiceDataViewModel through the shared form workspace base. It only supplies constant
 * Name, Description and FormTemplate values.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item
{
    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item.ItemMPoweredTaxExclusiveInvoiceFormView, FormItemInvoiceDataViewModel&gt;" />
    public class ItemMPoweredTaxExclusiveInvoiceWorkspaceViewModel :
        VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel
            <ItemMPoweredTaxExclusiveInvoiceFormView,
            FormItemInvoiceDataViewModel>
    {
        /// <summary>
        /// Passes null for both the context and the parameter collection on to the two-argument
        /// constructor.
        /// </summary>
        public ItemMPoweredTaxExclusiveInvoiceWorkspaceViewModel() : this(null,null) { }

        public ItemMPoweredTaxExclusiveInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection _dataParameters)
            : base(context,_dataParameters) {}

        /// <summary>
        /// Description and Name are constants; Description is the Name text followed by the word
        /// Description.
        /// </summary>
        public override string Description { get { return "Item - MPowered Tax Exclusive Invoice Description"; } }
        public override string Name { get { return "Item - MPowered Tax Exclusive Invoice"; } }

        /// <summary>
        /// Marks the tax-exclusive variant; the matching inclusive workspace returns a different
        /// value.
        /// </summary>
        public override FormTemplateType FormTemplate { get { return FormTemplateType.MPoweredTaxExclusiveInvoice; } }
    }
}
