/*
 * Builds lists of form template definitions for requested categories and sub-categories, combining
 * built-in template types from FormTypesUtil with custom forms read through
 * FormDataModelRepository. Built-in types are filtered by exact category and sub-category and by a
 * FormVisibility built from the product profile at construction. A custom form is matched by
 * reading its stored FormSubCategory as a FormTemplateType and resolving that back to a category
 * and sub-category pair through the repository. The non-API lookups also check visibility of the
 * category and sub-category themselves, while the API variants filter by form type only. The two
 * single-pair lookups catch any exception and return an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.RF.Forms.Forms
{
    /// <summary>
    ///     Concrete implementation of the IFormTemplateHelper
    /// </summary>
    public class FormTemplateHelper : IFormTemplateHelper
    {
        #region Fields

        /// <summary>
        /// Used only to create a new FormDataModelRepository for each lookup; no repository is kept
        /// between calls.
        /// </summary>
        private readonly IRFServiceContext _context;
        /// <summary>
        /// Built once from the product profile given at construction and consulted for categories,
        /// sub-categories and form types.
        /// </summary>
        private readonly FormVisibility _visibility;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="FormTemplateHelper" /> class.
        /// </summary>
        /// <param name="context">The RF context.</param>
        /// <exception cref="System.ArgumentNullException">
        ///     The context is null
        ///     or
        ///     The context.ProductProfile is null
        /// </exception>
        public FormTemplateHelper(IRFServiceContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            if (context.ProductProfile == null)
            {
                throw new ArgumentNullException("context.ProductProfile");
            }

            _context = context;
            // FormVisibility is built from the profile here, which is why the profile null check
            // has to run first.
            _visibility = new FormVisibility(context.ProductProfile);
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     Gets a the the form template dfinitions based on the specified form category.
        /// </summary>
        /// <param name="category">The category to search for on the form template infos.</param>
        /// <returns>
        ///     An <see cref="IEnumerable{FormTemplateDefinition}" /> for the form templates that have the category setting
        ///     equal to  the <paramref name="category" />.
        /// </returns>
        public IEnumerable<FormTemplateDefinition> GetFormTemplateDefinitions(FormCategories category)
        {
            // Nil selects the templates whose sub-category is exactly Nil; custom forms are loaded
            // as well through the three-argument overload.
            return GetFormTemplateDefinitions(category, FormSubCategories.Nil);
        }

        /// <summary>
        /// Batch lookup: built-in definitions are gathered for every pair first, then custom forms
        /// for all their categories are fetched with a single repository call. Custom forms are
        /// only looked up for categories that produced at least one visible built-in definition,
        /// and a duplicate pair adds its definitions twice.
        /// </summary>
        public IEnumerable<FormTemplateDefinition> GetFormTemplateDefinitions(
            IEnumerable<FormTemplatePair> pairs)
        {
            var allList = new List<FormTemplateDefinition>();
            var list = pairs.ToListWithCheck();

            // Passing false stops each per-pair lookup from querying custom forms itself; they are
            // added below from the shared query.
            allList.AddRange(list.Select(p => GetFormTemplateDefinitions(p.Category, p.SubCategory, false)).SelectMany(x => x));
            // Example: pairs (A, X) and (A, Y) that both give definitions in category A yield one
            // entry here, so category A is queried once.
            var uniqueCategory = allList.Select(x => (int?) x.TemplateInfo.Category).Distinct().ToList();

            var formsByCategory = new FormDataModelRepository(_context).GetCustomFormsByCategory(uniqueCategory);
            // FillSubCategory runs once for each pair and adds the custom forms of that pair's
            // category and sub-category.
            list.ForEach(item => FillSubCategory((int)item.Category, (int)item.SubCategory, allList, formsByCategory));
            return allList;
        }


        /// <summary>
        /// Same flow as the pair overload above, but the built-in part skips the category and
        /// sub-category visibility check and filters by form type visibility only.
        /// </summary>
        public IEnumerable<FormTemplateDefinition> GetFormTemplateDefinitionsForApi(
     IEnumerable<FormTemplatePair> pairs)
        {
            var allList = new List<FormTemplateDefinition>();
            var list = pairs.ToListWithCheck();

            allList.AddRange(list.Select(p => GetFormTemplateDefinitionsForApi(p.Category, p.SubCategory)).SelectMany(x => x));
            var uniqueCategory = allList.Select(x => (int?)x.TemplateInfo.Category).Distinct().ToList();

            var formsByCategory = new FormDataModelRepository(_context).GetCustomFormsByCategory(uniqueCategory);
            list.ForEach(item => FillSubCategory((int)item.Category, (int)item.SubCategory, allList, formsByCategory));
            return allList;
        }

        /// <summary>
        /// Returns built-in definitions only; no custom forms are read and no repository is
        /// created.
        /// </summary>
        public IEnumerable<FormTemplateDefinition> GetBaseFormTemplateDefinitionsForApi(
     IEnumerable<FormTemplatePair> pairs)
        {
            var allList = new List<FormTemplateDefinition>();
            
            allList.AddRange(pairs.ToListWithCheck().Select(p => GetFormTemplateDefinitionsForApi(p.Category, p.SubCategory)).SelectMany(x => x));
            
            return allList;
        }

        /// <summary>
        /// Only the first pair in formInfo is used; an empty sequence returns null and leaves
        /// customForm null. Otherwise custom forms with that template name and category are kept
        /// when their resolved sub-category equals the pair's, and customForm receives them in the
        /// same order as the returned definitions.
        /// </summary>
        public IEnumerable<FormTemplateDefinition> GetFormTemplateInfoForApi(IEnumerable<FormTemplatePairInfo> formInfo,
            out IEnumerable<VALNEVIK.Huxley.API.Entities.ICustomForm> customForm)
        {
            customForm = null;

            var first = formInfo.FirstOrDefault();
            if (first == null)
            {
                return null;
            }


            var list = new List<FormTemplateDefinition>();
            var formOut = new List<VALNEVIK.Huxley.API.Entities.ICustomForm>();

            var formCategory = (int) first.Category;

            var formsByCategory = new FormDataModelRepository(_context).GetCustomFormsByNameAndCategory(formCategory,first.FormTemplateName);

            var formSubCategory = (int)first.SubCategory;

            foreach (var item in formsByCategory)
            {
                int? itemInt;
                int? subCategory;
                if (item.FormSubCategory != null)
                {
                    itemInt = item.FormSubCategory;
                    var type = (FormTemplateType)itemInt.Value;
                    // The out call overwrites itemInt with the resolved category, which is not
                    // compared here; only the sub-category decides the match.
                    new FormDataModelRepository(_context).GetFormCategoryAndSubCategory(type, out itemInt, out subCategory);

                    if (subCategory == formSubCategory)
                    {
                        // Restores the stored value, because the definition's form type is the
                        // custom form's own FormSubCategory, not the resolved category.
                        itemInt = item.FormSubCategory;
                        list.Add(new FormTemplateDefinition((FormTemplateType)itemInt.Value, item.FormName, item.Description));
                        formOut.Add(item);
                    }
                }
            }
            customForm = formOut;
            return list;
        }

        

        #endregion

        #region Methods

        /// <summary>
        ///     Gets a the form template dfinitions based on the specified form category and subcategory.
        /// </summary>
        /// <param name="category">The category to search for on the form template infos.</param>
        /// <param name="subCategory">The subcategory to search for on the form template infos.</param>
        /// <returns>
        ///     An <see cref="IEnumerable{FormTemplateDefinition}" /> for the form templates that have the category and
        ///     subcategory settings
        ///     equal to the respective parameters.
        /// </returns>
        public IEnumerable<FormTemplateDefinition> GetFormTemplateDefinitions(FormCategories category, FormSubCategories subCategory)
        {
            // Always includes custom forms, unlike the batch overloads, which pass false and add
            // custom forms themselves.
            return GetFormTemplateDefinitions(category, subCategory, true);
        }

        /// <summary>
        /// A Nil category returns an empty list. Any exception is swallowed and yields an empty
        /// sequence, so a caller cannot tell a failure from no matches.
        /// </summary>
        private IEnumerable<FormTemplateDefinition> GetFormTemplateDefinitionsForApi(VALNEVIK.Huxley.RF.API.FormTemplates.FormCategories category, VALNEVIK.Huxley.RF.API.FormTemplates.FormSubCategories subCategory)
        {
            try
            {
                var list = new List<FormTemplateDefinition>();
                
                if (category != FormCategories.Nil)
                {
                    var infos = FormTypesUtil.GetFormTemplateInfos(f => f.Category == category && f.SubCategory == subCategory && _visibility.IsVisible(f.FormType)).ToList();

                    if (infos.Any())
                    {
                        list.AddRange(infos.Select(item =>
                            new FormTemplateDefinition(item.FormType)));
                        
                    }
                }

                return list;
            }
            catch (Exception)
            {
                return Enumerable.Empty<FormTemplateDefinition>();
            }
        }


        /// <summary>
        /// Visibility of the sub-category and category is checked before any query, so a hidden one
        /// returns an empty list even when its template types are visible. Custom forms are added
        /// only when at least one built-in template matched and loadCustomForms is true. An
        /// exception anywhere, including the custom form query, drops the definitions already
        /// collected and returns an empty sequence.
        /// </summary>
        private IEnumerable<FormTemplateDefinition> GetFormTemplateDefinitions(FormCategories category, FormSubCategories subCategory, bool loadCustomForms)
        {
            try
            {
                var list = new List<FormTemplateDefinition>();


                if (!_visibility.IsVisible(subCategory) || !_visibility.IsVisible(category))
                {
                    return list;
                }

                if (category != FormCategories.Nil)
                {
                    // Example: category A with sub-category Nil matches only infos whose
                    // sub-category is exactly Nil, not every info in category A.
                    var infos = FormTypesUtil.GetFormTemplateInfos(f => f.Category == category && f.SubCategory == subCategory && _visibility.IsVisible(f.FormType)).ToList();

                    if (infos.Any())
                    {
                        list.AddRange(infos.Select(item =>
                            new FormTemplateDefinition(item.FormType)));

                        if (loadCustomForms)
                        {
                            FillCustomFormsByCategory(category, subCategory, list);
                        }
                    }
                }

                return list;
            }
            catch (Exception)
            {
                return Enumerable.Empty<FormTemplateDefinition>();
            }
        }

        /// <summary>
        /// Queries the repository for this one category, then keeps only the forms that resolve to
        /// the same category and sub-category.
        /// </summary>
        private void FillCustomFormsByCategory(FormCategories category, FormSubCategories subCategory, List<FormTemplateDefinition> list)
        {
            var formCategory = (int?)category;
            var formsByCategory = new FormDataModelRepository(_context).GetCustomFormsByCategory(formCategory);
            FillSubCategory(formCategory, (int)subCategory, list, formsByCategory);

        }

        /// <summary>
        /// Custom forms with no FormSubCategory are skipped. A new repository is created for each
        /// form to resolve its category and sub-category, which must both match.
        /// </summary>
        private void FillSubCategory(int? category, int? subCategory, List<FormTemplateDefinition> listDefinitions,
            IEnumerable<VALNEVIK.Huxley.API.Entities.ICustomForm> formsByCategory)
        {
            foreach (var item in formsByCategory)
            {
                int? itemInt;
                int? itemSubCategory;
                if (item.FormSubCategory != null)
                {
                    itemInt = item.FormSubCategory;
                    var type = (FormTemplateType)itemInt.Value;
                    new FormDataModelRepository(_context).GetFormCategoryAndSubCategory(type, out itemInt, out itemSubCategory);

                    // Both sides are nullable ints, so the comparison is lifted: a null category
                    // passed in matches only a resolved null category.
                    if (itemInt == category && itemSubCategory == subCategory)
                    {
                        // itemInt was overwritten by the out call, so it is reset to the stored
                        // value that becomes the definition's form type.
                        itemInt = item.FormSubCategory;
                        listDefinitions.Add(new FormTemplateDefinition((FormTemplateType)itemInt.Value, item.FormName, item.Description));
                    }
                }
            }
        }

        /// <summary>
        /// Single-form variant: a null form or one without FormSubCategory adds nothing, and only
        /// the resolved sub-category is compared, not the category.
        /// </summary>
        private void FillSubCategory(int? subCategory, List<FormTemplateDefinition> listDefinitions,
  VALNEVIK.Huxley.API.Entities.ICustomForm customForm)
        {
            if (customForm != null)
            {
                if (customForm.FormSubCategory != null)
                {
                    var itemInt = customForm.FormSubCategory;
                    var type = (FormTemplateType)itemInt.Value;
                    int? itemSubCategory;
                    new FormDataModelRepository(_context).GetFormCategoryAndSubCategory(type, out itemInt, out itemSubCategory);

                    if (itemSubCategory == subCategory)
                    {
                        itemInt = customForm.FormSubCategory;
                        listDefinitions.Add(new FormTemplateDefinition((FormTemplateType)itemInt.Value, customForm.FormName, customForm.Description));
                    }
                }
            }
        }
        #endregion
    }
}
