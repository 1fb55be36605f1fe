/*
 * Workspace view model that pairs ItemMailingLabel2_x_7perpageInvoiceFormView with
 * FormItemInvoiceDataViewModel through the shared form workspace base. It holds no state and only
 * returns fixed values for Name, Description and FormTemplate.
 */
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item

{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item.ItemMailingLabel2_x_7perpageInvoiceFormView, VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item.FormItemInvoiceDataViewModel&gt;" />
    public class ItemMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<ItemMailingLabel2_x_7perpageInvoiceFormView, FormItemInvoiceDataViewModel>
    {
        /// <summary>
        /// Forwards null for both the service context and the data parameter collection to the
        /// two-argument constructor.
        /// </summary>
        public ItemMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        public ItemMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        /// The display text is labelled as mailing labels rather than with the Item prefix the
        /// other item workspaces use.
        /// </summary>
        public override string Name
        {
            get
            {
                return "Mailing Labels - 2upmail-2009";
            }
        }

        public override string Description
        {
            get
            {
                return "Mailing Labels - 2upmail-2009 Description";
            }
        }

        /// <summary>
        /// Typed template identifier for the two-by-seven label sheet, returned as a constant.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.MailingLabels2x7PerPageInvoice;
            }
        }
    }
}
