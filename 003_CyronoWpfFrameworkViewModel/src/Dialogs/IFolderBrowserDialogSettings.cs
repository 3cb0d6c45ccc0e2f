/*
 * Empty marker for folder browser dialog settings; declares no members.
 */
namespace Cyrono.Wpf.Framework.ViewModel.Dialogs
{
	public interface IFolderBrowserDialogSettings
	{
	}
}
