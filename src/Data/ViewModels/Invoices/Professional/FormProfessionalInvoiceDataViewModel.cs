/*
 * A view model that supplies professional invoice data models to form templates, calling the
 * professional repository methods. GetFormDataModels groups the record ids of a parameter list by
 * invoice status and fetches each group through FormDataModelRepository, picking the invoice,
 * packing slip or label query by parameter type. In design mode GetDummyDataModel returns sample
 * data, and OnDataModelChanged passes each new model to CheckMPSCustomerReferenceValue.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Professional;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Professional
{
    public class FormProfessionalInvoiceDataViewModel : FormInvoiceBaseDataViewModel<FormProfessionalInvoiceDataModel>
    {
        #region Constructors

        public FormProfessionalInvoiceDataViewModel(IRFCompanyDataContext context)
            : this(context, null)
        {
        }

        public FormProfessionalInvoiceDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public FormProfessionalInvoiceDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormProfessionalInvoiceDataModel dataModel)
            : base(context, dataParameterCollection, dataModel)
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Sample data is produced only while designing, and in Editing, Previewing or any other
        /// mode this returns null.
        /// </summary>
        protected override FormProfessionalInvoiceDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
        {
            if (Mode != ViewMode.Designing)
            {
                return null;
            }

            return new FormDataModelRepository(Context).GetProfessionalInvoiceDummyDataModel();
        }

        #endregion

        /// <summary>
        /// An empty input returns at once without creating a repository. A List is used as it
        /// stands, and any other sequence is materialized first so the All checks and grouping
        /// below do not run the source again.
        /// </summary>
        public override IEnumerable<FormProfessionalInvoiceDataModel> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
        {
            var p = dataParameters as List<FormDataParams> ?? dataParameters.ToList();
            if (!p.Any()) return Enumerable.Empty<FormProfessionalInvoiceDataModel>();
            var l = new List<FormProfessionalInvoiceDataModel>();
            // Each flag is true only when every parameter is of that type, so a block is skipped
            // if the list holds other kinds. When no flag is set, the method returns the empty
            // list.
            var invoicesParams = p.All(x => x is FormInvoiceParams);
            var packingSlipParams = p.All(x => x is FormPackingSlipParams);
            var labelParams = p.All(x => x is FormLabelParams);
            if (invoicesParams)
            {
                var parametersGroups = p.OfType<FormInvoiceParams>().GroupBy(x => x.InvoiceStatus);
                foreach (var group in parametersGroups)
                {
                    var recordIds = group.Select(x => x.RecordId).ToArray();
                    l.AddRange(new FormDataModelRepository(Context).GetProfessionalInvoiceDataModel(group.Key, recordIds));
                }
            }

            if (packingSlipParams)
            {
                // A new repository is created for each status group, and two packing slip
                // parameters with the same status share one call that carries both record ids.
                var parametersGroups = p.OfType<FormPackingSlipParams>().GroupBy(x => x.InvoiceStatus);
                foreach (var group in parametersGroups)
                {
                    var recordIds = group.Select(x => x.RecordId).ToArray();
                    l.AddRange(new FormDataModelRepository(Context).GetProfessionalPackingSlipInvoiceDataModel(group.Key, recordIds));
                }
            }

            if (labelParams)
            {
                var parametersGroups = p.OfType<FormLabelParams>().GroupBy(x => x.InvoiceStatus);
                foreach (var group in parametersGroups)
                {
                    var recordIds = group.Select(x => x.RecordId).ToArray();
                    l.AddRange(new FormDataModelRepository(Context).GetProfessionalLabelInvoiceDataModel(group.Key, recordIds));
                }

                return l;
            }

            return l;
        }

        #region Protected Methods

        /// <summary>
        /// Runs the base class's customer reference check on each newly assigned model.
        /// </summary>
        protected override void OnDataModelChanged(FormProfessionalInvoiceDataModel dataModel)
        {
            CheckMPSCustomerReferenceValue(dataModel);
        }

        #endregion
    }
}
