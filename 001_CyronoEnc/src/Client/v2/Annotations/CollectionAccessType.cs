using System;

namespace Cyrono.Enc.Client.v2.Annotations
{
    [Flags]
    public enum CollectionAccessType
    {
        None = 0,

        Read = 1,

        ModifyExistingContent = 2,
        /// <summary>
        /// 6 is 4 | 2, and bit 4 has no name of its own.
        /// </summary>
        UpdatedContent = 6 // Flag set for capacity or ordering modifications, ModifyExistingContent is included. 
    }
}
