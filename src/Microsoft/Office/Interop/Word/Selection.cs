using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Type-equivalent declaration of Word's Selection interface; only TypeText is declared.
    /// </summary>
    [Guid("00020975-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Selection
    {
        [DispId(507)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TypeText([In] [MarshalAs(UnmanagedType.BStr)] string Text);
    }
}
