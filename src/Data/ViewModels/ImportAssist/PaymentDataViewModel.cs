/*
 * Turns import-assist payment parameters into PaymentStatement models by constructing each one
 * from its parameter, with no repository lookup. The sample model is built whenever the collection
 * is an ImportAssistPaymentParams, whatever the view mode.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.ImportAssist;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.ImportAssist
{

	public class PaymentDataViewModel : FormDataViewModel<PaymentStatement>
	{

		public PaymentDataViewModel(IRFCompanyDataContext context) : this(context, null)
		{

		}
		public PaymentDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
			: base(context, dataParameterCollection)
		{


		}

		public PaymentDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection,
			PaymentStatement dataModel)
			: base(context, dataParameterCollection, dataModel)
		{
		}

		protected override PaymentStatement GetDummyDataModel(RFDataParameterCollection dataParameters)
		{
			// The cast succeeds only when the collection itself is an ImportAssistPaymentParams;
			// anything else yields null.
			var impAssistParameters = dataParameters as ImportAssistPaymentParams;
			return impAssistParameters == null ? null : new PaymentStatement(impAssistParameters);
		}

		public override IEnumerable<PaymentStatement> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
		{
			// Empty input returns null rather than an empty list. Non-empty input that has no
			// ImportAssistPaymentParams returns an empty list, because OfType filters the other
			// types out.
			var impAssistParameters = dataParameters as List<FormDataParams> ?? dataParameters.ToList();
			return impAssistParameters.Count <= 0
				? null
				: impAssistParameters.OfType<ImportAssistPaymentParams>()
					.Select(parameter => new PaymentStatement(parameter))
					.ToList();
		}
	}

}
