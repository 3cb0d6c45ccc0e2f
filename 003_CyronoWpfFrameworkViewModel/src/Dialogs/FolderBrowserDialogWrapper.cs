/*
 * Shows a Windows Forms folder browser configured from a settings object, then copies the chosen
 * path back into that same object. The caller reads the path from its settings and the answer from
 * the returned DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Cyrono.Wpf.Framework.ViewModel.Dialogs
{
	public class FolderBrowserDialogWrapper : IDisposable
	{
		private readonly FolderBrowserDialogSettings _settings;
		private readonly FolderBrowserDialog _folderBrowserDialog;

		public FolderBrowserDialogWrapper(FolderBrowserDialogSettings settings)
		{
			_settings = settings;

			_folderBrowserDialog = new FolderBrowserDialog
			{
				Description = _settings.Description,
				SelectedPath = _settings.SelectedPath,
				ShowNewFolderButton = _settings.ShowNewFolderButton
			};
		}

		public DialogResult ShowDialog()
		{
			var userResponse = _folderBrowserDialog.ShowDialog();

			// The path is copied whatever the user answered, so callers check the returned result
			// before using it.
			_settings.SelectedPath = _folderBrowserDialog.SelectedPath;

			return userResponse;
		}

		public void Dispose()
		{
			_folderBrowserDialog?.Dispose();
		}
	}
}
