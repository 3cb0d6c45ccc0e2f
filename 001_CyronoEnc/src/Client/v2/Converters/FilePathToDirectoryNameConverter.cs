/*
 * One-way converter that turns a file path into its directory part, e.g. C:\Data\report.pdf
 * becomes C:\Data. Null, empty or non-string input gives an empty string.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;

namespace Cyrono.Enc.Client.v2.Converters
{
    public class FilePathToDirectoryNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var filePath = value as string;
            if (string.IsNullOrEmpty(filePath))
            {
                return string.Empty;
            }

            // Path.GetDirectoryName returns null for a root path such as C:\, so the binding then
            // receives null.
            return Path.GetDirectoryName(filePath);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
