/*
 * Workspace view model that pairs Item3UpShippingLabelInvoiceFormView with
 * FormItemInvoiceDataViewModel through the shared form workspace base. It adds no state or
 * behaviour, only constant Name, Description and FormTemplate values.
 */
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item

{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item.Item3UpShippingLabelInvoiceFormView, VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item.FormItemInvoiceDataViewModel&gt;" />
    public class Item3UpShippingLabelInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<Item3UpShippingLabelInvoiceFormView, FormItemInvoiceDataViewModel>
    {
        /// <summary>
        /// Forwards null for both the service context and the data parameter collection to the
        /// two-argument constructor.
        /// </summary>
        public Item3UpShippingLabelInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        public Item3UpShippingLabelInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
                return "Item -  3 up Shipping Labels";
            }
        }

        public override string Description
        {
            get
            {
                return "Item -  3 up Shipping Labels Description";
            }
        }

        /// <summary>
        /// Constant template identifier; this member, not the display text, distinguishes this
        /// workspace from the two-up variant.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ShippingLabelsInvoice3PerPage;
            }
        }
    }
}
