namespace Cyrono.Wpf.Framework.Controls.Dialogs
{
	/// <summary>
	/// Affirmative is the first value, so it is the default of DefaultButtonFocus.
	/// </summary>
	public enum MessageDialogResult
	{
		Affirmative,
		Negative
	}
}
