// Stand-in for the host application that loads the form designer module: only the members the module calls.

namespace VALNEVIK.Huxley.RF.Resources
{
    /// <summary>
    /// The host's display names and descriptions of form templates, grouped as the host's
    /// resource files group them.
    /// </summary>
    public static class ResxReader
    {
        public static class Resxs
        {
            public static string TimeBillingInvoicePlainPaperFormName => "Time Billing - Plain Paper Invoice";
            public static string TimeBillingInvoicePlainPaperDescription => "Time billing invoice printed on plain paper.";
            public static string TimeBillingInvoicePrePrintedFormName => "Time Billing - Pre Printed Invoice";
            public static string TimeBillingInvoicePrePrintedDescription => "Time billing invoice printed on pre-printed stationery.";
            public static string TimeBillingInvoiceMPoweredTaxExclusiveFormName => "Time Billing - MPowered Tax Exclusive Invoice";
            public static string TimeBillingInvoiceMPoweredTaxExclusiveFormDescription => "Time billing invoice with tax exclusive amounts and MPowered payment details.";
            public static string TimeBillingInvoiceMPoweredTaxInclusiveFormName => "Time Billing - MPowered Tax Inclusive Invoice";
            public static string TimeBillingInvoiceMPoweredTaxInclusiveFormDescription => "Time billing invoice with tax inclusive amounts and MPowered payment details.";
            public static string TimeBillingInvoice2UpShippingLabelFormName => "Time Billing - 2 up Shipping Labels";
            public static string TimeBillingInvoice2UpShippingLabelFormDescription => "Shipping labels for time billing invoices, two across the page.";
            public static string TimeBillingInvoice3UpShippingLabelFormName => "Time Billing - 3 up Shipping Labels";
            public static string TimeBillingInvoice3UpShippingLabelFormDescription => "Shipping labels for time billing invoices, three across the page.";

            public static class InvoiceStrings
            {
                public static string ItemPlainPaperInvoiceName => "Item - Plain Paper Invoice";
                public static string ItemPlainPaperInvoiceDescription => "Item invoice printed on plain paper.";
                public static string OnlineViewName => "Online Invoice View";
                public static string OnlineInvoiceViewDescription => "The page that shows an invoice online, with its link and QR code.";
                public static string PaymentOptions => "Payment Options";
                public static string PaymentOptionsInvoiceDescription => "The ways a customer can pay an invoice.";
                public static string PaymentDetailsAppendixName => "Payment Details Appendix";
                public static string PaymentDetailsAppendixDescription => "A page added to an invoice with its payment details and schedule.";
            }

            public static class MailingLabelsString
            {
                public static string _2UpMailingLabels => "2 up Mailing Labels";
                public static string _2UpMailingLabelsDescription => "Mailing labels, two across the page.";
                public static string _2UpMailingLabelsShipping => "2 up Mailing Labels - 2 x 7 per page";
                public static string _2UpMailingLabelsShippingDescription => "Mailing labels, two across and seven down the page.";
                public static string _2UpShippingLabels => "2 up Shipping Labels - 2 x 4 per page";
                public static string _2UpShippingLabelsDescription => "Shipping labels, two across and four down the page.";
                public static string _3UpMailingLabels => "3 up Mailing Labels";
                public static string _3UpMailingLabelsDescription => "Mailing labels, three across the page.";
            }

            public static class FormNamesDescription
            {
                public static string GoodsAndServicesTaxReturn => "Goods and Services Tax Return";
            }
        }
    }
}
