using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.PurchaseOrders;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.PurchaseOrders.Professional
{
	/// <summary>
	/// This is the ViewModel for a Form's Data - Professional Purchase Orders
	/// </summary>
	public class FormProfessionalPurchaseOrderDataViewModel : FormPurchaseOrderBaseDataViewModel<FormProfessionalPurchaseOrderDataModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FormProfessionalPurchaseOrderDataViewModel"/> class.
		/// </summary>
		/// <param name="context">The context.</param>
		public FormProfessionalPurchaseOrderDataViewModel(IRFCompanyDataContext context)
			: this(context, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FormProfessionalPurchaseOrderDataViewModel"/> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameters">The dataParameters.</param>
		public FormProfessionalPurchaseOrderDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters)
			: base(context, dataParameters)
		{
		}

		/// <summary>
		/// Builds the view model around a data model that is already loaded, so neither the dummy
		/// nor the lookup path is needed to supply it.
		/// </summary>
		public FormProfessionalPurchaseOrderDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormProfessionalPurchaseOrderDataModel dataModel) : base(context, dataParameterCollection, dataModel)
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
		protected override FormProfessionalPurchaseOrderDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
		{
			// Sample data is only produced while a layout is being designed; in every other mode
			// no model is returned.
			if (Mode != ViewMode.Layout)
			{
				return null;
			}
			return new FormDataModelRepository(Context).GetProfessionalPurchaseOrderDummyDataModel();
		}

		/// <summary>
		/// Gets the forms data model.
		/// </summary>
		/// <param name="dataParameters">The data parameters.</param>
		/// <returns></returns>
		public override IEnumerable<FormProfessionalPurchaseOrderDataModel> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
		{
			// Parameters that are not FormPurchaseParams are silently dropped, and an input with
			// none of them yields an empty list.
			var purchaseOrderParameters = dataParameters.OfType<FormPurchaseParams>();
			// Orders are batched by purchase status, so the repository is queried once per
			// distinct status rather than once per order.
			var groupedPurchaseOrder = purchaseOrderParameters.GroupBy(p => p.PurchaseStatus);

			List<FormProfessionalPurchaseOrderDataModel> returnList = new List<FormProfessionalPurchaseOrderDataModel>();

			// The results come back grouped by status, in the order each status first appears, not
			// in the order the parameters were given.
			foreach (var group in groupedPurchaseOrder)
			{
				var status = group.Key;
				// Two orders that share a status go into one batch, e.g. orders 5 and 9 both at
				// status A become a single call with [5, 9].
				var numbers = group.Select(p => p.RecordId).ToArray();
				List<FormProfessionalPurchaseOrderDataModel> modelCollection =
					new FormDataModelRepository(Context).GetProfessionalPurchaseOrderDataModel(status, numbers).ToList();
				returnList.AddRange(modelCollection);
			}

			return returnList;
		}
	}
}
