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
	/// TimeBilling - 2 up Dot-matrix Mailing Label
	/// </summary>
	[Localizable(false)]
	public class TimeBillingMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel : FormWorkspaceViewModel<TimeBillingMailingLabels2_x_7perpageInvoiceFormView, FormTimeBillingInvoiceDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TimeBillingMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel" /> class.
		/// </summary>
		public TimeBillingMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TimeBillingMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public TimeBillingMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
			// Unlike the other forms, the name here is a literal string and not a resource, so it
			// is not localised.
			get { return "Mailing Labels - 2upmail-2009"; }
		}

		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public override string Description
		{
			// The description is also a literal string and is never localised.
			get { return "Mailing Labels - 2upmail-2009 Description"; }
		}
		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate
		{
			// Only this template value ties the class to the 2 x 7 time billing layout.
			get { return FormTemplateType.TimeBillingInvoiceMailingLabels2x7; }
		}
	}
}
