/*
 * Caches one PropertyChangedEventArgs per property name in a thread-safe dictionary, so
 * notifications reuse the same instance. GetOrAdd is the main entry: it looks the name up and, if
 * the name is missing, creates args and stores them. Every method rejects a null or empty key with
 * ArgumentNullException.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Cyrono.Wpf.Framework.ViewModel
{
	public class PropertyChangedEventArgsCacheManager : IPropertyChangedEventArgsCacheManager
	{
		#region Felder

		private readonly ConcurrentDictionary<string, PropertyChangedEventArgs> _cache =
			new ConcurrentDictionary<string, PropertyChangedEventArgs>();

		#endregion

		#region Öffentliche Methoden

		public bool IsCached(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentNullException(nameof(key));
			}

			return _cache.ContainsKey(key);
		}

		public void Set(string key, PropertyChangedEventArgs cachedObject)
		{
			// Keeps the first value stored for a key, so a later Set with the same key is ignored.
			if (!IsCached(key))
			{
				_cache.TryAdd(key, cachedObject);
			}
		}

		public PropertyChangedEventArgs Get(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentNullException(nameof(key));
			}

			// The dictionary indexer throws KeyNotFoundException for an absent key; TryGet avoids
			// that.
			return _cache[key];
		}

		public bool TryGet(string key, out PropertyChangedEventArgs cachedObject)
		{
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentNullException(nameof(key));
			}

			return _cache.TryGetValue(key, out cachedObject);
		}

		public PropertyChangedEventArgs GetOrAdd(string propertyName)
		{
			// A null or empty name throws here, through TryGet. If two threads miss at the same
			// time, each returns its own new args, and only the first one is kept.
			if (!TryGet(propertyName, out PropertyChangedEventArgs eventargs))
			{
				eventargs = new PropertyChangedEventArgs(propertyName);

				Set(propertyName, eventargs);
			}

			return eventargs;
		}

		#endregion
	}
}
