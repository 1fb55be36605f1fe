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
	/// INB-Amended Payment Summary
	/// </summary>
	[MAF(EnabledTtdPref = CompanyTaxReturnPreferences.TaxReturn.STP2)]
	[Localizable(false)]
	public class PaymentSummaryINBAmendedWorkspaceViewModel : FormWorkspaceViewModel<PaymentSummaryINBAmendedFormView, FormPaymentSummaryDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentSummaryINBAmendedWorkspaceViewModel" /> class.
		/// </summary>
		public PaymentSummaryINBAmendedWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentSummaryINBAmendedWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public PaymentSummaryINBAmendedWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
			: base(context, dataParameterCollection)
		{
		}
		#region IWorkspaceViewModel Members


		/// <summary>
		/// The template type is the only member this class overrides, so it is what separates the
		/// amended INB summary from the original; the STP2 preference on the MAF attribute is the
		/// other difference, as the unamended forms use PAYGW. Reusing another template value here
		/// would open the wrong layout for this view.
		/// </summary>
		public override FormTemplateType FormTemplate
		{
			get { return FormTemplateType.PaymentSummaryINBAmended; }
		}
		#endregion
	}
}
