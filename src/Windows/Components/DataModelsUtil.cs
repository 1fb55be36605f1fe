/*
 * Turns form attributes placed on data model properties into descriptor objects that forms use to
 * lay out fields, grid tables and table columns, and then turns field descriptors into ribbon menu
 * items. For each property, every method reads its form attributes by reflection and picks the
 * attribute for the requested form type, falling back to the Default form type where the method
 * provides one. It keeps only the expected field kind and copies the attribute settings onto a new
 * info object. Each info object's IsRestricted flag comes from CheckIfRestricted, which compares
 * the property's product restriction attributes with the running product, its compliance region
 * and the company's currency setting. The classes keep no state and their methods can be called in
 * any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents;
using System.Linq;
using System.Reflection;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Resources.Utilities;
using VALNEVIK.Huxley.API.Configuration;



namespace VALNEVIK.Huxley.RF.Forms.Windows.Components
{
    /// <summary>
    /// Utility to convert FormDataModel attributes to Form data info structure
    /// </summary>
    public static class DataModelsUtil
    {
        /// <summary>
        /// Get field info for all the properties in the data model class
        /// </summary>
        /// <typeparam name="DM"></typeparam>
        /// <param name="context">Service Context</param>
        /// <param name="formType">Form type</param>
        /// <returns>IEnumerable of FormDataFieldInfo</returns>
        public static IEnumerable<FormDataFieldInfo> GetFieldInfos<DM>(IRFServiceContext context, FormTemplateType formType)
        {
            // Resolves the generic argument to a Type and delegates, so it returns the same list
            // as calling the Type overload with typeof(DM).
            Type dataModelType = typeof(DM);
            return GetFieldInfos(context, formType, dataModelType);
        }

        /// <summary>
        /// Get FormDataFieldInfo of the property
        /// </summary>
        /// <param name="context"></param>
        /// <param name="formType">Form type</param>
        /// <param name="dataModelType">Data model type</param>
        /// <param name="propertyName">Property name</param>
        /// <returns>FormDataFieldInfo object</returns>
        public static FormDataFieldInfo GetFieldInfo(IRFServiceContext context, FormTemplateType formType, Type dataModelType, string propertyName)
        {
            // The caller must pass the name of a public property of dataModelType; for any other
            // name prop is null and the next line cannot run.
            PropertyInfo prop = dataModelType.GetProperty(propertyName);
            // Filtering by FormFieldAttribute also returns FormBarcodeFieldAttribute instances,
            // because the barcode attribute derives from it; the branch further down relies on
            // this.
            object[] attrs = prop.GetCustomAttributes(typeof(FormFieldAttribute), true);
            if (attrs.Length > 0)
            {
                // A property can carry one attribute per form type. An exact match wins, and
                // otherwise the Default entry is used; for example, a property marked for Default
                // and Invoice gets the Invoice attribute on Invoice forms and the Default
                // attribute on every other form type.
                FormFieldAttribute attr = attrs.OfType<FormFieldAttribute>().FirstOrDefault(a => a.FormType == formType);

                //Search for default configuration if nothing is found for the given form type configuration
                if (attr == null)
                    attr = attrs.OfType<FormFieldAttribute>().FirstOrDefault(a => a.FormType == FormTemplateType.Default);

                // Only StandardField attributes produce a result here; grid tables and columns
                // have their own methods, and any other kind falls through to null.
                if (attr != null && attr.FormFieldType == FormFieldType.StandardField)
                {
                    // An empty or null DisplayName falls back to the property name, so a property
                    // named CustomerName with no display name is shown as "CustomerName".
                    string fieldDisplayName = string.IsNullOrEmpty(attr.DisplayName) ? prop.Name : attr.DisplayName;

                    // The barcode attribute is tested first because it is also a
                    // FormFieldAttribute; the barcode info gets only the grouping, type and
                    // display-text settings and none of the binding, size, font or brush settings.
                    if (attr is FormBarcodeFieldAttribute)
                    {
                        // FormType is stamped with the requested form type rather than
                        // attr.FormType, so a field built from the Default fallback still reports
                        // the form it was built for.
                        return new FormBarcodeFieldInfo(context, fieldDisplayName)
                        {
                            FormType = formType,
                            GroupName = attr.FieldGroupName,
                            FieldType = attr.FormFieldType,
                            PropertyName = prop.Name,
                            BarcodeDisplayTextProperty = ((FormBarcodeFieldAttribute)attr).BarcodeDisplayTextProperty,
                            PropertyType = prop.PropertyType,
                            DataModelType = dataModelType,
                            IsRestricted = CheckIfRestricted(context, dataModelType, prop)
                        };
                    }
                    else
                    {
                        // Every layout, binding and style setting is copied from the attribute;
                        // any setting added here must also be added to the matching initializers
                        // in GetFieldInfos and GetDataPropertyInfo.
                        return new FormDataFieldInfo(context, fieldDisplayName)
                        {
                            FormType = formType,
                            GroupName = attr.FieldGroupName,
                            FieldType = attr.FormFieldType,
                            PropertyName = prop.Name,
                            PropertyType = prop.PropertyType,
                            DataModelType = dataModelType,
                            BindingStringFormat = attr.BindingStringFormat,
                            BindingValueConverterType = attr.BindingValueConverterType,
                            FieldWidth = attr.FieldWidth,
                            FieldHeight = attr.FieldHeight,
                            FontFamily = attr.FontFamily,
                            FontSize = attr.FontSize,
                            FontWeight = attr.FontWeight,
                            Border = attr.Border,
                            TextWraping = attr.TextWraping,
                            HorizontalContentAlignment = attr.HorizontalContentAlignment,
                            BorderBrush = attr.BorderBrush,
                            BackgroundBrush = attr.BackgoundBrush,
                            ForegroundBrush = attr.ForegroundBrush,
                            StyleKey = attr.StyleKey,
                            IsRestricted = CheckIfRestricted(context, dataModelType, prop)
                        };

                    }
                }
            }
            // Null means the property has no form field attribute, has none for this form type or
            // Default, or is not a StandardField.
            return null;
        }

        /// <summary>
        /// Get field info for all the properties in the data model class
        /// </summary>
        /// <param name="context"></param>
        /// <param name="formType">Form type</param>
        /// <param name="dataModelType">Data model type</param>
        /// <returns>IEnumerable of FormDataFieldInfo</returns>
        public static IEnumerable<FormDataFieldInfo> GetFieldInfos(IRFServiceContext context, FormTemplateType formType, Type dataModelType)
        {
            // Runs the same selection as GetFieldInfo on every public property; properties that do
            // not qualify are skipped, so a model with no qualifying properties yields an empty
            // list rather than null.
            var fields = new List<FormDataFieldInfo>();
            // The parameterless GetProperties returns public instance and static properties, and
            // its order is not guaranteed, so callers should not rely on the list order.
            var props = dataModelType.GetProperties();
            foreach (var prop in props)
            {
                object[] attrs = prop.GetCustomAttributes(typeof(FormFieldAttribute), true);
                if (attrs.Length > 0)
                {
                    // Same selection as in GetFieldInfo: an exact form type match first, and the
                    // Default entry only when there is none.
                    FormFieldAttribute attr = attrs.OfType<FormFieldAttribute>().FirstOrDefault(a => a.FormType == formType);

                    //Search for default configuration if nothing is found for the given form type configuration
                    if (attr == null)
                        attr = attrs.OfType<FormFieldAttribute>().FirstOrDefault(a => a.FormType == FormTemplateType.Default);

                    // Grid tables and columns on the same model are left out here and are
                    // collected by GetTableInfos and GetTableColumnInfos.
                    if (attr != null && attr.FormFieldType == FormFieldType.StandardField)
                    {
                        string fieldDisplayName = string.IsNullOrEmpty(attr.DisplayName) ? prop.Name : attr.DisplayName;

                        if (attr is FormBarcodeFieldAttribute)
                        {
                            // Mirrors the barcode branch of GetFieldInfo; the two must stay in
                            // step, or a single-field lookup and the full list will describe the
                            // same property differently.
                            var fieldInfo = new FormBarcodeFieldInfo(context, fieldDisplayName)
                            {
                                FormType = formType,
                                GroupName = attr.FieldGroupName,
                                FieldType = attr.FormFieldType,
                                PropertyName = prop.Name,
                                BarcodeDisplayTextProperty = ((FormBarcodeFieldAttribute)attr).BarcodeDisplayTextProperty,
                                PropertyType = prop.PropertyType,
                                DataModelType = dataModelType,
                                IsRestricted = CheckIfRestricted(context, dataModelType, prop)
                            };
                            fields.Add(fieldInfo);
                        }
                        else
                        {
                            // Mirrors the standard branch of GetFieldInfo, with the same full copy
                            // of binding, size, font and brush settings.
                            var fieldInfo = new FormDataFieldInfo(context, fieldDisplayName)
                            {
                                FormType = formType,
                                GroupName = attr.FieldGroupName,
                                FieldType = attr.FormFieldType,
                                PropertyName = prop.Name,
                                PropertyType = prop.PropertyType,
                                DataModelType = dataModelType,
                                BindingStringFormat = attr.BindingStringFormat,
                                BindingValueConverterType = attr.BindingValueConverterType,
                                FieldWidth = attr.FieldWidth,
                                FieldHeight = attr.FieldHeight,
                                FontFamily = attr.FontFamily,
                                FontSize = attr.FontSize,
                                FontWeight = attr.FontWeight,
                                Border = attr.Border,
                                TextWraping = attr.TextWraping,
                                HorizontalContentAlignment = attr.HorizontalContentAlignment,
                                BorderBrush = attr.BorderBrush,
                                BackgroundBrush = attr.BackgoundBrush,
                                ForegroundBrush = attr.ForegroundBrush,
                                StyleKey = attr.StyleKey,
                                IsRestricted = CheckIfRestricted(context, dataModelType, prop)
                            };
                            fields.Add(fieldInfo);
                        }
                    }
                }

            }
            // The result is a materialized list, so enumerating it twice does not repeat the
            // reflection work.
            return fields;
        }

        /// <summary>
        /// Get FormDataTableInfo for all the properties in the data model class
        /// </summary>
        /// <param name="context"></param>
        /// <param name="formType">Form type</param>
        /// <param name="dataModelType">Data model type</param>
        /// <returns>IEnumerable of FormDataTableInfo</returns>
        public static IEnumerable<FormDataTableInfo> GetTableInfos(IRFServiceContext context, FormTemplateType formType, Type dataModelType)
        {
            // Collects grid tables. It reads FormTableAttribute instead of FormFieldAttribute and
            // keeps only the GridTable kind, and the result carries no group name.
            var dataInfoList = new List<FormDataTableInfo>();
            var props = dataModelType.GetProperties();
            foreach (var prop in props)
            {
                object[] attrs = prop.GetCustomAttributes(typeof(FormTableAttribute), true);
                if (attrs.Length > 0)
                {
                    // A table attribute follows the same rule: the form type match first, then
                    // Default.
                    FormTableAttribute attr = attrs.OfType<FormTableAttribute>().FirstOrDefault(a => a.FormType == formType);

                    //Search for default configuration if nothing is found for the given form type configuration
                    if (attr == null)
                        attr = attrs.OfType<FormTableAttribute>().FirstOrDefault(a => a.FormType == FormTemplateType.Default);

                    // Width and Height on the table attribute become FieldWidth and FieldHeight on
                    // the info object.
                    if (attr != null && attr.FormFieldType == FormFieldType.GridTable)
                    {
                        string fieldDisplayName = string.IsNullOrEmpty(attr.DisplayName) ? prop.Name : attr.DisplayName;
                        dataInfoList.Add(new FormDataTableInfo(context, fieldDisplayName)
                        {
                            FormType = formType,
                            FieldType = attr.FormFieldType,
                            PropertyName = prop.Name,
                            PropertyType = prop.PropertyType,
                            DataModelType = dataModelType,
                            FieldWidth = attr.Width,
                            FieldHeight = attr.Height,
                            StyleKey = attr.StyleKey,
                            ShowColumnHeaders = attr.ShowColumnHeaders,
                            IsRestricted = CheckIfRestricted(context, dataModelType, prop)
                        });
                    }
                }

            }
            return dataInfoList;
        }

        /// <summary>
        /// Get FormDataInfo for the specific configuration 
        /// This should be use when when already aware about the form field not to be display
        /// </summary>
        /// <param name="context"></param>
        /// <param name="formType">Form type</param>
        /// <param name="dataModelType">Data model type</param>
        /// <param name="propertyName">Property Name to be search for</param>
        /// <returns>FormDataColumnInfo</returns>
        public static FormDataColumnInfo GetTableColumnInfo(IRFServiceContext context, FormTemplateType formType, Type dataModelType, string propertyName)
        {
            // As in GetFieldInfo, propertyName must name a public property of dataModelType, since
            // prop is used without a null check.
            PropertyInfo prop = dataModelType.GetProperty(propertyName);
            object[] attrs = prop.GetCustomAttributes(typeof(FormTableColumnAttribute), true);
            if (attrs.Length > 0)
            {
                FormTableColumnAttribute attr = attrs.OfType<FormTableColumnAttribute>().FirstOrDefault(a => a.FormType == formType);

                //Search for default configuration if nothing is found for the given form type configuration
                if (attr == null)
                    attr = attrs.OfType<FormTableColumnAttribute>().FirstOrDefault(a => a.FormType == FormTemplateType.Default);

                // Only the Column kind is accepted, so a column attribute whose kind is set to
                // anything else returns null.
                if (attr != null && attr.FormFieldType == FormFieldType.Column)
                {
                    string columnDisplayName = string.IsNullOrEmpty(attr.DisplayName) ? prop.Name : attr.DisplayName;
                    // IsVisible is copied rather than used as a filter, so a hidden column is
                    // still returned and the caller decides whether to show it; ContentAlignment
                    // feeds HorizontalContentAlignment.
                    return new FormDataColumnInfo(context, columnDisplayName)
                    {
                        FormType = formType,
                        FieldType = attr.FormFieldType,
                        PropertyName = prop.Name,
                        PropertyType = prop.PropertyType,
                        DataModelType = dataModelType,
                        BindingStringFormat = attr.BindingStringFormat,
                        FieldWidth = attr.Width,
                        TextWraping = attr.TextWraping,
                        HorizontalContentAlignment = attr.ContentAlignment,
                        BindingValueConverterType = attr.BindingValueConverterType,
                        IsVisible = attr.IsVisible,
                        IsRestricted = CheckIfRestricted(context, dataModelType, prop)
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Get FormDataColumnInfo for all the properties in the data model class
        /// </summary>
        /// <param name="context"></param>
        /// <param name="formType">Form type</param>
        /// <param name="dataModelType">Data model type</param>
        /// <returns>IEnumerable of FormDataColumnInfo</returns>
        public static IEnumerable<FormDataColumnInfo> GetTableColumnInfos(IRFServiceContext context, FormTemplateType formType, Type dataModelType)
        {
            // This is the list form of GetTableColumnInfo with the same selection rules; a model
            // without qualifying columns gives an empty list.
            var fields = new List<FormDataColumnInfo>();
            var props = dataModelType.GetProperties();
            foreach (var prop in props)
            {
                object[] attrs = prop.GetCustomAttributes(typeof(FormTableColumnAttribute), true);
                if (attrs.Length > 0)
                {
                    FormTableColumnAttribute attr = attrs.OfType<FormTableColumnAttribute>().FirstOrDefault(a => a.FormType == formType);

                    //Search for default configuration if nothing is found for the given form type configuration
                    if (attr == null)
                        attr = attrs.OfType<FormTableColumnAttribute>().FirstOrDefault(a => a.FormType == FormTemplateType.Default);

                    if (attr != null && attr.FormFieldType == FormFieldType.Column)
                    {
                        string columnDisplayName = string.IsNullOrEmpty(attr.DisplayName) ? prop.Name : attr.DisplayName;
                        fields.Add(new FormDataColumnInfo(context, columnDisplayName)
                        {
                            FormType = formType,
                            FieldType = attr.FormFieldType,
                            PropertyName = prop.Name,
                            PropertyType = prop.PropertyType,
                            DataModelType = dataModelType,
                            BindingStringFormat = attr.BindingStringFormat,
                            FieldWidth = attr.Width,
                            TextWraping = attr.TextWraping,
                            HorizontalContentAlignment = attr.ContentAlignment,
                            BindingValueConverterType = attr.BindingValueConverterType,
                            IsVisible = attr.IsVisible,
                            IsRestricted = CheckIfRestricted(context, dataModelType, prop)
                        });
                    }
                }

            }
            return fields;
        }

        /// <summary>
        /// Get Data property info for the give field property info
        /// </summary>
        /// <param name="context"></param>
        /// <param name="formType">Form type</param>
        /// <param name="dataModelType">Data model type</param>
        /// <param name="propertyName">Property name</param>
        /// <returns>FormDataFieldInfo</returns>
        public static FormDataFieldInfo GetDataPropertyInfo(IRFServiceContext context, FormTemplateType formType, Type dataModelType, string propertyName)
        {
            // Unlike GetFieldInfo, this lookup allows an unknown property name and returns null
            // for it.
            PropertyInfo prop = dataModelType.GetProperty(propertyName);
            if (prop != null)
            {
                object[] attrs = prop.GetCustomAttributes(typeof(FormFieldAttribute), true);
                if (attrs.Length > 0)
                {
                    // The fallback is the first attribute reflection reports, not the Default
                    // entry, and the field kind is not checked, so any kind of FormFieldAttribute
                    // can be returned; for a property marked only for forms A and B, a request for
                    // form C gets whichever of the two is listed first.
                    FormFieldAttribute attr = attrs.OfType<FormFieldAttribute>().FirstOrDefault(a => a.FormType == formType) ??
                                              attrs[0] as FormFieldAttribute;
                    if (attr != null)
                    {
                        // DisplayName is passed as is, with no fallback to the property name, so
                        // an attribute without a display name gives an info object whose name is
                        // null or empty.
                        if (attr is FormBarcodeFieldAttribute)
                        {
                            var barcodeField = (FormBarcodeFieldAttribute)attr;
                            return new FormBarcodeFieldInfo(context, attr.DisplayName)
                            {
                                FormType = formType,
                                GroupName = attr.FieldGroupName,
                                FieldType = attr.FormFieldType,
                                BarcodeDisplayTextProperty = barcodeField.BarcodeDisplayTextProperty,
                                PropertyName = prop.Name,
                                PropertyType = prop.PropertyType,
                                DataModelType = dataModelType,
                                IsRestricted = CheckIfRestricted(context, dataModelType, prop)
                            };
                        }
                        else
                            return new FormDataFieldInfo(context, attr.DisplayName)
                            {
                                FormType = formType,
                                GroupName = attr.FieldGroupName,
                                FieldType = attr.FormFieldType,
                                PropertyName = prop.Name,
                                PropertyType = prop.PropertyType,
                                BindingStringFormat = attr.BindingStringFormat,
                                BindingValueConverterType = attr.BindingValueConverterType,
                                DataModelType = dataModelType,
                                FieldWidth = attr.FieldWidth,
                                FieldHeight = attr.FieldHeight,
                                FontFamily = attr.FontFamily,
                                FontSize = attr.FontSize,
                                FontWeight = attr.FontWeight,
                                Border = attr.Border,
                                TextWraping = attr.TextWraping,
                                HorizontalContentAlignment = attr.HorizontalContentAlignment,
                                BorderBrush = attr.BorderBrush,
                                BackgroundBrush = attr.BackgoundBrush,
                                ForegroundBrush = attr.ForegroundBrush,
                                StyleKey = attr.StyleKey,
                                IsRestricted = CheckIfRestricted(context, dataModelType, prop)
                            };
                    }
                }
            }
            // Null is returned only when the property does not exist or has no FormFieldAttribute
            // at all.
            return null;
        }

        /// <summary>
        /// Get the data model type from a collection of data models
        /// </summary>
        /// <param name="collectionType"></param>
        /// <returns></returns>
        public static Type GetElementType(Type collectionType)
        {
            // Examples: int[] gives int, List<Customer> gives Customer, and Dictionary<K,V> gives
            // null because it has two type arguments. A non-generic class that implements
            // IEnumerable<Customer> gives Customer, and a type that is not enumerable, or a null
            // argument, gives null.
            Type element = null;
            
            if (collectionType != null)
            {
                // A type with no interfaces cannot be enumerable, so it returns null before any
                // further checks.
                Type[] interfaces = collectionType.GetInterfaces();
                // No-interface check
                if (interfaces.Length == 0) return element;
                // collectionType is IEnumerable; 
                if (interfaces.Contains(typeof(IEnumerable)))
                {
                    // Arrays are checked first because an array type is not generic, yet its
                    // element type is available directly.
                    if (collectionType.IsArray)
                        element = collectionType.GetElementType();
                    else if (collectionType.IsGenericType)
                    {
                        // For a generic collection, the type's own single type argument is
                        // returned, whichever interface it implements.
                        Type[] types = collectionType.GetGenericArguments();
                        if (types.Length == 1)
                            element = types[0];
                    }
                    else
                        foreach (Type i in interfaces)
                        {
                            // Non-generic types are searched for an IEnumerable<T> interface;
                            // string, for instance, is found through IEnumerable<char> and gives
                            // char.
                            if (!i.IsGenericType ||
                                i.GetGenericTypeDefinition() != typeof(IEnumerable<>)) continue;
                            Type[] types = i.GetGenericArguments();
                            // The loop ends at the first IEnumerable<T> found; if a type
                            // implements it for several T, the result depends on the order
                            // GetInterfaces returns.
                            if (types.Length != 1) break;
                            element = types[0];
                            break;
                        }
                }
            }            
            return element;
        }

        #region restrictions

        /// <summary>
        /// A property is restricted when any one of its ProductRestrictionsAttribute entries
        /// matches. An entry matches on the running product, on the compliance region, or on being
        /// multi-currency dependent while the company uses a single currency.
        /// </summary>
        private static bool CheckIfRestricted(IRFServiceContext context, Type dataModelType, PropertyInfo propInfo)
        {
            // Without a type or a property there is nothing to check, so the field is treated as
            // not restricted.
            if (dataModelType == null)
                return false;
            if (propInfo == null)
                return false;

            // Product codes are compared as integers, so a match depends only on the numeric value
            // of each enum.
            var currentProduct = (int)RFResourcesProductInfo.Current.ProductCode;
            var currentRegion = RFResourcesProductInfo.Current.ComplianceRegion;


            // A property with no restriction attributes returns false here, before any repository
            // is created.
            object[] attrs = propInfo.GetCustomAttributes(typeof(ProductRestrictionsAttribute), true);
            if (attrs.Length == 0) return false;

            var rules = attrs.Cast<ProductRestrictionsAttribute>();

            // Example: for entries {Product = A} and {Region = R}, running as product B in region
            // R, the first test fails and the region test marks the field as restricted.
            bool restricted = rules.Any(p => (int)p.Product == currentProduct);
            if (!restricted)
                restricted = rules.Any(p => p.Region == currentRegion);
            //check for single currency company 
            if (!restricted && context != null && !new FormDataModelRepository(context).UseMultiCurrency)
                restricted = rules.Any(p => p.IsMultiCurrencyDependent);
           
            // The currency test runs last and only with a context, because it builds a new
            // FormDataModelRepository on each call that reaches it.
            return restricted;
        }

        #endregion
    }


    /// <summary>
    /// Utility class to build UI items from data model field information
    /// </summary>
    public static class FormsDataModelUIUtil
    {
        /// <summary>
        /// Get table formatting menu items
        /// </summary>
        /// <param name="context">Service context</param>
        /// <param name="formType">Form Type</param>
        /// <param name="dataModelType">Type of the data model</param>
        /// <returns>Menu items</returns>
        public static IEnumerable<RFRibbonMenuItem> GetTableMenuItems(IRFServiceContext context, FormTemplateType formType, Type dataModelType)
        {
            // This is an iterator, so nothing runs until the caller enumerates it, and each new
            // enumeration repeats the reflection. Items come from GetFieldInfos and so cover only
            // StandardField properties, not tables or columns; that list is never null.
            var dataFields = DataModelsUtil.GetFieldInfos(context, formType, dataModelType);
            if (dataFields != null)
            {
                foreach (var field in dataFields)
                {
                    // Each item uses the field's display name as its header and has a fixed size
                    // of 120 by 23.
                    yield return new RFRibbonMenuItem { Header = field.DisplayName, Width = 120, Height = 23 };
                }
            }
        }
    }
}
