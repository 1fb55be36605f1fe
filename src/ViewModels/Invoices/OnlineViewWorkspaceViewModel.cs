using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Documents;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Item;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices;
using VALNEVIK.Huxley.RF.Forms.MAF;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices;
using VALNEVIK.Huxley.RF.Resources;
using VALNEVIK.Huxley.RF.Utilities;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices
{
	/// <summary>
	/// View Model for Online View
	/// </summary>
	[Localizable(false)]
	public class OnlineViewWorkspaceViewModel : FormWorkspaceViewModel<OnlineInvoiceFormView, FormPaymentOptionsDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="OnlineViewWorkspaceViewModel" /> class.
		/// </summary>
		public OnlineViewWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OnlineViewWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public OnlineViewWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
			: base(context, dataParameterCollection)
		{
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		public override string Name
		{
			get { return ResxReader.Resxs.InvoiceStrings.OnlineViewName; }
		}

		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public override string Description
		{
			get { return ResxReader.Resxs.InvoiceStrings.OnlineInvoiceViewDescription; }
		}

		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate
		{
			get { return FormTemplateType.OnlineView; }
		}

		/// <summary>
		/// Gets the print view document.
		/// </summary>
		/// <param name="numOfCopies">Number of Copies</param>
		/// <param name="companyFileId">Company File Id</param>
		/// <returns>Fixed Document</returns>
		public override FixedDocument GetPrintViewDocument(int numOfCopies, System.Guid? companyFileId = null)
		{
			// An item invoice with neither a QR code nor a non-blank online invoice URL has
			// nothing to show in this view, so no document is built and null is returned. Callers
			// must handle null. Any other data model, and item invoices that have either value, go
			// through to the base.
			if(DataViewModel.CurrentDataModel is FormItemInvoiceDataModel itemInvoice && !itemInvoice.HasOnlineInvoiceQRCode && string.IsNullOrWhiteSpace(itemInvoice.OnlineInvoiceUrl))
				return null;

			// The copy count and company file id are passed on unchanged.
			return base.GetPrintViewDocument(numOfCopies, companyFileId);
		}
	}
}
