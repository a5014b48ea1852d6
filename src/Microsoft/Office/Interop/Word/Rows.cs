using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Type-equivalent declaration of Word's Rows collection; Add appends a row when BeforeRow is
    /// Missing.Value.
    /// </summary>
    [Guid("0002094C-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Rows
    {
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Add([Optional] [In] [MarshalAs(UnmanagedType.Struct)] ref object BeforeRow);
    }
}
