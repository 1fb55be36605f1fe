/*
 * A view part that hosts children and, when no view is attached or the view is in Design mode,
 * lets the user pick the part itself through a 6-pixel outer band. Its design background is a
 * DrawingBrush whose rectangle is inset 6 pixels on each side. The line is thin, dashed and gray
 * normally, and becomes a 6-pixel translucent gray line while the pointer hovers the band. Mouse
 * presses inside the inset go to the base class and so to the children. Presses in the band select
 * the placeholder and drop any selected children. Added children are pinned to the top left.
 */
using System;
using System.Linq;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.API.Core.Views;
using System.Windows;
using VALNEVIK.Huxley.RF.Core.Presentation.Documents;
using VALNEVIK.Huxley.RF.Resources.Utilities;
using VALNEVIK.Huxley.RF.Core.Presentation.Views;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using System.Windows.Media.Effects;
using System.Windows.Input;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    public class SubFormViewPlaceHolder : RFViewPartBase, IRFSubView, ISnapableControl, IDesignComponent, ISelectableComponent, IRFControl
    {
        /// <summary>
        /// Attached property with a zero default that any element can carry; nothing in this class
        /// reads it.
        /// </summary>
        public static readonly DependencyProperty MarginToViewProperty = DependencyProperty.RegisterAttached("MarginToView", typeof(Thickness), typeof(SubFormViewPlaceHolder), new UIPropertyMetadata(new Thickness(0)));

        public SubFormViewPlaceHolder()
        {
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Left; 
            this.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            this.Loaded += SubFormViewPlaceHolder_Loaded;
        }

        void SubFormViewPlaceHolder_Loaded(object sender, RoutedEventArgs e)
        {
            // With no View yet, the placeholder is treated as being in design.
            if (this.View == null || this.View.Mode == ViewMode.Design)
                SetDesignTimeBorder(false);
            else
                this.Background = Brushes.Transparent;
        }

        private void SetDesignTimeBorder(bool thickBorder)
        {
            DrawingBrush brush = new DrawingBrush();

            GeometryDrawing geometryDrawing = new GeometryDrawing();
            // Uses Width when it is set and ActualWidth when Width is auto (NaN), then subtracts 6
            // pixels per side.
            double geWidth = (double.IsNaN(this.Width) ? this.ActualWidth : this.Width) - 12;
            double geHeight = (double.IsNaN(this.Height) ? this.ActualHeight : this.Height) - 12;

            // Sizes of 12 pixels or less leave no inner rectangle, so the current Background is
            // kept; for example, a width of 10 gives geWidth -2.
            if (geWidth <= 0 || geHeight <= 0)
                return;

            geometryDrawing.Geometry = new RectangleGeometry(new Rect(6, 6, geWidth, geHeight));


            double borderThickness = 1;
            DashStyle borderDashStyle = DashStyles.Dash;
            Brush borderBrush = Brushes.Gray;

            // The thick pen is centred on the inset edge, so on the left its 6 pixels span x 3 to
            // 9, filling most of the band.
            if(thickBorder)
            {
                borderThickness = 6;
                borderDashStyle = DashStyles.Solid;
                borderBrush = new SolidColorBrush(Colors.Gray) { Opacity = 0.6 };
            }

            geometryDrawing.Pen = new Pen(borderBrush, borderThickness) { DashStyle = borderDashStyle };
            geometryDrawing.Brush = Brushes.Transparent;
            brush.Drawing = geometryDrawing;

            this.Background = brush;
        }

        /// <summary>
        /// Keeps the border in step when the view switches mode; a null View here leaves the
        /// Background untouched, unlike the Loaded handler.
        /// </summary>
        protected override void View_ViewModeChanged(object sender, EventArgs e)
        {
            base.View_ViewModeChanged(sender, e);

            var formView = this.View;
            if (formView != null)
            {
                if (formView.Mode == ViewMode.Design)
                {
                    SetDesignTimeBorder(false);
                }
                else
                {
                    this.Background = Brushes.Transparent;
                }
            }
        }

        public override DocumentPartType PartType
        {
            get { return DocumentPartType.PagePartFormView; }
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            Point position = e.GetPosition(this);

            double width = double.IsNaN(this.Width) ? this.ActualWidth : this.Width;
            double height = double.IsNaN(this.Height) ? this.ActualHeight : this.Height;
            // The hit rectangle matches the drawn inset: for a 200 by 100 placeholder it is (6, 6,
            // 188, 88), so a press at (3, 50) falls in the band and selects the placeholder.
            Rect rect = new Rect(6, 6, width - 12, height - 12);

            if (rect.Contains(position))
            {
                base.OnMouseDown(e);
            }
            else
            {
                if (this.SelectionService != null)
                {
                    // Only an unselected placeholder clears its children's selection and selects
                    // itself; a press on one that is already selected just stops the event.
                    if (!this.IsSelected)
                    {
                        //remove previously selected children 
                        foreach (var child in this.Children.OfType<ISelectableComponent>())
                        {
                            this.SelectionService.RemoveFromSelection(child);
                        }
                    
                        this.SelectionService.SelectComponenet(this);
                    }
           
                    // Marking the event handled, without the base call, stops the press in the
                    // band from bubbling further as an unhandled event.
                    e.Handled = true;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            //Show the dash border for the composite control with ceratin thickness when mouse enter the effective region
            if (this.View == null || this.View.Mode == ViewMode.Design)
            {
                Point position = e.GetPosition(this);

                double width = double.IsNaN(this.Width) ? this.ActualWidth : this.Width;
                double height = double.IsNaN(this.Height) ? this.ActualHeight : this.Height;
                Rect rect = new Rect(6, 6, width - 12, height - 12);

                //Highlight the controls's border when mouse entered else remove the highlighting
                if (!rect.Contains(position) && IsMouseDirectlyOver)
                {
                    // IsMouseDirectlyOver is false while a child is under the pointer, so children
                    // never trigger the thick border; the brush is rebuilt on every move.
                    SetDesignTimeBorder(true);
                }
                else
                {
                    SetDesignTimeBorder(false);
                }

            }     
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            if (this.View == null || this.View.Mode == ViewMode.Design)
            {
                // Leaving the control puts the highlight back to the thin dashed border.
                SetDesignTimeBorder(false);
            }
        }      

        /// <summary>
        /// Default left top alignment when the child is added
        /// Reset to default alignment when the child is removed
        /// </summary>
        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            // Comparing first avoids writing a local value when the alignment is already Left or
            // Top.
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            var childAdded = visualAdded as FrameworkElement;

            if (childAdded != null)
            {
                if (!childAdded.HorizontalAlignment.Equals(System.Windows.HorizontalAlignment.Left))
                {
                    childAdded.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                }

                if (!childAdded.VerticalAlignment.Equals(System.Windows.VerticalAlignment.Top))
                {
                    childAdded.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                }
            }

            var childRemoved = visualRemoved as FrameworkElement;

            if (childRemoved != null)
            {
                if (!childRemoved.HorizontalAlignment.Equals(System.Windows.HorizontalAlignment.Left))
                {
                    childRemoved.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                }

                if (!childRemoved.VerticalAlignment.Equals(System.Windows.VerticalAlignment.Top))
                {
                    childRemoved.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                }
            }
        }

        public bool SnapToFormGrid { get; set; }

        public double SnappingGridSizeInPx { get; set; }

        /// <summary>
        /// Hides the base Mode with a plain stored value; the design checks in this class read
        /// View.Mode instead.
        /// </summary>
        public new ViewMode Mode { get; set; }

        /// <summary>
        /// The placeholder can be selected but not designed or deleted; the CanDelete setter
        /// discards whatever it is given.
        /// </summary>
        public bool CanDesign
        {
            get { return false; }
        }

        public bool CanDelete
        {
            get { return false; }
            set { }
        }

        public bool CanSelect
        {
            get { return true; }
        }

        /// <summary>
        /// The selection flag is stored in a dependency property that ControlsUtility provides for
        /// this type.
        /// </summary>
        public bool IsSelected
        {
            get { return (bool)this.GetValue(ControlsUtility<SubFormViewPlaceHolder>.IsSelectedProperty); }
            set { this.SetValue(ControlsUtility<SubFormViewPlaceHolder>.IsSelectedProperty, value); }
        }

        public string RFControlId { get; set; }

        /// <summary>
        /// Reads the attached MarginToView value from any element; it is zero thickness unless set.
        /// </summary>
        public static Thickness GetMarginToView(DependencyObject obj)
        {
            return (Thickness)obj.GetValue(MarginToViewProperty);
        }

        public static void SetMarginToView(DependencyObject obj, Thickness value)
        {
            obj.SetValue(MarginToViewProperty, value);
        }
    }
}
