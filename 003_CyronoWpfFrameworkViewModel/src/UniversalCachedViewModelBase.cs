/*
 * Raises property change notifications with cached event args, so each property name reuses one
 * PropertyChangedEventArgs instance. The parameterless constructor builds its own cache, and the
 * other constructor accepts a cache manager from outside, for example one shared between view
 * models.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace Cyrono.Wpf.Framework.ViewModel
{
	public abstract class UniversalCachedViewModelBase : UniversalSimpleViewModelBase
	{
		#region Felder

		private readonly IPropertyChangedEventArgsCacheManager _cacheManager;
		#endregion

		#region Konstruktoren

		protected UniversalCachedViewModelBase() : this(new PropertyChangedEventArgsCacheManager())
		{ }

		protected UniversalCachedViewModelBase(IPropertyChangedEventArgsCacheManager cacheManager)
		{
			_cacheManager = cacheManager;
		}

		#endregion

		#region Geschützte Methoden

		[NotifyPropertyChangedInvocator]
		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// The cache manager throws on a null or empty name, so this override cannot be called
			// with null to signal that all properties changed.
			var eventArgs = _cacheManager.GetOrAdd(propertyName);

			base.OnPropertyChanged(eventArgs);
		}

		#endregion
	}
}
