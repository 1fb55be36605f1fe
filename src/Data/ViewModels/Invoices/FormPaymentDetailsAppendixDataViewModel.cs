/*
 * Supplies payment-details appendix data models for invoice forms, either from the appendix data
 * service at run time or as a fixed sample in dummy mode. GetFormDataModels keeps only appendix
 * parameters and hands each one to CreateDataModel, which asks the service for that record's
 * appendix data and drops records with no data or that are not eligible. GetDummyDataModel builds
 * its sample from the two private nested classes, and the base DataModel getter caches that sample
 * the first time it runs in dummy mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.ApplicationServices.FormAppendix;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices
{
    public class FormPaymentDetailsAppendixDataViewModel : FormDataViewModel<PaymentDetailsAppendixDataModel>
    {
        /// <summary>
        /// Binds to the two-argument overload below, whose base constructor sets Mode to Edit.
        /// </summary>
        public FormPaymentDetailsAppendixDataViewModel(IRFServiceContext context)
            : this(context, null)
        {
        }

        public FormPaymentDetailsAppendixDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        /// The base constructor used here stores the model through SetDataModel and does not set
        /// Mode, so the caller chooses the mode.
        /// </summary>
        public FormPaymentDetailsAppendixDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, PaymentDetailsAppendixDataModel dataModel)
            : base(context, dataParameterCollection, dataModel)
        {
        }

        protected override PaymentDetailsAppendixDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
        {
            var dummyAppendixData = new DummyFormAppendixData
            {
                IsEligible = true,
                OnlineInvoiceUrl = "https://invoices.example/invoice",
                InvoiceNumber = "junoa00060",
                DueDate = new DateTime(2026, 6, 30),
                BalanceDue = 1500,
                BillerCode = "848283",
                CRN = "8746253627",
                ShowHowToPaySection = true,
                ShowBPayDetails = true,
                ShowPaymentSchedules = true
            };

            // Builds twelve schedules, "Payment 1" to "Payment 12", each due one month after the
            // previous one. Dates are formatted with the invariant culture, but the 125 amount
            // uses the current culture's currency format.
            for (var i = 1; i <= 12; i++)
            {
                dummyAppendixData.PaymentSchedules.Add(new DummyFormAppendixPaymentSchedule
                {
                    Description = "Payment " + i,
                    DueDateText = "Due " + (new DateTime(2026, 1, 1).AddMonths(i)).ToString("dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture),
                    Status = "Unpaid",
                    AmountText = 125m.ToString("C2")
                });
            }

            // Passes 0 as the record id because no parameter record is involved.
            return new PaymentDetailsAppendixDataModel(0, dummyAppendixData);
        }

        public override IEnumerable<PaymentDetailsAppendixDataModel> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
        {
            // Returns an empty sequence rather than null for null input or a missing service.
            if (dataParameters == null)
                return Enumerable.Empty<PaymentDetailsAppendixDataModel>();

            var dataService = Context.CreateService<IFormAppendixDataService>();
            if (dataService == null)
                return Enumerable.Empty<PaymentDetailsAppendixDataModel>();

            // OfType skips parameters of any other type. ToList runs all service calls now, so
            // enumerating the result twice does not call the service twice.
            return dataParameters
                .OfType<FormPaymentDetailsAppendixParams>()
                .Select(parameter => CreateDataModel(parameter, dataService))
                .Where(model => model != null)
                .ToList();
        }

        private static PaymentDetailsAppendixDataModel CreateDataModel(FormPaymentDetailsAppendixParams parameter, IFormAppendixDataService dataService)
        {
            var appendixData = dataService.CreateAppendixData(parameter.RecordId, parameter.TemplateName, parameter.InvoiceUid);
            // A null result is later removed by the Where filter in GetFormDataModels.
            if (appendixData == null || !appendixData.IsEligible)
                return null;

            return new PaymentDetailsAppendixDataModel(parameter.RecordId, appendixData);
        }

        /// <summary>
        /// Its constructor creates the schedule list so GetDummyDataModel can add to it.
        /// ComplianceRegion and the QR code bytes stay at their defaults.
        /// </summary>
        private sealed class DummyFormAppendixData : IFormAppendixData
        {
            public DummyFormAppendixData()
            {
                this.PaymentSchedules = new List<IFormAppendixPaymentSchedule>();
            }

            public bool IsEligible { get; set; }

            public ComplianceRegion ComplianceRegion { get; set; }

            public string OnlineInvoiceUrl { get; set; }

            public byte[] OnlineInvoiceQRCode { get; set; }

            public string InvoiceNumber { get; set; }

            public DateTime? DueDate { get; set; }

            public decimal BalanceDue { get; set; }

            public string BillerCode { get; set; }

            public string CRN { get; set; }

            public bool ShowHowToPaySection { get; set; }

            public bool ShowBPayDetails { get; set; }

            public bool ShowPaymentSchedules { get; set; }

            public IList<IFormAppendixPaymentSchedule> PaymentSchedules { get; set; }
        }

        private sealed class DummyFormAppendixPaymentSchedule : IFormAppendixPaymentSchedule
        {
            public string Description { get; set; }

            public string DueDateText { get; set; }

            public string Status { get; set; }

            public string AmountText { get; set; }
        }
    }
}
