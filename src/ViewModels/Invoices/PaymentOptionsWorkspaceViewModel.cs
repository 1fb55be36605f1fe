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
	/// ViewModel for Payment Option
	/// </summary>
	[Localizable(false)]
	public class PaymentOptionsWorkspaceViewModel : FormWorkspaceViewModel<PaymentOptionsFormView, FormPaymentOptionsDataViewModel>
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentOptionsWorkspaceViewModel" /> class.
		/// </summary>
		public PaymentOptionsWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentOptionsWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public PaymentOptionsWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
			: base(context, dataParameterCollection)
		{
		}

		#endregion

		#region Override

		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		public override string Name
		{
			// This form shares the payment options data view model with the online view form.
			get { return ResxReader.Resxs.InvoiceStrings.PaymentOptions; }
		}

		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public override string Description
		{
			get { return ResxReader.Resxs.InvoiceStrings.PaymentOptionsInvoiceDescription; }
		}

		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate
		{
			// The template type and view are what set this form apart from the online view, which
			// uses the same data view model.
			get { return FormTemplateType.PaymentOptions; }
		}
		#endregion
	}
}
