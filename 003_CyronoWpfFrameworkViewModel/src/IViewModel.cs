namespace Cyrono.Wpf.Framework.ViewModel
{
	/// <summary>
	/// Marks a class as a view model, so that navigation can be restricted to view model types.
	/// </summary>
	public interface IViewModel
	{
	}
}
