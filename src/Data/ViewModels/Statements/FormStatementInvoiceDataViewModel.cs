using System;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Statements;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Statements;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Statements
{
   /// <summary>
   /// Feeds the invoice statement; unlike the activity statement it uses only an end date and has
   /// no page-to-page balance.
   /// </summary>
   public class FormStatementInvoiceDataViewModel : FormDataViewModel<FormStatementInvoiceDataModel>
    {
        /// <summary>
        /// Constructor for Design and Preview mode when the data model is not exist yet
        /// </summary>
        /// <param name="context">The DisplayContext</param>
        public FormStatementInvoiceDataViewModel(IRFServiceContext context)
            : this(context, null)
        {
        }

        /// <summary>
        /// Constructor for Print mode when the data model is not available yet
        /// </summary>
        /// <param name="context">The DisplayContext</param>
        /// <param name="dataParameterCollection">Document parameters</param>
        public FormStatementInvoiceDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
        public FormStatementInvoiceDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormStatementInvoiceDataModel dataModel)
            : base(context, dataParameterCollection, dataModel)
        {
        }

        /// <summary>
        /// Only Design mode gets sample data; other modes get null.
        /// </summary>
        protected override FormStatementInvoiceDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
        {
            return Mode == ViewMode.Design
                ? new FormDataModelRepository(Context).GetStatementsInvoiceDummyDataModel()
                : null;
        }

        /// <summary>
        /// Options come from the first statement parameter and apply to every customer id in the
        /// batch.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<FormStatementInvoiceDataModel> GetFormDataModels(
            System.Collections.Generic.IEnumerable<FormDataParams> dataParameters)
        {
            var statementParams = dataParameters.OfType<FormStatementParams>().ToList();
            
            // Null, not an empty sequence, when no statement parameters are supplied.
            if (statementParams.Count < 1) { return null; }

            var customerIds = statementParams.Select(p => p.RecordId).ToArray();

            // No start date is read; the statement runs up to this date only.
            DateTime toDate = statementParams.First().ToDate;

            bool includeInvoicesUpToRunDate = statementParams.First().IncludeInvoicesUpToStatementDate;
            bool includeCustomersWithZeroBalance = statementParams.First().IncludeCustomersWithZeroBalance;

            bool addFinanceChargesToAmountDue = statementParams.First().AddFinanceChargesToAmountDue;
            bool itemizedPaymentDetailsForEachInvoice = statementParams.First().ItemizedPaymentDetailsForEachInvoice;
            bool useDefaultAgeingPeriods = statementParams.First().UseDefaultAgeingPeriods;

            return new FormDataModelRepository(Context).GetStatementsInvoiceDataModel(customerIds, toDate, includeInvoicesUpToRunDate, includeCustomersWithZeroBalance, addFinanceChargesToAmountDue, itemizedPaymentDetailsForEachInvoice, useDefaultAgeingPeriods);

        }
    }
}
