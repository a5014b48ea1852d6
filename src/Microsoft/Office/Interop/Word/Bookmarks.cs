/*
 * Declares the one member of Word's Bookmarks collection used here, reached through IDispatch: its
 * default member, dispatch ID 0, which returns a single bookmark.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Type-equivalent declaration of Word's Bookmarks collection, indexed by bookmark name.
    /// </summary>
    [Guid("00020967-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Bookmarks
    {
        /// <summary>
        /// Index goes over as a VARIANT, so a bookmark name can be passed; Word fails the call when
        /// no bookmark has that name.
        /// </summary>
        [DispId(0)]
        Bookmark this[[In] [MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
