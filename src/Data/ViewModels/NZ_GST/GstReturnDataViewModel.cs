using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.NZ_GST;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.NZ_GST
{
	public class GstReturnDataViewModel : FormDataViewModel<FormNZ_GstDataModel>
	{
		public GstReturnDataViewModel(IRFCompanyDataContext context) : this(context, null)
		{
		}

		public GstReturnDataViewModel(IRFServiceContext context, RFDataParameterCollection parameterCollection) : base(context, parameterCollection)
		{
		}

		public GstReturnDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormNZ_GstDataModel dataModel) : base(context, dataParameterCollection, dataModel)
		{
		}

		/// <summary>
		/// Gets the dummy data model.
		/// </summary>
		/// <param name="dataParameters">The data parameters.</param>
		/// <returns></returns>
		/// <remarks>
		/// This is only called when no DataModel is provided (e.g. in a Batch Printer Layout).
		/// </remarks>
		protected override FormNZ_GstDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
		{
			if (Mode != ViewMode.Layout)
			{
				return null;
			}
			// The sample return is still built from the supplied parameters, unlike the other
			// forms, which ignore them.
			return new FormDataModelRepository(Context).GetNZGstReturn(dataParameters);
		}

		/// <summary>
		/// Gets the forms data model.
		/// </summary>
		/// <param name="dataParameters">The data parameters.</param>
		/// <returns></returns>
		public override IEnumerable<FormNZ_GstDataModel> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
		{
			// One return is built per parameter, with no batching, and each parameter is cast to
			// RFDataParameterCollection, so any other FormDataParams type throws
			// InvalidCastException.
			return dataParameters.Select(dp => new FormDataModelRepository(Context).GetNZGstReturn((RFDataParameterCollection)dp)).ToList();
		}
	}
}
