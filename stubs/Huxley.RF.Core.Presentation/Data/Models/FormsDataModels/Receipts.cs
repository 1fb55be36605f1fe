// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Receipts
{
    /// <summary>
    /// A customer payment and the invoices it paid.
    /// </summary>
    public class FormReceiptsDataModel : FormBaseModel
    {
        [FormField(DisplayName = "Company Name", FieldGroupName = "Company", Bold = true)]
        public string CompanyName { get; set; }

        [FormField(DisplayName = "Company Address", FieldGroupName = "Company", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string CompanyAddress { get; set; }

        [FormField(DisplayName = "Customer Name", FieldGroupName = "Customer")]
        public string CustomerName { get; set; }

        [FormField(DisplayName = "Customer Address", FieldGroupName = "Customer", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string CustomerAddress { get; set; }

        [FormField(DisplayName = "Receipt No.", FieldGroupName = "Receipt")]
        public string ReceiptNumber { get; set; }

        [FormField(DisplayName = "Date", FieldGroupName = "Receipt", BindingStringFormat = "{0:d}")]
        public DateTime PaymentDate { get; set; }

        [FormField(DisplayName = "Payment Method", FieldGroupName = "Receipt")]
        public string PaymentMethod { get; set; }

        [FormField(DisplayName = "Amount Received", FieldGroupName = "Receipt", BindingStringFormat = "{0:C}", Bold = true)]
        public decimal AmountReceived { get; set; }

        [FormField(DisplayName = "Memo", FieldGroupName = "Receipt", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string Memo { get; set; }

        [FormTable(DisplayName = "Invoices Paid")]
        public List<FormReceiptLine> Lines { get; set; } = new List<FormReceiptLine>();
    }

    public class FormReceiptLine : RFDataModel
    {
        [FormTableColumn(DisplayName = "Date", Width = 80, BindingStringFormat = "{0:d}")]
        public DateTime Date { get; set; }

        [FormTableColumn(DisplayName = "Invoice No.", Width = 90)]
        public string InvoiceNumber { get; set; }

        [FormTableColumn(DisplayName = "Amount Applied", Width = 100, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal AmountApplied { get; set; }
    }

}
