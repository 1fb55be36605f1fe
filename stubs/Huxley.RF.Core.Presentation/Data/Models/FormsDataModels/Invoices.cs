// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.ApplicationServices.FormAppendix;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices
{
    /// <summary>
    /// The header of an invoice: what every invoice layout prints above and below its lines.
    /// </summary>
    public abstract class FormInvoiceBaseHeaderDataModel : FormBaseModel
    {
        [FormField(DisplayName = "Company Name", FieldGroupName = "Company", Bold = true)]
        public string CompanyName { get; set; }

        [FormField(DisplayName = "Company Address", FieldGroupName = "Company", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string CompanyAddress { get; set; }

        [FormField(DisplayName = "ABN", FieldGroupName = "Company")]
        public string CompanyABN { get; set; }

        [FormField(DisplayName = "Customer Name", FieldGroupName = "Customer")]
        public string CustomerName { get; set; }

        [FormField(DisplayName = "Customer Address", FieldGroupName = "Customer", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string CustomerAddress { get; set; }

        [FormField(DisplayName = "Ship To Address", FieldGroupName = "Customer", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string ShipToAddress { get; set; }

        [FormField(DisplayName = "Customer PO No.", FieldGroupName = "Customer")]
        public string Customerreference { get; set; }

        [FormField(DisplayName = "Invoice No.", FieldGroupName = "Invoice")]
        public string InvoiceNumber { get; set; }

        [FormBarcodeField(DisplayName = "Invoice No. Barcode", FieldGroupName = "Invoice", BarcodeDisplayTextProperty = nameof(InvoiceNumber))]
        public string InvoiceBarcode
        {
            get { return InvoiceNumber; }
        }

        [FormField(DisplayName = "Invoice Date", FieldGroupName = "Invoice", BindingStringFormat = "{0:d}")]
        public DateTime InvoiceDate { get; set; }

        [FormField(DisplayName = "Due Date", FieldGroupName = "Invoice", BindingStringFormat = "{0:d}")]
        public DateTime? DueDate { get; set; }

        [FormField(DisplayName = "Salesperson", FieldGroupName = "Invoice")]
        public string Salesperson { get; set; }

        [FormField(DisplayName = "Comment", FieldGroupName = "Invoice", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string Comment { get; set; }

        [FormField(DisplayName = "Currency", FieldGroupName = "Invoice")]
        [ProductRestrictions(IsMultiCurrencyDependent = true)]
        public string CurrencyCode { get; set; }

        [FormField(DisplayName = "Subtotal", FieldGroupName = "Totals", BindingStringFormat = "{0:C}", HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Subtotal { get; set; }

        [FormField(DisplayName = "Freight", FieldGroupName = "Totals", BindingStringFormat = "{0:C}", HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Freight { get; set; }

        [FormField(DisplayName = "Tax", FieldGroupName = "Totals", BindingStringFormat = "{0:C}", HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Tax { get; set; }

        [FormField(DisplayName = "Total Amount", FieldGroupName = "Totals", BindingStringFormat = "{0:C}", HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right, Bold = true)]
        public decimal TotalAmount { get; set; }

        [FormField(DisplayName = "Amount Paid", FieldGroupName = "Totals", BindingStringFormat = "{0:C}", HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal AmountPaid { get; set; }

        [FormField(DisplayName = "Balance Due", FieldGroupName = "Totals", BindingStringFormat = "{0:C}", HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right, Bold = true)]
        public decimal BalanceDue { get; set; }

        [FormField(DisplayName = "Online Invoice Link", FieldGroupName = "Online")]
        public string OnlineInvoiceUrl { get; set; }

        /// <summary>
        /// The QR code image (PNG bytes) that opens the online invoice.
        /// </summary>
        public byte[] OnlineInvoiceQRCode { get; set; }

        public bool HasOnlineInvoiceQRCode
        {
            get { return OnlineInvoiceQRCode != null && OnlineInvoiceQRCode.Length > 0; }
        }

        /// <summary>
        /// True when the payment options print the electronic payment details.
        /// </summary>
        public bool DisplayElectronicPaymentDetails { get; set; }
    }

    /// <summary>
    /// The payment-details appendix of one invoice, as the host's appendix service made it.
    /// </summary>
    public class PaymentDetailsAppendixDataModel : FormBaseModel
    {
        public PaymentDetailsAppendixDataModel(int invoiceId, IFormAppendixData data)
        {
            Id = invoiceId;
            InvoiceNumber = data.InvoiceNumber;
            DueDate = data.DueDate;
            BalanceDue = data.BalanceDue;
            BillerCode = data.BillerCode;
            CRN = data.CRN;
            OnlineInvoiceUrl = data.OnlineInvoiceUrl;
            OnlineInvoiceQRCode = data.OnlineInvoiceQRCode;
            ShowHowToPaySection = data.ShowHowToPaySection;
            ShowBPayDetails = data.ShowBPayDetails;
            ShowPaymentSchedules = data.ShowPaymentSchedules;
            PaymentSchedules = (data.PaymentSchedules ?? new List<IFormAppendixPaymentSchedule>())
                .Select(s => new PaymentScheduleLine { Description = s.Description, DueDate = s.DueDateText, Status = s.Status, Amount = s.AmountText })
                .ToList();
        }

        [FormField(DisplayName = "Invoice No.", FieldGroupName = "Invoice")]
        public string InvoiceNumber { get; }

        [FormField(DisplayName = "Due Date", FieldGroupName = "Invoice", BindingStringFormat = "{0:d}")]
        public DateTime? DueDate { get; }

        [FormField(DisplayName = "Balance Due", FieldGroupName = "Invoice", BindingStringFormat = "{0:C}")]
        public decimal BalanceDue { get; }

        [FormField(DisplayName = "Biller Code", FieldGroupName = "BPAY")]
        public string BillerCode { get; }

        [FormField(DisplayName = "Ref (CRN)", FieldGroupName = "BPAY")]
        public string CRN { get; }

        [FormField(DisplayName = "Online Invoice Link", FieldGroupName = "Online")]
        public string OnlineInvoiceUrl { get; }

        public byte[] OnlineInvoiceQRCode { get; }

        public bool ShowHowToPaySection { get; }

        public bool ShowBPayDetails { get; }

        public bool ShowPaymentSchedules { get; }

        [FormTable(DisplayName = "Payment Schedule")]
        public List<PaymentScheduleLine> PaymentSchedules { get; }
    }

    public class PaymentScheduleLine : RFDataModel
    {
        [FormTableColumn(DisplayName = "Payment", Width = 150)]
        public string Description { get; set; }

        [FormTableColumn(DisplayName = "Due", Width = 100)]
        public string DueDate { get; set; }

        [FormTableColumn(DisplayName = "Status", Width = 80)]
        public string Status { get; set; }

        [FormTableColumn(DisplayName = "Amount", Width = 90, ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public string Amount { get; set; }
    }

}
