/*
 * Shows an open-file dialog for a view model; DialogService implements it.
 */
using System.ComponentModel;
using Cyrono.Wpf.Framework.ViewModel.Dialogs;

namespace Cyrono.Wpf.Framework.Services
{
	public interface IDialogService
	{
		bool? ShowOpenFileDialog(INotifyPropertyChanged owner, OpenFileDialogSettings settings);
	}
}
