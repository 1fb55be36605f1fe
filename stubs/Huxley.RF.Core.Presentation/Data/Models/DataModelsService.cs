// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;
using VALNEVIK.Huxley.RF.Core.Presentation.Utils;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Cheque;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices;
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

namespace VALNEVIK.Huxley.RF.Data.Models.DataModelsService
{
    /// <summary>
    /// The host's form data: the records each form prints and the custom forms saved from the
    /// designer. It is kept in memory and shared by every instance, since callers make a new
    /// repository for each call. A record is stored under its id for the kind of model the forms
    /// of that record read (StoreDataModel); every ...DataModel call returns the stored models of
    /// that kind for the ids asked, in the order asked, leaving out ids with none.
    /// </summary>
    public class FormDataModelRepository
    {
        private static readonly Dictionary<Type, Dictionary<int, FormBaseModel>> Models = new Dictionary<Type, Dictionary<int, FormBaseModel>>();
        private static readonly List<CustomForm> CustomForms = new List<CustomForm>();
        private static bool _useMultiCurrency;

        private static readonly DateTime SampleDate = new DateTime(2026, 3, 31);

        /// <summary>
        /// The store is the same for every context.
        /// </summary>
        public FormDataModelRepository(IRFServiceContext context)
        {
        }

        /// <summary>
        /// True when the company keeps accounts in more than one currency.
        /// </summary>
        public bool UseMultiCurrency
        {
            get { return _useMultiCurrency; }
            set { _useMultiCurrency = value; }
        }

        #region Storing records

        /// <summary>
        /// Keeps a record's model under its id (the RecordId its forms are printed with), replacing
        /// any model of the same kind stored under that id.
        /// </summary>
        public static void StoreDataModel(int recordId, FormBaseModel model)
        {
            model.Id = recordId;
            if (!Models.TryGetValue(model.GetType(), out var byId))
            {
                byId = new Dictionary<int, FormBaseModel>();
                Models.Add(model.GetType(), byId);
            }
            byId[recordId] = model;
        }

        /// <summary>
        /// Forgets every stored record and custom form.
        /// </summary>
        public static void ClearStore()
        {
            Models.Clear();
            CustomForms.Clear();
            _useMultiCurrency = false;
        }

        private static List<DM> Stored<DM>(IEnumerable<int> recordIds) where DM : FormBaseModel
        {
            if (recordIds == null || !Models.TryGetValue(typeof(DM), out var byId))
            {
                return new List<DM>();
            }
            return recordIds.Where(byId.ContainsKey).Select(id => (DM)byId[id]).ToList();
        }

        #endregion

        #region Custom forms

        /// <summary>
        /// Keeps the whole content of the stream (from its start) as the layout of the custom form
        /// with this name and template type, replacing one saved before.
        /// </summary>
        public void SaveCustomForm(string name, string description, int? formType, Stream stream)
        {
            byte[] data;
            if (stream is MemoryStream memoryStream)
            {
                data = memoryStream.ToArray();
            }
            else
            {
                if (stream.CanSeek)
                {
                    stream.Position = 0;
                }
                using (var copy = new MemoryStream())
                {
                    stream.CopyTo(copy);
                    data = copy.ToArray();
                }
            }

            CustomForms.RemoveAll(f => IsNamed(f, name) && f.FormSubCategory == formType);
            CustomForms.Add(new CustomForm(name, description, formType, data));
        }

        /// <summary>
        /// The custom form saved under this name from this template type, or null.
        /// </summary>
        public ICustomForm GetCustomFormByNameAndType(string name, int? formType)
        {
            return CustomForms.FirstOrDefault(f => IsNamed(f, name) && f.FormSubCategory == formType);
        }

        /// <summary>
        /// The custom forms saved from templates of this category.
        /// </summary>
        public IEnumerable<ICustomForm> GetCustomFormsByCategory(int? category)
        {
            return GetCustomFormsByCategory(new[] { category });
        }

        /// <summary>
        /// The custom forms saved from templates of any of these categories.
        /// </summary>
        public IEnumerable<ICustomForm> GetCustomFormsByCategory(IEnumerable<int?> categories)
        {
            var wanted = categories.ToList();
            return CustomForms.Where(f => wanted.Contains(CategoryOf(f))).ToList<ICustomForm>();
        }

        /// <summary>
        /// The custom forms of this category saved under this name.
        /// </summary>
        public IEnumerable<ICustomForm> GetCustomFormsByNameAndCategory(int category, string name)
        {
            return CustomForms.Where(f => IsNamed(f, name) && CategoryOf(f) == category).ToList<ICustomForm>();
        }

        /// <summary>
        /// Where the host lists a template type; both are null for a type it does not list.
        /// </summary>
        public void GetFormCategoryAndSubCategory(FormTemplateType formType, out int? category, out int? subCategory)
        {
            var info = FormTypesUtil.GetFormTemplateInfo(formType);
            category = (int?)info?.Category;
            subCategory = (int?)info?.SubCategory;
        }

        private static bool IsNamed(ICustomForm form, string name)
        {
            return string.Equals(form.FormName, name, StringComparison.OrdinalIgnoreCase);
        }

        private static int? CategoryOf(ICustomForm form)
        {
            return form.FormSubCategory.HasValue
                ? (int?)FormTypesUtil.GetFormTemplateInfo((FormTemplateType)form.FormSubCategory.Value)?.Category
                : null;
        }

        #endregion

        #region Invoices

        public IEnumerable<FormItemInvoiceDataModel> GetItemInvoiceDataModel(InvoiceStatus status, int[] recordIds)
        {
            return Stored<FormItemInvoiceDataModel>(recordIds);
        }

        public IEnumerable<FormItemInvoiceDataModel> GetItemPackingSlipInvoiceDataModel(InvoiceStatus status, int[] recordIds)
        {
            return Stored<FormItemInvoiceDataModel>(recordIds);
        }

        public IEnumerable<FormItemInvoiceDataModel> GetItemLabelInvoiceDataModel(InvoiceStatus status, int[] recordIds)
        {
            return Stored<FormItemInvoiceDataModel>(recordIds);
        }

        /// <summary>
        /// The item invoices, marked to show the electronic payment details or not.
        /// </summary>
        public IEnumerable<FormItemInvoiceDataModel> GetPaymentOptionsDataModel(InvoiceStatus status, int[] recordIds, FormTemplateDefinition template, bool displayElectronicPaymentDetails)
        {
            var models = Stored<FormItemInvoiceDataModel>(recordIds);
            models.ForEach(m => m.DisplayElectronicPaymentDetails = displayElectronicPaymentDetails);
            return models;
        }

        public IEnumerable<FormServiceInvoiceDataModel> GetServiceInvoiceDataModel(InvoiceStatus status, int[] recordIds)
        {
            return Stored<FormServiceInvoiceDataModel>(recordIds);
        }

        public IEnumerable<FormServiceInvoiceDataModel> GetServicePackingSlipInvoiceDataModel(InvoiceStatus status, int[] recordIds)
        {
            return Stored<FormServiceInvoiceDataModel>(recordIds);
        }

        public IEnumerable<FormServiceInvoiceDataModel> GetServiceLabelInvoiceDataModel(InvoiceStatus status, int[] recordIds)
        {
            return Stored<FormServiceInvoiceDataModel>(recordIds);
        }

        public IEnumerable<FormProfessionalInvoiceDataModel> GetProfessionalInvoiceDataModel(InvoiceStatus status, int[] recordIds)
        {
            return Stored<FormProfessionalInvoiceDataModel>(recordIds);
        }

        public IEnumerable<FormProfessionalInvoiceDataModel> GetProfessionalPackingSlipInvoiceDataModel(InvoiceStatus status, int[] recordIds)
        {
            return Stored<FormProfessionalInvoiceDataModel>(recordIds);
        }

        public IEnumerable<FormProfessionalInvoiceDataModel> GetProfessionalLabelInvoiceDataModel(InvoiceStatus status, int[] recordIds)
        {
            return Stored<FormProfessionalInvoiceDataModel>(recordIds);
        }

        public IEnumerable<FormTimeBillingInvoiceDataModel> GetTimeBillingInvoiceDataModel(InvoiceStatus status, int[] recordIds)
        {
            return Stored<FormTimeBillingInvoiceDataModel>(recordIds);
        }

        public IEnumerable<FormTimeBillingInvoiceDataModel> GetTimeBillingLabelInvoiceDataModel(InvoiceStatus status, int[] recordIds)
        {
            return Stored<FormTimeBillingInvoiceDataModel>(recordIds);
        }

        public FormItemInvoiceDataModel GetItemInvoiceDummyDataModel()
        {
            var model = FillInvoice(new FormItemInvoiceDataModel());
            model.Lines.Add(new FormItemInvoiceLine { ItemNumber = "CH-100", Description = "Oak dining chair", Quantity = 4, UnitPrice = 125m, Amount = 500m, TaxCode = "GST" });
            model.Lines.Add(new FormItemInvoiceLine { ItemNumber = "TB-200", Description = "Oak dining table", Quantity = 1, UnitPrice = 500m, Amount = 500m, TaxCode = "GST" });
            return model;
        }

        public FormServiceInvoiceDataModel GetServiceInvoiceDummyDataModel()
        {
            var model = FillInvoice(new FormServiceInvoiceDataModel());
            model.Lines.Add(new FormServiceInvoiceLine { Description = "Garden maintenance, March", AccountNumber = "4-1000", Amount = 600m, TaxCode = "GST" });
            model.Lines.Add(new FormServiceInvoiceLine { Description = "Green waste removal", AccountNumber = "4-1000", Amount = 400m, TaxCode = "GST" });
            return model;
        }

        public FormProfessionalInvoiceDataModel GetProfessionalInvoiceDummyDataModel()
        {
            var model = FillInvoice(new FormProfessionalInvoiceDataModel());
            model.Lines.Add(new FormProfessionalInvoiceLine { Date = SampleDate.AddDays(-10), Description = "Annual accounts preparation", Amount = 800m, TaxCode = "GST" });
            model.Lines.Add(new FormProfessionalInvoiceLine { Date = SampleDate.AddDays(-3), Description = "Tax return lodgement", Amount = 200m, TaxCode = "GST" });
            return model;
        }

        public FormTimeBillingInvoiceDataModel GetTimeBillingInvoiceDummyDataModel()
        {
            var model = FillInvoice(new FormTimeBillingInvoiceDataModel());
            model.Lines.Add(new FormTimeBillingInvoiceLine { Date = SampleDate.AddDays(-10), Activity = "CONSULT", Description = "Site meeting", Hours = 4, Rate = 150m, Amount = 600m, TaxCode = "GST" });
            model.Lines.Add(new FormTimeBillingInvoiceLine { Date = SampleDate.AddDays(-3), Activity = "REPORT", Description = "Written report", Hours = 2, Rate = 200m, Amount = 400m, TaxCode = "GST" });
            return model;
        }

        private static DM FillInvoice<DM>(DM model) where DM : FormInvoiceBaseHeaderDataModel
        {
            model.CompanyName = "Clearwater Traders";
            model.CompanyAddress = "12 Harbour Street\nPort Alma QLD 4699";
            model.CompanyABN = "12 345 678 901";
            model.CustomerName = "Northside Cafe";
            model.CustomerAddress = "4 Mill Lane\nRiverton NSW 2444";
            model.ShipToAddress = model.CustomerAddress;
            model.Customerreference = "PO-7731";
            model.InvoiceNumber = "00000123";
            model.InvoiceDate = SampleDate;
            model.DueDate = SampleDate.AddDays(30);
            model.Salesperson = "Sam Porter";
            model.Comment = "Thank you for your business.";
            model.CurrencyCode = "AUD";
            model.Subtotal = 1000m;
            model.Freight = 0m;
            model.Tax = 100m;
            model.TotalAmount = 1100m;
            model.AmountPaid = 100m;
            model.BalanceDue = 1000m;
            model.OnlineInvoiceUrl = "https://invoices.example/00000123";
            return model;
        }

        #endregion

        #region Purchase orders

        public IEnumerable<FormItemPurchaseOrderDataModel> GetPurchaseOrderItemDataModel(PurchaseStatus status, int[] recordIds)
        {
            return Stored<FormItemPurchaseOrderDataModel>(recordIds);
        }

        public IEnumerable<FormServicePurchaseOrderDataModel> GetServicePurchaseOrderDataModel(PurchaseStatus status, int[] recordIds)
        {
            return Stored<FormServicePurchaseOrderDataModel>(recordIds);
        }

        public IEnumerable<FormProfessionalPurchaseOrderDataModel> GetProfessionalPurchaseOrderDataModel(PurchaseStatus status, int[] recordIds)
        {
            return Stored<FormProfessionalPurchaseOrderDataModel>(recordIds);
        }

        public FormItemPurchaseOrderDataModel GetPurchaseOrderItemDummyDataModel()
        {
            var model = FillPurchaseOrder(new FormItemPurchaseOrderDataModel());
            model.Lines.Add(new FormPurchaseOrderItemLine { ItemNumber = "TIM-90", Description = "Oak boards 90 x 19", Quantity = 40, UnitPrice = 12.5m, Amount = 500m, TaxCode = "GST" });
            return model;
        }

        public FormServicePurchaseOrderDataModel GetServicePurchaseOrderDummyDataModel()
        {
            var model = FillPurchaseOrder(new FormServicePurchaseOrderDataModel());
            model.Lines.Add(new FormPurchaseOrderServiceLine { Description = "Freight to warehouse", Amount = 500m, TaxCode = "GST" });
            return model;
        }

        public FormProfessionalPurchaseOrderDataModel GetProfessionalPurchaseOrderDummyDataModel()
        {
            var model = FillPurchaseOrder(new FormProfessionalPurchaseOrderDataModel());
            model.Lines.Add(new FormPurchaseOrderProfessionalLine { Date = SampleDate, Description = "Workshop design", Amount = 500m, TaxCode = "GST" });
            return model;
        }

        private static DM FillPurchaseOrder<DM>(DM model) where DM : FormPurchaseOrderBaseDataModel
        {
            model.CompanyName = "Clearwater Traders";
            model.CompanyAddress = "12 Harbour Street\nPort Alma QLD 4699";
            model.SupplierName = "Timberline Supplies";
            model.SupplierAddress = "88 Sawmill Road\nKyogle NSW 2474";
            model.ShipToAddress = model.CompanyAddress;
            model.PurchaseOrderNumber = "00000045";
            model.OrderDate = SampleDate;
            model.PromisedDate = SampleDate.AddDays(14);
            model.Comment = "Please deliver before noon.";
            model.Subtotal = 500m;
            model.Tax = 50m;
            model.TotalAmount = 550m;
            model.BalanceDue = 550m;
            return model;
        }

        #endregion

        #region Cheques

        public IEnumerable<FormChequeDataModel> GetChequeDetails(int[] recordIds)
        {
            return Stored<FormChequeDataModel>(recordIds);
        }

        public IEnumerable<FormChequeRegularDataModel> GetChequeRegularDetails(int[] recordIds)
        {
            return Stored<FormChequeRegularDataModel>(recordIds);
        }

        public IEnumerable<FormChequePayableDataModel> GetChequePayableDetails(int[] recordIds)
        {
            return Stored<FormChequePayableDataModel>(recordIds);
        }

        public IEnumerable<FormChequeRefundDataModel> GetChequeRefundDetails(int[] recordIds)
        {
            return Stored<FormChequeRefundDataModel>(recordIds);
        }

        public IEnumerable<FormChequePayChequeDataModel> GetChequePayChequeDetails(int[] recordIds)
        {
            return Stored<FormChequePayChequeDataModel>(recordIds);
        }

        public FormChequeDataModel GetChequeDummy()
        {
            return FillCheque(new FormChequeDataModel());
        }

        public FormChequeRegularDataModel GetChequeRegularDummy()
        {
            var model = FillCheque(new FormChequeRegularDataModel());
            model.Lines.Add(new FormChequeLine { Reference = "6-1100", Description = "Office supplies", Amount = 250m });
            return model;
        }

        public FormChequePayableDataModel GetChequePayableDummy()
        {
            var model = FillCheque(new FormChequePayableDataModel());
            model.Lines.Add(new FormChequeLine { Reference = "INV-5521", Description = "Bill of 10/03/2026", Amount = 250m });
            return model;
        }

        public FormChequeRefundDataModel GetChequeRefundDummy()
        {
            var model = FillCheque(new FormChequeRefundDataModel());
            model.CreditNumber = "00000120";
            return model;
        }

        public FormChequePayChequeDataModel GetChequePayChequeDummy()
        {
            var model = FillCheque(new FormChequePayChequeDataModel());
            model.EmployeeName = "Alex Morgan";
            model.PayPeriodEndDate = SampleDate;
            model.GrossPay = 320m;
            model.Tax = 70m;
            return model;
        }

        private static DM FillCheque<DM>(DM model) where DM : FormChequeBaseDataModel
        {
            model.CompanyName = "Clearwater Traders";
            model.ChequeNumber = "100234";
            model.ChequeDate = SampleDate;
            model.PayeeName = "Timberline Supplies";
            model.PayeeAddress = "88 Sawmill Road\nKyogle NSW 2474";
            model.Amount = 250m;
            model.AmountInWords = "Two hundred and fifty dollars and no cents";
            model.Memo = "March account";
            model.BankAccountName = "Business Cheque Account";
            return model;
        }

        #endregion

        #region Receipts, remittance advice, statements

        public IEnumerable<FormReceiptsDataModel> GetReceiptsDataModal(int[] recordIds)
        {
            return Stored<FormReceiptsDataModel>(recordIds);
        }

        public FormReceiptsDataModel GetReceiptsDummyDataModel()
        {
            var model = new FormReceiptsDataModel
            {
                CompanyName = "Clearwater Traders",
                CompanyAddress = "12 Harbour Street\nPort Alma QLD 4699",
                CustomerName = "Northside Cafe",
                CustomerAddress = "4 Mill Lane\nRiverton NSW 2444",
                ReceiptNumber = "CR000017",
                PaymentDate = SampleDate,
                PaymentMethod = "Cheque",
                AmountReceived = 1100m,
                Memo = "Payment; Northside Cafe"
            };
            model.Lines.Add(new FormReceiptLine { Date = SampleDate.AddDays(-20), InvoiceNumber = "00000123", AmountApplied = 1100m });
            return model;
        }

        public IEnumerable<FormRemittanceAdviceDataModel> GetRemittanceAdviceSpendMoneyDataModel(int[] recordIds)
        {
            return Stored<FormRemittanceAdviceDataModel>(recordIds);
        }

        public IEnumerable<FormRemittanceAdviceDataModel> GetRemittanceAdvicePayBillsDataModel(int[] recordIds)
        {
            return Stored<FormRemittanceAdviceDataModel>(recordIds);
        }

        public IEnumerable<FormRemittanceAdviceDataModel> GetRemittanceAdviceCreditRefundsDataModel(int[] recordIds)
        {
            return Stored<FormRemittanceAdviceDataModel>(recordIds);
        }

        public FormRemittanceAdviceDataModel GetRemittanceAdviceSpendMoneyDummyDataModel()
        {
            return SampleRemittanceAdvice("Spend money payment");
        }

        public FormRemittanceAdviceDataModel GetRemittanceAdvicePayBillsDummyDataModel()
        {
            return SampleRemittanceAdvice("Bill INV-5521");
        }

        public FormRemittanceAdviceDataModel GetRemittanceAdviceCreditRefundsDummyDataModel()
        {
            return SampleRemittanceAdvice("Refund of credit 00000120");
        }

        private static FormRemittanceAdviceDataModel SampleRemittanceAdvice(string lineDescription)
        {
            var model = new FormRemittanceAdviceDataModel
            {
                CompanyName = "Clearwater Traders",
                CompanyAddress = "12 Harbour Street\nPort Alma QLD 4699",
                PayeeName = "Timberline Supplies",
                PayeeAddress = "88 Sawmill Road\nKyogle NSW 2474",
                ReferenceNumber = "100234",
                PaymentDate = SampleDate,
                Memo = "March account",
                TotalAmount = 250m,
                CurrencyCode = "AUD"
            };
            model.remittanceAdviceLine.Add(new FormRemittanceAdviceLine { Date = SampleDate.AddDays(-21), Reference = "INV-5521", Description = lineDescription, Amount = 250m, CurrencyCode = "AUD", ExchangeRate = 1m });
            return model;
        }

        public IEnumerable<FormStatementActivityDataModel> GetStatementsActivityDataModel(int[] customerIds, DateTime fromDate, DateTime toDate, bool includeInvoicesUpToRunDate, bool includeCustomersWithZeroBalance, bool addFinanceChargesToAmountDue, bool useDefaultAgeingPeriods)
        {
            return Stored<FormStatementActivityDataModel>(customerIds);
        }

        public IEnumerable<FormStatementInvoiceDataModel> GetStatementsInvoiceDataModel(int[] customerIds, DateTime toDate, bool includeInvoicesUpToRunDate, bool includeCustomersWithZeroBalance, bool addFinanceChargesToAmountDue, bool itemizedPaymentDetailsForEachInvoice, bool useDefaultAgeingPeriods)
        {
            return Stored<FormStatementInvoiceDataModel>(customerIds);
        }

        public FormStatementActivityDataModel GetStatementsActivityDummyDataModel()
        {
            var model = FillStatement(new FormStatementActivityDataModel());
            model.CurrentBalance = "$0.00";
            model.Lines.Add(new FormStmtsActivityLines { Date = SampleDate.AddDays(-20), Reference = "00000123", Description = "Sale", Amount = "$1,100.00", BalanceDue = "$1,100.00" });
            model.Lines.Add(new FormStmtsActivityLines { Date = SampleDate.AddDays(-5), Reference = "CR000017", Description = "Payment", Amount = "-$100.00", BalanceDue = "$1,000.00" });
            return model;
        }

        public FormStatementInvoiceDataModel GetStatementsInvoiceDummyDataModel()
        {
            var model = FillStatement(new FormStatementInvoiceDataModel());
            model.Lines.Add(new FormStmtsInvoiceLines { Date = SampleDate.AddDays(-20), InvoiceNumber = "00000123", Amount = "$1,100.00", AmountPaid = "$100.00", BalanceDue = "$1,000.00" });
            return model;
        }

        private static DM FillStatement<DM>(DM model) where DM : FormStatementBaseDataModel
        {
            model.CompanyName = "Clearwater Traders";
            model.CompanyAddress = "12 Harbour Street\nPort Alma QLD 4699";
            model.CustomerName = "Northside Cafe";
            model.CustomerAddress = "4 Mill Lane\nRiverton NSW 2444";
            model.StatementDate = SampleDate;
            model.Current = "$1,000.00";
            model.Overdue30 = "$0.00";
            model.Overdue60 = "$0.00";
            model.Overdue90 = "$0.00";
            model.TotalDue = "$1,000.00";
            return model;
        }

        #endregion

        #region Mailing labels, NZ GST, payroll

        public IEnumerable<FormMailingLabelDataModel> GetMailingLabelSummaryDM(int[] recordIds)
        {
            return Stored<FormMailingLabelDataModel>(recordIds);
        }

        public FormMailingLabelDataModel GetMailingLabelSummaryDummyDM()
        {
            return new FormMailingLabelDataModel { Name = "Northside Cafe", ContactName = "Jo Lee", Address = "4 Mill Lane\nRiverton NSW 2444" };
        }

        /// <summary>
        /// The GST return stored under the parameters' record id, or a sample return when there are
        /// no parameters or none is stored (a layout being designed).
        /// </summary>
        public FormNZ_GstDataModel GetNZGstReturn(RFDataParameterCollection parameters)
        {
            return Stored<FormNZ_GstDataModel>(parameters == null ? null : new[] { parameters.RecordId }).FirstOrDefault() ?? new FormNZ_GstDataModel
            {
                CompanyName = "Clearwater Traders",
                GstNumber = "123-456-789",
                PeriodFrom = new DateTime(2026, 2, 1),
                PeriodTo = SampleDate,
                TotalSales = 23000m,
                ZeroRatedSupplies = 0m,
                GstCollected = 3000m,
                TotalPurchases = 11500m,
                GstCredit = 1500m
            };
        }

        public IEnumerable<FormPaySlipSummaryDataModel> GetPaySlipSummaryDataModel(int[] employeePayIds)
        {
            return Stored<FormPaySlipSummaryDataModel>(employeePayIds);
        }

        public IEnumerable<FormPaySlipSummaryMYOBBDataModel> GetPaySlipSummaryMYOBBDataModel(int[] employeePayIds)
        {
            return Stored<FormPaySlipSummaryMYOBBDataModel>(employeePayIds);
        }

        public IEnumerable<FormPaymentSummaryDataModel> GetPaymentSummaryDataModel(int[] employeeIds)
        {
            return Stored<FormPaymentSummaryDataModel>(employeeIds);
        }

        public IEnumerable<FormPaymentSummaryEtpDataModel> GetPaymentSummaryEtpDataModel(int[] employeeIds)
        {
            return Stored<FormPaymentSummaryEtpDataModel>(employeeIds);
        }

        #endregion
    }

    /// <summary>
    /// A custom form as the repository keeps it.
    /// </summary>
    public class CustomForm : ICustomForm
    {
        public CustomForm(string formName, string description, int? formType, byte[] formData)
        {
            FormName = formName;
            Description = description;
            FormSubCategory = formType;
            FormData = formData;
        }

        public string FormName { get; }

        public string Description { get; }

        public int? FormSubCategory { get; }

        public byte[] FormData { get; }
    }

    /// <summary>
    /// Opens a saved layout. The layout is XML that names, in ViewDef/WorkspaceViewModel/@ViewModelType,
    /// the type of the workspace view model that saved it.
    /// </summary>
    public class RFWorkspaceLoader
    {
        private readonly IRFServiceContext _context;

        public RFWorkspaceLoader(IRFServiceContext context)
        {
            _context = context;
        }

        /// <summary>
        /// A workspace view model of the type that saved the loaded layout (not bound to data), or
        /// null when the layout names no workspace view model type this process can load.
        /// </summary>
        public IFormWorkspaceViewModel WorkspaceViewModel { get; private set; }

        /// <summary>
        /// Reads only which workspace view model saved the custom form, not the layout itself.
        /// </summary>
        public void LoadFormDefinitionOnly(ICustomForm customForm)
        {
            WorkspaceViewModel = null;
            var type = RFTypeResolver.GetType(ReadWorkspaceViewModelTypeName(customForm));
            if (type != null && typeof(IFormWorkspaceViewModel).IsAssignableFrom(type))
            {
                WorkspaceViewModel = (IFormWorkspaceViewModel)Activator.CreateInstance(type, _context, null);
            }
        }

        /// <summary>
        /// The type name the saved layout gives in ViewDef/WorkspaceViewModel/@ViewModelType, as
        /// the form serializer writes and reads it, or null when it gives none.
        /// </summary>
        public static string ReadWorkspaceViewModelTypeName(ICustomForm customForm)
        {
            if (customForm?.FormData == null || customForm.FormData.Length == 0)
            {
                return null;
            }

            using (var stream = new MemoryStream(customForm.FormData, false))
            {
                try
                {
                    return (string)XElement.Load(stream).Element("ViewDef")?.Element("WorkspaceViewModel")?.Attribute("ViewModelType");
                }
                catch (XmlException)
                {
                    return null;
                }
            }
        }
    }

}
