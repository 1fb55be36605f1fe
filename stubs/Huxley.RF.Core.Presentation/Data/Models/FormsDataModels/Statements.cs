// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Statements
{
    /// <summary>
    /// The statement of one customer; its Id is the customer's. Amounts are the host's formatted
    /// text.
    /// </summary>
    public abstract class FormStatementBaseDataModel : FormBaseModel
    {
        [FormField(DisplayName = "Company Name", FieldGroupName = "Company", Bold = true)]
        public string CompanyName { get; set; }

        [FormField(DisplayName = "Company Address", FieldGroupName = "Company", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string CompanyAddress { get; set; }

        [FormField(DisplayName = "Customer Name", FieldGroupName = "Customer")]
        public string CustomerName { get; set; }

        [FormField(DisplayName = "Customer Address", FieldGroupName = "Customer", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string CustomerAddress { get; set; }

        [FormField(DisplayName = "Statement Date", FieldGroupName = "Statement", BindingStringFormat = "{0:d}")]
        public DateTime StatementDate { get; set; }

        [FormField(DisplayName = "Current", FieldGroupName = "Ageing")]
        public string Current { get; set; }

        [FormField(DisplayName = "30 Days", FieldGroupName = "Ageing")]
        public string Overdue30 { get; set; }

        [FormField(DisplayName = "60 Days", FieldGroupName = "Ageing")]
        public string Overdue60 { get; set; }

        [FormField(DisplayName = "90+ Days", FieldGroupName = "Ageing")]
        public string Overdue90 { get; set; }

        [FormField(DisplayName = "Total Due", FieldGroupName = "Statement", Bold = true)]
        public string TotalDue { get; set; }
    }

    /// <summary>
    /// An activity statement: every transaction of the period with the running balance.
    /// </summary>
    public class FormStatementActivityDataModel : FormStatementBaseDataModel
    {
        /// <summary>
        /// The balance brought forward onto the page being printed.
        /// </summary>
        [FormField(DisplayName = "Balance Forward", FieldGroupName = "Statement")]
        public string CurrentBalance { get; set; }

        [FormTable(DisplayName = "Activity")]
        public List<FormStmtsActivityLines> Lines { get; set; } = new List<FormStmtsActivityLines>();
    }

    public class FormStmtsActivityLines : RFDataModel
    {
        [FormTableColumn(DisplayName = "Date", Width = 80, BindingStringFormat = "{0:d}")]
        public DateTime Date { get; set; }

        [FormTableColumn(DisplayName = "ID No.", Width = 80)]
        public string Reference { get; set; }

        [FormTableColumn(DisplayName = "Transaction", Width = 160)]
        public string Description { get; set; }

        [FormTableColumn(DisplayName = "Amount", Width = 90, ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public string Amount { get; set; }

        [FormTableColumn(DisplayName = "Balance Due", Width = 90, ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public string BalanceDue { get; set; }
    }

    /// <summary>
    /// An invoice statement: the customer's open invoices.
    /// </summary>
    public class FormStatementInvoiceDataModel : FormStatementBaseDataModel
    {
        [FormTable(DisplayName = "Invoices")]
        public List<FormStmtsInvoiceLines> Lines { get; set; } = new List<FormStmtsInvoiceLines>();
    }

    public class FormStmtsInvoiceLines : RFDataModel
    {
        [FormTableColumn(DisplayName = "Date", Width = 80, BindingStringFormat = "{0:d}")]
        public DateTime Date { get; set; }

        [FormTableColumn(DisplayName = "Invoice No.", Width = 90)]
        public string InvoiceNumber { get; set; }

        [FormTableColumn(DisplayName = "Amount", Width = 90, ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public string Amount { get; set; }

        [FormTableColumn(DisplayName = "Paid", Width = 90, ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public string AmountPaid { get; set; }

        [FormTableColumn(DisplayName = "Balance Due", Width = 90, ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public string BalanceDue { get; set; }
    }

}
