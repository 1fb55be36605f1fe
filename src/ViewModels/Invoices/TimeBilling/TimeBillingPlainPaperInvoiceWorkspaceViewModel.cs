using System.ComponentModel;
using System.ComponentModel.Composition;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.TimeBilling;
using VALNEVIK.Huxley.RF.Forms.MAF;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices.TimeBilling;
using VALNEVIK.Huxley.RF.Resources;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.TimeBilling
{
	/// <summary>
	/// ViewModel class of TimebillingInvoice - Plain Paper.
	/// </summary>
	[Localizable(false)]
	public class TimeBillingPlainPaperInvoiceWorkspaceViewModel : FormWorkspaceViewModel<TimeBillingPlainPaperInvoiceFormView, FormTimeBillingInvoiceDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TimeBillingPlainPaperInvoiceWorkspaceViewModel" /> class.
		/// </summary>
		public TimeBillingPlainPaperInvoiceWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TimeBillingPlainPaperInvoiceWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="_dataParameters">The data parameter collection.</param>
		public TimeBillingPlainPaperInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection _dataParameters)
			: base(context, _dataParameters)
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
			// The text comes from the time billing plain paper resource keys.
			get { return ResxReader.Resxs.TimeBillingInvoicePlainPaperFormName; }
		}

		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public override string Description
		{
			get { return ResxReader.Resxs.TimeBillingInvoicePlainPaperDescription; }
		}


		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate
		{
			// This template value pairs the class with the plain paper view and the shared time
			// billing data view model.
			get { return FormTemplateType.TimeBillingInvoicePlainPaperForm; }
		}
	}
}
