using System.Threading.Tasks;

namespace Cyrono.Wpf.Framework.Controls.Dialogs
{
	/// <summary>
	/// Shows messages and dialogs for a view model. Context and dialog are typed as object, so that
	/// no WPF type stands in the signatures; the context is a view model or a shown DialogBase.
	/// </summary>
	public interface IDialogCoordinator
	{
		MessageDialogResult ShowModalMessageExternal(object context, string title, string message, MessageDialogStyle style = MessageDialogStyle.Affirmative, LoginDialogSettings settings = null);
		Task<MessageDialogResult> ShowMessageAsync(object context, string title, string message);
		Task ShowMetroDialogAsync(object context, object dialog);
		Task HideMetroDialogAsync(object context, object dialog);
	}
}
