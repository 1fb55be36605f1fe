/*
 * A TextBox for editing a FormTable column header in place. It finds its table through a
 * FindAncestor binding and mirrors the table's IsEditing value two-way. When it gets focus while
 * editing, it clears the text selection and asks the table to select it. Escape moves focus
 * onward, ends editing and deselects. ColumnHeaderHorizontalAlignment is converted to
 * TextAlignment, a selected editor draws a dashed border, and the IRFTextComponent members pass
 * straight through to the TextBox's own font, brush, text and border properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    public class FormTableColumnHeaderEditor : TextBox, IEditibaleControl
        ,IFormTableComponent
        ,IRFTextComponent
    {
        #region Fields

        /// <summary>
        /// The default is Stretch. A property-changed callback does not run for a default value, so
        /// TextAlignment keeps the TextBox default until a value is assigned.
        /// </summary>
        public static readonly DependencyProperty ColumnHeaderHorizontalAlignmentProperty = DependencyProperty.Register("ColumnHeaderHorizontalAlignment", typeof(HorizontalAlignment), typeof(FormTableColumnHeaderEditor),
                new UIPropertyMetadata(HorizontalAlignment.Stretch, OnColumnHeaderHorizontalAlignmentPropertyChanged));

        /// <summary>
        /// Bound two-way in the constructor to the nearest FormTable's IsEditing.
        /// </summary>
        public static readonly DependencyProperty IsEditingProperty = DependencyProperty.Register("IsEditing", typeof(Boolean), typeof(FormTableColumnHeaderEditor),
                new UIPropertyMetadata(false, OnIsEditingPropertyChanged));

        public static readonly DependencyProperty ParentTableProperty = DependencyProperty.Register("ParentTable", typeof(FormTable), typeof(FormTableColumnHeaderEditor),
                new UIPropertyMetadata(null));

        private bool _isSelected;

        #endregion

        #region ctor

        public FormTableColumnHeaderEditor()
        {
            // Ancestor level 1 resolves to the nearest FormTable; the value is null until the
            // editor is placed under one.
            SetBinding(ParentTableProperty, new Binding { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(FormTable), 1) });
            // Two-way, so Escape's IsEditing = false also ends the table's editing.
            SetBinding(IsEditingProperty, new Binding("IsEditing") { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(FormTable), 1), Mode = BindingMode.TwoWay });
        }

        #endregion

        #region Properties

        public bool AllowTransparentBackground
        {
            // Reports that this component does not take a transparent background, unlike the body
            // panel, which returns true.
            get { return false; }
        }

        public HorizontalAlignment ColumnHeaderHorizontalAlignment
        {
            get
            {
                return (HorizontalAlignment)GetValue(ColumnHeaderHorizontalAlignmentProperty);
            }
            set
            {
                SetValue(ColumnHeaderHorizontalAlignmentProperty, value);
            }
        }

        public bool IsEditing
        {
            get
            {
                return (bool)GetValue(IsEditingProperty);
            }

            set
            {
                SetValue(IsEditingProperty, value);
            }
        }

        public bool CanEdit
        {
            get { return true; }
        }

        public bool CanSelect
        {
            get { return true; }
        }

        /// <summary>
        /// Setting the flag only triggers a repaint so that OnRender adds or removes the dashed
        /// band; it does not notify the table.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                _isSelected = value;
                InvalidateVisual();
            }
        }

        public FormTable ParentTable
        {
            get
            {
                return (FormTable)GetValue(ParentTableProperty);
            }
            set
            {
                SetValue(ParentTableProperty, value);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Maps Center to Center and Right to Right. Left and Stretch both fall to the default
        /// branch and become Left.
        /// </summary>
        private static void OnColumnHeaderHorizontalAlignmentPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            var view = dependencyObject as FormTableColumnHeaderEditor;

            if (view != null)
            {
                switch (view.ColumnHeaderHorizontalAlignment)
                {
                    case HorizontalAlignment.Center:
                        view.TextAlignment = TextAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                        view.TextAlignment = TextAlignment.Right;
                        break;
                    default:
                        view.TextAlignment = TextAlignment.Left;
                        break;
                }
            }
        }

        private static void OnIsEditingPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// Clearing IsEditing also clears the table's IsEditing through the two-way binding.
        /// </summary>
        public void OnCancel()
        {
            IsEditing = false;
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);

            // Outside editing, focus does nothing extra. While editing, Select(0, 0) places the
            // caret at the start with nothing highlighted, and then the table is asked to select
            // this editor.
            if (IsEditing)
            {
                Select(0, 0);
                SelectThis(true);
            }
        }

        /// <summary>
        /// Only Escape is handled. Focus moves to the next element, editing ends on both the editor
        /// and the table, the table is asked to deselect the editor, and the key is marked handled
        /// so later key handlers skip it.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            if (e.Key != System.Windows.Input.Key.Escape) return;

            MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));

            IsEditing = false;
            SelectThis(false);
            e.Handled = true;
        }

        /// <summary>
        /// The 3-wide dashed pen is centred on the control's bounds, so half of its width falls
        /// outside the editor.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            if (IsSelected)
            {
                //draw selection band
                drawingContext.DrawRectangle(null,
                    new Pen(Brushes.RoyalBlue, 3d) { DashStyle = DashStyles.Dash },
                    new Rect(0d, 0d, ActualWidth, ActualHeight));
            }
        }

        /// <summary>
        /// Without a resolved table, selection requests are silently dropped.
        /// </summary>
        private void SelectThis(bool select)
        {
            FormTable table = ParentTable;
            if (table == null)
            {
                return;
            }

            table.SelectTableItem(this, select);
        }

        #endregion

        #region Implementation of IEditibaleControl

        public string RFControlId
        {
            get;
            set;
        }

        #endregion

        #region Implementation of IDesignComponent

        public bool CanDesign
        {
            get { return true; }
        }

        /// <summary>
        /// CanDelete always reports true; assigned values are ignored.
        /// </summary>
        public bool CanDelete
        {
            get { return true; }
            set { }
        }

        public ViewMode Mode { get; set; }

        #endregion

        #region Implementation of IRFTextComponent

        FontFamily IRFTextComponent.FontFamily
        {
            get { return this.FontFamily; }
            set { this.FontFamily = value; }
        }

        double IRFTextComponent.FontSize
        {
            get
            {
                return this.FontSize;
            }
            set
            {
                this.FontSize = value;
            }
        }

        FontStretch IRFTextComponent.FontStretch
        {
            get
            {
                return this.FontStretch;
            }
            set
            {
                this.FontStretch = value;
            }
        }

        FontStyle IRFTextComponent.FontStyle
        {
            get
            {
                return this.FontStyle;
            }
            set
            {
                this.FontStyle = value;
            }
        }

        FontWeight IRFTextComponent.FontWeight
        {
            get
            {
                return this.FontWeight;
            }
            set
            {
                this.FontWeight = value;
            }
        }

        Brush IRFTextComponent.Background
        {
            get { return Background; }
            set { Background = value; }
        }

        Brush IRFTextComponent.Foreground
        {
            get
            {
                return this.Foreground;
            }
            set
            {
                this.Foreground = value;
            }
        }

        string IRFTextComponent.Text
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        TextAlignment IRFTextComponent.TextAlignment
        {
            get
            {
                return this.TextAlignment;
            }
            set
            {
                this.TextAlignment = value;
            }
        }

        TextWrapping IRFTextComponent.TextWrapping
        {
            get
            {
                return this.TextWrapping;
            }
            set
            {
                this.TextWrapping = value;
            }
        }

        TextDecorationCollection IRFTextComponent.TextDecorations
        {
            get
            {
                return TextDecorations;
            }
            set
            {
                TextDecorations = value;
            }
        }

        /// <summary>
        /// Stroke is the TextBox's BorderBrush.
        /// </summary>
        public Brush Stroke
        {
            get { return BorderBrush; }
            set { BorderBrush = value; }
        }

        /// <summary>
        /// Only the left border is read back, and writing sets all four sides. A border of (1, 2,
        /// 1, 2) reads as 1, and writing 3 gives (3, 3, 3, 3).
        /// </summary>
        public double StrokeThickness
        {
            get { return BorderThickness.Left; }
            set { BorderThickness = new Thickness(value); }
        }

        #endregion
    }
}
