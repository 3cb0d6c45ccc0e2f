namespace Cyrono.Wpf.Framework.ViewModel.Dialogs
{
	public interface ISaveFileDialogSettings : IFileDialogSettings
	{
		bool CreatePrompt { get; set; }
		bool OverwritePrompt { get; set; }
	}
}
