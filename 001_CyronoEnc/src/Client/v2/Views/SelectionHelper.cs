using System.Collections;
using System.Windows.Controls;

namespace Cyrono.Enc.Client.v2.Views
{
    /// <summary>
    /// Carries a list's selection over into the view model's collection of selected items, which
    /// is not bindable from XAML.
    /// </summary>
    internal static class SelectionHelper
    {
        public static void ApplySelection(IList selectedItems, SelectionChangedEventArgs e)
        {
            foreach (var item in e.RemovedItems)
            {
                selectedItems.Remove(item);
            }

            foreach (var item in e.AddedItems)
            {
                selectedItems.Add(item);
            }
        }
    }
}
