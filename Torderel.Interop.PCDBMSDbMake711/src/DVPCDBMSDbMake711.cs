using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Torderel.Interop.PCDBMSDbMake711
{
    /// <summary>
    /// Dual dispatch interface of the first server version. The DispId values are the late-bound
    /// contract and must match the type library, while the member order fixes the early-bound
    /// vtable layout.
    /// </summary>
    [ComImport]
    [Guid("13FC01AE-6767-4D8E-9ADF-D7BDBC349A20")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDbMakeSvr
    {
        /// <summary>
        /// All five values come back through out parameters. The description crosses the boundary
        /// as a BSTR and is freed by the marshaler after conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void getVersion(out short major, out short minor, out short build, out short release, [MarshalAs(UnmanagedType.BStr)] out string description);

        [DispId(2)]
        string Databasename
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(3)]
        string Databasepath
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// With deleteWhenExist left at false, the outcome for an existing database is up to the
        /// server. The result string is returned as a BSTR. The optional default only applies to C#
        /// callers, because the native side always receives all three arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DoMake([In][MarshalAs(UnmanagedType.BStr)] string newVal, [In] bool trafo, [In] bool deleteWhenExist = false);

        [DispId(5)]
        Scripts Scripts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The integer result is passed back from the server unchanged, and this declaration gives
        /// it no meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int Load([In][MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// The defaults, an empty file name and Remember set to true, are C# optional values.
        /// Callers that omit them still pass an empty BSTR and true across the boundary.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Save([In][MarshalAs(UnmanagedType.BStr)] string FileName = "", [In] bool Remember = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ResolveSubstitutes([In][MarshalAs(UnmanagedType.BStr)] string varPath);

        [DispId(9)]
        bool WithEvents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool DeleteDatabase([In][MarshalAs(UnmanagedType.BStr)] string physicalName);

        [DispId(11)]
        string typeINI
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(12)]
        Substitute Substitutes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(13)]
        string ShortProjName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Version 2 of the build server contract. Members 1 to 13 are redeclared with "new" so the
    /// vtable slots of the dual interface stay in the same order as the base, and DBProperties is
    /// appended as slot 14. Reordering or dropping these redeclarations would shift later slots and
    /// make early-bound calls reach the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("94FCE2DD-2C84-42EB-B396-915479D44958")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDbMakeSvr2 : IDbMakeSvr
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        new void getVersion(out short major, out short minor, out short build, out short release, [MarshalAs(UnmanagedType.BStr)] out string description);

        [DispId(2)]
        new string Databasename
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(3)]
        new string Databasepath
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string DoMake([In][MarshalAs(UnmanagedType.BStr)] string newVal, [In] bool trafo, [In] bool deleteWhenExist = false);

        [DispId(5)]
        new Scripts Scripts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        new int Load([In][MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        new void Save([In][MarshalAs(UnmanagedType.BStr)] string FileName = "", [In] bool Remember = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string ResolveSubstitutes([In][MarshalAs(UnmanagedType.BStr)] string varPath);

        [DispId(9)]
        new bool WithEvents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        new bool DeleteDatabase([In][MarshalAs(UnmanagedType.BStr)] string physicalName);

        [DispId(11)]
        new string typeINI
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(12)]
        new Substitute Substitutes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(13)]
        new string ShortProjName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(14)]
        DBProperties DBProperties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Version 3 redeclares all members of version 2 in the same order, so its slot layout matches
    /// its base. Keep the declaration order as it stands, because each position maps to a native vtable
    /// entry.
    /// </summary>
    [ComImport]
    [Guid("B60D92EC-A634-4EAE-A715-DE2D22BA746C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDbMakeSvr3 : IDbMakeSvr2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        new void getVersion(out short major, out short minor, out short build, out short release, [MarshalAs(UnmanagedType.BStr)] out string description);

        [DispId(2)]
        new string Databasename
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(3)]
        new string Databasepath
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string DoMake([In][MarshalAs(UnmanagedType.BStr)] string newVal, [In] bool trafo, [In] bool deleteWhenExist = false);

        [DispId(5)]
        new Scripts Scripts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        new int Load([In][MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        new void Save([In][MarshalAs(UnmanagedType.BStr)] string FileName = "", [In] bool Remember = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string ResolveSubstitutes([In][MarshalAs(UnmanagedType.BStr)] string varPath);

        [DispId(9)]
        new bool WithEvents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        new bool DeleteDatabase([In][MarshalAs(UnmanagedType.BStr)] string physicalName);

        [DispId(11)]
        new string typeINI
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(12)]
        new Substitute Substitutes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(13)]
        new string ShortProjName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(14)]
        new DBProperties DBProperties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Factory that exists only as IUnknown, so there is no IDispatch path and calls go strictly
    /// through the vtable in declaration order. The three creators must keep this order.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [Guid("A178E1EA-B28A-44E9-B60D-93CF0109729F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPCDBObjectCreator
    {
        /// <summary>
        /// The license key is marshaled as a VARIANT, because UnmanagedType.Struct applied to an
        /// object means VARIANT. Any value that converts to a VARIANT is accepted on this side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDbMakeSvr CreatePCDBObject([In][MarshalAs(UnmanagedType.Struct)] object LicenseKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDbMakeSvr2 CreatePCDBObject2([In][MarshalAs(UnmanagedType.Struct)] object LicenseKey);

        /// <summary>
        /// The third creator returns the coclass wrapper type DbMakeSvr rather than an interface,
        /// and that type is not declared in this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DbMakeSvr CreatePCDBObject3([In][MarshalAs(UnmanagedType.Struct)] object LicenseKey);
    }
    /// <summary>
    /// Script collection. DispId -4 marks the standard _NewEnum member, which lets COM and foreach
    /// enumerate it. The custom marshaler turns the native IEnumVARIANT into a .NET IEnumerator.
    /// </summary>
    [ComImport]
    [Guid("C1D44A05-6042-4E30-AF31-7D9FF06B0B7E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IScripts : IEnumerable
    {
        /// <summary>
        /// The custom marshaler is resolved by its strong name at runtime. If the CustomMarshalers
        /// assembly is not available, enumeration fails when first called.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The collection is keyed by an integer supplied by the caller, not by an index assigned
        /// by the collection.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In] int Key, [In][MarshalAs(UnmanagedType.Interface)] script Item);
        /// <summary>
        /// Remove takes an Index. Whether this is the same value as the Key given to Add is not
        /// settled by this declaration.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int Index);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
    }

    /// <summary>
    /// Creatable coclass. Instantiating it creates the registered COM object by this CLSID, so the
    /// component must be registered on the machine.
    /// </summary>
    [Guid("1EC8D4BF-9FBF-4937-9A29-CFE1A38D1DAE")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class PCDBObjectCreatorClass : IPCDBObjectCreator, PCDBObjectCreator
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IDbMakeSvr CreatePCDBObject([In][MarshalAs(UnmanagedType.Struct)] object LicenseKey);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual IDbMakeSvr2 CreatePCDBObject2([In][MarshalAs(UnmanagedType.Struct)] object LicenseKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual DbMakeSvr CreatePCDBObject3([In][MarshalAs(UnmanagedType.Struct)] object LicenseKey);
    }

    /// <summary>
    /// Coclass behind the Scripts property. It has no FCanCreate flag here, so instances come from
    /// the server rather than being created directly.
    /// </summary>
    [Guid("FACBBBC3-CE11-40CB-A1D0-EAA449E48319")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ScriptsClass : IScripts, Scripts, IEnumerable
    {
        /// <summary>
        /// The member order in this class follows IScripts and must stay that way, because the
        /// extern methods bind to vtable slots.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public extern virtual void Add([In] int Key, [In][MarshalAs(UnmanagedType.Interface)] script Item);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Remove([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public extern virtual void Clear();
    }
}
