/*
 * Marker attribute without members, allowed only on method parameters, so its presence is the
 * signal.
 */
using System;

namespace Cyrono.Enc.Client.v2.Annotations
{
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class RazorWriteMethodParameterAttribute : Attribute
    {
    }
}
