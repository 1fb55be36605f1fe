/*
 * Maps form template types to workspace view model classes, builds and binds those view models,
 * and fetches data models for them in batches. GetFormData looks up a template's view model class,
 * creates the second generic argument of that class's base type as an IFormDataProvider, and asks
 * it for models ten parameters at a time. Each returned model is paired with the parameter whose
 * RecordId equals its Id. GetFormWorkspaceViewModel builds a view model directly for a base
 * template, or from a custom form's stored definition otherwise. It then sets the data model and
 * binds, and for custom forms also loads the stored bytes.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Cheque.ContinuousFeedCheque;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Cheque.LaserCheque;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Cheque.Laserchq_2009;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Cheque.LaserPay_2009;
using VALNEVIK.Huxley.RF.Forms.ViewModels.ImportAssist;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Professional;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Service;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.TimeBilling;
using VALNEVIK.Huxley.RF.Forms.ViewModels.MailingLabels;
using VALNEVIK.Huxley.RF.Forms.ViewModels.NZ_GST;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Payroll;
using VALNEVIK.Huxley.RF.Forms.ViewModels.PurchaseOrders;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Receipts;
using VALNEVIK.Huxley.RF.Forms.ViewModels.RemittanceAdvice;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Statements;
using VALNEVIK.Huxley.VersionIndependent.Utilities.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VALNEVIK.Huxley.RF.Forms.Forms
{
    /// <summary>
    /// All members are static and no per-call state is kept between calls; the only shared members
    /// are the logger and the batch-size constant.
    /// </summary>
    public static class FormWorkspaceHelper
    {
        /// <summary>
        /// Batch size that GetFormData passes to GetDataModelByBatches: 23 parameters become three
        /// provider calls of 10, 10 and 3. Being a public const, its value is copied into any other
        /// assembly that reads it when that assembly is compiled.
        /// </summary>
        public const int numOfFormsPerBatch = 10;

        /// <summary>
        /// One logger for the whole class, created when the type is initialized. The calls below
        /// use ?., so a null logger only turns logging off and never throws.
        /// </summary>
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Returns a dictionary from cloned request parameters to FormBaseModel data models for one
        /// template. It returns an empty dictionary, and calls no provider, if the template type
        /// has no mapped view model, the view model's direct base type has fewer than two generic
        /// arguments, or that argument does not implement IFormDataProvider. Parameters whose
        /// record gets no matching model are simply absent, so the result can hold fewer entries
        /// than there are parameters.
        /// </summary>
        public static IDictionary<FormDataParams, object> GetFormData(IRFServiceContext context, FormTemplateDefinition formDefinition, IEnumerable<FormDataParams> formsParams)
        {
            // Filled in place by GetDataModelByBatches and returned as is, including when it stays
            // empty.
            var modelsDictionary = new Dictionary<FormDataParams, object>();
            // Reuses the caller's list when it is already a List, and otherwise materializes the
            // sequence once. A null formsParams makes ToList throw ArgumentNullException. This
            // runs before the template check, so the sequence is enumerated even when no provider
            // is found. The list is only read afterwards, because SplitInto copies ranges out of
            // it.
            var formsParamsList = formsParams as List<FormDataParams> ?? formsParams.ToList();

            // Resolved through the type switch below; null for any template type that switch does
            // not list, which leads straight to the empty result.
            var formType = GetFormWorkspaceViewModelType(formDefinition);

            // BaseType is null for System.Object and for interfaces. Generic arguments are taken
            // from the direct base type only, so a view model that reaches the generic base
            // through an intermediate class yields no provider here.
            if (formType != null && formType.BaseType != null)
            {
                // For a non-generic base type this array is empty, and the length check below
                // treats that like a missing provider.
                var genericTypes = formType.BaseType.GetGenericArguments();
                // The check is greater than one rather than equal to two, so a base with more
                // generic arguments still uses index 1. Index 0 is not read here.
                if (genericTypes.Length > 1)
                {
                    // Activator looks for a constructor taking (context, null). If the provider
                    // type has no such public constructor, or is abstract, CreateInstance throws
                    // instead of returning null. The pattern match discards an instance that is
                    // not an IFormDataProvider.
                    if (Activator.CreateInstance(genericTypes[1], context, null) is IFormDataProvider provider)
                    {
                        // Uses the class constant, so through GetFormData the provider never
                        // receives more than 10 parameters per call.
                        GetDataModelByBatches(modelsDictionary, formsParamsList, provider, numOfFormsPerBatch);
                    }
                }
            }

            return modelsDictionary;
        }

        /// <summary>
        /// Fills modelsDictionary in place with one provider.GetDataModels call per batch of at
        /// most batchSize parameters. Only FormBaseModel results are kept, each keyed by a clone of
        /// the first parameter in the same batch whose RecordId equals the model's Id. Entries
        /// already in the dictionary are left alone. Dictionary.Add throws ArgumentException when a
        /// new key equals an existing one under FormDataParams' equality. A batchSize of 0 makes
        /// SplitInto throw DivideByZeroException before any provider call.
        /// </summary>
        public static void GetDataModelByBatches(Dictionary<FormDataParams, object> modelsDictionary, List<FormDataParams> enumerable, IFormDataProvider provider, int batchSize)
        {
            // For 25 parameters and batchSize 10 the provider is called three times, with 10, 10
            // and 5 parameters. An empty list produces no batches, so the provider is never
            // called.
            foreach (var formParamsBatch in enumerable.SplitInto(batchSize))
            {
                // Each call receives its own List, copied out of the source by GetRange, so the
                // provider sees only this batch's parameters.
                var models = provider.GetDataModels(formParamsBatch);
                // A null result counts as no models for this batch, and the loop moves on to the
                // next batch.
                if (models != null)
                {
                    // OfType skips null entries and results of any other type, so these never
                    // reach the dictionary.
                    foreach (var formModel in models.OfType<FormBaseModel>())
                    {
                        // The match is searched only inside the current batch, so a model pairs
                        // only with a parameter sent in the same provider call. For a batch with
                        // RecordIds 5, 7 and 9 and models with Ids 7 and 9, params 7 and 9 get
                        // entries and 5 gets none. If several parameters share a RecordId, the
                        // first one wins. If two models share an Id, both resolve to the same
                        // parameter.
                        var param = formParamsBatch.FirstOrDefault(p => p.RecordId == formModel.Id);
                        // A model with no matching parameter in its batch is dropped without any
                        // logging.
                        if (param != null)
                        {
                            // The key is whatever param.Clone() returns, cast back to
                            // FormDataParams. If Clone returns another type, the cast throws
                            // InvalidCastException.
                            modelsDictionary.Add((FormDataParams)param.Clone(), formModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Extension method that cuts list into consecutive chunks of size elements; the last chunk
        /// is shorter when Count is not a multiple of size. The chunk count is the ceiling of Count
        /// / size: for Count 23 and size 10, (23 + 9) / 10 = 3. Chunk 2 starts at 20 with
        /// Math.Min(10, 23 - 20) = 3 elements. Count 0 gives no chunks, size 0 throws
        /// DivideByZeroException, and a size near int.MaxValue can overflow the sum so that the
        /// call throws.
        /// </summary>
        public static List<List<T>> SplitInto<T>(this List<T> list, int size)
        {
            // Each chunk is a new List made by GetRange, so changing a chunk leaves list
            // unchanged, but the element objects are shared. ToList makes the split eager, so
            // every chunk exists before the first provider call.
            return Enumerable.Range(0, (list.Count + size - 1) / size)
                .Select(index => list.GetRange(index * size, Math.Min(size, list.Count - index * size))).ToList();
        }


        /// <summary>
        /// Reads only TemplateType, so a null formDefinition throws NullReferenceException here.
        /// </summary>
        private static Type GetFormWorkspaceViewModelType(FormTemplateDefinition formDefinition)
        {
            var templateType = formDefinition.TemplateType;
            return GetFormWorkspaceViewModelType(templateType);
        }

        /// <summary>
        /// Maps a template type to the workspace view model class that GetFormData inspects for its
        /// provider type. The instance factory further down lists the same template types with the
        /// same classes. A new template needs a case in both; otherwise one path handles the
        /// template while the other returns null or an empty result.
        /// </summary>
        private static Type GetFormWorkspaceViewModelType(FormTemplateType formTemplate)
        {
            switch (formTemplate)
            {
                case FormTemplateType.VALNEVIKPaymentOptions:
                    return typeof(PaymentOptionsWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceOnlineView:
                    return typeof(OnlineViewWorkspaceViewModel);
                case FormTemplateType.VALNEVIKAppendixPaymentDetails:
                    return typeof(PaymentDetailsAppendixWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPaymentSummaryEtp:
                    return typeof(PaymentSummaryEtpWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPaymentSummaryLumpSumH:
                    return typeof(PaymentSummaryLHWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPaymentSummaryFbt:
                    return typeof(PaymentSummaryFbtWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPaymentSummaryFbtAmended:
                    return typeof(PaymentSummaryFbtAmendedWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPaymentSummaryInb:
                    return typeof(PaymentSummaryINBWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPaymentSummaryInbAmended:
                    return typeof(PaymentSummaryINBAmendedWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPaymentSummaryEtpAmended:
                    return typeof(PaymentSummaryEtpAmendedWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPaymentSummaryLumpSumHAmended:
                    return typeof(PaymentSummaryLHAmendedWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPaySlipSummary:
                    return typeof(PaySlipSummaryWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPaySlip:
                    return typeof(PaySlipSummaryMYOBBWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceItemPrePrinted:
                    return typeof(ItemPrePrintedInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceItemPlainPaper:
                    return typeof(ItemPlainPaperInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceItem2UpShippingLabel:
                    return typeof(Item2UpShippingLabelInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceItem3UpShippingLabel:
                    return typeof(Item3UpShippingLabelInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoicePackingSlipItemPrePrinted:
                    return typeof(ItemPrePrintedPackingSlipInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoicePackingSlipItemPlainPaper:
                    return typeof(ItemPlainPaperPackingSlipInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceService2UpShippingLabel:
                    return typeof(Service2UpShippingLabelInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceService3UpShippingLabel:
                    return typeof(Service3UpShippingLabelInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingPrePrinted:
                    return typeof(TimeBillingPrePrintedInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingPlainPaper:
                    return typeof(TimeBillingPlainPaperInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceTimeBilling2UpShippingLabel:
                    return typeof(TimeBilling2UpShippingLabelInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceTimeBilling3UpShippingLabel:
                    return typeof(TimeBilling3UpShippingLabelInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingMpoweredTaxExclusive:
                    return typeof(TimeBillingMPoweredTaxExclusiveInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingMpoweredTaxInclusive:
                    return typeof(TimeBillingMPoweredTaxInclusiveInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingPPTaxInclusive:
                    return typeof(TimeBillingTaxInclusivePrePrintedInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingPlainPaperTaxInclusive:
                    return typeof(TimeBillingTaxInclusivePlainPaperInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceProfessional2UpShippingLabel:
                    return typeof(Professional2UpShippingLabelInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceProfessional3UpShippingLabel:
                    return typeof(Professional3UpShippingLabelInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKMailingLabel1:
                    return typeof(_2UpMailingLabelsWorkspaceViewModel);
                case FormTemplateType.VALNEVIKMailingLabel2:
                    return typeof(_3UpMailingLabelsWorkspaceViewModel);
                case FormTemplateType.VALNEVIKMailingLabel3:
                    return typeof(MailingLabels2_x_7PerPageWorkspaceViewModel);
                case FormTemplateType.VALNEVIKMailingLabel4:
                    return typeof(ShippingLabels2_x_4PerPageWorkspaceViewModel);
                case FormTemplateType.VALNEVIKFormChequeLaser:
                    return typeof(LaserChequeWorkspaceViewModel);
                case FormTemplateType.VALNEVIKFormChequeLaser2009:
                    return typeof(LaserCheque2009WorkspaceViewModel);
                case FormTemplateType.VALNEVIKFormLaserPay2009:
                    return typeof(LaserPay2009WorkspaceViewModel);
                case FormTemplateType.VALNEVIKFormChequeContinuous:
                    return typeof(ContinuousFeedChequeWorkspaceViewModel);
                case FormTemplateType.VALNEVIKReceiptPrePrinted:
                    return typeof(PrePrintedReceiptWorkspaceViewModel);
                case FormTemplateType.VALNEVIKReceiptPlainPaper:
                    return typeof(PlainPaperReceiptWorkspaceViewModel);
                case FormTemplateType.VALNEVIKStatementInvoicePrePrinted:
                    return typeof(PrePrintedStatementInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKStatementInvoicePlainPaper:
                    return typeof(PlainPaperStatementInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKStatementInvoiceMpowered:
                    return typeof(MPoweredStatementInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKStatementActivityPrePrinted:
                    return typeof(PrePrintedStatementActivityWorkspaceViewModel);
                case FormTemplateType.VALNEVIKStatementActivityPlainPaper:
                    return typeof(PlainPaperStatementActivityWorkspaceViewModel);
                case FormTemplateType.VALNEVIKStatementActivityMpowered:
                    return typeof(MPoweredStatementActivityWorkspaceViewModel);
                case FormTemplateType.VALNEVIKRemittanceAdviceSpendMoney:
                    return typeof(RemittanceAdviceSpendMoneyWorkspaceViewModel);
                case FormTemplateType.VALNEVIKRemittanceAdvicePayBills:
                    return typeof(RemittanceAdvicePayBillsWorkspaceViewModel);
                case FormTemplateType.VALNEVIKRemittanceAdviceCreditRefunds:
                    return typeof(RemittanceAdviceCreditRefundsWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPurchaseOrderServicePrePrinted:
                    return typeof(ServicePrePrintedPurchaseOrderWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPurchaseOrderProfessionalPlainPaper:
                    return typeof(ProfessionalPlainPaperPurchaseOrderWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPurchaseOrderProfessionalPrePrinted:
                    return typeof(ProfessionalPrePrintedPurchaseOrderWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPurchaseOrderProfessionalPlainPaperTaxInclusive:
                    return typeof(ProfessionalTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPurchaseOrderProfessionalPrePrintedTaxInclusive:
                    return typeof(ProfessionalTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPurchaseOrderServicePlainPaper:
                    return typeof(ServicePlainPaperPurchaseOrderWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPurchaseOrderServicePrePrintedTaxInclusive:
                    return typeof(ServiceTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPurchaseOrderServicePlainPaperTaxInclusive:
                    return typeof(ServiceTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceServicePlainPaper:
                    return typeof(ServicePlainPaperInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceServicePrePrinted:
                    return typeof(ServicePrePrintedInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoicePackingSlipServicePrePrinted:
                    return typeof(ServicePrePrintedPackingSlipInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoicePackingSlipServicePlainPaper:
                    return typeof(ServicePlainPaperPackingSlipInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceServicePlainPaperTaxInclusive:
                    return typeof(ServiceTaxInclusivePlainPaperInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceServicePrePrintedTaxInclusive:
                    return typeof(ServiceTaxInclusivePrePrintedWSVM);
                case FormTemplateType.VALNEVIKInvoicePackingSlipServicePlainPaperTaxInclusive:
                    return typeof(ServiceTaxInclusivePlainPaperPackingSlipInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoicePackingSlipServicePrePrintedTaxInclusive:
                    return typeof(ServiceTaxInclusivePrePrintedPackingSlipInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceServiceMPoweredTaxExclusive:
                    return typeof(ServiceMPoweredTaxExclusiveInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceServiceMPoweredTaxInclusive:
                    return typeof(ServiceMPoweredTaxInclusiveInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceItemPlainPaperTaxInclusive:
                    return typeof(ItemTaxInclusivePlainPaperInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceItemPPTaxInclusive:
                    return typeof(ItemTaxInclusivePrePrintedInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoicePackingSlipItemPlainPaperTaxInclusive:
                    return typeof(ItemTaxInclusivePlainPaperPackingSlipInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoicePackingSlipItemPrePrintedTaxInclusive:
                    return typeof(TaxInclusivePrePrintedPackingSlipWSVM);
                case FormTemplateType.VALNEVIKInvoiceProfessionalPrePrinted:
                    return typeof(ProfessionalPrePrintedInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceProfessionalPlainPaper:
                    return typeof(ProfessionalPlainPaperInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceProfessionalPlainPaperTaxInclusive:
                    return typeof(ProfessionalTaxInclusivePlainPaperInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceProfessionalPrePrintedTaxInclusive:
                    return typeof(ProfessionalTaxInclusivePrePrintedInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoicePackingSlipProfessionalPrePrinted:
                    return typeof(ProfessionalPrePrintedPackingSlipInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoicePackingSlipProfessionalPlainPaper:
                    return typeof(ProfessionalPlainPaperPackingSlipInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceItemMpoweredTaxExclusive:
                    return typeof(ItemMPoweredTaxExclusiveInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceItemMpoweredTaxInclusive:
                    return typeof(ItemMPoweredTaxInclusiveInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKTaxASummaryGstReturn:
                    return typeof(GstReturnWorkspaceViewModel);
                case FormTemplateType.VALNEVIKTaxAreturn:
                    return typeof(GstReturnBeforeOctober2010WorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoicePackingSlipProfessionalPlainPaperTaxInclusive:
                    return typeof(ProfessionalTaxInclusivePlainPaperPackingSlipInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoicePackingSlipProfessionalPrePrintedTaxInclusive:
                    return typeof(ProfessionalTaxInclusivePrePrintedPackingSlipInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceProfessionalMpoweredTaxInclusive:
                    return typeof(ProfessionalMPoweredTaxInclusiveInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceProfessionalMpoweredTaxExclusive:
                    return typeof(ProfessionalMPoweredTaxExclusiveInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceProfessionalMailingLabels2_x_7PerPage:
                    return typeof(ProfessionalMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceServiceMailingLabels2_x_7PerPage:
                    return typeof(ServiceMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingMailingLabels2_x_7PerPage:
                    return typeof(TimeBillingMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKInvoiceItemMailingLabels2_x_7PerPage:
                    return typeof(ItemMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPurchaseOrderItemPrePrinted:
                    return typeof(ItemPrePrintedPurchaseOrderWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPurchaseOrderItemPlainPaper:
                    return typeof(ItemPlainPaperPurchaseOrderWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPurchaseOrderItemPrePrintedTaxInclusive:
                    return typeof(ItemTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel);
                case FormTemplateType.VALNEVIKPurchaseOrderItemPlainPaperTaxInclusive:
                    return typeof(ItemTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel);
                case FormTemplateType.VALNEVIKImportAssistPayment:
                    return typeof(PaymentWorkspaceViewModel);
                // Unlisted template types return null, which GetFormData turns into an empty
                // dictionary.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Creates the workspace view model for one form, gives it model and binds it, or returns
        /// null when no view model can be made. A base template is built from its template type and
        /// ignores customForm. Any other template needs customForm, and returns null when
        /// customForm is null. cf is read only by the log lines. formDefinition must not be null,
        /// because IsBaseTemplate is read without a check.
        /// </summary>
        public static IFormWorkspaceViewModel GetFormWorkspaceViewModel(FormTemplateDefinition formDefinition, RFDataParameterCollection dataParams, object model, ICustomForm customForm, IRFServiceContext context, ICompanyFile cf = null)
        {
            // Stays null when neither branch produces a view model, and that null is what the
            // method returns after the closing log line.
            IFormWorkspaceViewModel formWorkspaceViewModel = null;
            // The null checks inside the message keep the logging call itself from throwing when
            // formDefinition, customForm or cf is null.
            Logger?.Information("Start call GetFormWorkspaceViewModel: " + (formDefinition == null ? "null" : formDefinition.FormTemplateName) + " "
                                + $"FormSubCategory: {customForm?.FormSubCategory} CustomFormDescription: " + (customForm == null ? "null" : customForm.Description) + " "
                                + $"CustomFormName: {(customForm == null ? "null" : customForm.FormName)} cf_id: {cf?.Id} formDefinition_uid {formDefinition?.CorrelationKey}");
            // model may be any object; only a FormBaseModel adds a CorrelationKey to the log.
            if (model is FormBaseModel dataModel)
            {
                Logger?.Information($"In GetFormWorkspaceViewModel formModel CorrelationKey: {dataModel.CorrelationKey}");
            }
            // Base templates take precedence: when IsBaseTemplate is true, a supplied customForm
            // is not used at all.
            if (formDefinition.IsBaseTemplate)
            {
                // Built directly by the template factory switch with context and dataParams;
                // nothing is loaded from stored form data on this path.
                formWorkspaceViewModel = GetFormWorkspaceViewModel(formDefinition.TemplateType, context, dataParams);
                if (formWorkspaceViewModel != null)
                {
                    // The data model is set before Bind. An unlisted template gives a null view
                    // model, which skips both steps.
                    formWorkspaceViewModel.DataViewModel.SetDataModel(model);
                    formWorkspaceViewModel.Bind();
                }
            }
            else if (customForm != null)
            {
                // Builds an instance of the runtime type found by loading the custom form's
                // definition. The loader's own instance is not returned, so the stored form bytes
                // are loaded into this new instance below.
                formWorkspaceViewModel = GetFormWorkspaceViewModel(context, customForm, dataParams);
                if (formWorkspaceViewModel != null)
                {
                    formWorkspaceViewModel.DataViewModel.SetDataModel(model);
                    // Bind runs before Load, so the stored form data is read into a view model
                    // that already holds its data model and bindings.
                    formWorkspaceViewModel.Bind();
                    // The stored definition is copied into an array and wrapped in a non-writable
                    // MemoryStream, so Load can read the bytes but cannot write to the stream.
                    byte[] formData = customForm.FormData.ToArray();
                    // The stream is disposed only after both Load and the cheque layout step have
                    // finished.
                    using (var memoryStream = new MemoryStream(formData, false))
                    {
                        formWorkspaceViewModel.Load(memoryStream);

                        // Only custom forms reach this check. A cheque view model gets the layout
                        // from the parameters only when dataParams is a FormChequeParams. The
                        // layout is applied last, after the data model, Bind and Load.
                        if (formWorkspaceViewModel is IChequeWorkspaceViewModel chequeWorkspaceViewModel
                        && dataParams is FormChequeParams formChequeParams)
                        {
                            chequeWorkspaceViewModel.SetChequeLayout(formChequeParams.Layout);
                        }
                    }
                }
            }

            // Logs the model's CorrelationKey again at the end, after SetDataModel, Bind and, for
            // custom forms, Load have run on it.
            if (model is FormBaseModel formModel)
            {
                Logger?.Information($"In end of GetFormWorkspaceViewModel formModel CorrelationKey: {formModel.CorrelationKey}");
            }
            Logger?.Information("End of call GetFormWorkspaceViewModel: " + (formDefinition == null ? "null" : formDefinition.FormTemplateName) + " "
                                + $"FormSubCategory: {customForm?.FormSubCategory} CustomFormDescription: " + (customForm == null ? "null" : customForm.Description) + " "
                                + $"CustomFormName: {(customForm == null ? "null" : customForm.FormName)} cf_id: {cf?.Id} formDefinition_uid {formDefinition?.CorrelationKey}");
            // Null for an unlisted base template, for a non-base template without customForm, or
            // for a custom form whose definition yields no IFormWorkspaceViewModel.
            return formWorkspaceViewModel;
        }

        /// <summary>
        /// Returns null for base templates, which is also the case where GetFormWorkspaceViewModel
        /// ignores customForm. For any other template it queries a new FormDataModelRepository by
        /// the template name and the numeric value of TemplateType.
        /// </summary>
        public static ICustomForm GetCustomForm(IRFServiceContext context, FormTemplateDefinition formDefinition)
        {
            if (formDefinition.IsBaseTemplate)
            {
                return null;
            }

            // The enum's int value is boxed into int? for the repository call, and it is never
            // null here.
            int? type = (int) formDefinition.TemplateType;
            // A new repository is created from the context on each call and is not kept
            // afterwards.
            FormDataModelRepository formRepository = new FormDataModelRepository(context);
            return formRepository.GetCustomFormByNameAndType(formDefinition.FormTemplateName, type);
        }

        /// <summary>
        /// Factory counterpart of the type switch above: for each listed template type it
        /// constructs the view model with (context, dataParams), and returns null otherwise.
        /// Nothing is bound or loaded here; the public GetFormWorkspaceViewModel does that after
        /// this returns.
        /// </summary>
        private static IFormWorkspaceViewModel GetFormWorkspaceViewModel(FormTemplateType formTemplate, IRFServiceContext context, RFDataParameterCollection dataParams)
        {
            switch (formTemplate)
            {
                case FormTemplateType.VALNEVIKPaymentOptions:
                    return new PaymentOptionsWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceOnlineView:
                    return new OnlineViewWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKAppendixPaymentDetails:
                    return new PaymentDetailsAppendixWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPaymentSummaryEtp:
                    return new PaymentSummaryEtpWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPaymentSummaryLumpSumH:
                    return new PaymentSummaryLHWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPaymentSummaryFbt:
                    return new PaymentSummaryFbtWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPaymentSummaryFbtAmended:
                    return new PaymentSummaryFbtAmendedWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPaymentSummaryInb:
                    return new PaymentSummaryINBWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPaymentSummaryInbAmended:
                    return new PaymentSummaryINBAmendedWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPaymentSummaryEtpAmended:
                    return new PaymentSummaryEtpAmendedWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPaymentSummaryLumpSumHAmended:
                    return new PaymentSummaryLHAmendedWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPaySlipSummary:
                    return new PaySlipSummaryWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPaySlip:
                    return new PaySlipSummaryMYOBBWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceItemPrePrinted:
                    return new ItemPrePrintedInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceItemPlainPaper:
                    return new ItemPlainPaperInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceItem2UpShippingLabel:
                    return new Item2UpShippingLabelInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceItem3UpShippingLabel:
                    return new Item3UpShippingLabelInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoicePackingSlipItemPrePrinted:
                    return new ItemPrePrintedPackingSlipInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoicePackingSlipItemPlainPaper:
                    return new ItemPlainPaperPackingSlipInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceService2UpShippingLabel:
                    return new Service2UpShippingLabelInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceService3UpShippingLabel:
                    return new Service3UpShippingLabelInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingPrePrinted:
                    return new TimeBillingPrePrintedInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingPlainPaper:
                    return new TimeBillingPlainPaperInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceTimeBilling2UpShippingLabel:
                    return new TimeBilling2UpShippingLabelInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceTimeBilling3UpShippingLabel:
                    return new TimeBilling3UpShippingLabelInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingMpoweredTaxExclusive:
                    return new TimeBillingMPoweredTaxExclusiveInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingMpoweredTaxInclusive:
                    return new TimeBillingMPoweredTaxInclusiveInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingPPTaxInclusive:
                    return new TimeBillingTaxInclusivePrePrintedInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingPlainPaperTaxInclusive:
                    return new TimeBillingTaxInclusivePlainPaperInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceProfessional2UpShippingLabel:
                    return new Professional2UpShippingLabelInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceProfessional3UpShippingLabel:
                    return new Professional3UpShippingLabelInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKMailingLabel1:
                    return new _2UpMailingLabelsWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKMailingLabel2:
                    return new _3UpMailingLabelsWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKMailingLabel3:
                    return new MailingLabels2_x_7PerPageWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKMailingLabel4:
                    return new ShippingLabels2_x_4PerPageWorkspaceViewModel(context, dataParams);
                // Base cheque templates are created here without a layout. Only the custom form
                // branch of GetFormWorkspaceViewModel applies FormChequeParams.Layout.
                case FormTemplateType.VALNEVIKFormChequeLaser:
                    return new LaserChequeWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKFormChequeLaser2009:
                    return new LaserCheque2009WorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKFormLaserPay2009:
                    return new LaserPay2009WorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKFormChequeContinuous:
                    return new ContinuousFeedChequeWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKReceiptPrePrinted:
                    return new PrePrintedReceiptWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKReceiptPlainPaper:
                    return new PlainPaperReceiptWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKStatementInvoicePrePrinted:
                    return new PrePrintedStatementInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKStatementInvoicePlainPaper:
                    return new PlainPaperStatementInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKStatementInvoiceMpowered:
                    return new MPoweredStatementInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKStatementActivityPrePrinted:
                    return new PrePrintedStatementActivityWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKStatementActivityPlainPaper:
                    return new PlainPaperStatementActivityWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKStatementActivityMpowered:
                    return new MPoweredStatementActivityWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKRemittanceAdviceSpendMoney:
                    return new RemittanceAdviceSpendMoneyWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKRemittanceAdvicePayBills:
                    return new RemittanceAdvicePayBillsWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKRemittanceAdviceCreditRefunds:
                    return new RemittanceAdviceCreditRefundsWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPurchaseOrderServicePrePrinted:
                    return new ServicePrePrintedPurchaseOrderWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPurchaseOrderProfessionalPlainPaper:
                    return new ProfessionalPlainPaperPurchaseOrderWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPurchaseOrderProfessionalPrePrinted:
                    return new ProfessionalPrePrintedPurchaseOrderWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPurchaseOrderProfessionalPlainPaperTaxInclusive:
                    return new ProfessionalTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPurchaseOrderProfessionalPrePrintedTaxInclusive:
                    return new ProfessionalTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPurchaseOrderServicePlainPaper:
                    return new ServicePlainPaperPurchaseOrderWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPurchaseOrderServicePrePrintedTaxInclusive:
                    return new ServiceTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPurchaseOrderServicePlainPaperTaxInclusive:
                    return new ServiceTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceServicePlainPaper:
                    return new ServicePlainPaperInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceServicePrePrinted:
                    return new ServicePrePrintedInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoicePackingSlipServicePrePrinted:
                    return new ServicePrePrintedPackingSlipInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoicePackingSlipServicePlainPaper:
                    return new ServicePlainPaperPackingSlipInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceServicePlainPaperTaxInclusive:
                    return new ServiceTaxInclusivePlainPaperInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceServicePrePrintedTaxInclusive:
                    return new ServiceTaxInclusivePrePrintedWSVM(context, dataParams);
                case FormTemplateType.VALNEVIKInvoicePackingSlipServicePlainPaperTaxInclusive:
                    return new ServiceTaxInclusivePlainPaperPackingSlipInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoicePackingSlipServicePrePrintedTaxInclusive:
                    return new ServiceTaxInclusivePrePrintedPackingSlipInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceServiceMPoweredTaxExclusive:
                    return new ServiceMPoweredTaxExclusiveInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceServiceMPoweredTaxInclusive:
                    return new ServiceMPoweredTaxInclusiveInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceItemPlainPaperTaxInclusive:
                    return new ItemTaxInclusivePlainPaperInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceItemPPTaxInclusive:
                    return new ItemTaxInclusivePrePrintedInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoicePackingSlipItemPlainPaperTaxInclusive:
                    return new ItemTaxInclusivePlainPaperPackingSlipInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoicePackingSlipItemPrePrintedTaxInclusive:
                    return new TaxInclusivePrePrintedPackingSlipWSVM(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceProfessionalPrePrinted:
                    return new ProfessionalPrePrintedInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceProfessionalPlainPaper:
                    return new ProfessionalPlainPaperInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceProfessionalPlainPaperTaxInclusive:
                    return new ProfessionalTaxInclusivePlainPaperInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceProfessionalPrePrintedTaxInclusive:
                    return new ProfessionalTaxInclusivePrePrintedInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoicePackingSlipProfessionalPrePrinted:
                    return new ProfessionalPrePrintedPackingSlipInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoicePackingSlipProfessionalPlainPaper:
                    return new ProfessionalPlainPaperPackingSlipInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceItemMpoweredTaxExclusive:
                    return new ItemMPoweredTaxExclusiveInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceItemMpoweredTaxInclusive:
                    return new ItemMPoweredTaxInclusiveInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKTaxASummaryGstReturn:
                    return new GstReturnWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKTaxAreturn:
                    return new GstReturnBeforeOctober2010WorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoicePackingSlipProfessionalPlainPaperTaxInclusive:
                    return new ProfessionalTaxInclusivePlainPaperPackingSlipInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoicePackingSlipProfessionalPrePrintedTaxInclusive:
                    return new ProfessionalTaxInclusivePrePrintedPackingSlipInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceProfessionalMpoweredTaxInclusive:
                    return new ProfessionalMPoweredTaxInclusiveInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceProfessionalMpoweredTaxExclusive:
                    return new ProfessionalMPoweredTaxExclusiveInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceProfessionalMailingLabels2_x_7PerPage:
                    return new ProfessionalMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceServiceMailingLabels2_x_7PerPage:
                    return new ServiceMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceTimeBillingMailingLabels2_x_7PerPage:
                    return new TimeBillingMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKInvoiceItemMailingLabels2_x_7PerPage:
                    return new ItemMailingLabels2_x_7PerPageInvoiceWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPurchaseOrderItemPrePrinted:
                    return new ItemPrePrintedPurchaseOrderWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPurchaseOrderItemPlainPaper:
                    return new ItemPlainPaperPurchaseOrderWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPurchaseOrderItemPrePrintedTaxInclusive:
                    return new ItemTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKPurchaseOrderItemPlainPaperTaxInclusive:
                    return new ItemTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel(context, dataParams);
                case FormTemplateType.VALNEVIKImportAssistPayment:
                    return new PaymentWorkspaceViewModel(context, dataParams);
                // Unlisted templates return null, and the caller then skips SetDataModel and Bind
                // and returns null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Finds the view model class for a custom form by loading only its form definition with
        /// RFWorkspaceLoader, then creates a fresh instance of that runtime type with context and
        /// dataParams. State held by the loader's instance does not carry over, which is why the
        /// caller loads customForm.FormData into the new one. Returns null when the loader produces
        /// no view model.
        /// </summary>
        private static IFormWorkspaceViewModel GetFormWorkspaceViewModel(IRFServiceContext context, ICustomForm form, RFDataParameterCollection dataParams)
        {
            var workspaceLoader = new RFWorkspaceLoader(context);
            workspaceLoader.LoadFormDefinitionOnly(form);
            if (workspaceLoader.WorkspaceViewModel != null)
            {
                // The runtime type needs a public constructor taking (context, dataParams), or
                // CreateInstance throws. An instance that is not an IFormWorkspaceViewModel
                // becomes null through as.
                return Activator.CreateInstance(workspaceLoader.WorkspaceViewModel.GetType(), context, dataParams) as
                    IFormWorkspaceViewModel;
            }

            return null;
        }
    }
}
