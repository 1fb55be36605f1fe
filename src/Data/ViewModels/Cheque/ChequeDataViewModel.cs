/*
 * Loads the data models that fill a cheque form, with the model type depending on the cheque
 * layout. In layout mode, CurrentChequeLayout picks which sample model the repository returns. For
 * real records, each parameter carries its own layout, and the record ids are grouped by that
 * layout so the repository is called once per layout. DataModelType maps CurrentChequeLayout to a
 * model type using the same cases as the sample-model switch, so the property should be set before
 * either is read.
 */
using System;


using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Cheque;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Cheque
{
	/// <summary>
	/// Types the base view model over FormChequeBaseDataModel so that one view model can hold the
	/// model of any cheque layout.
	/// </summary>
	public abstract class ChequeBaseDataViewModel : FormDataViewModel<FormChequeBaseDataModel>
	{
		protected ChequeBaseDataViewModel(IRFCompanyDataContext context) : base(context)
		{
		}

		protected ChequeBaseDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameter) : base(context, dataParameter)
		{
		}

		protected ChequeBaseDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameter, FormChequeBaseDataModel dataModel) : base(context, dataParameter, dataModel)
		{
		}
		/// <summary>
		/// Read only by GetDummyDataModel and DataModelType; GetFormDataModels ignores it and uses
		/// each parameter's own Layout instead.
		/// </summary>
		public ChequeLayout CurrentChequeLayout { get; set; }
	}

	public class FormChequeDataViewModel : ChequeBaseDataViewModel
	{
		public FormChequeDataViewModel(IRFCompanyDataContext context) : this(context, null)
		{


		}
		public FormChequeDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameter)
			: base(context, dataParameter)
		{

		}

		public FormChequeDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameter, FormChequeBaseDataModel dataModel) : base(context, dataParameter, dataModel)
		{

		}

		/// <summary>
		/// Gets the dummy data model.
		/// </summary>
		/// <param name="dataParameters">The data parameters.</param>
		/// <returns></returns>
		/// <remarks>
		/// This is only called when no DataModel is provided (e.g. in a Cheque Template).
		/// </remarks>
		protected override FormChequeBaseDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
		{
			// Outside layout mode there is no sample data, so the caller gets null.
			if (Mode != ViewMode.Layout)
			{
				return null;
			}
			FormDataModelRepository dmRepository = new FormDataModelRepository(Context);
			// Default and any layout not listed here fall through to GetChequeDummy.
			switch (CurrentChequeLayout)
			{
				case ChequeLayout.Regular:
					return dmRepository.GetChequeRegularDummy();
				case ChequeLayout.Payable:
					return dmRepository.GetChequePayableDummy();
				case ChequeLayout.Refund:
					return dmRepository.GetChequeRefundDummy();
				case ChequeLayout.PayCheque:
					return dmRepository.GetChequePayChequeDummy();
				default:
					return dmRepository.GetChequeDummy();
			}
		}

		/// <summary>
		/// Gets the forms data model.
		/// </summary>
		/// <param name="dataParameters">The data parameters.</param>
		/// <returns></returns>
		public override IEnumerable<FormChequeBaseDataModel> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
		{
			var returnList = new List<FormChequeBaseDataModel>();
			// OfType drops parameters that are not FormChequeParams, as well as null entries.
			var chequeParameters = dataParameters.OfType<FormChequeParams>();
			// Materialising once lets the Count check and the grouping share one enumeration.
			var chequeParameterList = chequeParameters as List<FormChequeParams> ?? chequeParameters.ToList();
			// With no cheque parameters the result is an empty sequence, not null.
			if (chequeParameterList.Count <= 0)
			{
				return Enumerable.Empty<FormChequeBaseDataModel>();
			}

			// For example, parameters (Regular 5, Refund 7, Regular 9) lead to
			// GetChequeRegularDetails([5, 9]) followed by GetChequeRefundDetails([7]). Results
			// come out grouped by layout in the order each layout first appears, not in the input
			// order.
			var groupedCheques = chequeParameterList.GroupBy(p => p.Layout);

			foreach (var group in groupedCheques)
			{
				var numbers = group.Select(p => p.RecordId).ToArray();
				// A layout with no case here adds nothing to the result and raises no error.
				switch (group.Key)
				{
					case ChequeLayout.Default:
						returnList.AddRange(new FormDataModelRepository(Context)
							.GetChequeDetails(numbers));
						break;
					case ChequeLayout.Regular:
						returnList.AddRange(new FormDataModelRepository(Context)
							.GetChequeRegularDetails(numbers));
						break;
					case ChequeLayout.Payable:
						returnList.AddRange(new FormDataModelRepository(Context)
							.GetChequePayableDetails(numbers));
						break;
					case ChequeLayout.Refund:
						returnList.AddRange(new FormDataModelRepository(Context)
							.GetChequeRefundDetails(numbers));
						break;
					case ChequeLayout.PayCheque:
						returnList.AddRange(new FormDataModelRepository(Context)
							.GetChequePayChequeDetails(numbers));
						break;
				}

			}
			return returnList;
		}

		/// <summary>
		/// Uses the same layout-to-type cases as GetDummyDataModel, so a sample model and its
		/// declared type agree.
		/// </summary>
		public override Type DataModelType
		{
			get
			{
				switch (CurrentChequeLayout)
				{
					case ChequeLayout.Regular:
						return typeof(FormChequeRegularDataModel);
					case ChequeLayout.Payable:
						return typeof(FormChequePayableDataModel);
					case ChequeLayout.Refund:
						return typeof(FormChequeRefundDataModel);
					case ChequeLayout.PayCheque:
						return typeof(FormChequePayChequeDataModel);
					default:
						return typeof(FormChequeDataModel);


				}
			}
		}
	}
}
