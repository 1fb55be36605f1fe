/*
 * Builds statement activity data models and carries a running balance across printed pages.
 * GetFormDataModels gathers every statement parameter's RecordId, takes the dates and flags from
 * the first one, and fetches all models in one repository call. OnPageRendering runs once per
 * page: on page 0 it saves the model's loaded CurrentBalance, then it sets CurrentBalance to the
 * balance carried from the previous page and takes the last line's BalanceDue as the carry for the
 * next page. OnPageRenderingCompleted restores the loaded balance. The two fields hold state
 * between these calls, so pages must be rendered in order from index 0.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Documents;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Statements;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Statements;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Statements
{
   public class FormStatementActivityDataViewModel : FormDataViewModel<FormStatementActivityDataModel>
    {
        
        /// <summary>
        /// Balance carried to the next page: the last BalanceDue of the latest page with lines,
        /// null until such a page is seen.
        /// </summary>
        private string _nextPageBalance;
        /// <summary>
        /// CurrentBalance as loaded, saved on page 0 and written back on page 0 and when rendering
        /// completes.
        /// </summary>
        private string _balanceInitialValue;

        /// <summary>
        /// Constructor for Design and Preview mode when the data model is not exist yet
        /// </summary>
        /// <param name="context">The DisplayContext</param> 
        public FormStatementActivityDataViewModel(IRFCompanyDataContext context)
            : this(context, null)
        {
        }

        /// <summary>
        /// Constructor for Print mode when the data model is not available yet
        /// </summary>
        /// <param name="context">The DisplayContext</param>
        /// <param name="dataParameterCollection">Document parameters</param>
        public FormStatementActivityDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {

        }

        /// <summary>
        /// Constructor for Print mode when the data model is already available
        /// This constructor is called by the Form factory at the time when we are ready to render the form, the data model is mostly like to exist at that time
        /// </summary>
        /// <param name="context">The DisplayContext</param>
        /// <param name="dataParameterCollection">Document Parameters</param>
        /// <param name="dataModel">An instance of a form data model</param>
        public FormStatementActivityDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormStatementActivityDataModel dataModel)
            : base(context, dataParameterCollection, dataModel)
        {
        }


        protected override FormStatementActivityDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
        {
            // Sample data only in Design mode; every other mode gets null.
            return Mode == ViewMode.Design
                ? new FormDataModelRepository (Context).GetStatementsActivityDummyDataModel()
                : null;
        }
        public override System.Collections.Generic.IEnumerable<FormStatementActivityDataModel> GetFormDataModels(
            System.Collections.Generic.IEnumerable<FormDataParams> dataParameters)
        {
            // Parameters of other types are dropped; OfType throws if dataParameters itself is
            // null.
            var statementParams = dataParameters.OfType<FormStatementParams>().ToList();

            // With no statement parameters the result is null, not an empty sequence.
            if (statementParams.Count < 1) { return null; }

            var customerIds = statementParams.Select(p => p.RecordId).ToArray();

            // Dates and flags are read from the first parameter only; later parameters add just
            // their RecordId.
            DateTime fromDate = statementParams.First().FromDate;
            DateTime toDate = statementParams.First().ToDate;

            bool includeInvoicesUpToRunDate = statementParams.First().IncludeInvoicesUpToStatementDate;
            bool includeCustomersWithZeroBalance = statementParams.First().IncludeCustomersWithZeroBalance;

            bool addFinanceChargesToAmountDue = statementParams.First().AddFinanceChargesToAmountDue;
            bool useDefaultAgeingPeriods = statementParams.First().UseDefaultAgeingPeriods;

            return new FormDataModelRepository (Context).GetStatementsActivityDataModel(customerIds, fromDate, toDate, includeInvoicesUpToRunDate, includeCustomersWithZeroBalance, addFinanceChargesToAmountDue, useDefaultAgeingPeriods);
        }
        
        
        public override void OnPageRendering(int pageIndex, IFormPrintPage page)
        {
            base.OnPageRendering(pageIndex, page);
            var dataModel = Model as FormStatementActivityDataModel;

            if (dataModel != null)
            {
                if (pageIndex == 0)
                {
                    // Keep the loaded balance before the line below overwrites it.
                    _balanceInitialValue = dataModel.CurrentBalance;
                }

                // Example: page 0 ends with BalanceDue "150.00", so page 1 shows "150.00" as its
                // brought-forward CurrentBalance.
                dataModel.CurrentBalance = _nextPageBalance;

                var pageTable = page.FormTables.FirstOrDefault();
                if (pageTable != null)
                {
                    // Each data object must be a FormStmtsActivityLines, or Cast throws.
                    var pageTableData = pageTable.DataObjects.Cast<FormStmtsActivityLines>().ToList();
                    if (pageTableData.Any())
                    {
                        var balance = CalculateCurrentBalance(pageTableData);
                        // An empty BalanceDue on the last line keeps the earlier carry.
                        _nextPageBalance = string.IsNullOrEmpty(balance) ? _nextPageBalance : balance;
                    }

                    if (pageIndex == 0)
                    {
                        // Page 0 shows the loaded balance rather than a carried one.
                        dataModel.CurrentBalance = _balanceInitialValue;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the last line's BalanceDue, or null for null or empty input.
        /// </summary>
        private static string CalculateCurrentBalance(System.Collections.Generic.IEnumerable<FormStmtsActivityLines> pageTableData)
        {
            if (pageTableData != null && pageTableData.Any())
            {
                return pageTableData.Last().BalanceDue;
            }
            return null;
        }

        public override void OnPageRenderingCompleted()
        {
            base.OnPageRenderingCompleted();
            var dataModel = Model as FormStatementActivityDataModel;

            if (dataModel != null)
            {
                // Leaves the model holding its loaded balance once all pages are done.
                dataModel.CurrentBalance = _balanceInitialValue;
            }
        }
    }
}
