/*
 * Shows a KursDatenType's course type as its KatalogSchluessel by resolving KursArtID in the
 * KursArt catalogue, and maps a KatalogSchluessel back to a catalogue entry.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Cyrono.Enc.Business;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Client.v2.Converters
{
    public class KursDatenTypeToKursArtDisplayTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var kursDaten = value as KursDatenType;
            if (kursDaten == null)
            {
                return null;
            }
            // Gives null when the KursArtID has no catalogue entry.
            return EncDataAccess.Instance.KatalogService.KursArtService.GetItem(kursDaten.KursArtID)?.KatalogSchluessel;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var katalogSchluessel = value as string;
            if (string.IsNullOrEmpty(katalogSchluessel))
            {
                return null;
            }
            // ConvertBack yields a KursArt catalogue entry, not a KursDatenType. The first exact
            // KatalogSchluessel match wins, and null is returned otherwise.
            return EncDataAccess.Instance.KatalogService.KursArtService.GetItems().FirstOrDefault(a => a.KatalogSchluessel == katalogSchluessel);
        }
    }
}
