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
	/// ViewModel class of TimeBilling - 2 up Shipping Label Format.
	/// </summary>
	[Localizable(false)]
	public class TimeBilling2UpShippingLabelInvoiceWorkspaceViewModel : FormWorkspaceViewModel<TimeBilling2UpShippingLabelInvoiceFormView, FormTimeBillingInvoiceDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TimeBilling2UpShippingLabelInvoiceWorkspaceViewModel" /> class.
		/// </summary>
		public TimeBilling2UpShippingLabelInvoiceWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TimeBilling2UpShippingLabelInvoiceWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public TimeBilling2UpShippingLabelInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
			// Time billing label forms read their text straight from the top-level resources, not
			// from a nested string group.
			get { return ResxReader.Resxs.TimeBillingInvoice2UpShippingLabelFormName; }
		}

		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public override string Description
		{
			get { return ResxReader.Resxs.TimeBillingInvoice2UpShippingLabelFormDescription; }
		}

		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate
		{
			// This template type pairs with the time billing 2-up view and the shared time billing
			// data view model.
			get { return FormTemplateType.TimeBillingInvoice2UpShippingLabel; }
		}
	}
}
