using System;
using System.Collections.Generic;

namespace Cyrono.Wpf.Framework.ViewModel
{
	/// <summary>
	/// Keeps CanExecuteChanged handlers as weak references and hands them to the requery source
	/// through the hooks the command classes set.
	/// </summary>
	internal static class CommandManagerHelper
	{
		#region Eigenschaften

		internal static Action<EventHandler> OnAddHandlersToRequerySuggested { get; set; }

		internal static Action<EventHandler> OnRemoveHandlersToRequerySuggested { get; set; }

		#endregion

		#region Methoden

		/// <summary>
		/// Calls every handler that is still alive and drops the ones that were collected.
		/// </summary>
		internal static void CallWeakReferenceHandlers(List<WeakReference> handlers)
		{
			foreach (var handler in GetLiveHandlers(handlers))
			{
				handler(null, EventArgs.Empty);
			}
		}

		internal static void AddHandlersToRequerySuggested(List<WeakReference> handlers)
		{
			ForEachLiveHandler(handlers, OnAddHandlersToRequerySuggested);
		}

		internal static void RemoveHandlersFromRequerySuggested(List<WeakReference> handlers)
		{
			ForEachLiveHandler(handlers, OnRemoveHandlersToRequerySuggested);
		}

		internal static void AddWeakReferenceHandler(ref List<WeakReference> handlers, EventHandler handler, int defaultListSize)
		{
			if (handlers == null)
			{
				handlers = defaultListSize > 0 ? new List<WeakReference>(defaultListSize) : new List<WeakReference>();
			}

			handlers.Add(new WeakReference(handler));
		}

		internal static void RemoveWeakReferenceHandler(List<WeakReference> handlers, EventHandler handler)
		{
			if (handlers == null)
			{
				return;
			}

			for (var i = handlers.Count - 1; i >= 0; i--)
			{
				var existingHandler = handlers[i].Target as EventHandler;
				if (existingHandler == null || existingHandler == handler)
				{
					handlers.RemoveAt(i);
				}
			}
		}

		private static void ForEachLiveHandler(List<WeakReference> handlers, Action<EventHandler> action)
		{
			if (action == null)
			{
				return;
			}

			foreach (var handler in GetLiveHandlers(handlers))
			{
				action(handler);
			}
		}

		/// <summary>
		/// Copies the live handlers first, so a handler may subscribe or unsubscribe while the
		/// list is walked.
		/// </summary>
		private static List<EventHandler> GetLiveHandlers(List<WeakReference> handlers)
		{
			var liveHandlers = new List<EventHandler>();
			if (handlers == null)
			{
				return liveHandlers;
			}

			for (var i = handlers.Count - 1; i >= 0; i--)
			{
				if (handlers[i].Target is EventHandler handler)
				{
					liveHandlers.Insert(0, handler);
				}
				else
				{
					handlers.RemoveAt(i);
				}
			}

			return liveHandlers;
		}

		#endregion
	}
}
