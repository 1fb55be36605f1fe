/*
 * Draws a snapshot of another UI element into its own area. Built with an element, each render
 * paints that element through a VisualBrush over a rectangle the size of the control. Built with
 * no element, it draws nothing. The registered Data and TargetDrawing dependency properties are
 * only stored and returned through their wrappers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VALNEVIK.Huxley.RF.Forms.Documents
{
    public class FormDataPrintControl : Control
    {
        public static DependencyProperty DataProperty;
        public static DependencyProperty TargetDrawingProperty;
        private readonly UIElement _element;

        public FormDataPrintControl()
        {
        }

        /// <summary>
        /// The element is kept only as a paint source for OnRender; it is not added as a child, so
        /// it can stay in another visual tree.
        /// </summary>
        public FormDataPrintControl(UIElement element)
        {
            _element = element;
        }

        static FormDataPrintControl()
        {
            DataProperty = DependencyProperty.Register("Data", typeof(Geometry), typeof(FormDataPrintControl));
            TargetDrawingProperty = DependencyProperty.Register("TargetDrawing", typeof(Drawing),
                                                                typeof(FormDataPrintControl));
        }

        public Geometry Data
        {
            get { return (Geometry)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        public Drawing TargetDrawing
        {
            get { return (Drawing)GetValue(TargetDrawingProperty); }
            set { SetValue(TargetDrawingProperty, value); }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (_element != null)
            {
                // With Stretch.None and top-left alignment, the element is drawn at its natural
                // size from the control's corner. Any part larger than ActualWidth by ActualHeight
                // falls outside the rectangle and is not shown.
                var tempBrush = new VisualBrush(_element) { TileMode = TileMode.None, Stretch = Stretch.None, AlignmentX = AlignmentX.Left, AlignmentY = AlignmentY.Top };
                drawingContext.DrawRectangle(tempBrush, null, new Rect(0, 0, ActualWidth, ActualHeight));
            }
        }
    }
}
