using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Cyrono.Wpf.Framework.ViewModel
{
	/// <summary>
	/// Raises PropertyChanged for any name it is given; names are not checked against the
	/// properties of the type.
	/// </summary>
	public abstract class UniversalNotifyPropertyChangedBase : INotifyPropertyChanged, IViewModel
	{
		#region Geschützte Methoden

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChanged?.Invoke(this, eventArgs);
		}

		protected void RaisePropertyChanged(string propertyName)
		{
			OnPropertyChanged(propertyName);
		}

		#endregion

		#region Ereignisse

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
	}
}
