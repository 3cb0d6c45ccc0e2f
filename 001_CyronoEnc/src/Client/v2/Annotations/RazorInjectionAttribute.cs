/*
 * Repeatable assembly-level attribute holding two strings, a type name and a field name, both set
 * once in the constructor and only readable from outside afterwards.
 */
using System;

namespace Cyrono.Enc.Client.v2.Annotations
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class RazorInjectionAttribute : Attribute
    {
        public RazorInjectionAttribute([NotNull] string type, [NotNull] string fieldName)
        {
            Type = type;
            FieldName = fieldName;
        }

        [NotNull]
        public string Type { get; private set; }

        [NotNull]
        public string FieldName { get; private set; }
    }
}
