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
    /// ViewModel for the Pay Slip Summary Form. This form is specific for users using VALNEVIK Business edition.
    /// </summary>
    [MAF(EnabledTtdPref = CompanyTaxReturnPreferences.TaxReturn.PAYGW)]
	[Localizable(false)]
	public class PaySlipSummaryMYOBBWorkspaceViewModel : FormWorkspaceViewModel<PaySlipSummaryMYOBBFormView, FormPaySlipSummaryMYOBBDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PaySlipSummaryMYOBBWorkspaceViewModel" /> class.
		/// </summary>
		public PaySlipSummaryMYOBBWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PaySlipSummaryMYOBBWorkspaceViewModel"/> class.
		/// </summary>
		/// <param name="context">The context.</param>
        /// <param name="dataParameterCollection">The data parameter collection.</param>
		public PaySlipSummaryMYOBBWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
			// This template value is distinct from the plain pay slip summary, although the two
			// classes build their names the same way.
			get { return FormTemplateType.MYOBB3PaySlipSummary; }
		}

		/// <summary>
		/// The name is "PAYS" followed by the client month and day, each padded to two digits. For
		/// example, 7 March gives "PAYS0307". Month and day come from one read of the client clock.
		/// </summary>
		public override string Name => $"PAYS{DateUtility.NowForClient():MMdd}";
    }
}
