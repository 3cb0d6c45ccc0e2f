using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Framework.Core.Messaging
{
	/// <summary>
	/// Delivers a message synchronously to every registered object that has a [MessageHandler]
	/// method for the message's type. Objects are held weakly, so a receiver that is no longer
	/// referenced elsewhere stops receiving without being unregistered.
	/// </summary>
	public sealed class Messenger
	{
		#region Felder

		private static readonly Messenger _instance = new Messenger();

		private readonly List<Registration> _registrations = new List<Registration>();

		#endregion

		#region Eigenschaften

		public static Messenger Instance => _instance;

		#endregion

		#region Öffentliche Methoden

		/// <summary>
		/// Registers every public one-parameter method of the object marked [MessageHandler]. An
		/// object that is already registered is not added again.
		/// </summary>
		public void RegisterObjectHandlers(object receiver)
		{
			RemoveDeadRegistrations();
			if (_registrations.Any(r => ReferenceEquals(r.Receiver.Target, receiver)))
			{
				return;
			}

			var methods = receiver.GetType()
				.GetMethods(BindingFlags.Instance | BindingFlags.Public)
				.Where(m => m.IsDefined(typeof(MessageHandlerAttribute), true) && m.GetParameters().Length == 1)
				.ToList();
			_registrations.Add(new Registration(new WeakReference(receiver), methods));
		}

		public void UnregisterObjectHandlers(object receiver)
		{
			_registrations.RemoveAll(r => !r.Receiver.IsAlive || ReferenceEquals(r.Receiver.Target, receiver));
		}

		/// <summary>
		/// Calls the handlers in the order their objects were registered. The receivers are taken
		/// before the first call, so a handler may register objects or send messages itself.
		/// </summary>
		public void Send<T>(T message)
		{
			var messageType = message?.GetType() ?? typeof(T);

			RemoveDeadRegistrations();
			var calls = _registrations
				.Select(r => new { Receiver = r.Receiver.Target, r.Methods })
				.Where(r => r.Receiver != null)
				.SelectMany(r => r.Methods
					.Where(m => m.GetParameters()[0].ParameterType.IsAssignableFrom(messageType))
					.Select(m => new KeyValuePair<object, MethodInfo>(r.Receiver, m)))
				.ToList();

			foreach (var call in calls)
			{
				try
				{
					call.Value.Invoke(call.Key, new object[] { message });
				}
				catch (TargetInvocationException e) when (e.InnerException != null)
				{
					throw e.InnerException;
				}
			}
		}

		#endregion

		#region Private Methoden

		private void RemoveDeadRegistrations()
		{
			_registrations.RemoveAll(r => !r.Receiver.IsAlive);
		}

		#endregion

		#region Typen

		private sealed class Registration
		{
			public Registration(WeakReference receiver, List<MethodInfo> methods)
			{
				Receiver = receiver;
				Methods = methods;
			}

			public WeakReference Receiver { get; }

			public List<MethodInfo> Methods { get; }
		}

		#endregion
	}
}
