/*
 * Marks a method with a dependency name handed to the base attribute. It may be applied several
 * times and is inherited by overrides.
 */
using System;

namespace Cyrono.Wpf.Framework.ViewModel
{
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
	public class MethodBeforeExecutePropertyAttribute : DependsOnPropertyAttribute
	{
		public MethodBeforeExecutePropertyAttribute(string dependencyMethodName) : base(dependencyMethodName)
		{ }
	}
}
