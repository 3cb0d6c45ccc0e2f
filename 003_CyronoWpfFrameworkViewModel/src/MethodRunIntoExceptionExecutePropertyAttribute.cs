/*
 * Marks a method with a dependency name, may be applied several times and is inherited. Unlike the
 * before and after attributes, it also keeps that name in its own property.
 */
using System;

namespace Cyrono.Wpf.Framework.ViewModel
{
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
	public class MethodRunIntoExceptionExecutePropertyAttribute : DependsOnPropertyAttribute
	{
		#region Konstruktoren

		public MethodRunIntoExceptionExecutePropertyAttribute(string dependencyMethodName) : base(dependencyMethodName)
		{
			DependencyMethodName = dependencyMethodName;
		}

		#endregion

		#region Eigenschaften

		/// <summary>
		/// Set only by the constructor, to the same name the base constructor receives.
		/// </summary>
		public string DependencyMethodName { get; private set; }

		#endregion
	}
}
