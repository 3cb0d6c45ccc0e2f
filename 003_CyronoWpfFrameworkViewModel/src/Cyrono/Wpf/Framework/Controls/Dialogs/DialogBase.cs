using System.Windows.Controls;

namespace Cyrono.Wpf.Framework.Controls.Dialogs
{
	/// <summary>
	/// Holds the content of a dialog that DialogCoordinator.ShowMetroDialogAsync shows in its own
	/// window.
	/// </summary>
	public class DialogBase : ContentControl
	{
	}
}
