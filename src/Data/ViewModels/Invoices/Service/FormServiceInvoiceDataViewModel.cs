namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Service
{
    using System.Collections.Generic;
    using System.Linq;

    using VALNEVIK.Huxley.RF.API.Core.Models;
    using VALNEVIK.Huxley.RF.API.Core.ViewModels;
    using VALNEVIK.Huxley.RF.API.Core.Views;
    using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices;
    using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
    using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Service;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

    /// <summary>
    /// The form Service invoice data view model.
    /// </summary>
    public class FormServiceInvoiceDataViewModel : FormInvoiceBaseDataViewModel<FormServiceInvoiceDataModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormServiceInvoiceDataViewModel"/> class. 
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="dataParameters">
        /// The data parameters.
        /// </param>
        public FormServiceInvoiceDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters)
            : base(context, dataParameters)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormServiceInvoiceDataViewModel"/> class.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="dataParameterCollection">
        /// The data parameter collection.
        /// </param>
        /// <param name="dataModel">
        ///    The data Model
        /// </param>
        public FormServiceInvoiceDataViewModel(
            IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormServiceInvoiceDataModel dataModel)
            : base(context, dataParameterCollection, dataModel)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormServiceInvoiceDataViewModel"/> class.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        public FormServiceInvoiceDataViewModel(IRFCompanyDataContext context)
            : this(context, null)
        {
        }

        /// <summary>
        /// The get dummy data model.
        /// </summary>
        /// <param name="dataParameters">
        /// The data Parameters.
        /// </param>
        /// <returns>
        /// returns dummy data mode
        /// </returns>
        protected override FormServiceInvoiceDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
        {
            // Load dummy data if in dummy data mode
            if (this.Mode != ViewMode.PreviewDummyData)
            {
                return null;
            }

            var dm = new FormDataModelRepository(this.Context);
            return dm.GetServiceInvoiceDummyDataModel();
        }

        /// <summary>
        /// The on data model changed.
        /// </summary>
        /// <param name="dataModel">
        /// The data Model.
        /// </param>
        protected override void OnDataModelChanged(FormServiceInvoiceDataModel dataModel)
        {
            // Applies the default customer reference on MPS forms each time the model changes.
            this.CheckMPSCustomerReferenceValue(dataModel);
        }

        /// <summary>
        /// The get form data models.
        /// </summary>
        /// <param name="dataParameters">
        /// The data parameters.
        /// </param>
        /// <returns>
        /// returns FormDataModels
        /// </returns>
        public override IEnumerable<FormServiceInvoiceDataModel> GetFormDataModels(
            IEnumerable<FormDataParams> dataParameters)
        {
            // Materializes the parameters once so the three type checks and the grouping below
            // work on a single list.
            var formDataParams = dataParameters as List<FormDataParams> ?? dataParameters.ToList();
            if (!formDataParams.Any())
            {
                return Enumerable.Empty<FormServiceInvoiceDataModel>();
            }

            var result = new List<FormServiceInvoiceDataModel>();

            // Each flag requires the whole batch to be of one kind; a batch that mixes invoices,
            // packing slips or labels loads nothing and returns an empty list.
            var isInvoiceParams = formDataParams.All(p => p is FormInvoiceParams);
            var isPackingSlipParams = formDataParams.All(p => p is FormPackingSlipParams);
            var isLabelParams = formDataParams.All(p => p is FormLabelParams);

            if (isInvoiceParams)
            {
                // Records are fetched per invoice status, one repository call for each distinct
                // status.
                var invoicesInvoiceParams =
                    formDataParams.OfType<FormInvoiceParams>().GroupBy(p => p.InvoiceStatus);

                foreach (var invoiceParams in invoicesInvoiceParams)
                {
                    var ids = invoiceParams.Select(p => p.RecordId).ToArray();
                    result.AddRange(
                        new FormDataModelRepository(Context).GetServiceInvoiceDataModel(invoiceParams.Key, ids));
                }
            }

            // Packing slips use their own repository query but are grouped by status in the same
            // way as invoices.
            if (isPackingSlipParams)
            {
                var packingSlipsInvoiceParams =
                    formDataParams.OfType<FormPackingSlipParams>().GroupBy(p => p.InvoiceStatus);

                foreach (var packingSlipInvoiceParams in packingSlipsInvoiceParams)
                {
                    var ids = packingSlipInvoiceParams.Select(p => p.RecordId).ToArray();
                    result.AddRange(
                        new FormDataModelRepository(Context).GetServicePackingSlipInvoiceDataModel(packingSlipInvoiceParams.Key, ids));
                }
            }

            // Label results use the same model type as invoices, so callers cannot tell them apart
            // by type.
            if (isLabelParams)
            {
                var labelsInvoiceParams =
                    formDataParams.OfType<FormLabelParams>().GroupBy(p => p.InvoiceStatus);

                foreach (var labelInvoiceParams in labelsInvoiceParams)
                {
                    var ids = labelInvoiceParams.Select(p => p.RecordId).ToArray();
                    result.AddRange(
                        new FormDataModelRepository(Context).GetServiceLabelInvoiceDataModel(
                            labelInvoiceParams.Key, ids));
                }
            }

            // Results appear in status-group order, not in the order of the incoming record ids.
            return result;
        }
    }
}
