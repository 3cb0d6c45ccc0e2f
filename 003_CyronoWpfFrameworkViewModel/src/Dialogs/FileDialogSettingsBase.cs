/*
 * Holds the options shared by the open and save file dialog settings. By default it adds
 * extensions and checks that the file and the path exist.
 */
namespace Cyrono.Wpf.Framework.ViewModel.Dialogs
{
	public abstract class FileDialogSettingsBase : IFileDialogSettings
	{
		public bool AddExtension { get; set; } = true;
		public bool CheckFileExists { get; set; } = true;
		public bool CheckPathExists { get; set; } = true;
		public string DefaultExt { get; set; } = string.Empty;
		public string FileName { get; set; } = string.Empty;
		/// <summary>
		/// Starts as a one-element array holding an empty string, not as an empty array.
		/// </summary>
		public string[] FileNames { get; set; } = new[] { string.Empty };
		public string Filter { get; set; } = string.Empty;
		public string InitialDirectory { get; set; } = string.Empty;
		public string Title { get; set; } = string.Empty;
	}
}
