/*
 * Shows a Microsoft.Win32 open file dialog built from the settings, then writes the selected name
 * and names back into the settings object. The nullable bool it returns is the dialog's own
 * answer.
 */
using Microsoft.Win32;

namespace Cyrono.Wpf.Framework.ViewModel.Dialogs
{
	public class OpenFileDialogWrapper
	{
		private readonly OpenFileDialogSettings _settings;
		private readonly OpenFileDialog _openFileDialog;
		public OpenFileDialogWrapper(OpenFileDialogSettings settings)
		{
			_settings = settings;
			
			_openFileDialog = new OpenFileDialog
			{
				AddExtension = _settings.AddExtension,
				CheckFileExists = _settings.CheckFileExists,
				CheckPathExists = _settings.CheckPathExists,
				DefaultExt = _settings.DefaultExt,
				FileName = _settings.FileName,
				Filter = _settings.Filter,
				InitialDirectory = _settings.InitialDirectory,
				Multiselect = _settings.Multiselect,
				Title = _settings.Title
			};
		}

		public bool? ShowDialog()
		{
			var userResponse = _openFileDialog.ShowDialog();

			// Both values are written back even when the dialog was cancelled, so callers check
			// the result before reading them.
			_settings.FileName = _openFileDialog.FileName;
			_settings.FileNames = _openFileDialog.FileNames;

			return userResponse;
		}
	}
}
