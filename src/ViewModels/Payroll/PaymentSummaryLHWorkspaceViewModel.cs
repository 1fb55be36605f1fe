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
	/// LH Payment Summary
	/// </summary>
	[MAF(EnabledTtdPref = CompanyTaxReturnPreferences.TaxReturn.PAYGW)]
	[Localizable(false)]
	public class PaymentSummaryLHWorkspaceViewModel : FormWorkspaceViewModel<PaymentSummaryLHFormView, FormPaymentSummaryDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentSummaryLHWorkspaceViewModel" /> class.
		/// </summary>
		public PaymentSummaryLHWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentSummaryLHWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public PaymentSummaryLHWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
			: base(context, dataParameterCollection)
		{
		}

		#region IWorkspaceViewModel Members


		/// <summary>
		/// Only the template type is overridden; name and description come from the base class, and
		/// the data view model is shared with the other payment summary forms.
		/// </summary>
		public override FormTemplateType FormTemplate
		{
			get { return FormTemplateType.PaymentSummaryLH; }
		}
		#endregion
	}
}
