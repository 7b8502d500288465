/*
 * Flag set of what a book still needs, e.g. NeedDownload | NeedUncompress is 6; test for CanOpen
 * and its aliases with == 0, since HasFlag(CanOpen) is true for any value.
 */
using SQLite;
using System;

namespace Wellavio.Shared.Model.DB
{
    [Flags]
    public enum BookState
    {
        CanOpen = 0,
        NeedUpdate = 0x0001,
        NeedDownload = 0x0002,
        NeedUncompress = 0x0004,
        NeedData=0x0008,
        // Other names of CanOpen.
        Downloaded = CanOpen,
        Ready = CanOpen,
        Default = CanOpen
    }
}
