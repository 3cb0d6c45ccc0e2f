namespace Cyrono.Wpf.Framework.ViewModel
{
    using System;

    /// <summary>
    ///     Пометка для того, чтобы это свойство/функция могли быть использованы при разработке в конструкторе
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter,
        Inherited = true)]
    public sealed class RazorSectionAttribute : Attribute
    {
    }
}
