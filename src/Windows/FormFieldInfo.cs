using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Forms.Views;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Windows
{
    #region Base Class

    public class BaseFormDataFieldInfo
    {
        protected readonly IRFServiceContext _context; 

        public BaseFormDataFieldInfo()
            :this(null, null)
        { }

        /// <summary>
        /// By default a field prints on every page with a black border. The form type starts as
        /// Unspecified until the caller sets it.
        /// </summary>
        public BaseFormDataFieldInfo(IRFServiceContext context, string displayName)
        {
            _context = context;

            DisplayName = displayName;
            IsSelected = false;
            PrintOnEveryPage = true;
            PrintOnFirstPage = false;
            PrintOnLastPage = false;

            BorderBrush = System.Windows.Media.Brushes.Black;

            FormType = FormTemplateType.Unspecified;
        }

        public string DisplayName { get; private set; }

        public bool IsSelected { get; set; }

        public bool PrintOnEveryPage { get; set; }

        public bool PrintOnFirstPage { get; set; }

        public bool PrintOnLastPage { get; set; }

        public string PropertyName { get; set; }

        public Type PropertyType { get; set; }

        public Type DataModelType { get; set; }

        public double FieldWidth { get; set; }

        public double FieldHeight { get; set; }

        public FormFieldType FieldType { get; set; }

        /// <summary>
        /// This is derived only from the flags; PrintOnEveryPage is never read here. FirstPage wins
        /// when both it and PrintOnLastPage are set. With neither set, the result is EveryPage.
        /// </summary>
        public FormControlPrintOption PrintOption { 
            get
            {
                if (PrintOnFirstPage)
                    return FormControlPrintOption.FirstPage;
                if (PrintOnLastPage)
                    return FormControlPrintOption.LastPage;
                return FormControlPrintOption.EveryPage;
            }
        }

        public Thickness Border { get; set; }

        public Brush BorderBrush { get; set; }

        public string StyleKey { get; set; }

        /// <summary>
        /// Subclasses return false to fix the print option. FormGeneralFieldInfo does this.
        /// </summary>
        public virtual bool AllowUserToChangePrintOption { 
            get
            {
                return true;
            }
        }

        public FormTemplateType FormType { get; set; }

        /// <summary>
        /// Restricted fields are filtered out of the field list window.
        /// </summary>
        public bool IsRestricted { get; set; }

    }

    #endregion Base Class

    #region DataFieldInfo Class

    public class FormDataFieldInfo : BaseFormDataFieldInfo
    {
        public FormDataFieldInfo()
            : base(null, null)
        { }

        public FormDataFieldInfo(IRFServiceContext context, string displayName) 
            : base(context, displayName)
        {
            HorizontalContentAlignment = HorizontalAlignment.Left;
        }

        // For grouping the fields in the Field List Window
        public string GroupName { get; set; }

        #region Data Binding Setup Items

        /// <summary>
        /// Get or set the Binding StringFormat property to be used when creating the controls data binding for this field.
        /// </summary>
        public string BindingStringFormat { get; set; }

        /// <summary>
        /// Get or set the type for the BindingValueConverter property to be used when creating the controls data binding for this field.
        /// </summary>
        public Type BindingValueConverterType { get; set; }

        #endregion Data Binding Setup Items

        #region Text Field Styling Items

        /// <summary>
        /// Get or set the Font Size
        /// </summary>
        public double FontSize { get; set; }

        /// <summary>
        /// Get or set the Font Family
        /// </summary>
        public FontFamily FontFamily { get; set; }

        /// <summary>
        /// Get or set the Font Weight
        /// </summary>
        public FontWeight FontWeight { get; set; }

        /// <summary>
        /// Get or set the Text Wrap Type
        /// </summary>
        public TextWrapping TextWraping { get; set; }

        /// <summary>
        /// Get or set the Item Horizontal Alignment
        /// </summary>
        public HorizontalAlignment HorizontalContentAlignment { get; set; }

        /// <summary>
        /// Get or set the Item page background highlight colour
        /// </summary>
        public Brush BackgroundBrush { get; set; }

        /// <summary>
        /// Get or set the Item page foreground colour
        /// </summary>
        public Brush ForegroundBrush { get; set; }

        #endregion Text Field Styling Items
    }

    #endregion DataFieldInfo Class

    #region BarcodeDataFieldInfo Class

    public class FormBarcodeFieldInfo : FormDataFieldInfo
    {
        public FormBarcodeFieldInfo()
            : base(null, null)
        { }

        public FormBarcodeFieldInfo(IRFServiceContext context, string displayName) 
            : base(context, displayName)
        { }

        /// <summary>
        /// Get or set the property to be displayed below the barcode (if any)
        /// </summary>
        public string BarcodeDisplayTextProperty { get; set; }

    }

    #endregion BarcodeDataFieldInfo Class

    #region TableDataFieldInfo Class

    /// <summary>
    /// Defines a DataDataField in a Form Template that represents a Table of Data that comes from a collection of Data Models.
    /// </summary>
    public class FormDataTableInfo : BaseFormDataFieldInfo
    {
        private IEnumerable<FormDataColumnInfo> _columnsInfo;

        public FormDataTableInfo()
            : this(null, null)
        { }

        public FormDataTableInfo(IRFServiceContext context, string displayName) 
            : base(context, displayName)
        {
        }

        // Define a property that returns a list of columns based on the fields in the Data Data Model only
        public IEnumerable<FormDataColumnInfo> ColumnsInfo { 
            // The columns are computed on first read from PropertyType, and FormType is used at
            // that moment. If the element type cannot be resolved, this returns null and tries
            // again on every read. Set PropertyType and FormType before first access, because a
            // computed result is never refreshed.
            get
            {
                if (_columnsInfo == null)
                    SetColumnsInfos();
                return _columnsInfo;

            }
        }

        public Type ItemRecordType { get; set; }

        // Flag whether the user want to include column headers
        public bool ShowColumnHeaders { get; set; }

        void SetColumnsInfos()
        {
            var collectionType = PropertyType;
            // PropertyType is expected to be a collection type; its element type supplies the
            // columns.
            var elementType = Components.DataModelsUtil.GetElementType(collectionType);
            if (elementType != null)
                _columnsInfo = Components.DataModelsUtil.GetTableColumnInfos(this._context, FormType, elementType);
        }
    }

    #endregion TableDataFieldInfo Class

    #region DataColumnInfo Class

    public class FormDataColumnInfo : FormDataFieldInfo

    {
        public FormDataColumnInfo()
            : this(null, null)
        { }

        public FormDataColumnInfo(IRFServiceContext context, string displayName) 
            : base(context, displayName)
        {
        }

        public bool IsVisible { get; set; }
    }

    #endregion DataColumnInfo Class

    #region GeneralFieldInfo Class

    public class FormGeneralFieldInfo : FormDataFieldInfo
    {
        #region Constructors

        public FormGeneralFieldInfo()
            : this(null, null)
        { }

        public FormGeneralFieldInfo(IRFServiceContext context, string displayName)
            : base(context, displayName)
        {
            // General fields such as Page Number are typed General, not bound to a data-model
            // property. Their print option cannot be changed by the user.
            FieldType = FormFieldType.General;
        }

        #endregion Constructors

        #region Properties

        public FormGeneralFieldType CommonFieldType { get; set; }

        #endregion Properties

        #region Overrides of FormDataFieldInfo

        /// <summary>
        /// Gets a value indicating whether [allow user to change print option].
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow user to change print option]; otherwise, <c>false</c>.
        /// </value>
        public override bool AllowUserToChangePrintOption
        {
            get
            {
                return false;
            }
        }

        #endregion Overrides of FormDataFieldInfo
    }

    #endregion GeneralFieldInfo Class
}
