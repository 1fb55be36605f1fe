using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Payroll;
using VALNEVIK.Huxley.RF.Forms.MAF;
using VALNEVIK.Huxley.RF.Forms.Views.Payroll;
using VALNEVIK.Huxley.RF.Resources;
using VALNEVIK.Huxley.RF.Utilities;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using System.Windows;
using VALNEVIK.Huxley.RF.Utilities.CompanyFileSettingsTTD;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Payroll
{
    /// <summary>
    /// ViewModel for the Pay Slip Summary Form.
    /// </summary>
    [MAF(EnabledTtdPref = CompanyTaxReturnPreferences.TaxReturn.PAYGW)]
	[Localizable(false)]
	public class PaySlipSummaryWorkspaceViewModel : FormWorkspaceViewModel<PaySlipSummaryFormView, FormPaySlipSummaryDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PaySlipSummaryWorkspaceViewModel" /> class.
		/// </summary>
		public PaySlipSummaryWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PaySlipSummaryWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
        /// <param name="dataParameterCollection">The data parameter collection.</param>
		public PaySlipSummaryWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
			: base(context, dataParameterCollection)
		{
		}

		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate
		{
			// The template type is the only thing that separates this form from the business
			// edition pay slip summary, which uses its own data view model.
			get { return FormTemplateType.PaySlipSummary; }
		}

		/// <summary>
		/// The name takes the same form as the business edition summary: "PAYS", then two-digit
		/// month, then two-digit day, so 25 December gives "PAYS1225". Month and day come from
		/// one read of the client clock.
		/// </summary>
		public override string Name => $"PAYS{DateUtility.NowForClient():MMdd}";
    }
}
