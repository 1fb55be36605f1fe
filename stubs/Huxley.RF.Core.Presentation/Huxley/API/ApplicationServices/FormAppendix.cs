// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.API.ApplicationServices.FormAppendix
{
    /// <summary>
    /// One instalment of an invoice's payment schedule, as printed.
    /// </summary>
    public interface IFormAppendixPaymentSchedule
    {
        string Description { get; }

        string DueDateText { get; }

        string Status { get; }

        string AmountText { get; }
    }

    /// <summary>
    /// What the payment-details appendix of one invoice prints.
    /// </summary>
    public interface IFormAppendixData
    {
        /// <summary>
        /// False when the invoice gets no appendix.
        /// </summary>
        bool IsEligible { get; }

        string OnlineInvoiceUrl { get; }

        byte[] OnlineInvoiceQRCode { get; }

        string InvoiceNumber { get; }

        DateTime? DueDate { get; }

        decimal BalanceDue { get; }

        string BillerCode { get; }

        string CRN { get; }

        bool ShowHowToPaySection { get; }

        bool ShowBPayDetails { get; }

        bool ShowPaymentSchedules { get; }

        IList<IFormAppendixPaymentSchedule> PaymentSchedules { get; }
    }

    public interface IFormAppendixDataService
    {
        /// <summary>
        /// The appendix data of an invoice, or null when there is none.
        /// </summary>
        IFormAppendixData CreateAppendixData(int invoiceId, string templateName, Guid? invoiceUid);
    }

    /// <summary>
    /// The host's appendix service: it hands out the appendix data stored for each invoice id.
    /// </summary>
    public class FormAppendixDataService : IFormAppendixDataService
    {
        private static readonly Dictionary<int, IFormAppendixData> Store = new Dictionary<int, IFormAppendixData>();

        /// <summary>
        /// Keeps the appendix data of an invoice; null forgets it.
        /// </summary>
        public static void StoreAppendixData(int invoiceId, IFormAppendixData data)
        {
            if (data == null)
                Store.Remove(invoiceId);
            else
                Store[invoiceId] = data;
        }

        public IFormAppendixData CreateAppendixData(int invoiceId, string templateName, Guid? invoiceUid)
        {
            return Store.TryGetValue(invoiceId, out var data) ? data : null;
        }
    }

}
