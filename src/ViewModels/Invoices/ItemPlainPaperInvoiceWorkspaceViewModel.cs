using System.ComponentModel;
using System.ComponentModel.Composition;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;
using VALNEVIK.Huxley.RF.Forms.MAF;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices;
using VALNEVIK.Huxley.RF.Resources;
using VALNEVIK.Huxley.RF.Utilities;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices
{
    /// <summary>
    ///     ViewModel for Item - Plain Paper Invoice
    /// </summary>
    [Localizable(false)]
    public class ItemPlainPaperInvoiceWorkspaceViewModel :
        FormWorkspaceViewModel<ItemPlainPaperInvoiceFormView, FormItemInvoiceDataViewModel>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ItemPlainPaperInvoiceWorkspaceViewModel" /> class.
        /// </summary>
        public ItemPlainPaperInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ItemPlainPaperInvoiceWorkspaceViewModel" /> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="dataParameterCollection">The data parameter collection.</param>
        public ItemPlainPaperInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        ///     Gets the name.
        /// </summary>
        /// <value>
        ///     The name.
        /// </value>
        public override string Name
        {
            // The name and description are localised invoice resources.
            get { return ResxReader.Resxs.InvoiceStrings.ItemPlainPaperInvoiceName; }
        }

        /// <summary>
        ///     Gets the description.
        /// </summary>
        /// <value>
        ///     The description.
        /// </value>
        public override string Description
        {
            get { return ResxReader.Resxs.InvoiceStrings.ItemPlainPaperInvoiceDescription; }
        }

        /// <summary>
        ///     Gets the form template type.
        /// </summary>
        /// <value>
        ///     The form template type.
        /// </value>
        public override FormTemplateType FormTemplate => FormTemplateType.ItemPlainPaperInvoice;
    }
}
