/*
 * Declares the managed view of a native COM database-make component: two integer-backed enums used
 * in its calls and events, and a ComImport class whose extern members have no managed bodies, so
 * the runtime forwards every call to the underlying COM object. Methods such as DoMake, Load, Save
 * and DeleteDatabase are public and carry dispatch IDs. Every property is an explicit
 * implementation of IDbMakeSvr, IDbMakeSvr2 or IDbMakeSvr3, so callers need a cast to reach it.
 * Subscribing to the four events goes through the event provider, which advises sinks on the
 * component's connection point. Strings cross as BSTRs, and Scripts, Substitute and DBProperties
 * results cross as COM interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Torderel.Interop.PCDBMSDbMake711
{
  /// <summary>
  /// Values 0, 1 and 2 are exchanged with the native side as integers. Reordering or renumbering
  /// these members changes their meaning. Handlers write one of them into the cancel ref to skip
  /// the current script or stop the whole run.
  /// </summary>
  public enum DBMAKE_CANCEL
  {
    /// <summary>
    /// Zero is also default(DBMAKE_CANCEL), so a freshly declared or zeroed variable of this type
    /// means no cancel.
    /// </summary>
    NO_CANCEL,
    SCRIPT_CANCEL,
    COMPLETE_CANCEL,
  }

  /// <summary>
  /// Starts at 1, so info, warning and error arrive as 1, 2 and 3. A default value of 0 matches
  /// none of them.
  /// </summary>
  public enum DBMAKE_ONMESSAGE
  {
    DBM_MSG_INFO = 1,
    DBM_MSG_WARNING,
    /// <summary>
    /// Implicitly 3, following 1 and 2; a value outside 1 to 3 still casts into this enum without
    /// error, so a switch over it needs a default branch.
    /// </summary>
    DBM_MSG_ERROR,
  }

  /// <summary>
  /// Runtime-callable wrapper for the native database-make component. ComSourceInterfaces names the
  /// event interface whose add and remove calls are routed through _IDbMakeSvrEvents_EventProvider.
  /// FLicensed marks the coclass as requiring a license at creation.
  /// </summary>
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("5E87284F-16FF-4455-9D3E-86CFAEB6ACE4")]
  [ComSourceInterfaces("Torderel.Interop.PCDBMSDbMake711._IDbMakeSvrEvents\0\0")]
  [TypeLibType((short) ((int) (TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed) | 0))]
  public class DbMakeSvrClass : IDbMakeSvr3, DbMakeSvr, _IDbMakeSvrEvents_Event, IDbMakeSvr, IDbMakeSvr2
  {
    /// <summary>
    /// DispId 1 is the dispatch ID used for late-bound calls; the native method writes all five out
    /// values, and description is converted from a BSTR into a managed string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern void getVersion(out short major, out short minor, out short build, out short release, [MarshalAs(UnmanagedType.BStr)] out string description);

    /// <summary>
    /// Returns a BSTR from the native side. deleteWhenExist defaults to false, so an existing
    /// database is not deleted unless the caller asks for it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string DoMake([In, MarshalAs(UnmanagedType.BStr)] string newVal, [In] bool trafo, [In] bool deleteWhenExist = false);

    /// <summary>
    /// The int result comes back unchanged from the native Load; this wrapper gives no meaning to
    /// its values.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    public virtual extern int Load([In, MarshalAs(UnmanagedType.BStr)] string FileName);

    /// <summary>
    /// The defaults are compiled into the caller's call site. Changing them here only affects
    /// callers that are recompiled.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    public virtual extern void Save([In, MarshalAs(UnmanagedType.BStr)] string FileName = "", [In] bool Remember = true);

    /// <summary>
    /// Both the path and the result cross as BSTRs; the managed side only converts strings, and the
    /// work happens in native code.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(8)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string ResolveSubstitutes([In, MarshalAs(UnmanagedType.BStr)] string varPath);

    /// <summary>
    /// The bool parameter and the bool result carry no MarshalAs, so they use the default COM
    /// interop marshaling for bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    public virtual extern bool DeleteDatabase([In, MarshalAs(UnmanagedType.BStr)] string physicalName);

    /// <summary>
    /// Adding a handler goes through the event provider, which looks up the connection point on the
    /// first add and advises one new sink per handler, so adding the same handler twice creates two
    /// sinks.
    /// </summary>
    public virtual extern event _IDbMakeSvrEvents_OnMessageEventHandler OnMessage;

    public virtual extern event _IDbMakeSvrEvents_OnBeforeScriptExecuteEventHandler OnBeforeScriptExecute;

    /// <summary>
    /// All four events share one sink list in the provider, so the connection point is released
    /// only when the last sink of any event kind is removed, not when one event loses its last
    /// handler.
    /// </summary>
    public virtual extern event _IDbMakeSvrEvents_OnAfterScriptExecuteEventHandler OnAfterScriptExecute;

    public virtual extern event _IDbMakeSvrEvents_OnBatchExecuteEventHandler OnBatchExecute;

    /// <summary>
    /// The explicit IDbMakeSvr and IDbMakeSvr2 members call the same COM object through each
    /// interface's own vtable. They must keep the member order and signatures of those native
    /// interfaces.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IDbMakeSvr.getVersion(out short major, out short minor, out short build, out short release, [MarshalAs(UnmanagedType.BStr)] out string description);

    /// <summary>
    /// Like every property in this class, it has no public counterpart, so callers must cast the
    /// object to one of the interfaces to read or set it.
    /// </summary>
    extern string IDbMakeSvr.Databasename
    {
      // The native BSTR is turned into a managed string on return.
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      // [param: In] makes the value travel one way, into the native setter; nothing is copied
      // back.
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
    }

    /// <summary>
    /// Declared once per interface, so a caller holding IDbMakeSvr, IDbMakeSvr2 or IDbMakeSvr3
    /// reaches it through that interface's own getter and setter.
    /// </summary>
    extern string IDbMakeSvr.Databasepath
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IDbMakeSvr.DoMake([In, MarshalAs(UnmanagedType.BStr)] string newVal, [In] bool trafo, [In] bool deleteWhenExist = false);

    /// <summary>
    /// Read-only because only a getter is declared; the result arrives as a COM interface pointer
    /// wrapped in the Scripts type.
    /// </summary>
    extern Scripts IDbMakeSvr.Scripts
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IDbMakeSvr.Load([In, MarshalAs(UnmanagedType.BStr)] string FileName);

    /// <summary>
    /// A call through the interface takes its default arguments from the IDbMakeSvr declaration at
    /// the call site, not from the values written on this explicit member.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IDbMakeSvr.Save([In, MarshalAs(UnmanagedType.BStr)] string FileName = "", [In] bool Remember = true);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IDbMakeSvr.ResolveSubstitutes([In, MarshalAs(UnmanagedType.BStr)] string varPath);

    /// <summary>
    /// WithEvents is reachable only through the IDbMakeSvr, IDbMakeSvr2 and IDbMakeSvr3 interfaces,
    /// not as a public member of this class.
    /// </summary>
    extern bool IDbMakeSvr.WithEvents
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern bool IDbMakeSvr.DeleteDatabase([In, MarshalAs(UnmanagedType.BStr)] string physicalName);

    /// <summary>
    /// Same BSTR get and set pattern as Databasename; null or empty values are passed to native
    /// code with no check on the managed side.
    /// </summary>
    extern string IDbMakeSvr.typeINI
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
    }

    /// <summary>
    /// Read-only like Scripts; the getter returns the native object's Substitute interface pointer.
    /// </summary>
    extern Substitute IDbMakeSvr.Substitutes
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
    }

    extern string IDbMakeSvr.ShortProjName
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
    }

    /// <summary>
    /// Each IDbMakeSvr member is implemented again here for IDbMakeSvr2 with an identical
    /// signature, and DBProperties follows as the one extra member.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    extern void IDbMakeSvr2.getVersion(out short major, out short minor, out short build, out short release, [MarshalAs(UnmanagedType.BStr)] out string description);

    extern string IDbMakeSvr2.Databasename
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
    }

    extern string IDbMakeSvr2.Databasepath
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
    }

    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    extern string IDbMakeSvr2.DoMake([In, MarshalAs(UnmanagedType.BStr)] string newVal, [In] bool trafo, [In] bool deleteWhenExist = false);

    extern Scripts IDbMakeSvr2.Scripts
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
    }

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    extern int IDbMakeSvr2.Load([In, MarshalAs(UnmanagedType.BStr)] string FileName);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    extern void IDbMakeSvr2.Save([In, MarshalAs(UnmanagedType.BStr)] string FileName = "", [In] bool Remember = true);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IDbMakeSvr2.ResolveSubstitutes([In, MarshalAs(UnmanagedType.BStr)] string varPath);

    extern bool IDbMakeSvr2.WithEvents
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set;
    }

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    extern bool IDbMakeSvr2.DeleteDatabase([In, MarshalAs(UnmanagedType.BStr)] string physicalName);

    extern string IDbMakeSvr2.typeINI
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
    }

    extern Substitute IDbMakeSvr2.Substitutes
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
    }

    extern string IDbMakeSvr2.ShortProjName
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
    }

    /// <summary>
    /// DBProperties exists only on IDbMakeSvr2 and is not present on IDbMakeSvr. Code holding only
    /// IDbMakeSvr cannot reach it.
    /// </summary>
    extern DBProperties IDbMakeSvr2.DBProperties
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
    }

    /// <summary>
    /// For IDbMakeSvr3 this class writes explicit bodies only for properties; no getVersion,
    /// DoMake, Load, Save, ResolveSubstitutes or DeleteDatabase appears with an IDbMakeSvr3 prefix.
    /// </summary>
    extern string IDbMakeSvr3.Databasename
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
    }

    extern string IDbMakeSvr3.Databasepath
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
    }

    extern Scripts IDbMakeSvr3.Scripts
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
    }

    extern bool IDbMakeSvr3.WithEvents
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set;
    }

    extern string IDbMakeSvr3.typeINI
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
    }

    extern Substitute IDbMakeSvr3.Substitutes
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
    }

    extern string IDbMakeSvr3.ShortProjName
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set;
    }

    /// <summary>
    /// DBProperties is reachable through IDbMakeSvr3 as well as IDbMakeSvr2, and each cast goes
    /// through its own interface slot.
    /// </summary>
    extern DBProperties IDbMakeSvr3.DBProperties
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get;
    }
  }
}
