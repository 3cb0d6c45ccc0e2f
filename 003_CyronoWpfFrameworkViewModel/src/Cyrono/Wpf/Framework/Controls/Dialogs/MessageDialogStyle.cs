namespace Cyrono.Wpf.Framework.Controls.Dialogs
{
	/// <summary>
	/// Which buttons a message shows: OK alone, or OK and a negative button.
	/// </summary>
	public enum MessageDialogStyle
	{
		Affirmative,
		AffirmativeAndNegative
	}
}
