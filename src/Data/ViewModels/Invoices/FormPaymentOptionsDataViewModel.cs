namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices
{
    using System.Collections.Generic;
    using System.Linq;

    using VALNEVIK.Huxley.RF.API.Core.Models;
    using VALNEVIK.Huxley.RF.API.Core.ViewModels;
    using VALNEVIK.Huxley.RF.API.Core.Views;
    using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices;
    using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
    using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Item;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

    /// <summary>
    /// The form payment options invoice item data view model.
    /// </summary>
    public class FormPaymentOptionsDataViewModel : FormInvoiceBaseDataViewModel<FormItemInvoiceDataModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormPaymentOptionsDataViewModel"/> class.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="dataParameterCollection">
        /// The data parameter collection.
        /// </param>
        public FormPaymentOptionsDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormPaymentOptionsDataViewModel"/> class.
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
        public FormPaymentOptionsDataViewModel(
            IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormItemInvoiceDataModel dataModel)
            : base(context, dataParameterCollection, dataModel)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormPaymentOptionsDataViewModel"/> class.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        public FormPaymentOptionsDataViewModel(IRFCompanyDataContext context)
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
        protected override FormItemInvoiceDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
        {
            // Payment options have no preview sample, so this returns null in every mode.
            return null;
        }

        /// <summary>
        /// The on data model changed.
        /// </summary>
        /// <param name="dataModel">
        /// The data Model.
        /// </param>
        protected override void OnDataModelChanged(FormItemInvoiceDataModel dataModel)
        {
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
        public override IEnumerable<FormItemInvoiceDataModel> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
        {
            // Materializes the parameters once so the checks and grouping below do not enumerate
            // the source several times; a caller's List is reused as is.
            var formDataParams = dataParameters as List<FormDataParams> ?? dataParameters.ToList();
            // An empty request returns an empty sequence without creating a repository.
            if (!formDataParams.Any())
            {
                return Enumerable.Empty<FormItemInvoiceDataModel>();
            }

            var result = new List<FormItemInvoiceDataModel>();

            // The batch is loaded only if every parameter is a FormInvoiceParams; a mixed batch,
            // or one of any other kind, yields an empty result.
            var isInvoiceParams = formDataParams.All(p => p is FormInvoiceParams);

            if (isInvoiceParams)
            {
                // One repository call is made per invoice status, so records of several statuses
                // in one batch are loaded in separate calls.
                var invoicesInvoiceParams =
                    formDataParams.OfType<FormInvoiceParams>().GroupBy(p => p.InvoiceStatus);

                foreach (var invoiceParams in invoicesInvoiceParams)
                {
                    var ids = invoiceParams.Select(p => p.RecordId).ToArray();
                    // Only the first template in a status group is used for the whole group; other
                    // templates in the same group are ignored.
                    var template = invoiceParams.Select(p => p.TemplateDefinition).FirstOrDefault();
                    // Electronic payment details are shown for the whole group if any one
                    // parameter in it enables them.
                    var displayElectronicPaymentDetails = invoiceParams.Any(p => p.IsElectronicPaymentEnabled);
                    var items = new FormDataModelRepository(Context).GetPaymentOptionsDataModel(
                        invoiceParams.Key, 
                        ids,
                        template,
                        displayElectronicPaymentDetails);

                    // Results are appended in group order, so output order follows the first
                    // appearance of each status, not the order of the incoming ids.
                    result.AddRange(items);
                }
            }
            return result;
        }
    }
}
