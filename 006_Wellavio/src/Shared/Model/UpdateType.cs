/*
 * Flags for what changed: File | Title is 3, and None and NoUpdate are both 0.
 */
using System;

namespace Wellavio.Shared.Model
{
    [Flags]
    public enum UpdateType
    {
        None = 0,
        NoUpdate = None,
        File = 0x0001,
        Title = 0x0002
    }
}
