using System.ComponentModel;
using System.ComponentModel.Composition;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Payroll;
using VALNEVIK.Huxley.RF.Forms.MAF;
using VALNEVIK.Huxley.RF.Forms.Views.Payroll;
using VALNEVIK.Huxley.RF.Resources;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Utilities.CompanyFileSettingsTTD;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Payroll
{
	/// <summary>
	/// INB Payment Summary
	/// </summary>
	[MAF(EnabledTtdPref = CompanyTaxReturnPreferences.TaxReturn.PAYGW)]
	[Localizable(false)]
	public class PaymentSummaryINBWorkspaceViewModel : FormWorkspaceViewModel<PaymentSummaryINBFormView, FormPaymentSummaryDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentSummaryINBWorkspaceViewModel" /> class.
		/// </summary>
		public PaymentSummaryINBWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentSummaryINBWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public PaymentSummaryINBWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
			: base(context, dataParameterCollection)
		{
		}
		#region IWorkspaceViewModel Members


		/// <summary>
		/// The returned template type must match the INB form view named in the base class
		/// arguments; the PAYGW preference on the MAF attribute gates this form, unlike the amended
		/// INB form, which uses STP2.
		/// </summary>
		public override FormTemplateType FormTemplate
		{
			get { return FormTemplateType.PaymentSummaryINB; }
		}
		#endregion
	}
}
