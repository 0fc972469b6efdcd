/*
 * Declares the managed view of the DbMake COM library: coclass interfaces that C# code can create
 * with new, two dual collection interfaces holding Entity entries, and the source-event interface
 * with its four delegate types. The compiler turns an expression such as new DbMakeSvr() into
 * creation of DbMakeSvrClass through the CoClass attribute, and the object it returns offers both
 * the IDbMakeSvr3 calls and the four events. Event subscriptions go through
 * _IDbMakeSvrEvents_Event, whose accessors the partial _IDbMakeSvrEvents_EventProvider passes on
 * to its add_ and remove_ methods. Collection calls reach native code by vtable slot or DispId, so
 * declaration order and signatures must follow the type library.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Torderel.Interop.PCDBMSDbMake711
{
  // Coclass interfaces, collection interfaces, the event interface and its delegates of the
  // DbMake type library, in the form the type-library importer gives them. Only the members the
  // classes of this assembly implement are declared.

  [ComImport]
  [Guid("B60D92EC-A634-4EAE-A715-DE2D22BA746C")]
  [CoClass(typeof(DbMakeSvrClass))]
  public interface DbMakeSvr : IDbMakeSvr3, _IDbMakeSvrEvents_Event
  {
  }

  /// <summary>
  /// Same pattern as DbMakeSvr: new PCDBObjectCreator() creates a PCDBObjectCreatorClass, and
  /// callers then use the IPCDBObjectCreator members on it.
  /// </summary>
  [ComImport]
  [Guid("A178E1EA-B28A-44E9-B60D-93CF0109729F")]
  [CoClass(typeof(PCDBObjectCreatorClass))]
  public interface PCDBObjectCreator : IPCDBObjectCreator
  {
  }

  /// <summary>
  /// new Scripts() yields a ScriptsClass instance; the script elements it hands out declare no
  /// members here, so working with one needs another interface or late binding.
  /// </summary>
  [ComImport]
  [Guid("C1D44A05-6042-4E30-AF31-7D9FF06B0B7E")]
  [CoClass(typeof(ScriptsClass))]
  public interface Scripts : IScripts
  {
  }

  /// <summary>
  /// One script of the Scripts collection; the collection only passes it through.
  /// </summary>
  [ComImport]
  [Guid("430E94F1-BDAC-43B1-92DF-FCA39ACB271F")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  public interface script
  {
  }

  /// <summary>
  /// One entry (name and value) of the Substitute and DBProperties collections.
  /// </summary>
  [ComImport]
  [Guid("DF85938C-EC78-45E7-A02A-3B6AF07090F4")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  public interface Entity
  {
  }

  /// <summary>
  /// The dual flag means early-bound calls go through vtable slots in the order the members are
  /// declared, while scripting clients use the DispIds; both must match the native interface, so
  /// members cannot be reordered or renumbered.
  /// </summary>
  [ComImport]
  [Guid("ED6AB01B-5733-41E5-8ED4-A75F7BF6BDFD")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  public interface ISubstitute : IEnumerable
  {
    /// <summary>
    /// DispId -4 is the standard COM enumeration id; the custom marshaler wraps the native
    /// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the entries. new is required
    /// because IEnumerable already declares GetEnumerator.
    /// </summary>
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    /// <summary>
    /// The Entity is passed as an interface pointer, while Remove sends its key as a VARIANT, so a
    /// string, a number or another VARIANT-compatible value can be given and the native collection
    /// decides how it is matched.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Add([In, MarshalAs(UnmanagedType.Interface)] Entity Value);
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Remove([In, MarshalAs(UnmanagedType.Struct)] object Key);
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Clear();
    /// <summary>
    /// The key goes as a BSTR and the value as a VARIANT; what happens on a duplicate or absent key
    /// is decided in native code.
    /// </summary>
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Insert([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object Value);
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Replace([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object Value);
  }

  /// <summary>
  /// Carries the same GUID as ISubstitute, so casting to Substitute asks the native object for the
  /// ISubstitute interface; changing one GUID without the other breaks that link.
  /// </summary>
  [ComImport]
  [Guid("ED6AB01B-5733-41E5-8ED4-A75F7BF6BDFD")]
  [CoClass(typeof(SubstituteClass))]
  public interface Substitute : ISubstitute
  {
  }

  /// <summary>
  /// Same members and DispIds as ISubstitute but under its own GUID, so the two collections cannot
  /// be cast to each other.
  /// </summary>
  [ComImport]
  [Guid("E41C3367-0502-48B1-ACAF-F9C2DD8342DD")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  public interface IDBProperties : IEnumerable
  {
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Add([In, MarshalAs(UnmanagedType.Interface)] Entity Value);
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Remove([In, MarshalAs(UnmanagedType.Struct)] object Key);
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Clear();
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Insert([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object Value);
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Replace([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object Value);
  }

  /// <summary>
  /// Shares the GUID of IDBProperties, for the same reason Substitute shares the GUID of
  /// ISubstitute.
  /// </summary>
  [ComImport]
  [Guid("E41C3367-0502-48B1-ACAF-F9C2DD8342DD")]
  [CoClass(typeof(DBPropertiesClass))]
  public interface DBProperties : IDBProperties
  {
  }

  /// <summary>
  /// ComEventInterface names the native source interface and the provider class, so the runtime
  /// hands every add or remove of these events to _IDbMakeSvrEvents_EventProvider;
  /// ComVisible(false) and FHidden keep this managed-only interface out of COM exports and type
  /// browsers.
  /// </summary>
  [ComEventInterface(typeof(_IDbMakeSvrEvents), typeof(_IDbMakeSvrEvents_EventProvider))]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ComVisible(false)]
  public interface _IDbMakeSvrEvents_Event
  {
    event _IDbMakeSvrEvents_OnMessageEventHandler OnMessage;
    event _IDbMakeSvrEvents_OnBeforeScriptExecuteEventHandler OnBeforeScriptExecute;
    event _IDbMakeSvrEvents_OnAfterScriptExecuteEventHandler OnAfterScriptExecute;
    event _IDbMakeSvrEvents_OnBatchExecuteEventHandler OnBatchExecute;
  }

  /// <summary>
  /// The message type arrives as the underlying integer of DBMAKE_ONMESSAGE, and the description as
  /// a BSTR that is converted to a managed string.
  /// </summary>
  [ComVisible(false)]
  public delegate void _IDbMakeSvrEvents_OnMessageEventHandler([In] DBMAKE_ONMESSAGE type, [In] short id, [In] [MarshalAs(UnmanagedType.BStr)] string description);

  /// <summary>
  /// cancel is a ref parameter, so a handler works on the cancel value of this call rather than on
  /// a copy of its own; how the server reacts to it is decided natively.
  /// </summary>
  [ComVisible(false)]
  public delegate void _IDbMakeSvrEvents_OnBeforeScriptExecuteEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string script, [In] int Index, [In] int Count, [In] ref DBMAKE_CANCEL cancel);

  [ComVisible(false)]
  public delegate void _IDbMakeSvrEvents_OnAfterScriptExecuteEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string script, [In] int Index, [In] int Count);

  /// <summary>
  /// Same shape as the OnBeforeScriptExecute handler, with the batch text in place of the script
  /// name.
  /// </summary>
  [ComVisible(false)]
  public delegate void _IDbMakeSvrEvents_OnBatchExecuteEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string Batch, [In] int Index, [In] int Count, [In] ref DBMAKE_CANCEL cancel);

  internal sealed partial class _IDbMakeSvrEvents_EventProvider
  {
    // The event accessors of _IDbMakeSvrEvents_Event, routed to the add_/remove_ methods that
    // advise and unadvise one sink helper per handler.
    event _IDbMakeSvrEvents_OnMessageEventHandler _IDbMakeSvrEvents_Event.OnMessage
    {
      // The handler is forwarded unchanged; adding the same handler twice or removing one that was
      // never added is left to add_OnMessage and remove_OnMessage.
      add { this.add_OnMessage(value); }
      remove { this.remove_OnMessage(value); }
    }

    event _IDbMakeSvrEvents_OnBeforeScriptExecuteEventHandler _IDbMakeSvrEvents_Event.OnBeforeScriptExecute
    {
      add { this.add_OnBeforeScriptExecute(value); }
      remove { this.remove_OnBeforeScriptExecute(value); }
    }

    event _IDbMakeSvrEvents_OnAfterScriptExecuteEventHandler _IDbMakeSvrEvents_Event.OnAfterScriptExecute
    {
      add { this.add_OnAfterScriptExecute(value); }
      remove { this.remove_OnAfterScriptExecute(value); }
    }

    event _IDbMakeSvrEvents_OnBatchExecuteEventHandler _IDbMakeSvrEvents_Event.OnBatchExecute
    {
      add { this.add_OnBatchExecute(value); }
      remove { this.remove_OnBatchExecute(value); }
    }
  }
}
