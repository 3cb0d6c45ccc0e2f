/*
 * Bit flags combinable with |. Default is Access, Assign and
 * InstantiatedWithFixedConstructorSignature, 1 | 2 | 4, which is 7.
 */
using System;

namespace Cyrono.Enc.Client.v2.Annotations
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        
        Assign = 2,
        
        InstantiatedWithFixedConstructorSignature = 4,
        
        InstantiatedNoFixedConstructorSignature = 8,
    }
}
