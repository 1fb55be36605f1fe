// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.TimeBilling
{
    public class FormTimeBillingInvoiceDataModel : FormInvoiceBaseHeaderDataModel
    {
        [FormTable(DisplayName = "Activity Lines")]
        public List<FormTimeBillingInvoiceLine> Lines { get; set; } = new List<FormTimeBillingInvoiceLine>();
    }

    public class FormTimeBillingInvoiceLine : RFDataModel
    {
        [FormTableColumn(DisplayName = "Date", Width = 80, BindingStringFormat = "{0:d}")]
        public DateTime Date { get; set; }

        [FormTableColumn(DisplayName = "Activity", Width = 90)]
        public string Activity { get; set; }

        [FormTableColumn(DisplayName = "Description", Width = 180, TextWraping = System.Windows.TextWrapping.Wrap)]
        public string Description { get; set; }

        [FormTableColumn(DisplayName = "Hours", Width = 50, ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Hours { get; set; }

        [FormTableColumn(DisplayName = "Rate", Width = 70, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Rate { get; set; }

        [FormTableColumn(DisplayName = "Amount", Width = 90, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Amount { get; set; }

        [FormTableColumn(DisplayName = "Tax", Width = 40)]
        public string TaxCode { get; set; }
    }

}
