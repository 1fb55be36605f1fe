// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.ImportAssist
{
    /// <summary>
    /// The parameters of one bank payment brought in by Import Assist: the payment itself.
    /// </summary>
    public class ImportAssistPaymentParams : RFDataParameterCollection
    {
        public string PayeeName { get; set; }

        public string PayeeAddress { get; set; }

        public DateTime PaymentDate { get; set; }

        public decimal Amount { get; set; }

        public string Reference { get; set; }

        public string Memo { get; set; }

        public string BankAccountName { get; set; }
    }

    /// <summary>
    /// The statement of an imported bank payment, built from its parameters.
    /// </summary>
    public class PaymentStatement : FormBaseModel
    {
        public PaymentStatement(ImportAssistPaymentParams parameters)
        {
            Id = parameters.RecordId;
            PayeeName = parameters.PayeeName;
            PayeeAddress = parameters.PayeeAddress;
            PaymentDate = parameters.PaymentDate;
            Amount = parameters.Amount;
            Reference = parameters.Reference;
            Memo = parameters.Memo;
            BankAccountName = parameters.BankAccountName;
        }

        [FormField(DisplayName = "Payee", FieldGroupName = "Payment")]
        public string PayeeName { get; }

        [FormField(DisplayName = "Payee Address", FieldGroupName = "Payment", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string PayeeAddress { get; }

        [FormField(DisplayName = "Date", FieldGroupName = "Payment", BindingStringFormat = "{0:d}")]
        public DateTime PaymentDate { get; }

        [FormField(DisplayName = "Amount", FieldGroupName = "Payment", BindingStringFormat = "{0:C}", Bold = true)]
        public decimal Amount { get; }

        [FormField(DisplayName = "Reference", FieldGroupName = "Payment")]
        public string Reference { get; }

        [FormField(DisplayName = "Memo", FieldGroupName = "Payment")]
        public string Memo { get; }

        [FormField(DisplayName = "Bank Account", FieldGroupName = "Payment")]
        public string BankAccountName { get; }
    }

}
