/*
 * Workspace view model that pairs ItemPlainPaperPackingSlipInvoiceFormView with
 * FormItemInvoiceDataViewModel through the shared form workspace base. It adds no state, only
 * constant values for Name, Description and FormTemplate.
 */
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item.ItemPlainPaperPackingSlipInvoiceFormView, VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item.FormItemInvoiceDataViewModel&gt;" />
    public class ItemPlainPaperPackingSlipInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ItemPlainPaperPackingSlipInvoiceFormView, FormItemInvoiceDataViewModel>
    {
        /// <summary>
        /// Forwards null for both the service context and the parameter collection to the
        /// two-argument constructor.
        /// </summary>
        public ItemPlainPaperPackingSlipInvoiceWorkspaceViewModel()
            : this(null,null)
        {
        }

        public ItemPlainPaperPackingSlipInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection _parameters)
            : base(context,_parameters)
        {
        }

        /// <summary>
        /// Constant display text; Description repeats it with the word Description appended.
        /// </summary>
        public override string Name
        {
            get
            {
                return "Item - Plain Paper Packing Slip";
            }
        }

        public override string Description
        {
            get
            {
                return "Item - Plain Paper Packing Slip Description";
            }
        }

        /// <summary>
        /// Typed identifier for the plain-paper packing slip, distinct from the pre-printed packing
        /// slip value.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ItemInvoicePlainPaperPackingSlip;
            }
        }        

    
    }
}
