// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace VALNEVIK.Huxley.RF.API.FormTemplates
{
    /// <summary>
    /// The form templates. Each standard template has a VALNEVIK... name, which the host lists and
    /// FormWorkspaceHelper maps to a workspace view model, and the name that workspace view model
    /// gives as its FormTemplate. Both names have the same value, so a custom form saved under the
    /// workspace's FormTemplate is listed and reopened as that standard template.
    /// </summary>
    public enum FormTemplateType
    {
        Unspecified = 0,
        Default = Unspecified,

        // Sales invoices
        VALNEVIKPaymentOptions = 1,
        PaymentOptions = VALNEVIKPaymentOptions,
        VALNEVIKInvoiceOnlineView = 2,
        OnlineView = VALNEVIKInvoiceOnlineView,
        VALNEVIKAppendixPaymentDetails = 3,
        PaymentDetailsAppendix = VALNEVIKAppendixPaymentDetails,
        VALNEVIKInvoiceItemPrePrinted = 4,
        ItemInvoicePrePrinted = VALNEVIKInvoiceItemPrePrinted,
        VALNEVIKInvoiceItemPlainPaper = 5,
        ItemPlainPaperInvoice = VALNEVIKInvoiceItemPlainPaper,
        VALNEVIKInvoiceItem2UpShippingLabel = 6,
        ShippingLabelsInvoice2Up = VALNEVIKInvoiceItem2UpShippingLabel,
        VALNEVIKInvoiceItem3UpShippingLabel = 7,
        ShippingLabelsInvoice3PerPage = VALNEVIKInvoiceItem3UpShippingLabel,
        VALNEVIKInvoicePackingSlipItemPrePrinted = 8,
        ItemInvoicePrePrintedPackingSlip = VALNEVIKInvoicePackingSlipItemPrePrinted,
        VALNEVIKInvoicePackingSlipItemPlainPaper = 9,
        ItemInvoicePlainPaperPackingSlip = VALNEVIKInvoicePackingSlipItemPlainPaper,
        VALNEVIKInvoiceService2UpShippingLabel = 10,
        ServiceInvoice2UpShippingLabel = VALNEVIKInvoiceService2UpShippingLabel,
        VALNEVIKInvoiceService3UpShippingLabel = 11,
        ServiceInvoice3UpShippingLabel = VALNEVIKInvoiceService3UpShippingLabel,
        VALNEVIKInvoiceProfessional2UpShippingLabel = 12,
        ProfessionalInvoice2UpShippingLabel = VALNEVIKInvoiceProfessional2UpShippingLabel,
        VALNEVIKInvoiceProfessional3UpShippingLabel = 13,
        ProfessionalInvoice3UpShippingLabel = VALNEVIKInvoiceProfessional3UpShippingLabel,
        VALNEVIKInvoiceServicePlainPaper = 14,
        ServiceInvoicePlainPaper = VALNEVIKInvoiceServicePlainPaper,
        VALNEVIKInvoiceServicePrePrinted = 15,
        ServiceInvoicePrePrinted = VALNEVIKInvoiceServicePrePrinted,
        VALNEVIKInvoicePackingSlipServicePrePrinted = 16,
        ServiceInvoicePrePrintedPackingSlip = VALNEVIKInvoicePackingSlipServicePrePrinted,
        VALNEVIKInvoicePackingSlipServicePlainPaper = 17,
        ServiceInvoicePlainPaperPackingSlip = VALNEVIKInvoicePackingSlipServicePlainPaper,
        VALNEVIKInvoiceServicePlainPaperTaxInclusive = 18,
        ServiceInvoiceTaxInclusivePlainPaper = VALNEVIKInvoiceServicePlainPaperTaxInclusive,
        VALNEVIKInvoiceServicePrePrintedTaxInclusive = 19,
        ServiceInvoiceTaxInclusivePrePrinted = VALNEVIKInvoiceServicePrePrintedTaxInclusive,
        VALNEVIKInvoicePackingSlipServicePlainPaperTaxInclusive = 20,
        ServiceInvoiceTaxInclusivePlainPaperPackingSlip = VALNEVIKInvoicePackingSlipServicePlainPaperTaxInclusive,
        VALNEVIKInvoicePackingSlipServicePrePrintedTaxInclusive = 21,
        ServiceInvoiceTaxInclusivePrePrintedPackingSlip = VALNEVIKInvoicePackingSlipServicePrePrintedTaxInclusive,
        VALNEVIKInvoiceServiceMPoweredTaxExclusive = 22,
        ServiceInvoiceMPoweredTaxExclusive = VALNEVIKInvoiceServiceMPoweredTaxExclusive,
        VALNEVIKInvoiceServiceMPoweredTaxInclusive = 23,
        ServiceInvoiceMPoweredTaxInclusive = VALNEVIKInvoiceServiceMPoweredTaxInclusive,
        VALNEVIKInvoiceItemPlainPaperTaxInclusive = 24,
        ItemInvoicePlainPaperTaxInclusive = VALNEVIKInvoiceItemPlainPaperTaxInclusive,
        VALNEVIKInvoiceItemPPTaxInclusive = 25,
        ItemInvoicePrePrintedTaxInclusive = VALNEVIKInvoiceItemPPTaxInclusive,
        VALNEVIKInvoicePackingSlipItemPlainPaperTaxInclusive = 26,
        ItemInvoiceTaxInclusivePlainPaperPackingSlip = VALNEVIKInvoicePackingSlipItemPlainPaperTaxInclusive,
        VALNEVIKInvoicePackingSlipItemPrePrintedTaxInclusive = 27,
        ItemInvoiceTaxInclusivePrePrintedPackingSlip = VALNEVIKInvoicePackingSlipItemPrePrintedTaxInclusive,
        VALNEVIKInvoiceProfessionalPrePrinted = 28,
        ProfessionalInvoicePrePrinted = VALNEVIKInvoiceProfessionalPrePrinted,
        VALNEVIKInvoiceProfessionalPlainPaper = 29,
        ProfessionalInvoicePlainPaper = VALNEVIKInvoiceProfessionalPlainPaper,
        VALNEVIKInvoiceProfessionalPlainPaperTaxInclusive = 30,
        ProfessionalInvoiceTaxInclusivePlainPaper = VALNEVIKInvoiceProfessionalPlainPaperTaxInclusive,
        VALNEVIKInvoiceProfessionalPrePrintedTaxInclusive = 31,
        ProfessionalInvoiceTaxInclusivePrePrinted = VALNEVIKInvoiceProfessionalPrePrintedTaxInclusive,
        VALNEVIKInvoicePackingSlipProfessionalPrePrinted = 32,
        ProfessionalInvoicePrePrintedPackingSlip = VALNEVIKInvoicePackingSlipProfessionalPrePrinted,
        VALNEVIKInvoicePackingSlipProfessionalPlainPaper = 33,
        ProfessionalInvoicePlainPaperPackingSlip = VALNEVIKInvoicePackingSlipProfessionalPlainPaper,
        VALNEVIKInvoiceItemMpoweredTaxExclusive = 34,
        MPoweredTaxExclusiveInvoice = VALNEVIKInvoiceItemMpoweredTaxExclusive,
        VALNEVIKInvoiceItemMpoweredTaxInclusive = 35,
        MPoweredTaxInclusiveInvoice = VALNEVIKInvoiceItemMpoweredTaxInclusive,
        VALNEVIKInvoicePackingSlipProfessionalPlainPaperTaxInclusive = 36,
        ProfessionalInvoiceTaxInclusivePlainPaperPackingSlip = VALNEVIKInvoicePackingSlipProfessionalPlainPaperTaxInclusive,
        VALNEVIKInvoicePackingSlipProfessionalPrePrintedTaxInclusive = 37,
        ProfessionalInvoiceTaxInclusivePrePrintedPackingSlip = VALNEVIKInvoicePackingSlipProfessionalPrePrintedTaxInclusive,
        VALNEVIKInvoiceProfessionalMpoweredTaxInclusive = 38,
        ProfessionalInvoiceMPoweredTaxInclusive = VALNEVIKInvoiceProfessionalMpoweredTaxInclusive,
        VALNEVIKInvoiceProfessionalMpoweredTaxExclusive = 39,
        ProfessionalInvoiceMPoweredTaxExclusive = VALNEVIKInvoiceProfessionalMpoweredTaxExclusive,
        VALNEVIKInvoiceProfessionalMailingLabels2_x_7PerPage = 40,
        ProfessionalInvoiceMailingLabels2x7 = VALNEVIKInvoiceProfessionalMailingLabels2_x_7PerPage,
        VALNEVIKInvoiceServiceMailingLabels2_x_7PerPage = 41,
        ServiceInvoiceMailingLabels2x7 = VALNEVIKInvoiceServiceMailingLabels2_x_7PerPage,
        VALNEVIKInvoiceItemMailingLabels2_x_7PerPage = 42,
        MailingLabels2x7PerPageInvoice = VALNEVIKInvoiceItemMailingLabels2_x_7PerPage,

        // Time billing invoices
        VALNEVIKInvoiceTimeBillingPrePrinted = 43,
        TimeBillingInvoicePrePrintedForm = VALNEVIKInvoiceTimeBillingPrePrinted,
        VALNEVIKInvoiceTimeBillingPlainPaper = 44,
        TimeBillingInvoicePlainPaperForm = VALNEVIKInvoiceTimeBillingPlainPaper,
        VALNEVIKInvoiceTimeBilling2UpShippingLabel = 45,
        TimeBillingInvoice2UpShippingLabel = VALNEVIKInvoiceTimeBilling2UpShippingLabel,
        VALNEVIKInvoiceTimeBilling3UpShippingLabel = 46,
        TimeBillingInvoice3UpShippingLabel = VALNEVIKInvoiceTimeBilling3UpShippingLabel,
        VALNEVIKInvoiceTimeBillingMpoweredTaxExclusive = 47,
        TimeBillingInvoiceMPoweredTaxExclusive = VALNEVIKInvoiceTimeBillingMpoweredTaxExclusive,
        VALNEVIKInvoiceTimeBillingMpoweredTaxInclusive = 48,
        TimeBillingInvoiceMPoweredTaxInclusive = VALNEVIKInvoiceTimeBillingMpoweredTaxInclusive,
        VALNEVIKInvoiceTimeBillingPPTaxInclusive = 49,
        TimeBillingInvoiceTaxInclusivePrePrinted = VALNEVIKInvoiceTimeBillingPPTaxInclusive,
        VALNEVIKInvoiceTimeBillingPlainPaperTaxInclusive = 50,
        TimeBillingInvoiceTaxInclusivePlainPaper = VALNEVIKInvoiceTimeBillingPlainPaperTaxInclusive,
        VALNEVIKInvoiceTimeBillingMailingLabels2_x_7PerPage = 51,
        TimeBillingInvoiceMailingLabels2x7 = VALNEVIKInvoiceTimeBillingMailingLabels2_x_7PerPage,

        // Statements
        VALNEVIKStatementInvoicePrePrinted = 52,
        PrePrintedStatementInvoice = VALNEVIKStatementInvoicePrePrinted,
        VALNEVIKStatementInvoicePlainPaper = 53,
        PlainPaperStatementInvoice = VALNEVIKStatementInvoicePlainPaper,
        VALNEVIKStatementInvoiceMpowered = 54,
        MPoweredStatementInvoice = VALNEVIKStatementInvoiceMpowered,
        VALNEVIKStatementActivityPrePrinted = 55,
        PrePrintedStatementActivity = VALNEVIKStatementActivityPrePrinted,
        VALNEVIKStatementActivityPlainPaper = 56,
        PlainPaperStatementActivity = VALNEVIKStatementActivityPlainPaper,
        VALNEVIKStatementActivityMpowered = 57,
        MPoweredStatementActivity = VALNEVIKStatementActivityMpowered,

        // Receipts
        VALNEVIKReceiptPrePrinted = 58,
        PrePrintedReceipt = VALNEVIKReceiptPrePrinted,
        VALNEVIKReceiptPlainPaper = 59,
        PlainPaperReceipt = VALNEVIKReceiptPlainPaper,

        // Purchase orders
        VALNEVIKPurchaseOrderServicePrePrinted = 60,
        ServicePrePrintedPurchaseOrder = VALNEVIKPurchaseOrderServicePrePrinted,
        VALNEVIKPurchaseOrderProfessionalPlainPaper = 61,
        ProfessionalPlainPaperPurchaseOrder = VALNEVIKPurchaseOrderProfessionalPlainPaper,
        VALNEVIKPurchaseOrderProfessionalPrePrinted = 62,
        ProfessionalPrePrintedPurchaseOrder = VALNEVIKPurchaseOrderProfessionalPrePrinted,
        VALNEVIKPurchaseOrderProfessionalPlainPaperTaxInclusive = 63,
        ProfessionalTaxInclusivePlainPaperPurchaseOrder = VALNEVIKPurchaseOrderProfessionalPlainPaperTaxInclusive,
        VALNEVIKPurchaseOrderProfessionalPrePrintedTaxInclusive = 64,
        ProfessionalTaxInclusivePrePrintedPurchaseOrder = VALNEVIKPurchaseOrderProfessionalPrePrintedTaxInclusive,
        VALNEVIKPurchaseOrderServicePlainPaper = 65,
        ServicePlainPaperPurchaseOrder = VALNEVIKPurchaseOrderServicePlainPaper,
        VALNEVIKPurchaseOrderServicePrePrintedTaxInclusive = 66,
        ServiceTaxInclusivePrePrintedPurchaseOrder = VALNEVIKPurchaseOrderServicePrePrintedTaxInclusive,
        VALNEVIKPurchaseOrderServicePlainPaperTaxInclusive = 67,
        ServiceTaxInclusivePlainPaperPurchaseOrder = VALNEVIKPurchaseOrderServicePlainPaperTaxInclusive,
        VALNEVIKPurchaseOrderItemPrePrinted = 68,
        ItemPrePrintedPurchaseOrder = VALNEVIKPurchaseOrderItemPrePrinted,
        VALNEVIKPurchaseOrderItemPlainPaper = 69,
        ItemPlainPaperPurchaseOrder = VALNEVIKPurchaseOrderItemPlainPaper,
        VALNEVIKPurchaseOrderItemPrePrintedTaxInclusive = 70,
        ItemTaxInclusivePrePrintedPurchaseOrder = VALNEVIKPurchaseOrderItemPrePrintedTaxInclusive,
        VALNEVIKPurchaseOrderItemPlainPaperTaxInclusive = 71,
        ItemTaxInclusivePlainPaperPurchaseOrder = VALNEVIKPurchaseOrderItemPlainPaperTaxInclusive,

        // Remittance advice
        VALNEVIKRemittanceAdviceSpendMoney = 72,
        RemittanceAdviceSpendMoney = VALNEVIKRemittanceAdviceSpendMoney,
        VALNEVIKRemittanceAdvicePayBills = 73,
        RemittanceAdvicePayBills = VALNEVIKRemittanceAdvicePayBills,
        VALNEVIKRemittanceAdviceCreditRefunds = 74,
        RemittanceAdviceCreditRefunds = VALNEVIKRemittanceAdviceCreditRefunds,

        // Cheques and bank payments
        VALNEVIKFormChequeLaser = 75,
        LaserCheque_2004 = VALNEVIKFormChequeLaser,
        VALNEVIKFormChequeLaser2009 = 76,
        LaserCheque_2009 = VALNEVIKFormChequeLaser2009,
        VALNEVIKFormLaserPay2009 = 77,
        LaserPayCheque = VALNEVIKFormLaserPay2009,
        VALNEVIKFormChequeContinuous = 78,
        ContinuousFeedCheque = VALNEVIKFormChequeContinuous,
        VALNEVIKImportAssistPayment = 79,
        ImportAssistBankPayment = VALNEVIKImportAssistPayment,

        // Pay slips and payment summaries
        VALNEVIKPaymentSummaryEtp = 80,
        PaymentSummaryEtp = VALNEVIKPaymentSummaryEtp,
        VALNEVIKPaymentSummaryLumpSumH = 81,
        PaymentSummaryLH = VALNEVIKPaymentSummaryLumpSumH,
        VALNEVIKPaymentSummaryFbt = 82,
        PaymentSummaryFbt = VALNEVIKPaymentSummaryFbt,
        VALNEVIKPaymentSummaryFbtAmended = 83,
        PaymentSummaryFbtAmended = VALNEVIKPaymentSummaryFbtAmended,
        VALNEVIKPaymentSummaryInb = 84,
        PaymentSummaryINB = VALNEVIKPaymentSummaryInb,
        VALNEVIKPaymentSummaryInbAmended = 85,
        PaymentSummaryINBAmended = VALNEVIKPaymentSummaryInbAmended,
        VALNEVIKPaymentSummaryEtpAmended = 86,
        PaymentSummaryEtpAmended = VALNEVIKPaymentSummaryEtpAmended,
        VALNEVIKPaymentSummaryLumpSumHAmended = 87,
        PaymentSummaryLHAmended = VALNEVIKPaymentSummaryLumpSumHAmended,
        VALNEVIKPaySlipSummary = 88,
        PaySlipSummary = VALNEVIKPaySlipSummary,
        VALNEVIKPaySlip = 89,
        MYOBB3PaySlipSummary = VALNEVIKPaySlip,

        // Mailing labels
        VALNEVIKMailingLabel1 = 90,
        MailingLabels2Up = VALNEVIKMailingLabel1,
        VALNEVIKMailingLabel2 = 91,
        MailingLabels3Up = VALNEVIKMailingLabel2,
        VALNEVIKMailingLabel3 = 92,
        MailingLabels2x7 = VALNEVIKMailingLabel3,
        VALNEVIKMailingLabel4 = 93,
        MailingLabels2x4 = VALNEVIKMailingLabel4,

        // NZ GST returns
        VALNEVIKTaxASummaryGstReturn = 94,
        GSTReturn = VALNEVIKTaxASummaryGstReturn,
        VALNEVIKTaxAreturn = 95,
        GSTReturnBeforeOctober2010 = VALNEVIKTaxAreturn,

        // Host templates this module does not design
        Consolidation = 1001,
        FundAccountAdjustmentsSummaryRT = 1002,
        Order = 1003,
        Quote = 1004,
        PrepaymentCustomerMultiple = 1005,
        PrepaymentSupplierMultiple = 1006,
        PurchasesBillMultiple = 1007,
        PurchasesCreditMultiple = 1008,
        SalesInvoiceMultiple = 1009,
        SalesCreditMultiple = 1010
    }

    public enum FormCategories
    {
        Nil = 0,
        Sales,
        Purchases,
        Banking,
        HumanResources,
        Contacts,
        Admin
    }

    /// <summary>
    /// Templates of a category that has no subcategories are Unspecified, which is also the Nil
    /// asked for when only a category is given.
    /// </summary>
    public enum FormSubCategories
    {
        Nil = 0,
        Unspecified = Nil,
        Sales,
        Purchases,
        TimeBilling,
        Statements,
        Receipts,
        RemittanceAdvice,
        Employment,
        ExtendUtilities,
        ExtendTillEntries
    }

    /// <summary>
    /// A template the user can open: a standard one, or a custom form saved from it.
    /// </summary>
    public class FormTemplateDefinition
    {
        /// <summary>
        /// A standard template, named after its template type.
        /// </summary>
        public FormTemplateDefinition(FormTemplateType templateType)
            : this(templateType, null, null)
        {
            IsBaseTemplate = true;
            FormTemplateName = TemplateInfo.Name;
        }

        /// <summary>
        /// A custom form with the name and description it was saved under.
        /// </summary>
        public FormTemplateDefinition(FormTemplateType templateType, string formTemplateName, string description)
        {
            TemplateType = templateType;
            FormTemplateName = formTemplateName;
            Description = description;
            TemplateInfo = new FormTemplateInfo(templateType);
            CorrelationKey = Guid.NewGuid();
        }

        public FormTemplateType TemplateType { get; }

        public string FormTemplateName { get; }

        public string Description { get; }

        public bool IsBaseTemplate { get; }

        public FormTemplateInfo TemplateInfo { get; }

        public Guid CorrelationKey { get; }
    }

    public class FormTemplatePair
    {
        public FormCategories Category { get; set; }

        public FormSubCategories SubCategory { get; set; }
    }

    public class FormTemplatePairInfo : FormTemplatePair
    {
        public string FormTemplateName { get; set; }
    }

    /// <summary>
    /// Where a template is listed; templates the host does not list have no category.
    /// </summary>
    public class FormTemplateInfo
    {
        public FormTemplateInfo(FormTemplateType formType)
        {
            var known = FormTypesUtil.GetFormTemplateInfo(formType);
            FormType = formType;
            Category = known?.Category ?? FormCategories.Nil;
            SubCategory = known?.SubCategory ?? FormSubCategories.Unspecified;
        }

        internal FormTemplateInfo(FormTemplateType formType, FormCategories category, FormSubCategories subCategory)
        {
            FormType = formType;
            Category = category;
            SubCategory = subCategory;
        }

        public FormTemplateType FormType { get; }

        public FormCategories Category { get; }

        public FormSubCategories SubCategory { get; }

        /// <summary>
        /// The standard name without its prefix, in words: "Invoice Item Plain Paper".
        /// </summary>
        public string Name
        {
            get
            {
                var name = FormTypesUtil.GetStandardName(FormType).Replace("VALNEVIK", "").Replace('_', ' ');
                return Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])|(?<=[a-z])(?=[0-9])", " ");
            }
        }

        /// <summary>
        /// M-Powered templates print for customers who pay through the M-Powered service.
        /// </summary>
        public bool IsMPSForm
        {
            get { return FormTypesUtil.GetStandardName(FormType).IndexOf("Mpowered", StringComparison.OrdinalIgnoreCase) >= 0; }
        }

        /// <summary>
        /// The folder, under the local custom forms folder, for forms of this template:
        /// "Sales\TimeBilling", or just "Banking" when there is no subcategory.
        /// </summary>
        public string FormDirectoryPathToUse
        {
            get
            {
                return SubCategory == FormSubCategories.Unspecified
                    ? Category.ToString()
                    : Path.Combine(Category.ToString(), SubCategory.ToString());
            }
        }
    }

    /// <summary>
    /// The catalogue of the standard templates the host lists, by category and subcategory.
    /// </summary>
    public static class FormTypesUtil
    {
        private static readonly Dictionary<FormTemplateType, string> StandardNames = Enum.GetNames(typeof(FormTemplateType))
            .Where(n => n.StartsWith("VALNEVIK", StringComparison.Ordinal))
            .ToDictionary(n => (FormTemplateType)Enum.Parse(typeof(FormTemplateType), n), n => n);

        private static readonly List<FormTemplateInfo> Infos = Enumerable.Empty<FormTemplateInfo>()
            .Concat(Group(FormCategories.Sales, FormSubCategories.Sales,
                FormTemplateType.VALNEVIKPaymentOptions,
                FormTemplateType.VALNEVIKInvoiceOnlineView,
                FormTemplateType.VALNEVIKAppendixPaymentDetails,
                FormTemplateType.VALNEVIKInvoiceItemPrePrinted,
                FormTemplateType.VALNEVIKInvoiceItemPlainPaper,
                FormTemplateType.VALNEVIKInvoiceItem2UpShippingLabel,
                FormTemplateType.VALNEVIKInvoiceItem3UpShippingLabel,
                FormTemplateType.VALNEVIKInvoicePackingSlipItemPrePrinted,
                FormTemplateType.VALNEVIKInvoicePackingSlipItemPlainPaper,
                FormTemplateType.VALNEVIKInvoiceService2UpShippingLabel,
                FormTemplateType.VALNEVIKInvoiceService3UpShippingLabel,
                FormTemplateType.VALNEVIKInvoiceProfessional2UpShippingLabel,
                FormTemplateType.VALNEVIKInvoiceProfessional3UpShippingLabel,
                FormTemplateType.VALNEVIKInvoiceServicePlainPaper,
                FormTemplateType.VALNEVIKInvoiceServicePrePrinted,
                FormTemplateType.VALNEVIKInvoicePackingSlipServicePrePrinted,
                FormTemplateType.VALNEVIKInvoicePackingSlipServicePlainPaper,
                FormTemplateType.VALNEVIKInvoiceServicePlainPaperTaxInclusive,
                FormTemplateType.VALNEVIKInvoiceServicePrePrintedTaxInclusive,
                FormTemplateType.VALNEVIKInvoicePackingSlipServicePlainPaperTaxInclusive,
                FormTemplateType.VALNEVIKInvoicePackingSlipServicePrePrintedTaxInclusive,
                FormTemplateType.VALNEVIKInvoiceServiceMPoweredTaxExclusive,
                FormTemplateType.VALNEVIKInvoiceServiceMPoweredTaxInclusive,
                FormTemplateType.VALNEVIKInvoiceItemPlainPaperTaxInclusive,
                FormTemplateType.VALNEVIKInvoiceItemPPTaxInclusive,
                FormTemplateType.VALNEVIKInvoicePackingSlipItemPlainPaperTaxInclusive,
                FormTemplateType.VALNEVIKInvoicePackingSlipItemPrePrintedTaxInclusive,
                FormTemplateType.VALNEVIKInvoiceProfessionalPrePrinted,
                FormTemplateType.VALNEVIKInvoiceProfessionalPlainPaper,
                FormTemplateType.VALNEVIKInvoiceProfessionalPlainPaperTaxInclusive,
                FormTemplateType.VALNEVIKInvoiceProfessionalPrePrintedTaxInclusive,
                FormTemplateType.VALNEVIKInvoicePackingSlipProfessionalPrePrinted,
                FormTemplateType.VALNEVIKInvoicePackingSlipProfessionalPlainPaper,
                FormTemplateType.VALNEVIKInvoiceItemMpoweredTaxExclusive,
                FormTemplateType.VALNEVIKInvoiceItemMpoweredTaxInclusive,
                FormTemplateType.VALNEVIKInvoicePackingSlipProfessionalPlainPaperTaxInclusive,
                FormTemplateType.VALNEVIKInvoicePackingSlipProfessionalPrePrintedTaxInclusive,
                FormTemplateType.VALNEVIKInvoiceProfessionalMpoweredTaxInclusive,
                FormTemplateType.VALNEVIKInvoiceProfessionalMpoweredTaxExclusive,
                FormTemplateType.VALNEVIKInvoiceProfessionalMailingLabels2_x_7PerPage,
                FormTemplateType.VALNEVIKInvoiceServiceMailingLabels2_x_7PerPage,
                FormTemplateType.VALNEVIKInvoiceItemMailingLabels2_x_7PerPage))
            .Concat(Group(FormCategories.Sales, FormSubCategories.TimeBilling,
                FormTemplateType.VALNEVIKInvoiceTimeBillingPrePrinted,
                FormTemplateType.VALNEVIKInvoiceTimeBillingPlainPaper,
                FormTemplateType.VALNEVIKInvoiceTimeBilling2UpShippingLabel,
                FormTemplateType.VALNEVIKInvoiceTimeBilling3UpShippingLabel,
                FormTemplateType.VALNEVIKInvoiceTimeBillingMpoweredTaxExclusive,
                FormTemplateType.VALNEVIKInvoiceTimeBillingMpoweredTaxInclusive,
                FormTemplateType.VALNEVIKInvoiceTimeBillingPPTaxInclusive,
                FormTemplateType.VALNEVIKInvoiceTimeBillingPlainPaperTaxInclusive,
                FormTemplateType.VALNEVIKInvoiceTimeBillingMailingLabels2_x_7PerPage))
            .Concat(Group(FormCategories.Sales, FormSubCategories.Statements,
                FormTemplateType.VALNEVIKStatementInvoicePrePrinted,
                FormTemplateType.VALNEVIKStatementInvoicePlainPaper,
                FormTemplateType.VALNEVIKStatementInvoiceMpowered,
                FormTemplateType.VALNEVIKStatementActivityPrePrinted,
                FormTemplateType.VALNEVIKStatementActivityPlainPaper,
                FormTemplateType.VALNEVIKStatementActivityMpowered))
            .Concat(Group(FormCategories.Sales, FormSubCategories.Receipts,
                FormTemplateType.VALNEVIKReceiptPrePrinted,
                FormTemplateType.VALNEVIKReceiptPlainPaper))
            .Concat(Group(FormCategories.Purchases, FormSubCategories.Purchases,
                FormTemplateType.VALNEVIKPurchaseOrderServicePrePrinted,
                FormTemplateType.VALNEVIKPurchaseOrderProfessionalPlainPaper,
                FormTemplateType.VALNEVIKPurchaseOrderProfessionalPrePrinted,
                FormTemplateType.VALNEVIKPurchaseOrderProfessionalPlainPaperTaxInclusive,
                FormTemplateType.VALNEVIKPurchaseOrderProfessionalPrePrintedTaxInclusive,
                FormTemplateType.VALNEVIKPurchaseOrderServicePlainPaper,
                FormTemplateType.VALNEVIKPurchaseOrderServicePrePrintedTaxInclusive,
                FormTemplateType.VALNEVIKPurchaseOrderServicePlainPaperTaxInclusive,
                FormTemplateType.VALNEVIKPurchaseOrderItemPrePrinted,
                FormTemplateType.VALNEVIKPurchaseOrderItemPlainPaper,
                FormTemplateType.VALNEVIKPurchaseOrderItemPrePrintedTaxInclusive,
                FormTemplateType.VALNEVIKPurchaseOrderItemPlainPaperTaxInclusive))
            .Concat(Group(FormCategories.Purchases, FormSubCategories.RemittanceAdvice,
                FormTemplateType.VALNEVIKRemittanceAdviceSpendMoney,
                FormTemplateType.VALNEVIKRemittanceAdvicePayBills,
                FormTemplateType.VALNEVIKRemittanceAdviceCreditRefunds))
            .Concat(Group(FormCategories.Banking, FormSubCategories.Unspecified,
                FormTemplateType.VALNEVIKFormChequeLaser,
                FormTemplateType.VALNEVIKFormChequeLaser2009,
                FormTemplateType.VALNEVIKFormLaserPay2009,
                FormTemplateType.VALNEVIKFormChequeContinuous,
                FormTemplateType.VALNEVIKImportAssistPayment))
            .Concat(Group(FormCategories.HumanResources, FormSubCategories.Unspecified,
                FormTemplateType.VALNEVIKPaySlipSummary,
                FormTemplateType.VALNEVIKPaySlip))
            .Concat(Group(FormCategories.HumanResources, FormSubCategories.Employment,
                FormTemplateType.VALNEVIKPaymentSummaryEtp,
                FormTemplateType.VALNEVIKPaymentSummaryLumpSumH,
                FormTemplateType.VALNEVIKPaymentSummaryFbt,
                FormTemplateType.VALNEVIKPaymentSummaryFbtAmended,
                FormTemplateType.VALNEVIKPaymentSummaryInb,
                FormTemplateType.VALNEVIKPaymentSummaryInbAmended,
                FormTemplateType.VALNEVIKPaymentSummaryEtpAmended,
                FormTemplateType.VALNEVIKPaymentSummaryLumpSumHAmended))
            .Concat(Group(FormCategories.Contacts, FormSubCategories.Unspecified,
                FormTemplateType.VALNEVIKMailingLabel1,
                FormTemplateType.VALNEVIKMailingLabel2,
                FormTemplateType.VALNEVIKMailingLabel3,
                FormTemplateType.VALNEVIKMailingLabel4))
            .Concat(Group(FormCategories.Admin, FormSubCategories.Unspecified,
                FormTemplateType.VALNEVIKTaxASummaryGstReturn,
                FormTemplateType.VALNEVIKTaxAreturn))
            .ToList();

        public static IEnumerable<FormTemplateInfo> GetFormTemplateInfos(Func<FormTemplateInfo, bool> predicate)
        {
            return Infos.Where(predicate).ToList();
        }

        public static FormTemplateInfo GetFormTemplateInfo(FormTemplateType formType)
        {
            return Infos.FirstOrDefault(i => i.FormType == formType);
        }

        /// <summary>
        /// The VALNEVIK... name of a standard template (whichever other name it is given by), or
        /// the enum name of any other template.
        /// </summary>
        public static string GetStandardName(FormTemplateType formType)
        {
            return StandardNames.TryGetValue(formType, out var name) ? name : formType.ToString();
        }

        private static IEnumerable<FormTemplateInfo> Group(FormCategories category, FormSubCategories subCategory, params FormTemplateType[] formTypes)
        {
            return formTypes.Select(t => new FormTemplateInfo(t, category, subCategory));
        }
    }
}
