// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Professional
{
    public class FormProfessionalInvoiceDataModel : FormInvoiceBaseHeaderDataModel
    {
        [FormTable(DisplayName = "Professional Lines")]
        public List<FormProfessionalInvoiceLine> Lines { get; set; } = new List<FormProfessionalInvoiceLine>();
    }

    public class FormProfessionalInvoiceLine : RFDataModel
    {
        [FormTableColumn(DisplayName = "Date", Width = 80, BindingStringFormat = "{0:d}")]
        public DateTime Date { get; set; }

        [FormTableColumn(DisplayName = "Description", Width = 260, TextWraping = System.Windows.TextWrapping.Wrap)]
        public string Description { get; set; }

        [FormTableColumn(DisplayName = "Amount", Width = 90, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Amount { get; set; }

        [FormTableColumn(DisplayName = "Tax", Width = 40)]
        public string TaxCode { get; set; }
    }

}
