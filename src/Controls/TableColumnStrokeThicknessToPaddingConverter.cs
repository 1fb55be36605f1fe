/*
 * Turns a column stroke thickness into cell padding. The value is parsed from its text form and
 * added to a horizontal padding of 4, with 2 at the top and bottom. For example, 1.5 gives (5.5,
 * 2, 5.5, 2), and null gives (4, 2, 4, 2). Text that fails to parse also gives (4, 2, 4, 2)
 * because TryParse leaves 0. ConvertBack throws, so only one-way use works.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    public class TableColumnStrokeThicknessToPaddingConverter: IValueConverter
    {
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return new Thickness(4, 2, 4, 2);
            }

            double.TryParse(value.ToString(), out var doubleValue);
            return new Thickness(doubleValue + 4, 2, doubleValue + 4, 2);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
