/*
 * Workspace view model that pairs ItemTaxInclusivePrePrintedInvoiceFormView with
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
    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item.ItemTaxInclusivePrePrintedInvoiceFormView, FormItemInvoiceDataViewModel&gt;" />
    public class ItemTaxInclusivePrePrintedInvoiceWorkspaceViewModel :
        VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel
            <ItemTaxInclusivePrePrintedInvoiceFormView,
            FormItemInvoiceDataViewModel>
    {
        /// <summary>
        /// Passes null for both the context and the parameter collection on to the two-argument
        /// constructor.
        /// </summary>
        public ItemTaxInclusivePrePrintedInvoiceWorkspaceViewModel() : this(null, null) { }

        public ItemTaxInclusivePrePrintedInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParam)
            : base(context, dataParam) { }

        /// <summary>
        /// The Name text ends with a space, so comparisons against text without it will not match.
        /// </summary>
        public override string Name { get { return "Item - Tax Inclusive Pre Printed Invoice "; } }
        public override string Description { get { return "Item - Tax Inclusive Pre Printed Invoice Description"; } }
        /// <summary>
        /// Typed identifier for the tax-inclusive pre-printed invoice.
        /// </summary>
        public override FormTemplateType FormTemplate { get { return FormTemplateType.ItemInvoicePrePrintedTaxInclusive; } }
    }
}
