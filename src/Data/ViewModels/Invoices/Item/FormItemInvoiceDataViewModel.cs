/*
 * A view model that supplies item invoice data models to form templates. In design mode,
 * GetDummyDataModel hands back sample data from FormDataModelRepository. GetFormDataModels turns a
 * list of form parameters into models by grouping record ids by invoice status and asking the
 * repository once per group, using a different repository method for invoice, packing slip and
 * label parameters. Whenever the data model changes, OnDataModelChanged passes it to the base
 * class's CheckMPSCustomerReferenceValue.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Item;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item
{
    public class FormItemInvoiceDataViewModel : FormInvoiceBaseDataViewModel<FormItemInvoiceDataModel>
    {
        #region Constructors

        /// <summary>
        /// This constructor chains to the two-argument one with a null parameter collection.
        /// </summary>
        public FormItemInvoiceDataViewModel(IRFCompanyDataContext context)
            : this(context, null)
        {
        }

        public FormItemInvoiceDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public FormItemInvoiceDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection,FormItemInvoiceDataModel dataModel)
            : base(context, dataParameterCollection, dataModel)
        {
        }

        #endregion

        #region Protected Methods

        protected override FormItemInvoiceDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
        {
            // Outside design mode there is no sample model, so callers get null.
            if (Mode != ViewMode.Designing)
            {
                return null;
            }

            return new FormDataModelRepository(Context).GetItemInvoiceDummyDataModel();
        }

        protected override void OnDataModelChanged(FormItemInvoiceDataModel dataModel)
        {
            CheckMPSCustomerReferenceValue(dataModel);
        }

        #endregion


        /// <summary>
        /// The input is copied to a list unless it already is one, so the source sequence is not
        /// run again by the type checks and grouping. Each block runs only when every parameter is
        /// of that block's type, and when no check passes the result is an empty list.
        /// </summary>
        public override IEnumerable<FormItemInvoiceDataModel> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
        {
            var p = dataParameters as List<FormDataParams> ?? dataParameters.ToList();
            if (!p.Any()) return Enumerable.Empty<FormItemInvoiceDataModel>();
            var l = new List<FormItemInvoiceDataModel>();
            var invoicesParams = p.All(x => x is FormInvoiceParams);
            var packingSlipParams = p.All(x => x is FormPackingSlipParams);
            var labelParams = p.All(x => x is FormLabelParams);
            if (invoicesParams)
            {
                // For example, three invoice parameters with statuses A, A and B give two
                // repository calls, one with two record ids and one with a single record id.
                var parametersGroups = p.OfType<FormInvoiceParams>().GroupBy(x => x.InvoiceStatus);
                foreach (var group in parametersGroups)
                {
                    var recordIds = group.Select(x => x.RecordId).ToArray();
                    l.AddRange(new FormDataModelRepository(Context).GetItemInvoiceDataModel(group.Key, recordIds));
                }
            }

            if (packingSlipParams)
            {
                var parametersGroups = p.OfType<FormPackingSlipParams>().GroupBy(x => x.InvoiceStatus);
                foreach (var group in parametersGroups)
                {
                    var recordIds = group.Select(x => x.RecordId).ToArray();
                    l.AddRange(new FormDataModelRepository(Context).GetItemPackingSlipInvoiceDataModel(group.Key, recordIds));
                }
            }

            if (labelParams)
            {
                var parametersGroups = p.OfType<FormLabelParams>().GroupBy(x => x.InvoiceStatus);
                foreach (var group in parametersGroups)
                {
                    var recordIds = group.Select(x => x.RecordId).ToArray();
                    l.AddRange(new FormDataModelRepository(Context).GetItemLabelInvoiceDataModel(group.Key, recordIds));
                }

                return l;
            }

            return l;
        }
    }
}
