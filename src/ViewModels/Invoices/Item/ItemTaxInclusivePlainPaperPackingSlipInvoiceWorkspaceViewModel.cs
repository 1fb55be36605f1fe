/*
 * Workspace view model that pairs ItemTaxInclusivePlainPaperPackingSlipInvoiceFormView with
 * FormItemInvoiceDataViewModel through the shared form workspace base. It holds no state and only
 * returns constant Name, Description and FormTemplate values.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;
    using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item.ItemTaxInclusivePlainPaperPackingSlipInvoiceFormView, VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item.FormItemInvoiceDataViewModel&gt;" />
    public class ItemTaxInclusivePlainPaperPackingSlipInvoiceWorkspaceViewModel :
        VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel
            <ItemTaxInclusivePlainPaperPackingSlipInvoiceFormView,
            FormItemInvoiceDataViewModel>
    {
        /// <summary>
        /// Passes null for both the context and the parameter collection on to the two-argument
        /// constructor.
        /// </summary>
        public ItemTaxInclusivePlainPaperPackingSlipInvoiceWorkspaceViewModel() : this(null, null) { }

        public ItemTaxInclusivePlainPaperPackingSlipInvoiceWorkspaceViewModel(IRFServiceContext context,
                                                                              RFDataParameterCollection _dataParameters)
            : base(context, _dataParameters) { }

        /// <summary>
        /// Constant display text, without a trailing space, unlike the tax-inclusive plain-paper
        /// invoice.
        /// </summary>
        public override string Name { get { return "Item - Tax Inclusive Plain Paper Packing Slip"; } }

        /// <summary>
        /// Same text as Name with the word Description appended.
        /// </summary>
        public override string Description { get { return "Item - Tax Inclusive Plain Paper Packing Slip Description"; } }

        /// <summary>
        /// Typed identifier for the tax-inclusive plain-paper packing slip, distinct from the
        /// plain-paper tax-inclusive invoice.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get { return FormTemplateType.ItemInvoiceTaxInclusivePlainPaperPackingSlip; }
        }
    }
}
