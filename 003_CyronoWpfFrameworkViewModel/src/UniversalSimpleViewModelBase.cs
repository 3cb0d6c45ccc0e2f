/*
 * Adds a property-name check hook that accepts every name unless a subclass overrides it.
 */
namespace Cyrono.Wpf.Framework.ViewModel
{
	public abstract class UniversalSimpleViewModelBase : UniversalNotifyPropertyChangedBase
	{
		#region Geschützte Methoden

		protected virtual bool IsPropertyNameVerified(string propertyName)
		{
			return true;
		}
		#endregion
	}
}
