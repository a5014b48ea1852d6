/*
 * Declares Word's document collection with only Add, through which PrintWord creates a new
 * document from a template path.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("0002096C-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("Item")]
    public interface Documents : IEnumerable
    {
        #pragma warning disable 108, 114
        /// <summary>
        /// All four arguments are optional by-ref variants; PrintWord passes its path as Template
        /// and Missing.Value for the other three.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Add([Optional] [In] [MarshalAs(UnmanagedType.Struct)] ref object Template, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] ref object NewTemplate, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] ref object DocumentType, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] ref object Visible);
        #pragma warning restore 108, 114
    }
}
