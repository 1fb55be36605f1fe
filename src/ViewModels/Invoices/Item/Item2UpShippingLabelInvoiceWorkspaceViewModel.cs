/*
 * Workspace view model that pairs Item2UpShippingLabelInvoiceFormView with
 * FormItemInvoiceDataViewModel through the shared form workspace base. It adds no state or
 * behaviour of its own, only fixed values for Name, Description and FormTemplate.
 */
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item.Item2UpShippingLabelInvoiceFormView, VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item.FormItemInvoiceDataViewModel&gt;" />
    public class Item2UpShippingLabelInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<Item2UpShippingLabelInvoiceFormView, FormItemInvoiceDataViewModel>
    {
        /// <summary>
        /// Forwards null for both the service context and the data parameter collection to the
        /// two-argument constructor.
        /// </summary>
        public Item2UpShippingLabelInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        public Item2UpShippingLabelInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        /// The text keeps its double space after the dash; Description repeats it with the word
        /// Description appended.
        /// </summary>
        public override string Name
        {
            get
            {
                return "Item -  2 up Shipping Labels";
            }
        }

        public override string Description
        {
            get
            {
                return "Item -  2 up Shipping Labels Description";
            }
        }

        /// <summary>
        /// Typed template identifier for two labels per page, returned as a constant on every call.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ShippingLabelsInvoice2Up;
            }
        }
    }
}
