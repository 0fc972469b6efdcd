namespace Torderel.Interop.PCDBMSDbMake711
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Managed view of a COM class created by the runtime from this GUID; all members are
    /// implemented natively, so the order and DispIds must match the native type library.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("B455A2EF-4FA3-4291-B9B6-B9B4A2A8BC42")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class SubstituteClass : ISubstitute, Substitute, IEnumerable
    {
        
        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM slot, so foreach over this object asks the native
        /// side for an IEnumVARIANT; the custom marshaler wraps it as a managed IEnumerator, and
        /// changing the DispId or marshaler breaks enumeration.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(-4)]
        [TypeLibFuncAttribute(((short)(1)))]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        public virtual extern void Add([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] Entity Value);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        public virtual extern void Remove([InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Key);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Key is marshalled as a BSTR, while Value goes as a VARIANT and may hold any automation
        /// type.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        public virtual extern void Insert([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Key, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Value);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(6)]
        public virtual extern void Replace([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Key, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Value);
    }
    
    /// <summary>
    /// Dispatch-only event interface; the native tool raises these calls through IDispatch, so each
    /// method is matched by DispId rather than by its position.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("3A178465-1C09-441A-B690-AC74CCA04516")]
    public interface _IDbMakeSvrEvents
    {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnMessage([InAttribute()] DBMAKE_ONMESSAGE type, [InAttribute()] short id, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string description);
        
        /// <summary>
        /// cancel is passed by reference so the handler can set it before the script runs; Index
        /// and Count report the script's position within the run.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnBeforeScriptExecute([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string script, [InAttribute()] int Index, [InAttribute()] int Count, [InAttribute()] ref DBMAKE_CANCEL cancel);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnAfterScriptExecute([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string script, [InAttribute()] int Index, [InAttribute()] int Count);
        
        /// <summary>
        /// Called for each batch with its text and position; setting cancel by reference lets a
        /// handler stop the run.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnBatchExecute([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Batch, [InAttribute()] int Index, [InAttribute()] int Count, [InAttribute()] ref DBMAKE_CANCEL cancel);
    }
}
