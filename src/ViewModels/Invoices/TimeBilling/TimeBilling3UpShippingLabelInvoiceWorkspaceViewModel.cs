using System.ComponentModel;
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
	/// ViewModel class of TimeBilling - 3 up Shipping Label Format.
	/// </summary>
	[Localizable(false)]
	public class TimeBilling3UpShippingLabelInvoiceWorkspaceViewModel : FormWorkspaceViewModel<TimeBilling3UpShippingLabelInvoiceFormView, FormTimeBillingInvoiceDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TimeBilling3UpShippingLabelInvoiceWorkspaceViewModel" /> class.
		/// </summary>
		public TimeBilling3UpShippingLabelInvoiceWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TimeBilling3UpShippingLabelInvoiceWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public TimeBilling3UpShippingLabelInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
			// The text comes from the 3-up time billing resource keys.
			get { return ResxReader.Resxs.TimeBillingInvoice3UpShippingLabelFormName; }
		}

		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public override string Description
		{
			get { return ResxReader.Resxs.TimeBillingInvoice3UpShippingLabelFormDescription; }
		}

		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate
		{
			// This template type pairs with the 3-up view; all time billing forms share one data
			// view model.
			get { return FormTemplateType.TimeBillingInvoice3UpShippingLabel; }
		}
	}
}
