// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.PurchaseOrders
{
    /// <summary>
    /// The header of a purchase order.
    /// </summary>
    public abstract class FormPurchaseOrderBaseDataModel : FormBaseModel
    {
        [FormField(DisplayName = "Company Name", FieldGroupName = "Company", Bold = true)]
        public string CompanyName { get; set; }

        [FormField(DisplayName = "Company Address", FieldGroupName = "Company", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string CompanyAddress { get; set; }

        [FormField(DisplayName = "Supplier Name", FieldGroupName = "Supplier")]
        public string SupplierName { get; set; }

        [FormField(DisplayName = "Supplier Address", FieldGroupName = "Supplier", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string SupplierAddress { get; set; }

        [FormField(DisplayName = "Ship To Address", FieldGroupName = "Supplier", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string ShipToAddress { get; set; }

        [FormField(DisplayName = "Purchase No.", FieldGroupName = "Purchase")]
        public string PurchaseOrderNumber { get; set; }

        [FormField(DisplayName = "Date", FieldGroupName = "Purchase", BindingStringFormat = "{0:d}")]
        public DateTime OrderDate { get; set; }

        [FormField(DisplayName = "Promised Date", FieldGroupName = "Purchase", BindingStringFormat = "{0:d}")]
        public DateTime? PromisedDate { get; set; }

        [FormField(DisplayName = "Comment", FieldGroupName = "Purchase", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string Comment { get; set; }

        [FormField(DisplayName = "Subtotal", FieldGroupName = "Totals", BindingStringFormat = "{0:C}", HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Subtotal { get; set; }

        [FormField(DisplayName = "Freight", FieldGroupName = "Totals", BindingStringFormat = "{0:C}", HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Freight { get; set; }

        [FormField(DisplayName = "Tax", FieldGroupName = "Totals", BindingStringFormat = "{0:C}", HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Tax { get; set; }

        [FormField(DisplayName = "Total Amount", FieldGroupName = "Totals", BindingStringFormat = "{0:C}", HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right, Bold = true)]
        public decimal TotalAmount { get; set; }

        [FormField(DisplayName = "Balance Due", FieldGroupName = "Totals", BindingStringFormat = "{0:C}", HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal BalanceDue { get; set; }
    }

    public class FormItemPurchaseOrderDataModel : FormPurchaseOrderBaseDataModel
    {
        [FormTable(DisplayName = "Item Lines")]
        public List<FormPurchaseOrderItemLine> Lines { get; set; } = new List<FormPurchaseOrderItemLine>();
    }

    public class FormServicePurchaseOrderDataModel : FormPurchaseOrderBaseDataModel
    {
        [FormTable(DisplayName = "Service Lines")]
        public List<FormPurchaseOrderServiceLine> Lines { get; set; } = new List<FormPurchaseOrderServiceLine>();
    }

    public class FormProfessionalPurchaseOrderDataModel : FormPurchaseOrderBaseDataModel
    {
        [FormTable(DisplayName = "Professional Lines")]
        public List<FormPurchaseOrderProfessionalLine> Lines { get; set; } = new List<FormPurchaseOrderProfessionalLine>();
    }

    public class FormPurchaseOrderItemLine : RFDataModel
    {
        [FormTableColumn(DisplayName = "Item No.", Width = 80)]
        public string ItemNumber { get; set; }

        [FormTableColumn(DisplayName = "Description", Width = 220, TextWraping = System.Windows.TextWrapping.Wrap)]
        public string Description { get; set; }

        [FormTableColumn(DisplayName = "Qty", Width = 50, ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Quantity { get; set; }

        [FormTableColumn(DisplayName = "Unit Price", Width = 80, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal UnitPrice { get; set; }

        [FormTableColumn(DisplayName = "Amount", Width = 90, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Amount { get; set; }

        [FormTableColumn(DisplayName = "Tax", Width = 40)]
        public string TaxCode { get; set; }
    }

    public class FormPurchaseOrderServiceLine : RFDataModel
    {
        [FormTableColumn(DisplayName = "Description", Width = 300, TextWraping = System.Windows.TextWrapping.Wrap)]
        public string Description { get; set; }

        [FormTableColumn(DisplayName = "Amount", Width = 90, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Amount { get; set; }

        [FormTableColumn(DisplayName = "Tax", Width = 40)]
        public string TaxCode { get; set; }
    }

    public class FormPurchaseOrderProfessionalLine : FormPurchaseOrderServiceLine
    {
        [FormTableColumn(DisplayName = "Date", Width = 80, BindingStringFormat = "{0:d}")]
        public DateTime Date { get; set; }
    }

}
