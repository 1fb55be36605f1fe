// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Windows;
using System.Windows.Media;

namespace VALNEVIK.Huxley.RF.API.FormTemplates.DataModels
{
    /// <summary>
    /// What a data-model property gives a form: a field (a single value), a table (a collection)
    /// or a column of a table. The field list reads standard fields and grid tables, and the form
    /// view inserts fields and tables, so each kind has both of its names; general fields such as
    /// the page number are fields too.
    /// </summary>
    public enum FormFieldType
    {
        Field = 0,
        StandardField = Field,
        General = Field,
        Table = 1,
        GridTable = Table,
        Column = 2
    }

    /// <summary>
    /// Marks a data-model property as a field of the forms of FormType (Default: of every form).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class FormFieldAttribute : Attribute
    {
        public FormTemplateType FormType { get; set; }

        public FormFieldType FormFieldType { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// The group the field list shows the field under.
        /// </summary>
        public string FieldGroupName { get; set; }

        public string BindingStringFormat { get; set; }

        public Type BindingValueConverterType { get; set; }

        public string StyleKey { get; set; }

        public double FieldWidth { get; set; }

        public double FieldHeight { get; set; }

        public double FontSize { get; set; }

        public string FontFamilyName { get; set; } = "Arial";

        public bool Bold { get; set; }

        public double BorderWidth { get; set; }

        public TextWrapping TextWraping { get; set; }

        public HorizontalAlignment HorizontalContentAlignment { get; set; }

        public FontFamily FontFamily
        {
            get { return new FontFamily(FontFamilyName); }
        }

        public FontWeight FontWeight
        {
            get { return Bold ? FontWeights.Bold : FontWeights.Normal; }
        }

        public Thickness Border
        {
            get { return new Thickness(BorderWidth); }
        }

        public Brush BorderBrush
        {
            get { return Brushes.Transparent; }
        }

        public Brush BackgoundBrush
        {
            get { return Brushes.Transparent; }
        }

        public Brush ForegroundBrush
        {
            get { return Brushes.Black; }
        }
    }

    /// <summary>
    /// A field printed as a barcode, with the text of another property below it.
    /// </summary>
    public class FormBarcodeFieldAttribute : FormFieldAttribute
    {
        public string BarcodeDisplayTextProperty { get; set; }
    }

    /// <summary>
    /// Marks a collection property as a table of the forms of FormType.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class FormTableAttribute : Attribute
    {
        public FormTemplateType FormType { get; set; }

        public FormFieldType FormFieldType { get; set; } = FormFieldType.GridTable;

        public string DisplayName { get; set; }

        public string StyleKey { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public bool ShowColumnHeaders { get; set; } = true;
    }

    /// <summary>
    /// Marks a property of a table's item as a column of the forms of FormType.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class FormTableColumnAttribute : Attribute
    {
        public FormTemplateType FormType { get; set; }

        public FormFieldType FormFieldType { get; set; } = FormFieldType.Column;

        public string DisplayName { get; set; }

        public string BindingStringFormat { get; set; }

        public Type BindingValueConverterType { get; set; }

        public double Width { get; set; }

        public TextWrapping TextWraping { get; set; }

        public HorizontalAlignment ContentAlignment { get; set; }

        public bool IsVisible { get; set; } = true;
    }

    /// <summary>
    /// Marks a column that only a foreign-currency document shows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignCurrencyOnlyColumnAttribute : Attribute
    {
    }

}
