/*
 * A borderless rich text box for forms that draws design-time cues and forwards a form data
 * context. When Mode is Design, OnRender adds a dashed outline if there is no visible border, plus
 * a small icon for the Editable or Selectable print option. A change to either property calls an
 * overridable hook and then redraws. FormDataContext is copied into the ordinary DataContext, and
 * on template application the control looks up the enclosing FormView to learn its DataModelType.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using System.ComponentModel;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    [RFComponentSerializerProvider(typeof(FormRichTextTextboxSerialzer))]
    public class FormRichTextBox : RichTextBox, IFormDataBoundControl, IFormControl, IRFControl, ISnapableControl
    {
        /// <summary>
        /// Any value other than Design makes OnRender draw nothing beyond the base rendering.
        /// </summary>
        static public DependencyProperty ModeProperty = DependencyProperty.Register(
        "Mode",
        typeof(ViewMode),
        typeof(FormRichTextBox),
        new PropertyMetadata(ViewMode.Default, OnModePropertyChanged));


        static public DependencyProperty FormControlPrintOptionProperty = DependencyProperty.Register(
        "FormControlPrintOption",
        typeof(FormControlPrintOption),
        typeof(FormRichTextBox),
        new PropertyMetadata(FormControlPrintOption.Printable, OnFormControlPrintOptionChanged));

        public FormRichTextBox()
            : base()
        {
            // Left and Top alignment keep the box at its own size where it is placed instead of
            // stretching across the panel; the transparent zero-width border is what makes
            // OnRender add the design outline.
            HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            VerticalAlignment = System.Windows.VerticalAlignment.Top;
            BorderBrush = Brushes.Transparent;
            BorderThickness = new Thickness(0);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            if (Mode == ViewMode.Design)
            {
                // ReferenceEquals matches only the shared Brushes.Transparent instance, so another
                // fully transparent brush paired with a non-zero thickness gets no outline.
                if (ReferenceEquals(BorderBrush, Brushes.Transparent) || (BorderThickness == new Thickness(0)))
                {
                    // The rectangle is one pixel wider and taller than the control, so the dashes
                    // fall just outside its right and bottom edges.
                    drawingContext.DrawRectangle(Brushes.Transparent, new Pen(Brushes.Black, 0.6) { DashStyle = DashStyles.Dash }, new Rect(0, 0, ActualWidth + 1, ActualHeight + 1));
                }
            }
            if (Mode == ViewMode.Design)
            {
                // For a box 200 wide the 12 by 12 icon spans x 199 to 211, straddling the right
                // edge; Printable and any other value draw no icon.
                switch (FormControlPrintOption)
                {
                    case FormControlPrintOption.Editable:
                        var data = FormControlUtil.GetImage(FormControlPrintOption.Editable);
                        drawingContext.DrawImage(data, new Rect(ActualWidth - 1, 0, 12, 12));
                        break;
                    case FormControlPrintOption.Selectable:
                        var dataSource = FormControlUtil.GetImage(FormControlPrintOption.Selectable);
                        drawingContext.DrawImage(dataSource, new Rect(ActualWidth - 1, 0, 12, 12));
                        break;
                    default:
                        break;
                }
            }
            
        }

        /// <summary>
        /// Mode is a dependency property so it can be bound; changing it, like a print-option
        /// change, redraws the control, whose design outline and icon depend on it.
        /// </summary>
        public ViewMode Mode
        {
            get { return (ViewMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        private static void OnModePropertyChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            var control = dObj as FormRichTextBox;
            if (control == null) return;

            control.OnModeChanged(dObj, e);
            control.InvalidateVisual();
        }

        /// <summary>
        /// Empty hook for subclasses; it runs before the redraw, so any state it changes is already
        /// in place when OnRender runs.
        /// </summary>
        protected virtual void OnModeChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
        }

        public FormControlPrintOption FormControlPrintOption
        {
            get { return (FormControlPrintOption)GetValue(FormControlPrintOptionProperty); }
            set { SetValue(FormControlPrintOptionProperty, value); }
        }

        /// <summary>
        /// Public empty hook, called before the redraw on every print-option change.
        /// </summary>
        public virtual void OnPrintOptionChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
        }

        private static void OnFormControlPrintOptionChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            var control = dObj as FormRichTextBox;
            if (control == null) return;

            control.OnPrintOptionChanged(dObj, e);
            control.InvalidateVisual();
        }

        /// <summary>
        /// <see cref="IRFControl.RFControlId"/>
        /// </summary>
        public string RFControlId
        {
            get;
            set;
        }

        public static readonly DependencyProperty FormDataContextProperty =
            DependencyProperty.Register("FormDataContext", typeof(object), typeof(FormRichTextBox),
                                        new FrameworkPropertyMetadata(null, FormDataContextChanged,
                                                                      CoerceFormDataContext));

        /// <summary>
        /// <see cref="IFormDataBoundControl.FormDataContext"/>
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object FormDataContext
        {
            get { return GetValue(FormDataContextProperty); }
            set { SetValue(FormDataContextProperty, value); }
        }

        /// <summary>
        /// Copies the new value into DataContext, so a null FormDataContext gives the box a local
        /// null DataContext instead of the inherited one.
        /// </summary>
        private static void FormDataContextChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {

            var component = dObj as FormRichTextBox;
            if (component == null) return;
            component.DataContext = e.NewValue;
        }

        /// <summary>
        /// Accepts every value unchanged.
        /// </summary>
        private static object CoerceFormDataContext(DependencyObject dObj, object obj)
        {
            return obj;
        }


        public Type DataModelType
        {
            get;
            set;
        }

        /// <summary>
        /// Starts at the logical Parent and then climbs the visual tree; if no FormView is reached,
        /// DataModelType stays null.
        /// </summary>
        private void GetModelType()
        {
            DependencyObject parent = Parent;
            while (parent != null && !(parent is FormView))
            {
                parent = System.Windows.Media.VisualTreeHelper.GetParent(parent);
            }

            if (parent is FormView)
                this.DataModelType = ((FormView)parent).DataModelType;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // A type set beforehand is kept; a null one is looked up again on each later template
            // application.
            if (DataModelType == null)
            {
                this.GetModelType();
            }
        }

        /// <summary>
        /// Stored only; nothing in this class reads the snapping settings.
        /// </summary>
        public bool SnapToFormGrid { get; set; }


        public double SnappingGridSizeInPx { get; set; }
    }
}
