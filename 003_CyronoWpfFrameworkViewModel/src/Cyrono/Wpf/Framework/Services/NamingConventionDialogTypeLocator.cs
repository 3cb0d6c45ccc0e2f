using System;
using System.ComponentModel;

namespace Cyrono.Wpf.Framework.Services
{
	/// <summary>
	/// Finds the view of a view model by name, in the view model's assembly:
	/// …ViewModels.Sub.XViewModel belongs to …Views.Sub.XView.
	/// </summary>
	public class NamingConventionDialogTypeLocator
	{
		/// <summary>
		/// Returns null when the type's name does not end in ViewModel or no such view exists.
		/// </summary>
		public Type Locate(INotifyPropertyChanged viewModel)
		{
			var typ = viewModel.GetType();
			var name = typ.FullName;
			if (!name.EndsWith("ViewModel"))
			{
				return null;
			}

			var viewName = name.Substring(0, name.Length - "Model".Length).Replace(".ViewModels.", ".Views.");
			return typ.Assembly.GetType(viewName);
		}
	}
}
