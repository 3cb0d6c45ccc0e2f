/*
 * Repeatable assembly-level attribute that stores one directive string passed to the constructor
 * and exposes it only for reading.
 */
using System;

namespace Cyrono.Enc.Client.v2.Annotations
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class RazorDirectiveAttribute : Attribute
    {
        public RazorDirectiveAttribute([NotNull] string directive)
        {
            Directive = directive;
        }

        [NotNull]
        public string Directive { get; private set; }
    }
}
