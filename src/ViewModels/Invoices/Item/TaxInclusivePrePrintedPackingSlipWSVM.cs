/*
 * Workspace view model that pairs ItemTaxInclusivePrePrintedPackingSlipInvoiceFormView with
 * FormItemInvoiceDataViewModel through the shared form workspace base. Despite its short class
 * name, it follows the same pattern as the other item workspaces: constant Name, Description and
 * FormTemplate values.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item.ItemTaxInclusivePrePrintedPackingSlipInvoiceFormView, VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item.FormItemInvoiceDataViewModel&gt;" />
    public class TaxInclusivePrePrintedPackingSlipWSVM :
        VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel
            <ItemTaxInclusivePrePrintedPackingSlipInvoiceFormView, FormItemInvoiceDataViewModel>
    {
        /// <summary>
        /// Passes null for both the context and the parameter collection on to the two-argument
        /// constructor.
        /// </summary>
        public TaxInclusivePrePrintedPackingSlipWSVM() : this(null, null) { }

        public TaxInclusivePrePrintedPackingSlipWSVM(IRFServiceContext context, RFDataParameterCollection _dataParameters)
            : base(context, _dataParameters) { }

        /// <summary>
        /// Constant display text; Description repeats it with the word Description appended.
        /// </summary>
        public override string Name { get { return "Item - Tax Inclusive Pre Printed Packing Slip"; } }

        public override string Description { get { return "Item - Tax Inclusive Pre Printed Packing Slip Description"; } }

        /// <summary>
        /// Typed identifier for the tax-inclusive pre-printed packing slip.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get { return FormTemplateType.ItemInvoiceTaxInclusivePrePrintedPackingSlip; }
        }
    }
}
