namespace Cyrono.Wpf.Framework.Controls.Dialogs
{
	/// <summary>
	/// Button texts and the button that has the focus when a message opens.
	/// </summary>
	public class LoginDialogSettings
	{
		public string AffirmativeButtonText { get; set; } = "OK";
		public string NegativeButtonText { get; set; } = "Abbrechen";
		public MessageDialogResult DefaultButtonFocus { get; set; }
	}
}
