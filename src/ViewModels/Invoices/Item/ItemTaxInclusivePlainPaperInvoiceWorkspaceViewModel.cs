/*
 * Workspace view model that pairs ItemTaxInclusivePlainPaperInvoiceFormView with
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
    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item.ItemTaxInclusivePlainPaperInvoiceFormView, FormItemInvoiceDataViewModel&gt;" />
    public class ItemTaxInclusivePlainPaperInvoiceWorkspaceViewModel :
        VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel
            <ItemTaxInclusivePlainPaperInvoiceFormView,
            FormItemInvoiceDataViewModel>
    {
        /// <summary>
        /// Passes null for both the context and the parameter collection on to the two-argument
        /// constructor.
        /// </summary>
        public ItemTaxInclusivePlainPaperInvoiceWorkspaceViewModel() : this(null,null) { }

        public ItemTaxInclusivePlainPaperInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParams)
            : base(context,dataParams) {}

        /// <summary>
        /// The Name text ends with a space, so comparing it against text without that space will
        /// not match.
        /// </summary>
        public override string Name { get { return "Item - Tax Inclusive Plain Paper Invoice "; } }
        public override string Description { get { return "Item - Tax Inclusive Plain Paper Invoice Description"; } }
        /// <summary>
        /// Typed identifier for the tax-inclusive plain-paper invoice.
        /// </summary>
        public override FormTemplateType FormTemplate { get { return FormTemplateType.ItemInvoicePlainPaperTaxInclusive; } }
    }
}
