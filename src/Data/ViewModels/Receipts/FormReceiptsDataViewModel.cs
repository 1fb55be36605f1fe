using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Receipts;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Receipts
{
   /// <summary>
   /// Feeds printed receipts, one model per record id passed in.
   /// </summary>
   public class FormReceiptsDataViewModel : FormDataViewModel<FormReceiptsDataModel>
    {
        /// <summary>
        /// Constructor for Design and Preview mode when the data model is not exist yet
        /// </summary>
        /// <param name="context">The DisplayContext</param>
        public FormReceiptsDataViewModel(IRFCompanyDataContext context)
            : this(context, null)
        {
        }

        /// <summary>
        /// Constructor for Print mode when the data model is not available yet
        /// </summary>
        /// <param name="context">The DisplayContext</param>
        /// <param name="dataParameterCollection">Document parameters</param>
        public FormReceiptsDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {

        }

        /// <summary>
        /// Constructor for Print mode when the data model is already available
        /// This constructor is called by the Form factory at the time when we are ready to render the form, the data model is mostly like to exist at that time
        /// </summary>
        /// <param name="context">The DisplayContext</param>
        /// <param name="dataParameterCollection">Document parameters</param>
        /// <param name="dataModel">An instance of a form data model</param>
        public FormReceiptsDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormReceiptsDataModel dataModel)
            : base(context, dataParameterCollection, dataModel)
        {
        }

        /// <summary>
        /// Only Design mode gets sample data; other modes get null.
        /// </summary>
        protected override FormReceiptsDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
        {
            return Mode == ViewMode.Design
                ? new FormDataModelRepository(Context).GetReceiptsDummyDataModel()
                : null;
        }

        /// <summary>
        /// Every parameter contributes its record id, whatever its concrete type.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<FormReceiptsDataModel> GetFormDataModels(
            System.Collections.Generic.IEnumerable<FormDataParams> dataParameters)
        {
            // A null parameter list yields null; an empty list still reaches the repository with
            // no ids.
            if (dataParameters == null) { return null; }

            var formIds = dataParameters.Select(p => p.RecordId).ToArray();

            // Ids are passed in parameter order and duplicates are kept as they are.
            return new FormDataModelRepository(Context).GetReceiptsDataModal(formIds);
        }
    }
}
