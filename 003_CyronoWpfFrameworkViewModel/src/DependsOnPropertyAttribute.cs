namespace Cyrono.Wpf.Framework.ViewModel
{
    using System;

    /// <summary>
    /// AllowMultiple lets one member list several dependencies, one attribute each.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field,
        AllowMultiple = true,
        Inherited = false)]
    public class DependsOnPropertyAttribute : Attribute
    {
        public DependsOnPropertyAttribute(string dependency)
        {
            // An empty name is rejected with the same exception as null.
            if (string.IsNullOrEmpty(dependency))
                throw new ArgumentNullException(nameof(dependency));

            Dependency = dependency;
        }

        /// <summary>
        ///     Gets or sets the independent property, the one this member depends on
        /// </summary>
        public string Dependency { get; private set; }

        public bool IsVirtualProperty { get; set; }
    }
}
