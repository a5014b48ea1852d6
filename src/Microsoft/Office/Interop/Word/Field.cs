/*
 * Declares the two Word field members that WriteFields needs. Code is the range whose text holds
 * the field code, and Select puts the selection on the field before the value is typed over it.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [Guid("0002092F-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    [DefaultMember("Code")]
    public interface Field
    {
        [DispId(0)]
        Range Code 
        { 
            [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;
            [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set;
        }

        #pragma warning disable 108, 114
        [DispId(65535)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Select();

        #pragma warning restore 108, 114
    }
}
