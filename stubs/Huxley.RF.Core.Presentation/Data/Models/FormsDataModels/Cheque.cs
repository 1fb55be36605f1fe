// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Cheque
{
    /// <summary>
    /// What every cheque prints: its face and the stub.
    /// </summary>
    public abstract class FormChequeBaseDataModel : FormBaseModel
    {
        [FormField(DisplayName = "Company Name", FieldGroupName = "Company", Bold = true)]
        public string CompanyName { get; set; }

        [FormField(DisplayName = "Cheque No.", FieldGroupName = "Cheque")]
        public string ChequeNumber { get; set; }

        [FormField(DisplayName = "Date", FieldGroupName = "Cheque", BindingStringFormat = "{0:d}")]
        public DateTime ChequeDate { get; set; }

        [FormField(DisplayName = "Payee", FieldGroupName = "Cheque")]
        public string PayeeName { get; set; }

        [FormField(DisplayName = "Payee Address", FieldGroupName = "Cheque", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string PayeeAddress { get; set; }

        [FormField(DisplayName = "Amount", FieldGroupName = "Cheque", BindingStringFormat = "{0:C}", Bold = true)]
        public decimal Amount { get; set; }

        [FormField(DisplayName = "Amount In Words", FieldGroupName = "Cheque", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string AmountInWords { get; set; }

        [FormField(DisplayName = "Memo", FieldGroupName = "Cheque")]
        public string Memo { get; set; }

        [FormField(DisplayName = "Bank Account", FieldGroupName = "Cheque")]
        public string BankAccountName { get; set; }
    }

    /// <summary>
    /// A cheque of no particular kind.
    /// </summary>
    public class FormChequeDataModel : FormChequeBaseDataModel
    {
    }

    /// <summary>
    /// A spend-money cheque, with the accounts it was allocated to.
    /// </summary>
    public class FormChequeRegularDataModel : FormChequeBaseDataModel
    {
        [FormTable(DisplayName = "Allocations")]
        public List<FormChequeLine> Lines { get; set; } = new List<FormChequeLine>();
    }

    /// <summary>
    /// A supplier payment, with the bills it paid.
    /// </summary>
    public class FormChequePayableDataModel : FormChequeBaseDataModel
    {
        [FormTable(DisplayName = "Bills Paid")]
        public List<FormChequeLine> Lines { get; set; } = new List<FormChequeLine>();
    }

    /// <summary>
    /// A refund to a customer, with the credit it refunds.
    /// </summary>
    public class FormChequeRefundDataModel : FormChequeBaseDataModel
    {
        [FormField(DisplayName = "Credit No.", FieldGroupName = "Refund")]
        public string CreditNumber { get; set; }
    }

    /// <summary>
    /// An employee's pay, paid by cheque.
    /// </summary>
    public class FormChequePayChequeDataModel : FormChequeBaseDataModel
    {
        [FormField(DisplayName = "Employee Name", FieldGroupName = "Pay")]
        public string EmployeeName { get; set; }

        [FormField(DisplayName = "Pay Period Ending", FieldGroupName = "Pay", BindingStringFormat = "{0:d}")]
        public DateTime PayPeriodEndDate { get; set; }

        [FormField(DisplayName = "Gross Pay", FieldGroupName = "Pay", BindingStringFormat = "{0:C}")]
        public decimal GrossPay { get; set; }

        [FormField(DisplayName = "Tax", FieldGroupName = "Pay", BindingStringFormat = "{0:C}")]
        public decimal Tax { get; set; }
    }

    public class FormChequeLine : RFDataModel
    {
        [FormTableColumn(DisplayName = "Reference", Width = 100)]
        public string Reference { get; set; }

        [FormTableColumn(DisplayName = "Description", Width = 200)]
        public string Description { get; set; }

        [FormTableColumn(DisplayName = "Amount", Width = 90, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Amount { get; set; }
    }

}
