/*
 * Works out, once per product profile, which form categories, subcategories and form template
 * types are hidden, and answers visibility queries against those results. The constructor fills
 * three exclusion sets in a fixed order, and each later set builds on the earlier ones. Excluding
 * a category also hides every subcategory and form type of its templates, and excluding a
 * subcategory hides its form types. After that, the rules add further exclusions based on the
 * profile's product code and compliance region. Each IsVisible overload is a single lookup in the
 * matching set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.RF.Forms.Forms
{
    public sealed class FormVisibility
    {
        private readonly IProductProfile _profile;

        /// <summary>
        /// These sets are filled only by the constructor and never changed afterwards, so IsVisible
        /// never reads the profile again.
        /// </summary>
        private readonly HashSet<FormCategories> _categoryExclusionList;
        private readonly HashSet<FormSubCategories> _subCategoryExclusionList;
        private readonly HashSet<FormTemplateType> _formExclusionList;

        public FormVisibility(IProductProfile profile)
        {
            if (profile == null) throw new ArgumentNullException("profile");

            _profile = profile;

            _categoryExclusionList = BuildCategoryExclusionList();
            // The order matters: subcategories are derived from the finished category set, and
            // form types from both the category and subcategory sets.
            _subCategoryExclusionList = BuildSubCategoryExclusionList(_categoryExclusionList);
            _formExclusionList = BuildFormExclusionList(_categoryExclusionList, _subCategoryExclusionList);
        }

        public Boolean IsVisible(FormCategories formCategory)
        {
            return _categoryExclusionList.Contains(formCategory) == false;
        }

        /// <summary>
        /// The Unspecified subcategory is never added, so this overload always returns true for it.
        /// </summary>
        public Boolean IsVisible(FormSubCategories formSubCategory)
        {
            return _subCategoryExclusionList.Contains(formSubCategory) == false;
        }

        public Boolean IsVisible(FormTemplateType formTemplateType)
        {
            return _formExclusionList.Contains(formTemplateType) == false;
        }

        private HashSet<FormCategories> BuildCategoryExclusionList()
        {
            var list = new HashSet<FormCategories>();

            if (_profile.ProductCode == ProductCode.Extend30)
            {
                list.Add(FormCategories.Admin);
            }

            // The product code is compared by enum order, so any code ordered below TimeBilling
            // hides these two categories, as does the NewZealand region for every product code.
            if (_profile.ProductCode < ProductCode.TimeBilling 
                || _profile.ComplianceRegion == ComplianceRegion.NewZealand)
            {
                list.Add(FormCategories.HumanResources);
                list.Add(FormCategories.Contacts);
            }

            return list;
        }

        private HashSet<FormSubCategories> BuildSubCategoryExclusionList(IEnumerable<FormCategories> categoriesExcluded)
        {
            var list = new HashSet<FormSubCategories>();

            // Each excluded category is matched against the form template infos by Category, and
            // the subcategories of the matches are hidden, skipping Unspecified.
            foreach(var formTemplates in categoriesExcluded.Select(c => FormTypesUtil.GetFormTemplateInfos(f => f.Category == c)))
                formTemplates.Where(t => t.SubCategory != FormSubCategories.Unspecified)
                             .ForEach(t => list.Add(t.SubCategory));
            
            if (_profile.ProductCode == ProductCode.Extend30)
            {
                list.Add(FormSubCategories.Sales);
                list.Add(FormSubCategories.Purchases);
                list.Add(FormSubCategories.ExtendUtilities);
                list.Add(FormSubCategories.ExtendTillEntries);
            }

            // A subcategory added here does not hide any category, because the category set is
            // already complete.
            if (_profile.ProductCode < ProductCode.TimeBilling)
            {
                list.Add(FormSubCategories.TimeBilling);
                list.Add(FormSubCategories.Employment);
            }

            return list;
        }

        private HashSet<FormTemplateType> BuildFormExclusionList(IEnumerable<FormCategories> categoriesExcluded,
                                                                 IEnumerable<FormSubCategories> subCategoriesExcluded)
        {
            // FundAccountAdjustmentsSummaryRT is hidden for every profile.
            var list = new HashSet<FormTemplateType> { FormTemplateType.FundAccountAdjustmentsSummaryRT };

            foreach(var formTemplates in categoriesExcluded.Select(c => FormTypesUtil.GetFormTemplateInfos(f => f.Category == c)))
                formTemplates.Where(t => t.FormType != FormTemplateType.Unspecified)
                             .ForEach(t => list.Add(t.FormType));

            // Subcategories excluded only by product-code rules also hide their form types here.
            foreach (var formTemplates in subCategoriesExcluded.Select(c => FormTypesUtil.GetFormTemplateInfos(f => f.SubCategory == c)))
                formTemplates.Where(t => t.FormType != FormTemplateType.Unspecified)
                             .ForEach(t => list.Add(t.FormType));

            if (_profile.ProductCode < ProductCode.TimeBilling)
            {
                list.Add(FormTemplateType.Consolidation);
            }

            if (_profile.ComplianceRegion == ComplianceRegion.NewZealand)
            {
                // Consolidation may already be present from the product-code check; the HashSet
                // ignores the repeat.
                list.Add(FormTemplateType.Consolidation);
                if (_profile.ProductCode == ProductCode.Extend30)
                {
                    list.Add(FormTemplateType.PrepaymentCustomerMultiple);
                    list.Add(FormTemplateType.PrepaymentSupplierMultiple);
                    list.Add(FormTemplateType.PurchasesBillMultiple);
                    list.Add(FormTemplateType.PurchasesCreditMultiple);
                    list.Add(FormTemplateType.SalesInvoiceMultiple);
                    list.Add(FormTemplateType.SalesCreditMultiple);
                    list.Add(FormTemplateType.Order);
                    list.Add(FormTemplateType.Quote);
                }
            }

            return list;
        }
    }
}
