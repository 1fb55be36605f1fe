/*
 * Binding converter from bool to Visibility: true shows and false hides while keeping layout
 * space. Any non-bool value, including null, shows. Converting back always throws
 * NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices
{
    public class PaymentDetailsAppendixVisibilityConverter : IValueConverter
    {
        public object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value is bool)
                return (bool)value ? Visibility.Visible : Visibility.Hidden;

            return Visibility.Visible;
        }

        public object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
