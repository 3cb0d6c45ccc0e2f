/*
 * Maps a bound value to a configurable Visibility. Only a boxed true yields VisibilityForTrue,
 * which defaults to Visible. False, null and non-bool values yield VisibilityForFalse, which is
 * Collapsed by default. Only one-way conversion is supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Cyrono.Enc.Client.v2.Converters
{
    public class BooleanToVisibilityExtCovnerter : IValueConverter
    {
        public Visibility VisibilityForTrue { get; set; }
        public Visibility VisibilityForFalse { get; set; } = Visibility.Collapsed;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool && (bool)value)
            {
                return VisibilityForTrue;
            }
            return VisibilityForFalse;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
