using System.ComponentModel;
using System.ComponentModel.Composition;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Payroll;
using VALNEVIK.Huxley.RF.Forms.MAF;
using VALNEVIK.Huxley.RF.Forms.Views.Payroll;
using VALNEVIK.Huxley.RF.Resources;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Utilities.CompanyFileSettingsTTD;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Payroll
{
	/// <summary>
	/// LH-Amended Payment Summary
	/// </summary>
	[MAF(EnabledTtdPref = CompanyTaxReturnPreferences.TaxReturn.PAYGW)]
	[Localizable(false)]
	public class PaymentSummaryLHAmendedWorkspaceViewModel : FormWorkspaceViewModel<PaymentSummaryLHAmendedFormView, FormPaymentSummaryDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentSummaryLHAmendedWorkspaceViewModel" /> class.
		/// </summary>
		public PaymentSummaryLHAmendedWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentSummaryLHAmendedWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public PaymentSummaryLHAmendedWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
			: base(context, dataParameterCollection)
		{
		}
		#region IWorkspaceViewModel Members


		/// <summary>
		/// The amended LH summary shares the payment summary data view model with the other payment
		/// summaries, so only this template value and the view type tell them apart. It keeps the
		/// PAYGW preference, unlike the amended INB form.
		/// </summary>
		public override FormTemplateType FormTemplate
		{
			get { return FormTemplateType.PaymentSummaryLHAmended; }
		}
		#endregion
	}
}
