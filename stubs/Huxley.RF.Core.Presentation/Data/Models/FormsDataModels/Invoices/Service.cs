// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Service
{
    public class FormServiceInvoiceDataModel : FormInvoiceBaseHeaderDataModel
    {
        [FormTable(DisplayName = "Service Lines")]
        public List<FormServiceInvoiceLine> Lines { get; set; } = new List<FormServiceInvoiceLine>();
    }

    public class FormServiceInvoiceLine : RFDataModel
    {
        [FormTableColumn(DisplayName = "Description", Width = 300, TextWraping = System.Windows.TextWrapping.Wrap)]
        public string Description { get; set; }

        [FormTableColumn(DisplayName = "Account", Width = 80, IsVisible = false)]
        public string AccountNumber { get; set; }

        [FormTableColumn(DisplayName = "Amount", Width = 90, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Amount { get; set; }

        [FormTableColumn(DisplayName = "Tax", Width = 40)]
        public string TaxCode { get; set; }
    }

}
