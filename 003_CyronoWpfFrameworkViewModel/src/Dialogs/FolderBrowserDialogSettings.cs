/*
 * Holds the folder dialog options, and the wrapper writes SelectedPath back into it after the
 * dialog closes.
 */
namespace Cyrono.Wpf.Framework.ViewModel.Dialogs
{
	public class FolderBrowserDialogSettings : IFolderBrowserDialogSettings
	{
		public string Description { get; set; }
		public string SelectedPath { get; set; }
		public bool ShowNewFolderButton { get; set; }
	}
}
