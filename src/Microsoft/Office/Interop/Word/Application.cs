using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Type-equivalent declaration of Word's Application interface. new Application() starts Word
    /// through its coclass; every member is called through IDispatch by its dispatch ID.
    /// </summary>
    [Guid("00020970-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        [DispId(6)]
        Documents Documents { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(5)]
        Selection Selection { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(23)]
        bool Visible
        {
            [DispId(23)] [MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(23)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;
        }
    }

    /// <summary>
    /// Word's Application class (ProgID Word.Application); creating it starts Word.
    /// </summary>
    [ComImport]
    [Guid("000209FF-0000-0000-C000-000000000046")]
    public class ApplicationClass
    {
    }
}
