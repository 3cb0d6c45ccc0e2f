using System;

namespace Framework.Core.Messaging
{
	/// <summary>
	/// Marks a public method with one parameter as the receiver of messages of that parameter's
	/// type, once its object is registered at the Messenger.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, Inherited = true)]
	public sealed class MessageHandlerAttribute : Attribute
	{
	}
}
