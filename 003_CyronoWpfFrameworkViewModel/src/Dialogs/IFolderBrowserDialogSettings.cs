namespace Cyrono.Wpf.Framework.ViewModel.Dialogs
{
	public interface IFolderBrowserDialogSettings
	{
		string Description { get; set; }
		string SelectedPath { get; set; }
		bool ShowNewFolderButton { get; set; }
	}
}
