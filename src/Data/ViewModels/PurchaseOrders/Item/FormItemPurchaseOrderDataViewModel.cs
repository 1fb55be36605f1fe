using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.PurchaseOrders;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.PurchaseOrders.Item
{
	/// <summary>
	/// This is the ViewModel for a Form's Data - Item Purchase Orders
	/// </summary>
	public class FormItemPurchaseOrderDataViewModel : FormPurchaseOrderBaseDataViewModel<FormItemPurchaseOrderDataModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FormItemPurchaseOrderDataViewModel"/> class.
		/// </summary>
		/// <param name="context">The context.</param>
		public FormItemPurchaseOrderDataViewModel(IRFCompanyDataContext context)
			: this(context, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FormItemPurchaseOrderDataViewModel"/> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameters">The dataParameters.</param>
		public FormItemPurchaseOrderDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters)
			: base(context, dataParameters)
		{
		}

		/// <summary>
		/// Builds the view model around a data model that is already loaded.
		/// </summary>
		public FormItemPurchaseOrderDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormItemPurchaseOrderDataModel dataModel) : base(context, dataParameterCollection, dataModel)
		{
		}

		/// <summary>
		/// Gets the dummy data model.
		/// </summary>
		/// <param name="dataParameters">The data parameters.</param>
		/// <returns></returns>
		/// <remarks>
		/// This is only called when no DataModel is provided (e.g. in a PO Template).
		/// </remarks>
		protected override FormItemPurchaseOrderDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
		{
			// Sample data is only returned in layout mode; otherwise the result is null.
			if (Mode != ViewMode.Layout)
			{
				return null;
			}
			return new FormDataModelRepository(Context).GetPurchaseOrderItemDummyDataModel();
		}

		public override IEnumerable<FormItemPurchaseOrderDataModel> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
		{
			var purchaseOrderParameters = dataParameters.OfType<FormPurchaseParams>();
			// One repository query is made per distinct purchase status, with the record ids of
			// that status passed together.
			var groupedPurchaseOrder = purchaseOrderParameters.GroupBy(p => p.PurchaseStatus);

			List<FormItemPurchaseOrderDataModel> returnList = new List<FormItemPurchaseOrderDataModel>();

			// The output is ordered by status group rather than by the input order, and an input
			// with no FormPurchaseParams gives an empty list.
			foreach (var group in groupedPurchaseOrder)
			{
				var status = group.Key;
				var numbers = group.Select(p => p.RecordId).ToArray();
				List<FormItemPurchaseOrderDataModel> modelCollection =
					new FormDataModelRepository(Context).GetPurchaseOrderItemDataModel(status, numbers).ToList();
				returnList.AddRange(modelCollection);
			}

			return returnList;
		}
	}
}
