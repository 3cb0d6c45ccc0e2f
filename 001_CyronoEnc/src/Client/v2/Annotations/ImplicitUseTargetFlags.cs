/*
 * Bit flags where Default equals Itself (1) and WithMembers is 3.
 */
using System;

namespace Cyrono.Enc.Client.v2.Annotations
{
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        
        Members = 2,
        
        WithMembers = Itself | Members
    }
}
