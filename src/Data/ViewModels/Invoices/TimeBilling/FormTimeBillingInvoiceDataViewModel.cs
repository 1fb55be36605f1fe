namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.TimeBilling
{
    using System.Collections.Generic;
    using System.Linq;

    using VALNEVIK.Huxley.RF.API.Core.Models;
    using VALNEVIK.Huxley.RF.API.Core.ViewModels;
    using VALNEVIK.Huxley.RF.API.Core.Views;
    using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices;
    using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
    using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.TimeBilling;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

    /// <summary>
    /// The form Time Billing invoice data view model.
    /// </summary>
    public class FormTimeBillingInvoiceDataViewModel : FormInvoiceBaseDataViewModel<FormTimeBillingInvoiceDataModel>
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FormTimeBillingInvoiceDataViewModel"/> class. 
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="dataParameterCollection">
        /// The data parameter collection.
        /// </param>
        public FormTimeBillingInvoiceDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormTimeBillingInvoiceDataViewModel"/> class. 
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
        public FormTimeBillingInvoiceDataViewModel(
            IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormTimeBillingInvoiceDataModel dataModel)
            : base(context, dataParameterCollection, dataModel)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormTimeBillingInvoiceDataViewModel"/> class.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        public FormTimeBillingInvoiceDataViewModel(IRFCompanyDataContext context)
            : this(context, null)
        {
        }

        #endregion

        #region Member Functions

        /// <summary>
        /// The get dummy data model.
        /// </summary>
        /// <param name="dataParameters">
        /// The data Parameters.
        /// </param>
        /// <returns>
        /// returns dummy data mode
        /// </returns>
        protected override FormTimeBillingInvoiceDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
        {
            // Load dummy data if in dummy data mode
            if (this.Mode != ViewMode.PreviewDummyData)
            {
                return null;
            }

            var dm = new FormDataModelRepository(this.Context);
            return dm.GetTimeBillingInvoiceDummyDataModel();
        }

        /// <summary>
        /// The get form data models.
        /// </summary>
        /// <param name="dataParameterCollection">
        /// The data parameter collection.
        /// </param>
        /// <returns>
        /// returns FormDataModels
        /// </returns>
        public override IEnumerable<FormTimeBillingInvoiceDataModel> GetFormDataModels(
            IEnumerable<FormDataParams> dataParameterCollection)
        {
            // Materializes the parameters once so the type checks and grouping below do not
            // enumerate the source again.
            var formDataParams = dataParameterCollection as List<FormDataParams> ?? dataParameterCollection.ToList();
            if (!formDataParams.Any())
            {
                return Enumerable.Empty<FormTimeBillingInvoiceDataModel>();
            }

            var result = new List<FormTimeBillingInvoiceDataModel>();

            var isInvoiceParams = formDataParams.All(p => p is FormInvoiceParams);
            // Invoice and label requests are handled separately; a batch with both kinds, or with
            // any other kind, matches neither branch and returns an empty list.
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
                        new FormDataModelRepository(Context).GetTimeBillingInvoiceDataModel(invoiceParams.Key, ids));
                }
            }

            // At most one of the two flags can be true for a non-empty batch, so only one branch
            // ever adds results.
            if (isLabelParams)
            {
                var labelsInvoiceParams =
                    formDataParams.OfType<FormLabelParams>().GroupBy(p => p.InvoiceStatus);

                foreach (var labelInvoiceParams in labelsInvoiceParams)
                {
                    var ids = labelInvoiceParams.Select(p => p.RecordId).ToArray();
                    result.AddRange(
                        new FormDataModelRepository(Context).GetTimeBillingLabelInvoiceDataModel(
                            labelInvoiceParams.Key, ids));
                }
            }

            return result;
        }

        /// <summary>
        /// The on data model changed.
        /// </summary>
        /// <param name="dataModel">
        /// The data Model.
        /// </param>
        protected override void OnDataModelChanged(FormTimeBillingInvoiceDataModel dataModel)
        {
            // Applies the default customer reference on MPS forms each time the model changes.
            this.CheckMPSCustomerReferenceValue(dataModel);
        }

        #endregion
    }
}
