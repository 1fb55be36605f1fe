/*
 * Extends the WPF DataGrid text column with dependency properties for header and cell formatting,
 * and keeps HeaderStyle and CellStyle as sealed styles derived from shared base styles that
 * FormControlsStyleFactory looks up by key. A sealed style cannot be edited, so each change of
 * alignment, padding or wrapping builds a new style. The current horizontal content alignment
 * lives in those styles' setters and is read back from them when a rebuild must keep it. Width,
 * display index, visibility, header background and cells background changes are reported through
 * ColumnPropertyChanged, and the first four are also forwarded to an owning FormTable.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.Forms.Controls.Styles;

namespace VALNEVIK.Huxley.RF.Forms.Controls;

public class FormTableColumn : DataGridTextColumn
{
    /// <summary>
    /// Default Left. Any change rebuilds both the cell and the header style with the new value,
    /// which replaces alignments set earlier through HeaderTextAlignment or CellsTextAlignment.
    /// </summary>
    public static readonly DependencyProperty ContentAlignmentProperty =
        DependencyProperty.Register(
            "ContentAlignment",
            typeof(HorizontalAlignment),
            typeof(FormTableColumn),
            new UIPropertyMetadata(HorizontalAlignment.Left, OnContentAlignmentPropertyChanged));

    /// <summary>
    /// Default Wrap. The value picks the base cell style: Wrap selects the wrapping style and any
    /// other value selects the default one.
    /// </summary>
    public static readonly DependencyProperty TextWrappingProperty =
        DependencyProperty.Register(
            "TextWrapping",
            typeof(TextWrapping),
            typeof(FormTableColumn),
            new UIPropertyMetadata(TextWrapping.Wrap, OnTextWrappingPropertyChanged));

    /// <summary>
    /// Not applied to the column as a style; when it changes, only its setters for
    /// ContentAlignment, TextWrapping and Width are read and copied onto the column.
    /// </summary>
    public static readonly DependencyProperty ColumnStyleProperty =
        DependencyProperty.Register(
            "ColumnStyle",
            typeof(Style),
            typeof(FormTableColumn),
            new UIPropertyMetadata(null,
                OnColumnStylePropertyChanged));

    public static readonly DependencyProperty HeaderVisibilityProperty =
        DependencyProperty.Register(
            "HeaderVisibility",
            typeof(Visibility),
            typeof(FormTableColumn),
            new UIPropertyMetadata(Visibility.Visible));

    /// <summary>
    /// Default false; only a change to true has an effect, through OnIsRestrictedPropertyChanged.
    /// </summary>
    public static readonly DependencyProperty IsRestrictedProperty =
        DependencyProperty.Register(
            "IsRestricted",
            typeof(bool),
            typeof(FormTableColumn),
            new UIPropertyMetadata(false, OnIsRestrictedPropertyChanged));

    public static readonly DependencyProperty HeaderForegroundProperty =
        DependencyProperty.Register(
            "HeaderForeground",
            typeof(Brush),
            typeof(FormTableColumn),
            new UIPropertyMetadata(Brushes.Black));

    /// <summary>
    /// Changes are forwarded by OnPropertyChanged to the owning FormTable and raised through
    /// ColumnPropertyChanged.
    /// </summary>
    public static readonly DependencyProperty HeaderBackgroundProperty =
        DependencyProperty.Register(
            "HeaderBackground",
            typeof(Brush),
            typeof(FormTableColumn),
            new UIPropertyMetadata(Brushes.LightGray));

    public static readonly DependencyProperty HeaderFontSizeProperty =
        DependencyProperty.Register(
            "HeaderFontSize",
            typeof(double),
            typeof(FormTableColumn),
            new UIPropertyMetadata(12.0, OnHeaderFontSizePropertyChanged));

    public static readonly DependencyProperty HeaderFontFamilyProperty =
        DependencyProperty.Register(
            "HeaderFontFamily",
            typeof(FontFamily),
            typeof(FormTableColumn),
            new UIPropertyMetadata(null));

    public static readonly DependencyProperty HeaderFontWeightProperty =
        DependencyProperty.Register(
            "HeaderFontWeight",
            typeof(FontWeight),
            typeof(FormTableColumn),
            new UIPropertyMetadata(FontWeights.Normal));

    public static readonly DependencyProperty HeaderFontStyleProperty =
        DependencyProperty.Register(
            "HeaderFontStyle",
            typeof(FontStyle),
            typeof(FormTableColumn),
            new UIPropertyMetadata(FontStyles.Normal));

    public static readonly DependencyProperty HeaderTextDecorationsProperty =
        DependencyProperty.Register(
            "HeaderTextDecorations",
            typeof(TextDecorationCollection),
            typeof(FormTableColumn),
            new UIPropertyMetadata(null));

    /// <summary>
    /// Default Left; a change rebuilds only the header style and leaves ContentAlignment and the
    /// cell style as they are.
    /// </summary>
    public static readonly DependencyProperty HeaderTextAlignmentProperty =
        DependencyProperty.Register(
            "HeaderTextAlignment",
            typeof(TextAlignment),
            typeof(FormTableColumn),
            new UIPropertyMetadata(TextAlignment.Left,
                OnHeaderTextAlignmentPropertyChanged));

    public static readonly DependencyProperty CellsForegroundProperty =
        DependencyProperty.Register(
            "CellsForeground",
            typeof(Brush),
            typeof(FormTableColumn),
            new UIPropertyMetadata(Brushes.Black));

    /// <summary>
    /// Default null. A change is raised through ColumnPropertyChanged by its callback, but
    /// OnPropertyChanged does not pass it to the FormTable, unlike HeaderBackground.
    /// </summary>
    public static readonly DependencyProperty CellsBackgroundProperty =
        DependencyProperty.Register(
            "CellsBackground",
            typeof(Brush),
            typeof(FormTableColumn),
            new UIPropertyMetadata(null,
                OnCellsBackgroundPropertyChanged));

    /// <summary>
    /// The FontFamily default is created once with the metadata, so every column that sets no value
    /// of its own shares that instance.
    /// </summary>
    public static readonly DependencyProperty CellsFontFamilyProperty =
        DependencyProperty.Register(
            "CellsFontFamily",
            typeof(FontFamily),
            typeof(FormTableColumn),
            new UIPropertyMetadata(new FontFamily("Arial")));

    public static readonly DependencyProperty CellsFontSizeProperty =
        DependencyProperty.Register(
            "CellsFontSize",
            typeof(double),
            typeof(FormTableColumn),
            new UIPropertyMetadata(11.0));

    public static readonly DependencyProperty CellsFontWeightProperty =
        DependencyProperty.Register(
            "CellsFontWeight",
            typeof(FontWeight),
            typeof(FormTableColumn),
            new UIPropertyMetadata(FontWeights.Normal));

    public static readonly DependencyProperty CellsFontStyleProperty =
        DependencyProperty.Register(
            "CellsFontStyle",
            typeof(FontStyle),
            typeof(FormTableColumn),
            new UIPropertyMetadata(FontStyles.Normal));

    public static readonly DependencyProperty CellsTextDecorationsProperty =
        DependencyProperty.Register(
            "CellsTextDecorations",
            typeof(TextDecorationCollection),
            typeof(FormTableColumn),
            new UIPropertyMetadata(null));

    /// <summary>
    /// Padding applied to both the header and the cell style; it defaults to 3 on the left and
    /// right and 0 on the top and bottom.
    /// </summary>
    private Thickness _padding = new(3, 0, 3, 0);

    /// <summary>
    /// ResetColumnStyles builds the first header and cell styles here, so a new column always has
    /// both styles. Because TextWrapping is Wrap, its cell style is based on the wrapping cell
    /// style.
    /// </summary>
    public FormTableColumn()
    {
        TextWrapping = TextWrapping.Wrap;
        ResetColumnStyles();
    }

    /// <summary>
    /// Hides the base FontSize so that a set value passes through FontSizeConverter's string
    /// parsing before it is stored in the inherited FontSizeProperty; the getter returns the base
    /// value unchanged.
    /// </summary>
    [TypeConverter(typeof(FontSizeConverter))]
    public new double FontSize
    {
        get => base.FontSize;
        set
        {
            var converter = new FontSizeConverter();
            var objectValue = converter.ConvertFromString(value.ToString());
            SetValue(FontSizeProperty, objectValue);
        }
    }

    public string DataField { get; set; }

    /// <summary>
    /// A plain Binding gets the current UI culture as its ConverterCulture before it is stored, so
    /// its converter gets that culture. Other BindingBase kinds and null pass through unchanged.
    /// The passed Binding object itself is modified.
    /// </summary>
    public override BindingBase Binding
    {
        get => base.Binding;
        set
        {
            if (value is Binding binding)
            {
                binding.ConverterCulture = CultureInfo.CurrentUICulture;
                base.Binding = binding;
            }
            else
            {
                base.Binding = value;
            }
        }
    }

    public HorizontalAlignment ContentAlignment
    {
        get => (HorizontalAlignment)GetValue(ContentAlignmentProperty);
        set => SetValue(ContentAlignmentProperty, value);
    }

    private static void OnContentAlignmentPropertyChanged(DependencyObject dObj,
        DependencyPropertyChangedEventArgs e)
    {
        // Both styles are rebuilt without an explicit alignment, so each takes the new
        // ContentAlignment.
        if (dObj is not FormTableColumn column) return;
        column.CreateCellStyle();
        column.CreateHeaderStyle();
    }

    /// <summary>
    /// With a null argument the header takes ContentAlignment; callers that must keep the current
    /// header alignment pass the one read from HeaderStyle. If the factory finds no
    /// ColumnHeaderStyle, BasedOn is null and the style carries only the alignment and padding
    /// setters.
    /// </summary>
    private void CreateHeaderStyle(HorizontalAlignment? horizontalAlignment = null)
    {
        var headerStyle = FormControlsStyleFactory.GetStyle("ColumnHeaderStyle");
        var dataGridColumnHeaderStyle = new Style(typeof(DataGridColumnHeader), headerStyle);
        if (horizontalAlignment != null)
        {
            var setter = new Setter(Control.HorizontalContentAlignmentProperty, horizontalAlignment.Value);
            dataGridColumnHeaderStyle.Setters.Add(setter);
        }
        else
        {
            var setter = new Setter(Control.HorizontalContentAlignmentProperty, ContentAlignment);
            dataGridColumnHeaderStyle.Setters.Add(setter);
        }

        var paddingSetter = new Setter(Control.PaddingProperty, Padding);
        dataGridColumnHeaderStyle.Setters.Add(paddingSetter);

        // Sealed before assignment; a later change goes through a new call to this method rather
        // than through edits to this instance.
        dataGridColumnHeaderStyle.Seal();

        HeaderStyle = dataGridColumnHeaderStyle;
    }

    /// <summary>
    /// The base style depends on TextWrapping at call time. For example, after TextWrapping becomes
    /// NoWrap, the next call bases the cell style on GridCellDefaultStyle.
    /// </summary>
    private void CreateCellStyle(HorizontalAlignment? horizontalAlignment = null)
    {
        var cellStyle = FormControlsStyleFactory.GetStyle(TextWrapping == TextWrapping.Wrap
            ? "GridCellStyleWithTextWrap"
            : "GridCellDefaultStyle");

        var style = new Style(typeof(DataGridCell), cellStyle);
        // Stretching the cell across the column width lets HorizontalContentAlignment place the
        // text anywhere inside that full width.
        var setter = new Setter(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
        style.Setters.Add(setter);

        var paddingSetter = new Setter(Control.PaddingProperty, Padding);
        style.Setters.Add(paddingSetter);

        if (horizontalAlignment != null)
        {
            var alignmentSetter = new Setter(Control.HorizontalContentAlignmentProperty, horizontalAlignment.Value);
            style.Setters.Add(alignmentSetter);
        }
        else
        {
            var alignmentSetter = new Setter(Control.HorizontalContentAlignmentProperty, ContentAlignment);
            style.Setters.Add(alignmentSetter);
        }

        style.Seal();
        CellStyle = style;
    }

    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        // Changes to Width, DisplayIndex, HeaderBackground and Visibility are all forwarded to the
        // owning FormTable, when there is one.
        if (e.Property == WidthProperty || e.Property == DisplayIndexProperty || e.Property == HeaderBackgroundProperty || e.Property == VisibilityProperty)
        {
            // The owner is notified first, then ColumnPropertyChanged is raised; the event is
            // raised whether or not the column belongs to a FormTable.
            if (DataGridOwner is FormTable formTable) formTable.OnColumnPropertyChanged(this, e);

            RaiseColumnPropertyChangedEvent(e.Property, e.OldValue, e.NewValue);
        }
    }

    public TextWrapping TextWrapping
    {
        get => (TextWrapping)GetValue(TextWrappingProperty);
        set => SetValue(TextWrappingProperty, value);
    }

    /// <summary>
    /// When CellStyle is still null, GetContentAlignment gives null and the rebuilt cell style
    /// falls back to ContentAlignment.
    /// </summary>
    private static void OnTextWrappingPropertyChanged(DependencyObject dObj,
        DependencyPropertyChangedEventArgs e)
    {
        // The cells keep the alignment their style has.
        if (dObj is FormTableColumn column) column.CreateCellStyle(GetContentAlignment(column.CellStyle));
    }

    /// <summary>
    /// Rebuilds both styles from ContentAlignment and the current Padding and TextWrapping. This
    /// drops any alignment set through HeaderTextAlignment or CellsTextAlignment and any style
    /// assigned directly to HeaderStyle or CellStyle.
    /// </summary>
    public void ResetColumnStyles()
    {
        HeaderStyle = null;
        CellStyle = null;
        CreateHeaderStyle();
        CreateCellStyle();
    }

    /// <summary>
    /// A plain field rather than a dependency property, so it cannot be a binding target. Changing
    /// the default 3,0,3,0 to 5,0,5,0, for example, rebuilds both styles with a new padding setter.
    /// </summary>
    public Thickness Padding
    {
        get => _padding;
        set
        {
            // An equal value is ignored, which avoids rebuilding both sealed styles for no change.
            // The header and the cells keep the alignment their styles have.
            if (_padding.Equals(value)) return;
            _padding = value;
            CreateHeaderStyle(GetContentAlignment(HeaderStyle));
            CreateCellStyle(GetContentAlignment(CellStyle));
        }
    }

    /// <summary>
    /// The content alignment a style sets, or null when it sets none.
    /// </summary>
    private static HorizontalAlignment? GetContentAlignment(Style style)
    {
        // Only Setter entries are searched and the first one for HorizontalContentAlignment wins;
        // a null style yields null through the null-conditional chain.
        return (HorizontalAlignment?)style?.Setters.OfType<Setter>().FirstOrDefault(s => s.Property == Control.HorizontalContentAlignmentProperty)?.Value;
    }

    public Style ColumnStyle
    {
        get => (Style)GetValue(ColumnStyleProperty);
        set => SetValue(ColumnStyleProperty, value);
    }

    private static void OnColumnStylePropertyChanged(DependencyObject dObj,
        DependencyPropertyChangedEventArgs e)
    {
        // A null or empty style changes nothing, so setting ColumnStyle back to null keeps the
        // values copied from the previous style.
        if (dObj is not FormTableColumn column) return;
        if (column.ColumnStyle == null) return;
        if (column.ColumnStyle.Setters.Count <= 0) return;

        var setters = column.ColumnStyle.Setters.OfType<Setter>();
        // SingleOrDefault throws when the style holds two setters for the same one of these
        // properties.
        var setter = setters.SingleOrDefault(s => s.Property == ContentAlignmentProperty);
        // The order matters. Setting ContentAlignment first rebuilds both styles; a TextWrapping
        // change then rebuilds the cell style and reads back the alignment that was just applied.
        if (setter != null) column.SetValue(ContentAlignmentProperty, setter.Value);

        var wrapping = setters.SingleOrDefault(s => s.Property == TextWrappingProperty);
        if (wrapping != null) column.SetValue(TextWrappingProperty, wrapping.Value);

        var width = setters.SingleOrDefault(s => s.Property == WidthProperty);
        // The setter value goes to SetValue unchanged, so it must already be a DataGridLength.
        if (width != null) column.SetValue(WidthProperty, width.Value);
    }

    public void SetResourceReference(DependencyProperty property, object name)
    {
    }

    public override string ToString()
    {
        // A header that is only whitespace does not count; a non-blank header is returned
        // untrimmed. For example, header " " with a binding path "Name" gives "Name".
        if (!string.IsNullOrEmpty(Header?.ToString()?.Trim())) return Header.ToString()!;

        if (Binding is Binding { Path: not null } binding) return binding.Path.Path;

        return base.ToString()!;
    }

    public Visibility HeaderVisibility
    {
        get => (Visibility)GetValue(HeaderVisibilityProperty);
        set => SetValue(HeaderVisibilityProperty, value);
    }

    public bool IsRestricted
    {
        get => (bool)GetValue(IsRestrictedProperty);
        set => SetValue(IsRestrictedProperty, value);
    }

    private static void OnIsRestrictedPropertyChanged(DependencyObject dependencyObject,
        DependencyPropertyChangedEventArgs eventArgs)
    {
        // Setting IsRestricted back to false leaves both visibilities collapsed. Collapsing
        // Visibility also passes through OnPropertyChanged, which forwards the change to the
        // owner.
        if (dependencyObject is not FormTableColumn column) return;

        if (!column.IsRestricted) return;

        column.Visibility = Visibility.Collapsed;
        column.HeaderVisibility = Visibility.Collapsed;
    }


    #region Header Formatting Properties

    /// <summary>
    ///     This property determines the Font Color of a formtable Header
    /// </summary>
    public Brush HeaderForeground
    {
        get => (Brush)GetValue(HeaderForegroundProperty);
        set => SetValue(HeaderForegroundProperty, value);
    }

    /// <summary>
    ///     This property determines the Header Background color of a forntable Header
    /// </summary>
    public Brush HeaderBackground
    {
        get => (Brush)GetValue(HeaderBackgroundProperty);
        set => SetValue(HeaderBackgroundProperty, value);
    }

    /// <summary>
    ///     This property determines the Font Size of FormTable Header
    /// </summary>
    public double HeaderFontSize
    {
        get => (double)GetValue(HeaderFontSizeProperty);
        set => SetValue(HeaderFontSizeProperty, value);
    }

    private static void OnHeaderFontSizePropertyChanged(DependencyObject dependencyObject,
        DependencyPropertyChangedEventArgs args)
    {
    }

    /// <summary>
    ///     This property determines the Font Family of a FormTable Header
    /// </summary>
    public FontFamily HeaderFontFamily
    {
        get => (FontFamily)GetValue(HeaderFontFamilyProperty);
        set => SetValue(HeaderFontFamilyProperty, value);
    }

    /// <summary>
    ///     This property determines the Font Weight of a FormTable Header
    /// </summary>
    public FontWeight HeaderFontWeight
    {
        get => (FontWeight)GetValue(HeaderFontWeightProperty);
        set => SetValue(HeaderFontWeightProperty, value);
    }

    /// <summary>
    ///     This property determines the Font Style of a FormTable Header
    /// </summary>
    public FontStyle HeaderFontStyle
    {
        get => (FontStyle)GetValue(HeaderFontStyleProperty);
        set => SetValue(HeaderFontStyleProperty, value);
    }

    /// <summary>
    ///     This property determines the text decoration of a Formtable header
    /// </summary>
    public TextDecorationCollection HeaderTextDecorations
    {
        get => (TextDecorationCollection)GetValue(HeaderTextDecorationsProperty);
        set => SetValue(HeaderTextDecorationsProperty, value);
    }

    /// <summary>
    ///     This property determines the position of header contents within a column header
    /// </summary>
    public TextAlignment HeaderTextAlignment
    {
        get => (TextAlignment)GetValue(HeaderTextAlignmentProperty);
        set => SetValue(HeaderTextAlignmentProperty, value);
    }

    private static void OnHeaderTextAlignmentPropertyChanged(DependencyObject dependencyObject,
        DependencyPropertyChangedEventArgs args)
    {
        if (dependencyObject is not FormTableColumn column) return;

        var alignment = HorizontalAlignment.Left;
        // Justify matches no case and keeps the Left default.
        switch ((TextAlignment)args.NewValue)
        {
            case TextAlignment.Left:
                alignment = HorizontalAlignment.Left;
                break;
            case TextAlignment.Right:
                alignment = HorizontalAlignment.Right;
                break;
            case TextAlignment.Center:
                alignment = HorizontalAlignment.Center;
                break;
        }

        // Only the header is rebuilt, so the cells keep their own alignment.
        column.CreateHeaderStyle(alignment);
    }

    #endregion

    #region Data Cell Formatting Properties

    /// <summary>
    ///     This property determines the Font Color of a FormTable Cell
    /// </summary>
    public Brush CellsForeground
    {
        get => (Brush)GetValue(CellsForegroundProperty);
        set => SetValue(CellsForegroundProperty, value);
    }

    /// <summary>
    ///     This property determines the Background color of a FormTable cell
    /// </summary>
    public Brush CellsBackground
    {
        get => (Brush)GetValue(CellsBackgroundProperty);
        set => SetValue(CellsBackgroundProperty, value);
    }

    private static void OnCellsBackgroundPropertyChanged(DependencyObject dependencyObject,
        DependencyPropertyChangedEventArgs args)
    {
        if (dependencyObject is not FormTableColumn column) return;

        // Raised directly here because OnPropertyChanged does not raise the event for this
        // property.
        column.RaiseColumnPropertyChangedEvent(CellsBackgroundProperty, args.OldValue, args.NewValue);
    }

    /// <summary>
    ///     This event is raised when any of following properties gets changed
    ///     1) CellsBackground
    ///     2) Width, DisplayIndex, HeaderBackground or Visibility
    /// </summary>
    public event DependencyPropertyChangedEventHandler ColumnPropertyChanged;

    /// <summary>
    /// Each raise builds new event args with this column as the sender; with no subscribers nothing
    /// is created.
    /// </summary>
    private void RaiseColumnPropertyChangedEvent(DependencyProperty property, object oldValue, object newValue)
    {
        if (ColumnPropertyChanged != null)
            ColumnPropertyChanged(this, new DependencyPropertyChangedEventArgs(property, oldValue, newValue));
    }

    /// <summary>
    ///     This property determines the Font Family of a FormTable Cell
    /// </summary>
    public FontFamily CellsFontFamily
    {
        get => (FontFamily)GetValue(CellsFontFamilyProperty);
        set => SetValue(CellsFontFamilyProperty, value);
    }

    /// <summary>
    ///     This property determines the Font Size of a FormTable Cell
    /// </summary>
    public double CellsFontSize
    {
        get => (double)GetValue(CellsFontSizeProperty);
        set => SetValue(CellsFontSizeProperty, value);
    }

    /// <summary>
    ///     This property determines the position of column contents within a cell
    /// </summary>
    public TextAlignment CellsTextAlignment
    {
        // Not stored anywhere. The value is read back from the current CellStyle's alignment
        // setter, so it reflects whatever last built that style.
        get => GetHorizontalAlignment();
        // Setting rebuilds the cell style with the mapped alignment; ContentAlignment keeps its
        // old value.
        set => OnCellsTextAlignmentPropertyChanged(value);
    }

    public TextAlignment GetHorizontalAlignment()
    {
        // No style or no alignment setter counts as Left.
        var horizontalAlignment = GetContentAlignment(CellStyle) ?? HorizontalAlignment.Left;

        switch (horizontalAlignment)
        {
            case HorizontalAlignment.Center:
                return TextAlignment.Center;
            case HorizontalAlignment.Right:
                return TextAlignment.Right;
            // Stretch and Left both map to Left. For example, a cell style holding Stretch reports
            // TextAlignment.Left.
            default:
                return TextAlignment.Left;
        }
    }

    /// <summary>
    /// Justify matches no case and becomes Left. A later ContentAlignment change or
    /// ResetColumnStyles replaces the alignment set here.
    /// </summary>
    private void OnCellsTextAlignmentPropertyChanged(TextAlignment textAlignment)
    {
        var alignment = HorizontalAlignment.Left;
        switch (textAlignment)
        {
            case TextAlignment.Left:
                alignment = HorizontalAlignment.Left;
                break;
            case TextAlignment.Right:
                alignment = HorizontalAlignment.Right;
                break;
            case TextAlignment.Center:
                alignment = HorizontalAlignment.Center;
                break;
        }

        CreateCellStyle(alignment);
    }

    /// <summary>
    ///     This property determines the Font Weight of a FormTable Cell
    /// </summary>
    public FontWeight CellsFontWeight
    {
        get => (FontWeight)GetValue(CellsFontWeightProperty);
        set => SetValue(CellsFontWeightProperty, value);
    }

    /// <summary>
    ///     This property determines the Font Style of a FormTalbe Cell
    /// </summary>
    public FontStyle CellsFontStyle
    {
        get => (FontStyle)GetValue(CellsFontStyleProperty);
        set => SetValue(CellsFontStyleProperty, value);
    }

    /// <summary>
    ///     This properyt determines the text decoration of a FormTable Cell
    /// </summary>
    public TextDecorationCollection CellsTextDecorations
    {
        get => (TextDecorationCollection)GetValue(CellsTextDecorationsProperty);
        set => SetValue(CellsTextDecorationsProperty, value);
    }

    #endregion
}
