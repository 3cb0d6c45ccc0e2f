/*
 * Shows a Microsoft.Win32 save file dialog built from the settings, then writes the chosen name
 * and names back into the settings object, as the open dialog wrapper does. CheckFileExists comes
 * from the shared base, where it defaults to true.
 */
using Microsoft.Win32;

namespace Cyrono.Wpf.Framework.ViewModel.Dialogs
{
	public class SaveFileDialogWrapper
	{
		private readonly SaveFileDialogSettings _settings;
		private readonly SaveFileDialog _saveFileDialog;

		public SaveFileDialogWrapper(SaveFileDialogSettings settings)
		{
			_settings = settings;

			_saveFileDialog = new SaveFileDialog
			{
				AddExtension = settings.AddExtension,
				CheckFileExists = settings.CheckFileExists,
				CheckPathExists = settings.CheckPathExists,
				CreatePrompt = settings.CreatePrompt,
				DefaultExt = settings.DefaultExt,
				FileName = settings.FileName,
				Filter = settings.Filter,
				InitialDirectory = settings.InitialDirectory,
				OverwritePrompt = settings.OverwritePrompt,
				Title = settings.Title
			};
		}

		public bool? ShowDialog()
		{
			var userResponse = _saveFileDialog.ShowDialog();

			// Written back even when the dialog was cancelled, so callers check the returned
			// result first.
			_settings.FileName = _saveFileDialog.FileName;
			_settings.FileNames = _saveFileDialog.FileNames;

			return userResponse;
		}
	}
}
