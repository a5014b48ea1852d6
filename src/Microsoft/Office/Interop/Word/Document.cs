/*
 * Declares the three collections of a Word document used here: its bookmarks, its tables and its
 * fields. Each is fetched through IDispatch by its dispatch ID.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Type-equivalent declaration of Word's Document interface, with the collections the report
    /// export fills.
    /// </summary>
    [Guid("0002096B-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Document
    {
        /// <summary>
        /// The call is made by dispatch ID, not by name, so each ID must equal Word's own; a
        /// different ID reaches a different member.
        /// </summary>
        [DispId(4)]
        Bookmarks Bookmarks { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(6)]
        Tables Tables { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(20)]
        Fields Fields { [DispId(20)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
