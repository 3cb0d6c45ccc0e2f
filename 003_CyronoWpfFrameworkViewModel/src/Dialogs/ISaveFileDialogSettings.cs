/*
 * Empty marker for save-file dialog settings, extending IFileDialogSettings.
 */
namespace Cyrono.Wpf.Framework.ViewModel.Dialogs
{
	public interface ISaveFileDialogSettings : IFileDialogSettings
	{
	}
}
