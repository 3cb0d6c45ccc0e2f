/*
 * Adds the create and overwrite prompt options to the shared file dialog settings.
 */
namespace Cyrono.Wpf.Framework.ViewModel.Dialogs
{
	public class SaveFileDialogSettings : FileDialogSettingsBase, ISaveFileDialogSettings
	{
		public bool CreatePrompt { get; set; }
		public bool OverwritePrompt { get; set; }
	}
}
