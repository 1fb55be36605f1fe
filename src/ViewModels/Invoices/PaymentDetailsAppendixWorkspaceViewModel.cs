using System.ComponentModel;
using System.ComponentModel.Composition;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices;
using VALNEVIK.Huxley.RF.Forms.MAF;
using VALNEVIK.Huxley.RF.Forms.Views.Invoices;
using VALNEVIK.Huxley.RF.Resources;
using VALNEVIK.Huxley.RF.Utilities;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices
{
	/// <summary>
	/// ViewModel for Payment Details Appendix
	/// </summary>
	[Localizable(false)]
	public class PaymentDetailsAppendixWorkspaceViewModel : FormWorkspaceViewModel<PaymentDetailsAppendixFormView, FormPaymentDetailsAppendixDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentDetailsAppendixWorkspaceViewModel" /> class.
		/// </summary>
		public PaymentDetailsAppendixWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentDetailsAppendixWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public PaymentDetailsAppendixWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
			// The text comes from the invoice resources, so it follows the resource culture.
			get { return ResxReader.Resxs.InvoiceStrings.PaymentDetailsAppendixName; }
		}

		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public override string Description
		{
			get { return ResxReader.Resxs.InvoiceStrings.PaymentDetailsAppendixDescription; }
		}

		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate
		{
			// The template type pairs this class with the appendix view and its own data view
			// model.
			get { return FormTemplateType.PaymentDetailsAppendix; }
		}
	}
}
