/*
 * Checks the data view models of the form kinds. It covers the data model each one shows in each
 * ViewMode, which stored records it fetches for a list of print parameters and in what order, how
 * cheques pick a model by layout, how statement pages carry a balance forward, and how the payment
 * appendix is fetched through the host service. Records come from the static
 * FormDataModelRepository store, which the constructor empties before each test. The appendix data
 * lives in the stub service's static store, which nothing here clears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.ApplicationServices.FormAppendix;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.Documents;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Statements;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Cheque;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.ImportAssist;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Item;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Professional;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Service;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.TimeBilling;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.MailingLabels;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.NZ_GST;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Payroll;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.PurchaseOrders;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Receipts;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.RemittanceAdvice;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Statements;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Cheque;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.ImportAssist;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Professional;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Service;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.TimeBilling;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.MailingLabels;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.NZ_GST;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Payroll;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.PurchaseOrders.Item;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.PurchaseOrders.Professional;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.PurchaseOrders.Service;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Receipts;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.RemittanceAdvice;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Statements;
using Xunit;

namespace VALNEVIK.Huxley.RF.Forms.Tests
{
    [Collection("repository")]
    public class DataViewModelTests
    {
        private readonly HostContext _context = new HostContext();

        public DataViewModelTests()
        {
            FormDataModelRepository.ClearStore();
        }

        // As FormWorkspaceHelper.GetFormData makes a workspace's data view model.
        private IFormDataViewModel Create(Type viewModelType, RFDataParameterCollection parameters = null)
        {
            // Looks for a constructor taking the context and the parameters; the parameters
            // default to null. A type without such a constructor throws MissingMethodException.
            return (IFormDataViewModel)Activator.CreateInstance(viewModelType, _context, parameters);
        }

        /// <summary>
        /// Stores a new default instance of the model type under each id, so a record's only
        /// distinguishing value is its Id.
        /// </summary>
        private static void Store(Type modelType, params int[] ids)
        {
            foreach (var id in ids)
            {
                FormDataModelRepository.StoreDataModel(id, (FormBaseModel)Activator.CreateInstance(modelType));
            }
        }

        /// <summary>
        /// Joins the Id of each model with commas; an empty sequence gives "". Any item that is not
        /// a FormBaseModel throws in Cast.
        /// </summary>
        private static string Ids(IEnumerable<object> models)
        {
            return string.Join(",", models.Cast<FormBaseModel>().Select(m => m.Id));
        }

        // One parameter a letter, ids from 1: i invoice, p packing slip, l label; capitals are
        // closed, small letters open.
        private static List<FormDataParams> InvoiceParams(string kinds)
        {
            // For example, "iIi" gives invoice 1 open, invoice 2 closed and invoice 3 open. Any
            // letter other than p or l gives invoice parameters.
            return kinds.Select((kind, index) =>
            {
                var id = index + 1;
                var status = char.IsUpper(kind) ? InvoiceStatus.Closed : InvoiceStatus.Open;
                switch (char.ToLowerInvariant(kind))
                {
                    case 'p': return new FormPackingSlipParams { RecordId = id, InvoiceStatus = status };
                    case 'l': return new FormLabelParams { RecordId = id, InvoiceStatus = status };
                    // The cast gives the lambda FormDataParams as its one return type, which the
                    // sibling parameter types of the other branches convert to.
                    default: return (FormDataParams)new FormInvoiceParams { RecordId = id, InvoiceStatus = status };
                }
            }).ToList();
        }

        /// <summary>
        /// Edit mode expects no data model, Preview expects the record set through SetDataModel,
        /// and Dummy expects some other instance.
        /// </summary>
        [Theory]
        [InlineData(ViewMode.Edit, "none")]
        [InlineData(ViewMode.Preview, "record")]
        [InlineData(ViewMode.Dummy, "sample")]
        public void DataModelFollowsTheMode(ViewMode mode, string expected)
        {
            var record = new FormItemInvoiceDataModel();
            var viewModel = new FormItemInvoiceDataViewModel(_context, null);
            viewModel.SetDataModel(record);
            viewModel.Mode = mode;

            var model = viewModel.DataModel;

            Assert.Equal(expected, model == null ? "none" : model == record ? "record" : "sample");
            // A second read must give the same instance, so a sample is not rebuilt on each read.
            Assert.Same(model, viewModel.DataModel);
        }

        // Import assist makes its sample from the workspace's own payment parameters.
        [Theory]
        [InlineData(typeof(FormProfessionalInvoiceDataViewModel))]
        [InlineData(typeof(FormPaymentDetailsAppendixDataViewModel))]
        [InlineData(typeof(PaymentDataViewModel))]
        public void DummyModeShowsSampleData(Type viewModelType)
        {
            var viewModel = Create(viewModelType, new ImportAssistPaymentParams { RecordId = 8 });
            viewModel.Mode = ViewMode.Dummy;

            Assert.NotNull(viewModel.Model);
        }

        /// <summary>
        /// Each row stores records 1 to 3. A batch of one parameter kind gives the open records in
        /// the order asked, then the closed ones: "iIi" gives 1,3,2. A mix of kinds, such as "il",
        /// gives nothing. Time billing expects nothing for packing slips, and payment options
        /// nothing for labels.
        /// </summary>
        [Theory]
        [InlineData(typeof(FormItemInvoiceDataViewModel), typeof(FormItemInvoiceDataModel), "iIi", "1,3,2")]
        [InlineData(typeof(FormItemInvoiceDataViewModel), typeof(FormItemInvoiceDataModel), "pPp", "1,3,2")]
        [InlineData(typeof(FormItemInvoiceDataViewModel), typeof(FormItemInvoiceDataModel), "lLl", "1,3,2")]
        [InlineData(typeof(FormItemInvoiceDataViewModel), typeof(FormItemInvoiceDataModel), "il", "")]
        [InlineData(typeof(FormProfessionalInvoiceDataViewModel), typeof(FormProfessionalInvoiceDataModel), "iIi", "1,3,2")]
        [InlineData(typeof(FormProfessionalInvoiceDataViewModel), typeof(FormProfessionalInvoiceDataModel), "pPp", "1,3,2")]
        [InlineData(typeof(FormProfessionalInvoiceDataViewModel), typeof(FormProfessionalInvoiceDataModel), "lLl", "1,3,2")]
        [InlineData(typeof(FormProfessionalInvoiceDataViewModel), typeof(FormProfessionalInvoiceDataModel), "ip", "")]
        [InlineData(typeof(FormServiceInvoiceDataViewModel), typeof(FormServiceInvoiceDataModel), "iIi", "1,3,2")]
        [InlineData(typeof(FormServiceInvoiceDataViewModel), typeof(FormServiceInvoiceDataModel), "pPp", "1,3,2")]
        [InlineData(typeof(FormServiceInvoiceDataViewModel), typeof(FormServiceInvoiceDataModel), "lLl", "1,3,2")]
        [InlineData(typeof(FormServiceInvoiceDataViewModel), typeof(FormServiceInvoiceDataModel), "pl", "")]
        [InlineData(typeof(FormTimeBillingInvoiceDataViewModel), typeof(FormTimeBillingInvoiceDataModel), "iIi", "1,3,2")]
        [InlineData(typeof(FormTimeBillingInvoiceDataViewModel), typeof(FormTimeBillingInvoiceDataModel), "lLl", "1,3,2")]
        [InlineData(typeof(FormTimeBillingInvoiceDataViewModel), typeof(FormTimeBillingInvoiceDataModel), "pp", "")]
        [InlineData(typeof(FormPaymentOptionsDataViewModel), typeof(FormItemInvoiceDataModel), "iIi", "1,3,2")]
        [InlineData(typeof(FormPaymentOptionsDataViewModel), typeof(FormItemInvoiceDataModel), "ll", "")]
        public void InvoicesFetchABatchOfOneKindByStatus(Type viewModelType, Type modelType, string kinds, string ids)
        {
            Store(modelType, 1, 2, 3);

            // Create passes no parameters here, so the constructor gets null.
            Assert.Equal(ids, Ids(Create(viewModelType).GetDataModels(InvoiceParams(kinds))));
        }

        [Fact]
        public void PaymentOptionsShowElectronicPaymentDetailsForAStatusWithAnyInvoiceEnabled()
        {
            Store(typeof(FormItemInvoiceDataModel), 1, 2, 3);
            // Only record 3, which is open, has electronic payment enabled.
            var parameters = InvoiceParams("iIi");
            ((FormInvoiceParams)parameters[2]).IsElectronicPaymentEnabled = true;

            var models = new FormPaymentOptionsDataViewModel(_context, null).GetFormDataModels(parameters);

            // The models are expected in the order 1, 3, 2, as in the test above. Both open
            // records show the details because open record 3 is enabled; closed record 2 has no
            // enabled invoice, so it does not.
            Assert.Equal(new[] { true, true, false }, models.Select(m => m.DisplayElectronicPaymentDetails));
        }

        [Theory]
        [InlineData(typeof(FormItemPurchaseOrderDataViewModel), typeof(FormItemPurchaseOrderDataModel))]
        [InlineData(typeof(FormProfessionalPurchaseOrderDataViewModel), typeof(FormProfessionalPurchaseOrderDataModel))]
        [InlineData(typeof(FormServicePurchaseOrderDataViewModel), typeof(FormServicePurchaseOrderDataModel))]
        public void PurchaseOrdersFetchByStatusLeavingOutOtherParameters(Type viewModelType, Type modelType)
        {
            // Records 1 and 4 are open, 3 is closed, and 2 gets invoice parameters, which a
            // purchase order leaves out. The expected "1,4,3" puts the open ones first.
            Store(modelType, 1, 2, 3, 4);
            var parameters = new List<FormDataParams>
            {
                new FormPurchaseParams { RecordId = 1, PurchaseStatus = PurchaseStatus.Open },
                new FormInvoiceParams { RecordId = 2 },
                new FormPurchaseParams { RecordId = 3, PurchaseStatus = PurchaseStatus.Closed },
                new FormPurchaseParams { RecordId = 4, PurchaseStatus = PurchaseStatus.Open }
            };

            Assert.Equal("1,4,3", Ids(Create(viewModelType).GetDataModels(parameters)));
        }

        [Theory]
        [InlineData(typeof(FormStatementActivityDataViewModel), typeof(FormStatementActivityDataModel))]
        [InlineData(typeof(FormStatementInvoiceDataViewModel), typeof(FormStatementInvoiceDataModel))]
        public void StatementsFetchTheirCustomersLeavingOutOtherParameters(Type viewModelType, Type modelType)
        {
            // The ids keep the order asked, 3 then 1, with no sorting; the invoice parameter for 2
            // gives nothing.
            Store(modelType, 1, 2, 3);
            var parameters = new List<FormDataParams>
            {
                new FormStatementParams { RecordId = 3 },
                new FormInvoiceParams { RecordId = 2 },
                new FormStatementParams { RecordId = 1 }
            };

            Assert.Equal("3,1", Ids(Create(viewModelType).GetDataModels(parameters)));
        }

        [Theory]
        [InlineData(typeof(FormReceiptsDataViewModel), typeof(FormReceiptsDataModel))]
        [InlineData(typeof(FormPaySlipSummaryDataViewModel), typeof(FormPaySlipSummaryDataModel))]
        [InlineData(typeof(FormPaySlipSummaryMYOBBDataViewModel), typeof(FormPaySlipSummaryMYOBBDataModel))]
        [InlineData(typeof(FormPaymentSummaryDataViewModel), typeof(FormPaymentSummaryDataModel))]
        [InlineData(typeof(FormPaymentSummaryEtpDataViewModel), typeof(FormPaymentSummaryEtpDataModel))]
        [InlineData(typeof(RemittanceAdviceSpendMoneyDataViewModel), typeof(FormRemittanceAdviceDataModel))]
        [InlineData(typeof(RemittanceAdvicePayBillsDataViewModel), typeof(FormRemittanceAdviceDataModel))]
        [InlineData(typeof(RemittanceAdviceCreditRefundsDataViewModel), typeof(FormRemittanceAdviceDataModel))]
        [InlineData(typeof(MailingLabelDataViewModel), typeof(FormMailingLabelDataModel))]
        [InlineData(typeof(GstReturnDataViewModel), typeof(FormNZ_GstDataModel))]
        public void RecordFormsFetchEveryRecordAskedInOrder(Type viewModelType, Type modelType)
        {
            Store(modelType, 1, 2, 3);
            // These forms take the base parameter type, and the expected "3,1" keeps the order
            // asked.
            var parameters = new List<FormDataParams>
            {
                new RFDataParameterCollection { RecordId = 3 },
                new RFDataParameterCollection { RecordId = 1 }
            };

            Assert.Equal("3,1", Ids(Create(viewModelType).GetDataModels(parameters)));
        }

        [Theory]
        [InlineData(ChequeLayout.Default, typeof(FormChequeDataModel))]
        [InlineData(ChequeLayout.Regular, typeof(FormChequeRegularDataModel))]
        [InlineData(ChequeLayout.Payable, typeof(FormChequePayableDataModel))]
        [InlineData(ChequeLayout.Refund, typeof(FormChequeRefundDataModel))]
        [InlineData(ChequeLayout.PayCheque, typeof(FormChequePayChequeDataModel))]
        public void ChequesFetchAndDescribeTheModelOfTheirLayout(ChequeLayout layout, Type modelType)
        {
            // Every cheque model type is stored under the same id 1. The test relies on the fetch
            // telling them apart by type, so the layout alone decides which model comes back.
            Store(typeof(FormChequeDataModel), 1);
            Store(typeof(FormChequeRegularDataModel), 1);
            Store(typeof(FormChequePayableDataModel), 1);
            Store(typeof(FormChequeRefundDataModel), 1);
            Store(typeof(FormChequePayChequeDataModel), 1);
            var viewModel = new FormChequeDataViewModel(_context, null) { CurrentChequeLayout = layout };
            var parameters = new List<FormDataParams>
            {
                new FormChequeParams { RecordId = 1, Layout = layout },
                new FormInvoiceParams { RecordId = 1 }
            };

            // The invoice parameter, though it has id 1 too, must give no model, so exactly one
            // model is expected.
            Assert.IsType(modelType, Assert.Single(viewModel.GetFormDataModels(parameters)));
            Assert.Equal(modelType, viewModel.DataModelType);
        }

        /// <summary>
        /// A print page that is its own only table. Its rows are activity lines with nothing set
        /// but BalanceDue.
        /// </summary>
        private sealed class Page : IFormPrintPage, IFormPageTable
        {
            public Page(params string[] balances)
            {
                DataObjects = balances.Select(b => new FormStmtsActivityLines { BalanceDue = b }).ToList();
            }

            public IEnumerable<IFormPageTable> FormTables => new[] { this };

            public IEnumerable<object> DataObjects { get; }
        }

        [Fact]
        public void StatementPagesCarryTheLastBalanceOfThePageBeforeAndTheModelGetsItsOwnBackAtTheEnd()
        {
            var model = new FormStatementActivityDataModel { CurrentBalance = "500" };
            var viewModel = new FormStatementActivityDataViewModel(_context, null) { Mode = ViewMode.Preview };
            viewModel.SetDataModel(model);
            var balances = new List<string>();

            // Pairs each page with its index so OnPageRendering gets page numbers 0, 1 and 2.
            foreach (var (page, index) in new[] { new Page("450", "300"), new Page("250", null), new Page("100") }.Select((p, i) => (p, i)))
            {
                viewModel.OnPageRendering(index, page);
                // Reads the balance after each page is rendered.
                balances.Add(model.CurrentBalance);
            }
            viewModel.OnPageRenderingCompleted();

            // Page 0 keeps the model's 500. Page 1 gets 300, the last balance on page 0. Page 2
            // also gets 300, because page 1 ends with a null balance and the expected value is
            // left unchanged.
            Assert.Equal(new[] { "500", "300", "300" }, balances);
            // Once rendering is completed, the model's own balance forward, 500, is expected back.
            Assert.Equal("500", model.CurrentBalance);
        }

        [Fact]
        public void ImportAssistMakesAStatementOfEachPaymentParameterOnly()
        {
            var parameters = new List<FormDataParams>
            {
                new FormInvoiceParams { RecordId = 4 },
                new ImportAssistPaymentParams { RecordId = 5 }
            };

            // Only the payment parameter, id 5, becomes a statement; the invoice parameter for 4
            // is dropped.
            Assert.Equal(5, Assert.Single(new PaymentDataViewModel(_context, null).GetFormDataModels(parameters)).Id);
        }

        [Fact]
        public void AppendixIsFetchedThroughTheHostServiceForEligibleInvoicesOnly()
        {
            FormAppendixDataService.StoreAppendixData(1, new AppendixData { IsEligible = true });
            FormAppendixDataService.StoreAppendixData(2, new AppendixData { IsEligible = false });
            // The store is static and outlives each test, so storing null for invoice 3 forgets
            // anything kept for it earlier.
            FormAppendixDataService.StoreAppendixData(3, null);
            var parameters = new List<FormDataParams>
            {
                new FormPaymentDetailsAppendixParams { RecordId = 1 },
                new FormPaymentDetailsAppendixParams { RecordId = 2 },
                new FormPaymentDetailsAppendixParams { RecordId = 3 },
                new FormInvoiceParams { RecordId = 1 }
            };
            // Only this context carries the appendix service; _context has none.
            var withService = new HostContext(services: new FormAppendixDataService());

            // Invoice 1 is eligible, 2 is not, and 3 has no data. The invoice parameter for 1 adds
            // nothing, so only "1" is expected. Without the service, nothing comes back.
            Assert.Equal("1", Ids(new FormPaymentDetailsAppendixDataViewModel(withService, null).GetDataModels(parameters)));
            Assert.Empty(new FormPaymentDetailsAppendixDataViewModel(_context, null).GetDataModels(parameters));
        }

        /// <summary>
        /// Only IsEligible can be set; every other member gives null, zero or false.
        /// </summary>
        private sealed class AppendixData : IFormAppendixData
        {
            public bool IsEligible { get; set; }
            public ComplianceRegion ComplianceRegion => ComplianceRegion.Australia;
            public string OnlineInvoiceUrl => null;
            public byte[] OnlineInvoiceQRCode => null;
            public string InvoiceNumber => null;
            public DateTime? DueDate => null;
            public decimal BalanceDue => 0;
            public string BillerCode => null;
            public string CRN => null;
            public bool ShowHowToPaySection => false;
            public bool ShowBPayDetails => false;
            public bool ShowPaymentSchedules => false;
            public IList<IFormAppendixPaymentSchedule> PaymentSchedules => null;
        }
    }
}
