namespace Cyrono.Wpf.Framework.ViewModel
{
    using System;

    /// <summary>
    ///     Marks a property or function so that it can be used at design time in the designer
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter,
        Inherited = true)]
    public sealed class RazorSectionAttribute : Attribute
    {
    }
}
