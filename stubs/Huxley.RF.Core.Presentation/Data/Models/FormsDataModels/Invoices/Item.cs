// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Item
{
    public class FormItemInvoiceDataModel : FormInvoiceBaseHeaderDataModel
    {
        [FormTable(DisplayName = "Item Lines")]
        public List<FormItemInvoiceLine> Lines { get; set; } = new List<FormItemInvoiceLine>();
    }

    public class FormItemInvoiceLine : RFDataModel
    {
        [FormTableColumn(DisplayName = "Item No.", Width = 80)]
        public string ItemNumber { get; set; }

        [FormTableColumn(DisplayName = "Description", Width = 220, TextWraping = System.Windows.TextWrapping.Wrap)]
        public string Description { get; set; }

        [FormTableColumn(DisplayName = "Qty", Width = 50, ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Quantity { get; set; }

        [FormTableColumn(DisplayName = "Unit Price", Width = 80, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal UnitPrice { get; set; }

        [FormTableColumn(DisplayName = "Disc %", Width = 50, ContentAlignment = System.Windows.HorizontalAlignment.Right, IsVisible = false)]
        public decimal Discount { get; set; }

        [FormTableColumn(DisplayName = "Amount", Width = 90, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Amount { get; set; }

        [FormTableColumn(DisplayName = "Tax", Width = 40)]
        public string TaxCode { get; set; }
    }

}
