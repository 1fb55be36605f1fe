/*
 * Fetches mailing-label summary models from the repository. In layout mode a single sample model
 * is returned. For printing, the record ids of all parameters go to the repository in one call.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.MailingLabels;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.MailingLabels
{
	public class MailingLabelDataViewModel : FormDataViewModel<FormMailingLabelDataModel>
	{
		public MailingLabelDataViewModel(IRFCompanyDataContext context) : this(context, null)
		{
		}

		public MailingLabelDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public MailingLabelDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormMailingLabelDataModel dataModel) : base(context, dataParameterCollection, dataModel)
		{
		}

		protected override FormMailingLabelDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
		{
			// Outside layout mode no sample label is produced.
			if (Mode != ViewMode.Layout)
			{
				return null;
			}
			return new FormDataModelRepository(Context).GetMailingLabelSummaryDummyDM();
		}

		public override IEnumerable<FormMailingLabelDataModel> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
		{
			if (dataParameters != null)
			{
				// Every parameter's RecordId is used without filtering by type, in input order,
				// and duplicates are passed on unchanged.
				int[] numbers = dataParameters.Select(p => p.RecordId).ToArray();
				return new FormDataModelRepository(Context).GetMailingLabelSummaryDM(numbers);
			}
			// A null parameter list returns null, which is the default of the reference type.
			return default(IEnumerable<FormMailingLabelDataModel>);
		}
	}
}
