/*
 * Hands out PropertyChangedEventArgs per property name through one GetOrAdd method.
 */
using System.ComponentModel;

namespace Cyrono.Wpf.Framework.ViewModel
{
	public interface IPropertyChangedEventArgsCacheManager
	{
		PropertyChangedEventArgs GetOrAdd(string propertyName);
	}
}
