// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents
{
    public class RFRibbonMenuItem : MenuItem
    {
    }

    public enum PageMarginName
    {
        Normal,
        P5_595X5_6cm
    }

    public class RFPageMargin
    {
        public RFPageMargin(PageMarginName name, Thickness value)
        {
            Name = name;
            Value = value;
        }

        public PageMarginName Name { get; }

        public Thickness Value { get; }
    }

    /// <summary>
    /// The page margins a form can take, in pixels (96 to the inch).
    /// </summary>
    public static class RFPageInfoFactory
    {
        public static IEnumerable<RFPageMargin> GetPageMargins()
        {
            yield return new RFPageMargin(PageMarginName.Normal, new Thickness(2.54.ToPx()));
            yield return new RFPageMargin(PageMarginName.P5_595X5_6cm, new Thickness(0.5.ToPx(), 0.5.ToPx(), 0.5.ToPx(), 0.6.ToPx()));
        }
    }

    /// <summary>
    /// Length conversions for the ribbon's measurement controls: 96 pixels to 2.54 cm.
    /// </summary>
    public static class MeasurementExtensions
    {
        private const double PixelsPerCm = 96 / 2.54;

        /// <summary>Centimetres to pixels.</summary>
        public static double ToPx(this double centimetres)
        {
            return centimetres * PixelsPerCm;
        }

        /// <summary>Millimetres, as the ribbon's border width is given, to pixels.</summary>
        public static double ConvertToPixel(this double millimetres)
        {
            return millimetres / 10 * PixelsPerCm;
        }

        /// <summary>Pixels back to the ribbon's millimetres.</summary>
        public static double ConvertToPoint(this double pixels)
        {
            return pixels / PixelsPerCm * 10;
        }
    }
}
