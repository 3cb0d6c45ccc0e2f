/*
 * Converts a KompetenzFoerderprognose ID into its Bezeichnung through the catalogue service, and
 * converts a Bezeichnung back into the matching catalogue entry.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Cyrono.Enc.Business;

namespace Cyrono.Enc.Client.v2.Converters
{
    public class KompetenzFoerderprognoseDisplayTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed int passes. Null or any other type returns null, and so does an ID the
            // catalogue does not resolve, through the null-conditional access.
            var id = value as int?;
            if (!id.HasValue)
            {
                return null;
            }
            return EncDataAccess.Instance.KatalogService.KompetenzFoerderprognoseService.GetById(id.Value)?.Bezeichnung;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var bezeichnung = value as string;
            if (string.IsNullOrEmpty(bezeichnung))
            {
                return null;
            }
            // Returns the whole catalogue entry rather than its ID: the first entry whose
            // Bezeichnung matches exactly, or null if none does.
            return EncDataAccess.Instance.KatalogService.KompetenzFoerderprognoseService.GetItems().FirstOrDefault(a => a.Bezeichnung == bezeichnung);
        }
    }
}
