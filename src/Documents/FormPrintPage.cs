/*
 * Builds a print page for a single form. It turns each TableVisual into a positioned bordered
 * panel of item snapshots, once, when the page loads. Labels, page background and watermark are
 * drawn directly in OnRender rather than added as children. Label positions are offset by the page
 * margin. Callers fill LabelVisuals and Tables before the page renders, because later additions to
 * Tables are not built once the render flag is set. Labels and tables are exposed to
 * IFormPrintPage through FormLabels and FormTables.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.FormTemplates.Documents;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls;
using VALNEVIK.Huxley.RF.Core.Presentation.Documents;
using VALNEVIK.Huxley.RF.Forms.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Documents
{
    public class FormPrintPage : RFPrintPage, IFormPrintPage
    {
        /// <summary>
        /// Ensures the table panels are built only once, even though RenderPrintPage can be called
        /// again after loading.
        /// </summary>
        private bool _hasRendered;
        public FormPrintPage(FormPageSizeInfo pageSizeInfo)
            :base(pageSizeInfo)
        {
            Tables = new List<TableVisual>();
            LabelVisuals = new List<FrameworkElement>();
            FrmPageSizeInfo = pageSizeInfo;
        }

        protected override void OnPrintPageLoaded(object sender, RoutedEventArgs e)
        {
            RenderPrintPage();
        }

        private FormPageSizeInfo FrmPageSizeInfo { get; set; }

        public List<FrameworkElement> LabelVisuals { get; set; }
        public List<TableVisual> Tables { get; private set; }

        public IEnumerable<FrameworkElement> FormLabels
        {
            get { return LabelVisuals; }
        }

        public IEnumerable<IFormPageTable> FormTables
        {
            get { return Tables; }
        }

        public override void RenderPrintPage()
        {
            if (!_hasRendered)
            {
                // All table borders share the grid's single cell. Each is placed by its own margin
                // with top-left alignment, so tables overlap only if their margins overlap.
                var container = new Grid { Name = "TestGrid" };
                foreach (var table in Tables)
                {
                    var border = new Border
                                     {
                                         Width = table.Width,
                                         Height = table.Height,
                                         Margin = table.Margin,
                                         HorizontalAlignment = HorizontalAlignment.Left,
                                         VerticalAlignment = VerticalAlignment.Top
                                     };
                    // An outline is drawn only for the Raw and RawAndHeader border types. Other
                    // types leave the Border with no brush or thickness.
                    if (table.BorderType == API.FormTemplates.Views.TableBorderType.Raw ||
                          table.BorderType == API.FormTemplates.Views.TableBorderType.RawAndHeader)
                    {
                        border.BorderBrush = table.BorderBrush;
                        border.BorderThickness = new Thickness(table.BorderThickness);
                    }
                    var panel = new TableDataStackPanel(table) {Background = Brushes.Transparent};
                    foreach (var itemVisual in table.ItemVisuals)
                    {
                        var container2 = new Border();
                        // Each item is drawn as a snapshot as wide as the table, so the row spans
                        // the full table width.
                        var cell = new FormDataPrintControl(itemVisual)
                                       {
                                           VerticalContentAlignment = VerticalAlignment.Top,
                                           Background = Brushes.Transparent,
                                           Width = table.Width
                                       };
                        // An explicit Height wins. For an auto-sized item (Height is NaN) with
                        // ActualHeight 24, the cell gets 24.
                        double height = double.IsNaN(itemVisual.Height) ? itemVisual.ActualHeight : itemVisual.Height;
                        cell.Height = height;
                        container2.Child = cell;
                        panel.Children.Add(container2);
                    }

                    border.Child = panel;
                    container.Children.Add(border);
                }
                BodyVisual = container;
                _hasRendered = true;
            }
            base.RenderPrintPage();
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            // Without page size info nothing extra is drawn: no background, no watermark and no
            // labels.
            if (FrmPageSizeInfo == null)
            {
                return;
            }

            // The background is drawn first, so the watermark and labels drawn after it appear on
            // top.
            if (FrmPageSizeInfo.PageBackground != null)
            {
                dc.DrawRectangle(FrmPageSizeInfo.PageBackground, new Pen(), new Rect(0, 0, ActualWidth, ActualHeight));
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
                    // The -45 degree rotation is about the page centre. The Pop below is under the
                    // same IsDiagonal check, so it undoes only this push.
                    dc.PushTransform(new RotateTransform(-45, ActualWidth / 2, ActualHeight / 2));
                }
                // TextColor must be a SolidColorBrush or the cast throws. A new brush carries the
                // opacity, so the source brush is left unchanged.
                var brush = new SolidColorBrush(((SolidColorBrush)textWatermark.TextColor).Color) { Opacity = textWatermark.Opacity };
                var textFormat = new FormattedText(textWatermark.Text,
                                             System.Globalization.CultureInfo.CurrentUICulture,
                                             FlowDirection.LeftToRight,
                                             new Typeface(textWatermark.FontFamily, FontStyles.Normal, FontWeights.Bold, FontStretches.Normal),
                                             textWatermark.FontSize, brush,
                                             VisualTreeHelper.GetDpi(this).PixelsPerDip);

                // Centres the text on the page. For example, a 800-tall page with 40-tall text
                // gives y = 400 - 20 = 380.
                dc.DrawText(textFormat, new Point(ActualWidth / 2 - textFormat.Width / 2, ActualHeight / 2 - textFormat.Height / 2));
                if (textWatermark.IsDiagonal)
                {
                    dc.Pop();
                }
            }
            else if (watermark is RFPictureWatermark)
            {
                var picWatermark = watermark as RFPictureWatermark;
                // The image covers the full page at the watermark opacity. Pop restores full
                // opacity for the labels drawn afterwards.
                dc.PushOpacity(picWatermark.Opacity);
                dc.DrawImage(picWatermark.Image, new Rect(0, 0, ActualWidth, ActualHeight));
                dc.Pop();
            }
        }

        private void RenderLabels(DrawingContext dc)
        {
            foreach (var labelVisual in LabelVisuals)
            {
                // Invisible elements and tables are skipped. Tables are drawn through the body
                // grid instead.
                if (labelVisual.Visibility != Visibility.Visible || labelVisual is FormTable)
                {
                    continue;
                }

                var formLabel = labelVisual as FormLabel;
                if (formLabel != null && formLabel.IsRestricted)
                {
                    continue;
                }

                // Positions are page-relative. A label margin Left of 30 with a page margin Left
                // of 40 is drawn at x = 70.
                var pageMargin = FrmPageSizeInfo.PageMargin;
                var location = new Point(labelVisual.Margin.Left + pageMargin.Left,
                                         labelVisual.Margin.Top + pageMargin.Top);
                var formDataBoundLabel = labelVisual as FormDataBoundLabel;
                if (formDataBoundLabel != null && formDataBoundLabel.FormDataContext != null)
                {
                    // Only the data-bound label named "OnlineUrl" is handled here. Its text is
                    // read through reflection from the context's OnlineInvoiceUrl property. If the
                    // context type has no such property, GetProperty returns null and the GetValue
                    // call throws.
                    if (formDataBoundLabel.Name == "OnlineUrl")
                    {
                        // Each of the first three lines of the URL text is limited to 680 units
                        // wide.
                        double[] maxLineWidths = { 680, 680, 680 };
                        var onlineUrl = formDataBoundLabel.FormDataContext.GetType().GetProperty("OnlineInvoiceUrl").GetValue(formDataBoundLabel.FormDataContext, null) as string;
                        if (!string.IsNullOrEmpty(onlineUrl))
                        {
                            var formattedText = new FormattedText(onlineUrl,
                                                                   System.Globalization.CultureInfo.CurrentUICulture,
                                                                   FlowDirection.LeftToRight,
                                                                   new Typeface(formDataBoundLabel.FontFamily,
                                                                                formDataBoundLabel.FontStyle,
                                                                                formDataBoundLabel.FontWeight,
                                                                                formDataBoundLabel.FontStretch),
                                                                   formDataBoundLabel.FontSize, Brushes.Black,
                                                                   VisualTreeHelper.GetDpi(this).PixelsPerDip);
                            formattedText.SetMaxTextWidths(maxLineWidths);
                            // Without trimming, text past the width limits wraps instead of ending
                            // in an ellipsis.
                            formattedText.Trimming = TextTrimming.None;
                            // After the URL is drawn, execution carries on below. The same label
                            // can therefore also be painted by the snapshot branch.
                            dc.DrawText(formattedText, location);
                        }
                    }
                }

                var pageNumberLabel = labelVisual as RFPageNumber;
                if (pageNumberLabel != null)
                {
                    // With PageCountOnly this gives text such as "Page 2 of 5". Otherwise it gives
                    // "Page 2", and the total is ignored.
                    var text = string.Format(pageNumberLabel.PageNumberFormat == PageNumberFormat.PageCountOnly ? "Page {0} of {1}" : "Page {0}",
                                                PageIndex + 1, TotalPageCount);

                    var formattedText = new FormattedText(text,
                                                           System.Globalization.CultureInfo.CurrentUICulture,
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
                    // Re-renders the element so the brush snapshot taken below is current.
                    labelVisual.InvalidateVisual();

                    var barcodeLabel = labelVisual as FormBarcodeLabel;
                    // Barcode labels in Preview mode are skipped. All other elements fall through
                    // to be painted.
                    if (barcodeLabel == null || barcodeLabel.Mode != API.Core.Views.ViewMode.Preview)
                    {
                        //using label margin to set the view random page number position
                        var viewLocation = labelVisual.GetValue(SubFormViewPlaceHolder.MarginToViewProperty);
                        if (viewLocation != null)
                        {
                            var viewMargin = (Thickness) viewLocation;
                            // The MarginToView override is also shifted by the page margin,
                            // matching the normal label position.
                            location = new Point(viewMargin.Left + pageMargin.Left, viewMargin.Top + pageMargin.Top);
                        }

                        var line = labelVisual as RFLine;
                        if (line != null)
                        {
                            line.InvalidateVisual();
                        }

                        var tempBrush = new VisualBrush(labelVisual) { Stretch = Stretch.None };
                        var transform = labelVisual.RenderTransform as RotateTransform;
                        Rect r;
                        if(transform != null)
                        {
                            // For lines, each side of the rectangle grows by StrokeThickness, so
                            // the stroke is not cut off at the edges. A 100×0 line with thickness
                            // 2 gets a 102×2 box before rotation.
                            var bounds = transform.TransformBounds(new Rect(0, 0, line != null ? labelVisual.ActualWidth + line.StrokeThickness : labelVisual.ActualWidth,
                            line != null ? labelVisual.ActualHeight + line.StrokeThickness : labelVisual.ActualHeight));
                            r = new Rect(location.X + bounds.X, location.Y + bounds.Y, bounds.Width, bounds.Height);
                        }
                        else
                        {
                            // Unrotated elements use the same sizes, with the top-left corner at
                            // the computed location.
                            r = new Rect(location.X, location.Y, line != null ? labelVisual.ActualWidth + line.StrokeThickness : labelVisual.ActualWidth,
                            line != null ? labelVisual.ActualHeight + line.StrokeThickness : labelVisual.ActualHeight);
                        }

                        // The brushless default Pen means only the snapshot is drawn, with no
                        // outline.
                        dc.DrawRectangle(tempBrush, new Pen(), r);
                    }
                }
            }
        }
    }
}
