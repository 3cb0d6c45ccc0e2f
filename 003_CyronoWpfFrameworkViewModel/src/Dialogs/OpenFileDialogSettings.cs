/*
 * Adds the multiple-selection option to the shared file dialog settings.
 */
namespace Cyrono.Wpf.Framework.ViewModel.Dialogs
{
	public class OpenFileDialogSettings : FileDialogSettingsBase, IOpenFileDialogSettings
	{
		public bool Multiselect { get; set; }
	}
}
