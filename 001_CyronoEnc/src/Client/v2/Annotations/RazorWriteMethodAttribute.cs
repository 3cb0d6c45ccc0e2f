/*
 * Marker attribute without members, applicable to methods only, so its presence is the signal.
 */
using System;

namespace Cyrono.Enc.Client.v2.Annotations
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorWriteMethodAttribute : Attribute
    {
    }
}
