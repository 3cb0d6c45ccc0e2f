/*
 * Holds one named value plus its change-notification flag, change callback and modified mark; it
 * has no logic.
 */
namespace Cyrono.Wpf.Framework.ViewModel
{
    using System;

    sealed class DynamicPropertyItem
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public bool NotifyOnValueChanged { get; set; }
        public Action ActionOnValueChanged { get; set; }
        public bool IsModified { get; set; }
    }
}
