using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Torderel.Interop.PCDBMSDbMake711
{
  /// <summary>
  /// Runtime-callable wrapper for the native property collection. Each extern member is dispatched
  /// to the COM object at the DispId shown, so the DispIds must match the native type library.
  /// </summary>
  [ComImport]
  [Guid("35449DE6-00D6-49A8-A3CD-C80BC37886EF")]
  [ClassInterface(ClassInterfaceType.None)]
  public class DBPropertiesClass : IDBProperties, DBProperties, IEnumerable
  {
    /// <summary>
    /// DispId -4 is the standard COM enumerator slot. The custom marshaler turns the native
    /// IEnumVARIANT into an IEnumerator, which is what makes foreach work on this class.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [TypeLibFunc((short) ((int) TypeLibFuncFlags.FRestricted | 0))]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] Entity Value);

    /// <summary>
    /// Key is marshalled as a VARIANT, so the native side receives whatever type the caller passes.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Key);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void Clear();

    /// <summary>
    /// Insert and Replace take a BSTR key but a VARIANT value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    public virtual extern void Insert([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object Value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    public virtual extern void Replace([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object Value);
  }
}
