/*
 * Finds a view type for a view model by naming convention, creates it as a UserControl and sets
 * the view model as its DataContext. One view per view type is kept in a static dictionary that
 * all converter instances share. The parameter "nocache" limits reuse to a cached view that is
 * already bound to the same view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using Cyrono.Wpf.Framework.Services;

namespace Cyrono.Enc.Client.v2.Converters
{
    public class ViewModelToViewConverter : IValueConverter
    {
        NamingConventionDialogTypeLocator _viewTypeLocator = new NamingConventionDialogTypeLocator();
        private static readonly Dictionary<Type, UserControl> _cachedItems = new Dictionary<Type, UserControl>();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // Values that do not implement INotifyPropertyChanged, or for which no view type is
            // located, produce null.
            if(value is INotifyPropertyChanged)
            {
                var viewType = _viewTypeLocator.Locate(value as INotifyPropertyChanged);
                if(viewType != null)
                {
                    if(_cachedItems.ContainsKey(viewType))
                    {
                        // Without "nocache", the cached view is returned even when its DataContext
                        // is a different view model. With "nocache", a mismatch builds a new view,
                        // and that view replaces the cache entry.
                        if (parameter as string != "nocache" || _cachedItems[viewType].DataContext == value)
                        {
                            return _cachedItems[viewType];
                        }
                    }

                    var result = Activator.CreateInstance(viewType) as UserControl;
                    
                    result.DataContext = value;
                    _cachedItems[viewType] = result;
                    return result;
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
