using System.ComponentModel;

namespace Cyrono.Wpf.Framework.ViewModel
{
	public interface IPropertyChangedEventArgsCacheManager
	{
		bool IsCached(string key);

		void Set(string key, PropertyChangedEventArgs cachedObject);

		PropertyChangedEventArgs Get(string key);

		bool TryGet(string key, out PropertyChangedEventArgs cachedObject);

		PropertyChangedEventArgs GetOrAdd(string propertyName);
	}
}
