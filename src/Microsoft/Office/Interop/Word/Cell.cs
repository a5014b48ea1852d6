/*
 * Declares the one member of a Word table cell that the program uses: the Range whose Text
 * WriteTable and WriteTableValue overwrite.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [Guid("0002094E-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    [DefaultMember("Range")]
    public interface Cell
    {
        [DispId(0)]
        Range Range { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
