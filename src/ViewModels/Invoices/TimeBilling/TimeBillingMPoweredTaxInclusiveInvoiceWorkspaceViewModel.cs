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
	/// ViewModel class for TimeBilling - MPowered Tax Inclusive Invoices.
	/// </summary>
	[Localizable(false)]
	public class TimeBillingMPoweredTaxInclusiveInvoiceWorkspaceViewModel : FormWorkspaceViewModel<TimeBillingMPoweredTaxInclusiveInvoiceFormView, FormTimeBillingInvoiceDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TimeBillingMPoweredTaxInclusiveInvoiceWorkspaceViewModel"/> class.
		/// </summary>
		public TimeBillingMPoweredTaxInclusiveInvoiceWorkspaceViewModel() : this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TimeBillingMPoweredTaxInclusiveInvoiceWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameters">The data parameter collection.</param>
		public TimeBillingMPoweredTaxInclusiveInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters): base(context, dataParameters)
		{
		}

		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate => FormTemplateType.TimeBillingInvoiceMPoweredTaxInclusive;

		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		public override string Name => ResxReader.Resxs.TimeBillingInvoiceMPoweredTaxInclusiveFormName;
		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public override string Description => ResxReader.Resxs.TimeBillingInvoiceMPoweredTaxInclusiveFormDescription;
	}
}
