/*
 * Abstract generic base for the purchase order form view models, limited to class data models that
 * implement IRFDataModel; its three constructors only forward the context, the parameters and an
 * optional data model to FormDataViewModel.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.PurchaseOrders
{
    public abstract class FormPurchaseOrderBaseDataViewModel<DM> : FormDataViewModel<DM>
        where DM : class, IRFDataModel
    {
        /// <summary>
        /// Chains with null parameters, passing the company data context on as the service context.
        /// </summary>
        protected FormPurchaseOrderBaseDataViewModel(IRFCompanyDataContext context)
            : this(context, null)
        {
        }

        protected FormPurchaseOrderBaseDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters)
            : base(context, dataParameters)
        {
        }

        protected FormPurchaseOrderBaseDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, DM dataModel)
            : base(context, dataParameterCollection, dataModel)
        {
        }
    }
}
