using System.ComponentModel;
using Cyrono.Wpf.Framework.ViewModel.Dialogs;

namespace Cyrono.Wpf.Framework.Services
{
	public class DialogService : IDialogService
	{
		/// <summary>
		/// The file dialog is owned by the active window, which shows the owner's view. The chosen
		/// names are written back into settings.
		/// </summary>
		public bool? ShowOpenFileDialog(INotifyPropertyChanged owner, OpenFileDialogSettings settings)
		{
			return new OpenFileDialogWrapper(settings).ShowDialog();
		}
	}
}
