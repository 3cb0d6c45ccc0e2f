using System.Collections;
using System.Windows.Controls;

namespace Cyrono.Enc.Client.v2.Views
{
    /// <summary>
    /// Carries a list's selection over into the view model's collection of selected items, which
    /// is not bindable from XAML.
    /// </summary>
    internal static class Auswahl
    {
        public static void Uebernehmen(IList ausgewaehlt, SelectionChangedEventArgs e)
        {
            foreach (var item in e.RemovedItems)
            {
                ausgewaehlt.Remove(item);
            }

            foreach (var item in e.AddedItems)
            {
                ausgewaehlt.Add(item);
            }
        }
    }
}
