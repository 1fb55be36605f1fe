// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;

namespace VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Statements
{
    /// <summary>
    /// The parameters of one customer statement; RecordId is the customer. A print run shares
    /// the dates and options of its first statement.
    /// </summary>
    public class FormStatementParams : RFDataParameterCollection
    {
        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public bool IncludeInvoicesUpToStatementDate { get; set; }

        public bool IncludeCustomersWithZeroBalance { get; set; }

        public bool AddFinanceChargesToAmountDue { get; set; }

        public bool ItemizedPaymentDetailsForEachInvoice { get; set; }

        public bool UseDefaultAgeingPeriods { get; set; }
    }

}
