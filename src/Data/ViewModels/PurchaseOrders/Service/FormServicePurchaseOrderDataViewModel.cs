using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.PurchaseOrders;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.PurchaseOrders.Service
{
    /// <summary>
    /// Feeds service purchase orders, loaded separately for each purchase status.
    /// </summary>
    public class FormServicePurchaseOrderDataViewModel : FormPurchaseOrderBaseDataViewModel<FormServicePurchaseOrderDataModel>
    {
        /// <summary>
        /// Constructor for Design and Preview mode when the data model is not exist yet
        /// </summary>
        /// <param name="context">The DisplayContext</param>
        public FormServicePurchaseOrderDataViewModel(IRFCompanyDataContext context)
            : this(context, null)
        {
        }

        /// <summary>
        /// Constructor for Print mode when the data model is not available yet
        /// </summary>
        /// <param name="context">The DisplayContext</param>
        /// <param name="dataParameterCollection">Document parameters</param>
        public FormServicePurchaseOrderDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        { } 

        /// <summary>
        /// Constructor for Print mode when the data model is already available
        /// This constructor is called by the Form factory at the time when we are ready to render the form, the data model is mostly like to exist at that time
        /// </summary>
        /// <param name="context">The DisplayContext</param>
        /// <param name="dataParameterCollection">Document parameters</param>
        /// <param name="dataModel">An instance of a form data model</param>
        public FormServicePurchaseOrderDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormServicePurchaseOrderDataModel dataModel)
            : base(context, dataParameterCollection, dataModel)
        {
        }

        /// <summary>
        /// Only Design mode gets sample data; other modes get null.
        /// </summary>
        protected override FormServicePurchaseOrderDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
        {
            return Mode == ViewMode.Design
                ? new FormDataModelRepository(Context).GetServicePurchaseOrderDummyDataModel()
                : null;
        }

        /// <summary>
        /// Unlike the other forms this never returns null, and a null parameter list throws instead
        /// of returning null.
        /// </summary>
        public override IEnumerable<FormServicePurchaseOrderDataModel> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
        {
            // Parameters of other types are dropped; each status then costs one repository call.
            var groups = dataParameters.OfType<FormPurchaseParams>().GroupBy(p => p.PurchaseStatus);
            var dataModels = new List<FormServicePurchaseOrderDataModel>();
            foreach (var group in groups)
            {
                var status = group.Key;
                var ids = group.Select(p => p.RecordId).ToArray();
                // A fresh repository for each status group; results are appended group by group,
                // so output follows the order in which statuses first appear, not the input order.
                var models = new FormDataModelRepository(Context).GetServicePurchaseOrderDataModel(status, ids);
                dataModels.AddRange(models);
            }
            return dataModels;
        }
    }
}
