// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;

namespace VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices
{
    public enum InvoiceStatus
    {
        Open,
        Closed
    }

    public enum PurchaseStatus
    {
        Open,
        Closed
    }

    /// <summary>
    /// The parameters of one invoice to print.
    /// </summary>
    public class FormInvoiceParams : RFDataParameterCollection
    {
        public InvoiceStatus InvoiceStatus { get; set; }

        /// <summary>
        /// The template the invoice is printed with.
        /// </summary>
        public FormTemplateDefinition TemplateDefinition { get; set; }

        /// <summary>
        /// True when the customer can pay this invoice online.
        /// </summary>
        public bool IsElectronicPaymentEnabled { get; set; }
    }

    /// <summary>
    /// The parameters of one invoice to print as a packing slip.
    /// </summary>
    public class FormPackingSlipParams : RFDataParameterCollection
    {
        public InvoiceStatus InvoiceStatus { get; set; }
    }

    /// <summary>
    /// The parameters of one invoice to print as a shipping or mailing label.
    /// </summary>
    public class FormLabelParams : RFDataParameterCollection
    {
        public InvoiceStatus InvoiceStatus { get; set; }
    }

    /// <summary>
    /// The parameters of one purchase order to print.
    /// </summary>
    public class FormPurchaseParams : RFDataParameterCollection
    {
        public PurchaseStatus PurchaseStatus { get; set; }
    }

    /// <summary>
    /// The parameters of the payment-details appendix of one invoice.
    /// </summary>
    public class FormPaymentDetailsAppendixParams : RFDataParameterCollection
    {
        /// <summary>
        /// The name of the template the invoice itself is printed with.
        /// </summary>
        public string TemplateName { get; set; }

        public Guid? InvoiceUid { get; set; }
    }

}
