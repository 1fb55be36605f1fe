// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.RemittanceAdvice
{
    /// <summary>
    /// A payment to a supplier (spend money, bill payment or credit refund) and what it paid.
    /// </summary>
    public class FormRemittanceAdviceDataModel : FormBaseModel
    {
        [FormField(DisplayName = "Company Name", FieldGroupName = "Company", Bold = true)]
        public string CompanyName { get; set; }

        [FormField(DisplayName = "Company Address", FieldGroupName = "Company", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string CompanyAddress { get; set; }

        [FormField(DisplayName = "Payee Name", FieldGroupName = "Payee")]
        public string PayeeName { get; set; }

        [FormField(DisplayName = "Payee Address", FieldGroupName = "Payee", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string PayeeAddress { get; set; }

        [FormField(DisplayName = "Reference No.", FieldGroupName = "Payment")]
        public string ReferenceNumber { get; set; }

        [FormField(DisplayName = "Date", FieldGroupName = "Payment", BindingStringFormat = "{0:d}")]
        public DateTime PaymentDate { get; set; }

        [FormField(DisplayName = "Memo", FieldGroupName = "Payment", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string Memo { get; set; }

        [FormField(DisplayName = "Amount Paid", FieldGroupName = "Payment", BindingStringFormat = "{0:C}", Bold = true)]
        public decimal TotalAmount { get; set; }

        [FormField(DisplayName = "Currency", FieldGroupName = "Payment")]
        [ProductRestrictions(IsMultiCurrencyDependent = true)]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// True when the payment is in a currency other than the company's.
        /// </summary>
        public bool IsForeignCurrency { get; set; }

        [FormTable(DisplayName = "Lines")]
        public List<FormRemittanceAdviceLine> remittanceAdviceLine { get; set; } = new List<FormRemittanceAdviceLine>();
    }

    public class FormRemittanceAdviceLine : RFDataModel
    {
        [FormTableColumn(DisplayName = "Date", Width = 80, BindingStringFormat = "{0:d}")]
        public DateTime Date { get; set; }

        [FormTableColumn(DisplayName = "Reference", Width = 100)]
        public string Reference { get; set; }

        [FormTableColumn(DisplayName = "Description", Width = 180, TextWraping = System.Windows.TextWrapping.Wrap)]
        public string Description { get; set; }

        [FormTableColumn(DisplayName = "Amount", Width = 90, BindingStringFormat = "{0:N2}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Amount { get; set; }

        [FormTableColumn(DisplayName = "Currency", Width = 60)]
        [ForeignCurrencyOnlyColumn]
        public string CurrencyCode { get; set; }

        [FormTableColumn(DisplayName = "Exchange Rate", Width = 80, ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        [ForeignCurrencyOnlyColumn]
        public decimal ExchangeRate { get; set; }
    }

}
