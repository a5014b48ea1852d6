using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Type-equivalent declaration of Word's Range interface; Text, the default member, is
    /// dispatch ID 0.
    /// </summary>
    [Guid("0002095E-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("Text")]
    public interface Range
    {
        [DispId(0)]
        string Text
        {
            [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set;
        }
    }
}
