/*
 * Binds four payroll payment-summary form templates to their view and data view model types, with
 * one workspace class per template. Each class only supplies type arguments to
 * FormWorkspaceViewModel and returns a constant FormTemplateType. The two ETP classes share
 * FormPaymentSummaryEtpDataViewModel and the two FBT classes share
 * FormPaymentSummaryDataViewModel, so an amended form and its original differ only in view type
 * and template value. None of the four overrides Name or Description, so those come from the base.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Payroll;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.Views.Payroll;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Payroll
{
	public class PaymentSummaryEtpAmendedWorkspaceViewModel : FormWorkspaceViewModel<PaymentSummaryEtpAmendedFormView, FormPaymentSummaryEtpDataViewModel>
	{
		/// <summary>
		/// Passes null for both the service context and the data parameters to the two-argument
		/// constructor, which hands them to the base unchanged.
		/// </summary>
		public PaymentSummaryEtpAmendedWorkspaceViewModel() : this(null, null)
		{
		}

		public PaymentSummaryEtpAmendedWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		/// <summary>
		/// Only this value and the view type argument set the amended ETP workspace apart from the
		/// unamended one below, since both bind the same data view model.
		/// </summary>
		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.PaymentSummaryEtpAmended;
			}
		}
	}

	public class PaymentSummaryEtpWorkspaceViewModel : FormWorkspaceViewModel<PaymentSummaryEtpFormView, FormPaymentSummaryEtpDataViewModel>
	{
		public PaymentSummaryEtpWorkspaceViewModel() : this(null, null)
		{
		}

		public PaymentSummaryEtpWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.PaymentSummaryEtp;
			}
		}
	}

	/// <summary>
	/// The amended FBT form uses the same FormPaymentSummaryDataViewModel as the unamended FBT
	/// class that follows.
	/// </summary>
	public class PaymentSummaryFbtAmendedWorkspaceViewModel : FormWorkspaceViewModel<PaymentSummaryFbtAmendedFormView, FormPaymentSummaryDataViewModel>
	{
		public PaymentSummaryFbtAmendedWorkspaceViewModel() : this(null, null)
		{
		}

		public PaymentSummaryFbtAmendedWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.PaymentSummaryFbtAmended;
			}
		}
	}

	public class PaymentSummaryFbtWorkspaceViewModel : FormWorkspaceViewModel<PaymentSummaryFbtFormView, FormPaymentSummaryDataViewModel>
	{
		public PaymentSummaryFbtWorkspaceViewModel() : this(null, null)
		{
		}

		public PaymentSummaryFbtWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.PaymentSummaryFbt;
			}
		}
	}
}
