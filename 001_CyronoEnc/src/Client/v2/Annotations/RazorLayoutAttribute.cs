/*
 * Data-free marker attribute that may be placed on properties only, so its presence is the whole
 * signal.
 */
using System;

namespace Cyrono.Enc.Client.v2.Annotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RazorLayoutAttribute : Attribute
    {
    }
}
