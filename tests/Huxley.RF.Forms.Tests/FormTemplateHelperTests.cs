/*
 * Tests FormTemplateHelper's listings and FormVisibility against the template catalogue from
 * FormTypesUtil and custom forms saved through FormDataModelRepository. Each helper is built from
 * a HostContext whose product and region decide which templates and subcategories show. The tests
 * check listings by category, subcategory or a list of category pairs, that custom forms appear
 * once and only in their own subcategory, and which API variants include them. The constructor
 * clears the repository store so saved custom forms do not carry over between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Forms.Forms;
using VALNEVIK.Huxley.Utilities;
using Xunit;

namespace VALNEVIK.Huxley.RF.Forms.Tests
{
    /// <summary>
    /// Shares the xUnit collection with the fetch tests, so the two classes never touch the static
    /// repository store at the same time.
    /// </summary>
    [Collection("repository")]
    public class FormTemplateHelperTests
    {
        public FormTemplateHelperTests()
        {
            FormDataModelRepository.ClearStore();
        }

        /// <summary>
        /// Defaults to TimeBilling in Australia, which the visibility rows show can see templates
        /// such as Consolidation that Extend30 or New Zealand cannot.
        /// </summary>
        private static FormTemplateHelper Helper(ProductCode product = ProductCode.TimeBilling,
            ComplianceRegion region = ComplianceRegion.Australia)
        {
            return new FormTemplateHelper(new HostContext(product, region));
        }

        /// <summary>
        /// The form's type is stored as an int and its description is the name plus " description",
        /// both of which the listing tests read back; the one-byte stream gives it a non-empty
        /// body.
        /// </summary>
        private static void SaveCustomForm(string name, FormTemplateType type)
        {
            new FormDataModelRepository(new HostContext())
                .SaveCustomForm(name, name + " description", (int)type, new MemoryStream(new byte[] { 1 }));
        }

        /// <summary>
        /// A template counts when it has the category and any one of the given subcategories;
        /// results keep the catalogue's order, which the listing tests compare exactly.
        /// </summary>
        private static IEnumerable<FormTemplateType> Catalogue(FormCategories category, params FormSubCategories[] subCategories)
        {
            return FormTypesUtil.GetFormTemplateInfos(i => i.Category == category && subCategories.Contains(i.SubCategory))
                .Select(i => i.FormType);
        }

        // Standard templates by their type, custom forms by their name, in a fixed order.
        private static IEnumerable<string> Keys(IEnumerable<FormTemplateDefinition> definitions)
        {
            // Ordinal sorting lets two listings be compared whatever order the helper returns them
            // in.
            return definitions.Select(d => d.IsBaseTemplate ? d.TemplateType.ToString() : d.FormTemplateName)
                .OrderBy(k => k, StringComparer.Ordinal);
        }

        [Theory]
        [InlineData(FormCategories.Banking, null)]
        [InlineData(FormCategories.Sales, FormSubCategories.TimeBilling)]
        public void ListsEveryTemplateOfACategoryOrSubcategory(FormCategories category, FormSubCategories? subCategory)
        {
            var definitions = subCategory == null
                ? Helper().GetFormTemplateDefinitions(category)
                : Helper().GetFormTemplateDefinitions(category, subCategory.Value);

            // A null subcategory stands for Unspecified, so the Banking row expects the
            // whole-category listing to match the catalogue's Banking templates with no
            // subcategory, in the same order.
            Assert.Equal(Catalogue(category, subCategory ?? FormSubCategories.Unspecified),
                definitions.Select(d => d.TemplateType));
        }

        [Theory]
        [InlineData(ProductCode.Extend30, ComplianceRegion.Australia, FormCategories.Admin, FormSubCategories.Unspecified, false)]
        [InlineData(ProductCode.TimeBilling, ComplianceRegion.Australia, FormCategories.Admin, FormSubCategories.Unspecified, true)]
        [InlineData(ProductCode.Extend30, ComplianceRegion.Australia, FormCategories.Sales, FormSubCategories.Sales, false)]
        public void ListsTemplatesOnlyWhereTheProductAndRegionSeeThem(ProductCode product, ComplianceRegion region,
            FormCategories category, FormSubCategories subCategory, bool listed)
        {
            // Extend30 in Australia lists no Admin or Sales templates while TimeBilling lists
            // Admin ones, so the product code alone turns the listing from empty to non-empty.
            Assert.Equal(listed, Helper(product, region).GetFormTemplateDefinitions(category, subCategory).Any());
        }

        [Theory]
        [InlineData(ProductCode.TimeBilling, ComplianceRegion.Australia, FormTemplateType.Consolidation, true)]
        [InlineData(ProductCode.Extend30, ComplianceRegion.Australia, FormTemplateType.Consolidation, false)]
        [InlineData(ProductCode.TimeBilling, ComplianceRegion.NewZealand, FormTemplateType.Consolidation, false)]
        [InlineData(ProductCode.TimeBilling, ComplianceRegion.Australia, FormTemplateType.FundAccountAdjustmentsSummaryRT, false)]
        [InlineData(ProductCode.Extend30, ComplianceRegion.NewZealand, FormTemplateType.Quote, false)]
        [InlineData(ProductCode.TimeBilling, ComplianceRegion.NewZealand, FormTemplateType.Quote, true)]
        [InlineData(ProductCode.TimeBilling, ComplianceRegion.NewZealand, FormTemplateType.VALNEVIKMailingLabel1, false)]
        [InlineData(ProductCode.Extend30, ComplianceRegion.Australia, FormTemplateType.VALNEVIKInvoiceTimeBillingPlainPaper, false)]
        [InlineData(ProductCode.TimeBilling, ComplianceRegion.NewZealand, FormSubCategories.Employment, false)]
        public void VisibilityHidesTemplatesAndSubcategoriesByProductAndRegion(ProductCode product, ComplianceRegion region,
            object item, bool visible)
        {
            var visibility = new FormVisibility(new HostContext(product, region));

            // Each row's item arrives boxed as object, so a FormSubCategories value goes to the
            // subcategory overload and any other value is cast to a template type.
            Assert.Equal(visible, item is FormSubCategories subCategory
                ? visibility.IsVisible(subCategory)
                : visibility.IsVisible((FormTemplateType)item));
        }

        [Fact]
        public void ListsCustomFormsAfterTheTemplatesOfTheirSubcategory()
        {
            SaveCustomForm("Shop invoice", FormTemplateType.VALNEVIKInvoiceItemPlainPaper);
            // The second form's type is not listed under Sales, so exactly one custom form must
            // appear, the first, and it must come after every standard template.
            SaveCustomForm("Hours invoice", FormTemplateType.VALNEVIKInvoiceTimeBillingPlainPaper);

            var definitions = Helper().GetFormTemplateDefinitions(FormCategories.Sales, FormSubCategories.Sales).ToList();

            var custom = definitions.Last();
            Assert.Single(definitions, d => !d.IsBaseTemplate);
            Assert.Equal(FormTemplateType.VALNEVIKInvoiceItemPlainPaper, custom.TemplateType);
            Assert.Equal("Shop invoice", custom.FormTemplateName);
            Assert.Equal("Shop invoice description", custom.Description);
        }

        [Fact]
        public void ListsPairsWithTheirCustomFormsWhileTheBaseApiListLeavesThemOut()
        {
            SaveCustomForm("Shop invoice", FormTemplateType.VALNEVIKInvoiceItemPlainPaper);
            SaveCustomForm("Monthly statement", FormTemplateType.VALNEVIKStatementActivityPlainPaper);
            SaveCustomForm("Hours invoice", FormTemplateType.VALNEVIKInvoiceTimeBillingPlainPaper);
            SaveCustomForm("Cheque", FormTemplateType.VALNEVIKFormChequeLaser);
            // The cheque and hours invoice lie outside both pairs' subcategories, so only the shop
            // invoice and monthly statement join the standard templates.
            var pairs = new[]
            {
                new FormTemplatePair { Category = FormCategories.Sales, SubCategory = FormSubCategories.Sales },
                new FormTemplatePair { Category = FormCategories.Sales, SubCategory = FormSubCategories.Statements }
            };
            var standard = Catalogue(FormCategories.Sales, FormSubCategories.Sales, FormSubCategories.Statements)
                .Select(t => t.ToString()).ToList();
            var all = standard.Concat(new[] { "Shop invoice", "Monthly statement" }).OrderBy(k => k, StringComparer.Ordinal);
            var helper = Helper();

            Assert.Equal(all, Keys(helper.GetFormTemplateDefinitions(pairs)));
            Assert.Equal(all, Keys(helper.GetFormTemplateDefinitionsForApi(pairs)));
            // The base API listing must hold the standard templates alone, with no custom form
            // even where one matches a pair.
            Assert.Equal(standard.OrderBy(k => k, StringComparer.Ordinal), Keys(helper.GetBaseFormTemplateDefinitionsForApi(pairs)));
        }

        [Fact]
        public void PairsSharingASubcategoryListEachCustomFormOnceUnderItsOwnCategory()
        {
            SaveCustomForm("Cheque", FormTemplateType.VALNEVIKFormChequeLaser);
            SaveCustomForm("Labels", FormTemplateType.VALNEVIKMailingLabel1);
            // Both pairs share the Unspecified subcategory, and each custom form must still be
            // listed once rather than once per pair, in both the plain and API listings.
            var pairs = new[]
            {
                new FormTemplatePair { Category = FormCategories.Banking, SubCategory = FormSubCategories.Unspecified },
                new FormTemplatePair { Category = FormCategories.Contacts, SubCategory = FormSubCategories.Unspecified }
            };
            var helper = Helper();

            foreach (var definitions in new[] { helper.GetFormTemplateDefinitions(pairs), helper.GetFormTemplateDefinitionsForApi(pairs) })
            {
                Assert.Equal(new[] { "Cheque", "Labels" }, Keys(definitions.Where(d => !d.IsBaseTemplate)));
            }
        }

        [Fact]
        public void ApiInfoFindsTheNamedCustomFormOfThePairsSubcategory()
        {
            SaveCustomForm("Mine", FormTemplateType.VALNEVIKInvoiceItemPlainPaper);
            // Two forms share the name "Mine"; only the one whose type lies in the pair's Sales
            // subcategory may be returned.
            SaveCustomForm("Mine", FormTemplateType.VALNEVIKInvoiceTimeBillingPlainPaper);
            SaveCustomForm("Other", FormTemplateType.VALNEVIKInvoiceServicePlainPaper);
            var info = new FormTemplatePairInfo
            {
                Category = FormCategories.Sales,
                SubCategory = FormSubCategories.Sales,
                FormTemplateName = "Mine"
            };

            var definition = Assert.Single(Helper().GetFormTemplateInfoForApi(new[] { info }, out var customForms));

            Assert.Equal(FormTemplateType.VALNEVIKInvoiceItemPlainPaper, definition.TemplateType);
            Assert.Equal("Mine", definition.FormTemplateName);
            // The single custom-form record must report the template type's int value in its
            // FormSubCategory field, the value SaveCustomForm stored.
            Assert.Equal((int)FormTemplateType.VALNEVIKInvoiceItemPlainPaper, Assert.Single(customForms).FormSubCategory);
        }
    }
}
