// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.Core.Presentation.Documents;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Controls
{
    /// <summary>
    /// The selection every designer control, the module's too, keeps.
    /// </summary>
    public static class ControlsUtility<T>
    {
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(T), new PropertyMetadata(false));
    }

    /// <summary>
    /// The mode and print option of the host's form controls; the module's controls register
    /// their own.
    /// </summary>
    public static class FormControlProperties<T>
    {
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode", typeof(ViewMode), typeof(T), new PropertyMetadata(ViewMode.Default));

        public static readonly DependencyProperty FormControlPrintOptionProperty =
            DependencyProperty.Register("FormControlPrintOption", typeof(FormControlPrintOption), typeof(T),
                new PropertyMetadata(FormControlPrintOption.All));
    }

    /// <summary>
    /// A picture placed on a form.
    /// </summary>
    [RFComponentSerializerProvider(typeof(RFXamlComponentSerializer))]
    public class RFImage : Image, IFormControl, IRFControl, IDesignComponent, ISelectableComponent, ISnapableControl
    {
        public bool SnapToFormGrid { get; set; }

        public double SnappingGridSizeInPx { get; set; }

        public ViewMode Mode
        {
            get { return (ViewMode)GetValue(FormControlProperties<RFImage>.ModeProperty); }
            set { SetValue(FormControlProperties<RFImage>.ModeProperty, value); }
        }

        public FormControlPrintOption FormControlPrintOption
        {
            get { return (FormControlPrintOption)GetValue(FormControlProperties<RFImage>.FormControlPrintOptionProperty); }
            set { SetValue(FormControlProperties<RFImage>.FormControlPrintOptionProperty, value); }
        }

        public string RFControlId { get; set; }

        public bool CanDesign => true;

        public bool CanDelete { get; set; } = true;

        public bool CanSelect => true;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsSelected
        {
            get { return (bool)GetValue(ControlsUtility<RFImage>.IsSelectedProperty); }
            set { SetValue(ControlsUtility<RFImage>.IsSelectedProperty, value); }
        }
    }

    /// <summary>
    /// A text placed on a form. In design mode it shows a dashed border, unless a subclass
    /// suppresses it, and a selection frame when selected.
    /// </summary>
    [RFComponentSerializerProvider(typeof(RFXamlComponentSerializer))]
    public class RFTextBox : TextBox, IFormControl, IRFControl, IDesignComponent, ISelectableComponent, IRFTextComponent, ISnapableControl
    {
        public RFTextBox()
        {
            IsReadOnly = true;
            BorderThickness = new Thickness(0);
        }

        public ViewMode Mode
        {
            get { return (ViewMode)GetValue(FormControlProperties<RFTextBox>.ModeProperty); }
            set { SetValue(FormControlProperties<RFTextBox>.ModeProperty, value); }
        }

        public FormControlPrintOption FormControlPrintOption
        {
            get { return (FormControlPrintOption)GetValue(FormControlProperties<RFTextBox>.FormControlPrintOptionProperty); }
            set { SetValue(FormControlProperties<RFTextBox>.FormControlPrintOptionProperty, value); }
        }

        public Brush Stroke
        {
            get { return BorderBrush; }
            set { BorderBrush = value; }
        }

        public double StrokeThickness
        {
            get { return BorderThickness.Left; }
            set { BorderThickness = new Thickness(value); }
        }

        public string RFControlId { get; set; }

        public bool CanDesign => true;

        public bool CanDelete { get; set; } = true;

        public bool CanSelect => true;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsSelected
        {
            get { return (bool)GetValue(ControlsUtility<RFTextBox>.IsSelectedProperty); }
            set { SetValue(ControlsUtility<RFTextBox>.IsSelectedProperty, value); InvalidateVisual(); }
        }

        public bool SnapToFormGrid { get; set; }

        public double SnappingGridSizeInPx { get; set; }

        protected virtual bool SupressDashBorderAtDesignTime { get { return false; } }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            if (Mode != ViewMode.Design)
                return;

            if (IsSelected)
            {
                drawingContext.DrawRectangle(null, new Pen(Brushes.DodgerBlue, 1), new Rect(0, 0, ActualWidth, ActualHeight));
            }
            else if (!SupressDashBorderAtDesignTime)
            {
                drawingContext.DrawRectangle(null, new Pen(Brushes.Gray, 0.5) { DashStyle = DashStyles.Dash },
                    new Rect(0, 0, ActualWidth, ActualHeight));
            }
        }
    }

    /// <summary>
    /// A rectangle drawn on a form: a form control like the line, placed and printed as the
    /// other form controls are.
    /// </summary>
    [RFComponentSerializerProvider(typeof(RFXamlComponentSerializer))]
    public class RFRectangle : RFTextBox
    {
    }

    /// <summary>
    /// A line drawn on a form, placed by LeftMargin and TopMargin.
    /// </summary>
    [RFComponentSerializerProvider(typeof(RFXamlComponentSerializer))]
    public class RFLine : RFTextBox
    {
        public double LeftMargin
        {
            get { return Margin.Left; }
            set { Margin = new Thickness(value, Margin.Top, Margin.Right, Margin.Bottom); }
        }

        public double TopMargin
        {
            get { return Margin.Top; }
            set { Margin = new Thickness(Margin.Left, value, Margin.Right, Margin.Bottom); }
        }
    }

    public enum PageNumberFormat
    {
        PageOnly,
        PageCountOnly
    }

    /// <summary>
    /// The page number of a printed page; the print pages write its text.
    /// </summary>
    public class RFPageNumber : RFTextBox
    {
        public RFPageNumber()
        {
            Text = "Page #";
        }

        public PageNumberFormat PageNumberFormat { get; set; }
    }

    /// <summary>
    /// A barcode of a data field, with the text of another field under it.
    /// </summary>
    public class FormBarcodeLabel : RFTextBox, IFormDataFieldControl
    {
        public string DataField { get; set; }

        public string TextField { get; set; }

        public object FormDataContext { get; set; }
    }

    public class RFTextWatermark : RFWatermark
    {
        public string Text { get; set; }

        public FontFamily FontFamily { get; set; } = new FontFamily("Arial");

        public double FontSize { get; set; } = 72;

        public Brush TextColor { get; set; } = Brushes.LightGray;

        public double Opacity { get; set; } = 0.5;

        public bool IsDiagonal { get; set; }
    }

    public class RFPictureWatermark : RFWatermark
    {
        public ImageSource Image { get; set; }

        public double Opacity { get; set; } = 0.5;
    }

    /// <summary>
    /// The small icons drawn on a control in design mode for its print option.
    /// </summary>
    public static class FormControlUtil
    {
        public static ImageSource GetImage(FormControlPrintOption option)
        {
            var text = new FormattedText(option == FormControlPrintOption.Editable ? "E" : "S", CultureInfo.InvariantCulture,
                FlowDirection.LeftToRight, new Typeface("Arial"), 10, Brushes.DimGray, 1.0);
            var drawing = new GeometryDrawing(Brushes.DimGray, null, text.BuildGeometry(new Point()));
            return new DrawingImage(drawing);
        }
    }

    public static class PrintUtiity
    {
        public static T GetVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                var found = child as T ?? GetVisualChild<T>(child);
                if (found != null)
                    return found;
            }

            return null;
        }

        public static void GetVisualChildren<T>(DependencyObject parent, List<T> children) where T : DependencyObject
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T typed)
                {
                    children.Add(typed);
                }

                GetVisualChildren(child, children);
            }
        }
    }

    public class RFRibbonComboBox : ComboBox
    {
        public IEnumerable<T> GetItems<T>()
        {
            return Items.OfType<T>();
        }

        public T GetSelectedItem<T>()
        {
            return SelectedItem is T item ? item : default(T);
        }
    }
}
