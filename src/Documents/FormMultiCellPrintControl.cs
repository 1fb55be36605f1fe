/*
 * Draws one cell of a multi-cell print page. It paints the page watermark, then draws each
 * collected print element itself as a VisualBrush snapshot instead of hosting it as a child.
 * Elements come in through AddToPrintElements. PageIndex and TotalPageCount are set by the owning
 * page before rendering, so page-number labels can show their text. Label positions are taken from
 * each element's own Margin, measured from the cell's corner. When no page size info is present,
 * only the base Grid rendering happens.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls;
using VALNEVIK.Huxley.RF.Forms.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Documents
{
    public class FormMultiCellPrintControl : Grid
    {
        /// <summary>
        /// The elements are only drawn, never parented. The same element instances can therefore be
        /// handed to several cells.
        /// </summary>
        private readonly List<FrameworkElement> _printItems = new List<FrameworkElement>();

        public FormMultiCellPrintControl(FormPageSizeInfo frmPageSizeInfo)
        {
            FrmPageSizeInfo = frmPageSizeInfo;
        }

        private FormPageSizeInfo FrmPageSizeInfo { get; set; }
        public int PageIndex { get; set; }
        public int TotalPageCount { get; set; }

        public void AddToPrintElements(FrameworkElement element)
        {
            _printItems.Add(element);
        }

        public IEnumerable<FrameworkElement> PrintItems
        {
            get { return _printItems; }
        }

        public void AddToPrintElements(IEnumerable<FrameworkElement> elements)
        {
            _printItems.AddRange(elements);
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            // Without page size info neither the watermark nor the labels are drawn.
            if (FrmPageSizeInfo == null)
            {
                return;
            }

            if (FrmPageSizeInfo.Watermark != null)
            {
                RenderWatermark(dc);
            }
            RenderLabels(dc);
        }

        private void RenderWatermark(DrawingContext dc)
        {
            var watermark = FrmPageSizeInfo.Watermark;
            if (watermark is RFTextWatermark)
            {
                var textWatermark = watermark as RFTextWatermark;
                if (textWatermark.IsDiagonal)
                {
                    // Rotates -45 degrees about the cell centre so the text runs diagonally across
                    // the cell. The matching Pop below runs under the same condition, so the push
                    // and pop stay paired.
                    dc.PushTransform(new RotateTransform(-45, ActualWidth / 2, ActualHeight / 2));
                }
                // TextColor must be a SolidColorBrush, or the cast throws. Copying the colour into
                // a new brush lets the watermark opacity be applied without changing the original
                // brush.
                var brush = new SolidColorBrush(((SolidColorBrush)textWatermark.TextColor).Color) { Opacity = textWatermark.Opacity };
                var textFormat = new FormattedText(textWatermark.Text,
                                             CultureInfo.CurrentUICulture,
                                             FlowDirection.LeftToRight,
                                             new Typeface(textWatermark.FontFamily, FontStyles.Normal, FontWeights.Bold, FontStretches.Normal),
                                             textWatermark.FontSize, brush,
                                             VisualTreeHelper.GetDpi(this).PixelsPerDip);

                // Centres the text in the cell. For example, a 400-wide cell with 100-wide text
                // gives x = 200 - 50 = 150.
                dc.DrawText(textFormat, new Point(ActualWidth / 2 - textFormat.Width / 2, ActualHeight / 2 - textFormat.Height / 2));
                if (textWatermark.IsDiagonal)
                {
                    dc.Pop();
                }
            }
            else if (watermark is RFPictureWatermark)
            {
                var picWatermark = watermark as RFPictureWatermark;
                // The picture is stretched over the whole cell at the watermark's opacity, and Pop
                // removes that opacity before the labels are drawn.
                dc.PushOpacity(picWatermark.Opacity);
                dc.DrawImage(picWatermark.Image, new Rect(0, 0, ActualWidth, ActualHeight));
                dc.Pop();
            }
        }

        private void RenderLabels(DrawingContext dc)
        {
            foreach (var labelVisual in _printItems)
            {
                // Hidden or collapsed elements and tables are skipped, and restricted labels are
                // skipped just below.
                if (labelVisual.Visibility != Visibility.Visible || labelVisual is FormTable)
                {
                    continue;
                }

                var formLabel = labelVisual as FormLabel;
                if (formLabel != null && formLabel.IsRestricted)
                {
                    continue;
                }

                var location = new Point(labelVisual.Margin.Left,
                                         labelVisual.Margin.Top);

                var pageNumberLabel = labelVisual as RFPageNumber;
                if (pageNumberLabel != null)
                {
                    // With PageCountOnly, PageIndex 1 and TotalPageCount 5, the text is "Page 2 of
                    // 5". The other format gives "Page 2", because string.Format ignores the
                    // unused second argument.
                    var text = string.Format(pageNumberLabel.PageNumberFormat == PageNumberFormat.PageCountOnly ? "Page {0} of {1}" : "Page {0}",
                                                PageIndex + 1, TotalPageCount);

                    var formattedText = new FormattedText(text,
                                                           CultureInfo.CurrentUICulture,
                                                           FlowDirection.LeftToRight,
                                                           new Typeface(pageNumberLabel.FontFamily,
                                                                        pageNumberLabel.FontStyle,
                                                                        pageNumberLabel.FontWeight,
                                                                        pageNumberLabel.FontStretch),
                                                           pageNumberLabel.FontSize, pageNumberLabel.Foreground,
                                                           VisualTreeHelper.GetDpi(this).PixelsPerDip);
                    dc.DrawText(formattedText, location);
                }
                else
                {
                    // Asks the element to re-render, so the snapshot taken by the brush below
                    // reflects its current state.
                    labelVisual.InvalidateVisual();

                    var barcodeLabel = labelVisual as FormBarcodeLabel;
                    // Barcode labels in Preview mode are not drawn at all. Every other element,
                    // including barcodes in any other mode, is painted.
                    if (barcodeLabel == null || barcodeLabel.Mode != ViewMode.Preview)
                    {
                        //using label margin to set the view random page number position
                        var viewLocation = labelVisual.GetValue(SubFormViewPlaceHolder.MarginToViewProperty);
                        // When the MarginToView attached value is non-null it replaces the
                        // element's own margin as the draw position.
                        if (viewLocation != null)
                        {
                            var viewMargin = (Thickness) viewLocation;
                            location = new Point(viewMargin.Left, viewMargin.Top);
                        }

                        var tempBrush = new VisualBrush(labelVisual) { Stretch = Stretch.None };
                        var transform = labelVisual.RenderTransform as RotateTransform;
                        Rect r;
                        if(transform != null)
                        {
                            // For a rotated element, the box is the rotated bounds. For example, a
                            // 100×20 element turned 90 degrees about the origin gives bounds
                            // X=-20, Y=0, 20×100. Those bounds are then offset by the location.
                            var bounds = transform.TransformBounds(new Rect(0, 0, labelVisual.ActualWidth, labelVisual.ActualHeight));
                            r = new Rect(location.X + bounds.X, location.Y + bounds.Y, bounds.Width, bounds.Height);
                        }
                        else
                        {
                            r = new Rect(location.X, location.Y, labelVisual.ActualWidth, labelVisual.ActualHeight);
                        }
                        // A default Pen has no brush, so no outline is drawn and only the snapshot
                        // fill appears.
                        dc.DrawRectangle(tempBrush, new Pen(), r);
                    }
                }
            }
        }
    }
}
