/*
 * Declares lookups that return form template definitions by category, by category and subcategory,
 * or by template pairs, plus two variants for API use.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.RF.API.FormTemplates;

namespace VALNEVIK.Huxley.RF.Forms.Forms;

public interface IFormTemplateHelper
{
    IEnumerable<FormTemplateDefinition> GetFormTemplateDefinitions(FormCategories category);

    IEnumerable<FormTemplateDefinition> GetFormTemplateDefinitions(IEnumerable<FormTemplatePair> pairs);

    IEnumerable<FormTemplateDefinition> GetFormTemplateDefinitions(FormCategories category,
        FormSubCategories subCategory);

    /// <summary>
    /// Besides the definitions, hands back custom forms through the out parameter.
    /// </summary>
    IEnumerable<FormTemplateDefinition> GetFormTemplateInfoForApi(IEnumerable<FormTemplatePairInfo> pairs,
        out IEnumerable<ICustomForm> customForm);

    IEnumerable<FormTemplateDefinition> GetBaseFormTemplateDefinitionsForApi(IEnumerable<FormTemplatePair> pairs);
}
