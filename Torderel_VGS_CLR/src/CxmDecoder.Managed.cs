using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    [FixedAddressValueType]
    internal static b.Progress initializedVtables;
    [FixedAddressValueType]
    internal static int uninitialized;
    [FixedAddressValueType]
    internal static b.Progress initializedNative;
    [FixedAddressValueType]
    internal static int initialized;
    [FixedAddressValueType]
    internal static b.Progress initializedPerProcess;
    [FixedAddressValueType]
    internal static bool isDefaultDomain;
    [FixedAddressValueType]
    internal static b.Progress initializedPerAppDomain;
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;
    [FixedAddressValueType]
    internal static int lockCount;
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.au* AssignString(ATL.au* p0, sbyte* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyString(ATL.au* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.au* ConstructString(ATL.au* p0, sbyte* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.au* ConstructString(ATL.au* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetStringLength(ATL.aw* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetString(ATL.aw* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseSimpleString(ATL.aw* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.aw* ConstructSimpleString(ATL.aw* p0, ATL.IAtlStringMgr* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.au* AssignString(ATL.au* p0, char* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroySimpleString(ATL.aw* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* ToCharPointer(ATL.aw* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* lstrcpyA(sbyte* p0, sbyte* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteArray(void* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* Allocate(uint p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyByteArray(CByteArray* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CByteArray* ConstructByteArray(CByteArray* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyFile(CFile* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CFile* ConstructFile(CFile* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetByteArraySize(CByteArray* p0, int p1, int p2);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CException* ConstructException(CException* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* SysAllocStringByteLen(sbyte* p0, uint p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SysStringByteLen(char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteArray(void* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, uint p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowOleException(int p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowMemoryException();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Maps E_OUTOFMEMORY (0x8007000E) to an MFC memory exception; every other HRESULT becomes an
    /// OLE exception.
    /// </summary>
    internal static void ThrowComError(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Copies the source BSTR. Throws out of memory only when the source was not null but the copy
    /// failed, so a null source gives a null copy.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CComBSTR* CopyConstructBstr(ATL.CComBSTR* p, ATL.CComBSTR* src)
    {
        char* s = CopyBstr(src);
        *((int*)p) = (int)s;
        if (*((int*)src) != 0 && s == null)
        {
            ThrowComError(-2147024882);
        }
        return p;
    }

    /// <summary>
    /// Duplicates a BSTR by its byte length, which keeps embedded nulls and odd byte counts. A null
    /// input returns null.
    /// </summary>
    internal static unsafe char* CopyBstr(ATL.CComBSTR* p)
    {
        uint bstr = (uint)(*((int*)p));
        if (bstr == 0u)
        {
            return null;
        }
        if (bstr != 0u)
        {
            return SysAllocStringByteLen((sbyte*)(*((int*)p)), SysStringByteLen((char*)bstr));
        }
        return SysAllocStringByteLen(null, 0u);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBstrNull(ATL.CComBSTR* p)
    {
        return *((int*)p) == 0;
    }

    /// <summary>
    /// Clears the type tag first so VariantCopy sees an empty destination. On failure it stores
    /// type 10 with the HRESULT in the value field, then throws.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CComVariant* CopyConstructVariant(ATL.CComVariant* p, ATL.CComVariant* varSrc)
    {
        *((short*)p) = 0;
        int s = VariantCopy((tagVARIANT*)p, (tagVARIANT*)varSrc);
        if (s < 0)
        {
            *((short*)p) = 10;
            *((int*)((uint*)p + 2)) = s;
            ThrowComError(s);
        }
        return p;
    }

    internal static unsafe int TryCopyVariant(ATL.CComVariant* p, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)p, pSrc);
    }

    /// <summary>
    /// Same failure handling as the copy constructor: the destination ends up as type 10 holding
    /// the HRESULT before the throw.
    /// </summary>
    internal static unsafe void CopyVariant(ATL.CComVariant* p, tagVARIANT* pSrc)
    {
        int s = VariantCopy((tagVARIANT*)p, pSrc);
        if (s < 0)
        {
            *((short*)p) = 10;
            *((int*)((uint*)p + 2)) = s;
            ThrowComError(s);
        }
    }

    /// <summary>
    /// Copies the 64-bit span value as a whole.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CFileTimeSpan* CopyFileTimeSpan(ATL.CFileTimeSpan* p, ATL.CFileTimeSpan* span)
    {
        *((long*)p) = *((long*)span);
        return p;
    }

    internal static int _AfxInitManaged()
    {
        return 0;
    }

    internal static unsafe void DestroyObject(CObject* p)
    {
    }
    internal static unsafe void SerializeObject(CObject* p, CArchive* ar)
    {
    }
    internal static unsafe void DeleteObject(void* p)
    {
        delete(p);
    }
    internal static unsafe void AssertObjectValid(CObject* p)
    {
    }
    internal static unsafe void DumpObject(CObject* p, CDumpContext* dc)
    {
    }
    internal static unsafe void DestroyException(CException* p)
    {
    }

    [SpecialName]
    internal static unsafe CArchive* AssignArchive(CArchive* p, CArchive* arSrc)
    {
        ConstructString((ATL.au*)((uint*)p + 5));
        return p;
    }

    [SpecialName]
    internal static unsafe CDumpContext* AssignDumpContext(CDumpContext* p, CDumpContext* dcSrc)
    {
        return p;
    }

    /// <summary>
    /// Reads the element count from the third 32-bit field of the array object.
    /// </summary>
    internal static unsafe int GetByteArraySize(CByteArray* p)
    {
        return *((int*)((uint*)p + 2));
    }
    /// <summary>
    /// The data pointer sits in the second 32-bit field; the 32-bit casts assume a 32-bit process.
    /// </summary>
    internal static unsafe byte* GetByteArrayData(CByteArray* p)
    {
        return (byte*)(*((int*)((uint*)p + 1)));
    }
    internal static unsafe byte* GetConstByteArrayData(CByteArray* p)
    {
        return (byte*)(*((int*)((uint*)p + 1)));
    }
    internal static unsafe ATL.IAtlStringMgr* GetStringManager()
    {
        return AfxGetStringManager();
    }

    internal static unsafe ATL.bj* ConstructTraceCategory(ATL.bj* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.bl* ConstructTraceCategory(ATL.bl* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.bn* ConstructTraceCategory(ATL.bn* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.bp* ConstructTraceCategory(ATL.bp* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.br* ConstructTraceCategory(ATL.br* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.bt* ConstructTraceCategory(ATL.bt* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.bv* ConstructTraceCategory(ATL.bv* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.bx* ConstructTraceCategory(ATL.bx* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.ca* ConstructTraceCategory(ATL.ca* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.cc* ConstructTraceCategory(ATL.cc* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.ce* ConstructTraceCategory(ATL.ce* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.cg* ConstructTraceCategory(ATL.cg* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.ci* ConstructTraceCategory(ATL.ci* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.ck* ConstructTraceCategory(ATL.ck* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.cm* ConstructTraceCategory(ATL.cm* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.co* ConstructTraceCategory(ATL.co* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.cq* ConstructTraceCategory(ATL.cq* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.cs* ConstructTraceCategory(ATL.cs* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.cu* ConstructTraceCategory(ATL.cu* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.cw* ConstructTraceCategory(ATL.cw* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.cy* ConstructTraceCategory(ATL.cy* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.da* ConstructTraceCategory(ATL.da* p, sbyte* pszCategoryName)
    {
        return p;
    }

    internal static unsafe ATL.dd* ConstructTraceCategory(ATL.dd* p, sbyte* pszCategoryName)
    {
        return p;
    }

    /// <summary>
    /// Builds both DES schedules in one object: runs the schedule generator twice and copies its
    /// 32-word output at word offset 64 into words 0..31 for encryption and words 32..63 for
    /// decryption. The order matters because the second call overwrites words 64..95.
    /// </summary>
    internal static unsafe void SetKey(df* p, byte* key)
    {
        sk(p, key, df.DesMode.Encrypt);
        // The generator leaves its result at word offset 64, so the 32 words there are the
        // encryption schedule until the next call replaces them.
        uint* schedule = (uint*)p + 64;
        uint* target = (uint*)p;
        uint count = 32u;
        do
        {
            *target = *schedule;
            target = target + 1;
            schedule = schedule + 1;
            count = count - 1u;
        } while (count > 0u);
        // Regenerating in decrypt mode overwrites words 64..95; the encryption copy survives only
        // because it was taken first.
        sk(p, key, df.DesMode.Decrypt);
        schedule = (uint*)p + 64;
        target = (uint*)p + 32;
        count = 32u;
        do
        {
            *target = *schedule;
            target = target + 1;
            schedule = schedule + 1;
            count = count - 1u;
        } while (count > 0u);
    }

    /// <summary>
    /// DES works on 64-bit blocks, so this is always 8 bytes whatever the object holds.
    /// </summary>
    internal static unsafe int GetBlockSize(df* p)
    {
        return 8;
    }

    /// <summary>
    /// Writes two 32-bit words as eight big-endian bytes, most significant byte first. For example,
    /// words 0x01234567 and 0x89ABCDEF become bytes 01 23 45 67 89 AB CD EF.
    /// </summary>
    internal static unsafe void WordsToBytes(df* p, uint* @out, byte* into)
    {
        *into = *((byte*)@out + 3);
        *(into + 1) = *((byte*)@out + 2);
        *(into + 2) = *((byte*)@out + 1);
        *(into + 3) = (byte)(*((int*)@out));
        // Moves to the second word; the output bytes 4..7 come from it in the same order.
        @out = @out + 1;
        *(into + 4) = *((byte*)@out + 3);
        *(into + 5) = *((byte*)@out + 2);
        *(into + 6) = *((byte*)@out + 1);
        *(into + 7) = (byte)(*((int*)@out));
    }

    /// <summary>
    /// Packs eight bytes into two big-endian 32-bit words, the inverse of WordsToBytes. For
    /// example, bytes 01 23 45 67 give the word 0x01234567.
    /// </summary>
    internal static unsafe void BytesToWords(df* p, byte* @out, uint* into)
    {
        // The first byte goes into the top eight bits. Later bytes are ORed in below it, so the
        // word is fully written only after the fourth step.
        uint value = (uint)(*@out) << 24;
        *into = value;
        value = (uint)(*(@out + 1)) << 16 | value;
        *into = value;
        value = (uint)(*(@out + 2)) << 8 | value;
        *into = value;
        *into = *(@out + 3) | value;

        into = into + 1;
        value = (uint)(*(@out + 4)) << 24;
        *into = value;
        value = (uint)(*(@out + 5)) << 16 | value;
        *into = value;
        value = (uint)(*(@out + 6)) << 8 | value;
        *into = value;
        *into = *(@out + 7) | value;
    }

    /// <summary>
    /// Copies the 32-word schedule held at word offset 64 into the caller's buffer, which must hold
    /// at least 32 words.
    /// </summary>
    internal static unsafe void GetSchedule(df* p, uint* into)
    {
        uint count;
        uint* source;

        source = (uint*)p + 64;
        count = 32u;
        do
        {
            *into = *source;
            into = into + 1;
            source = source + 1;
            count = count - 1u;
        } while (count > 0u);
    }

    /// <summary>
    /// Replaces the 32 words at offset 64 with caller data. It does not touch the encrypt and
    /// decrypt copies in words 0..63 that SetKey made.
    /// </summary>
    internal static unsafe void SetSchedule(df* p, uint* from)
    {
        uint* target;
        uint count;

        target = (uint*)p + 64;
        count = 32u;
        do
        {
            *target = *from;
            from = from + 1;
            target = target + 1;
            count = count - 1u;
        } while (count > 0u);
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void __ehvec_dtor(void* ptr, uint size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (uint)count, destructor);
    }

    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterUnloadHandler(EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Builds the Guid field by field from the native layout: a 32-bit value, two 16-bit values,
    /// then eight bytes.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid ToGuid(_GUID* guid)
    {
        return new Guid(
            *((uint*)guid),
            *((ushort*)((byte*)guid + 4)),
            *((ushort*)((byte*)guid + 6)),
            *((byte*)guid + 8),
            *((byte*)guid + 9),
            *((byte*)guid + 10),
            *((byte*)guid + 11),
            *((byte*)guid + 12),
            *((byte*)guid + 13),
            *((byte*)guid + 14),
            *((byte*)guid + 15));
    }

    /// <summary>
    /// True only when the native DLL entry reason recorded is above 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        int p;
        if (__scrt_native_dllmain_reason > 1u)
        {
            p = 1;
        }
        else
        {
            p = 0;
        }
        return p != 0;
    }

    [SecuritySafeCritical]
    internal static unsafe int KeepAliveCallback(void* cookie)
    {
        // Keeps the call from being optimized away. It returns 0 and does nothing else.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        int p;
        if ((sv() && !nt) || (sw() && !oa && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }
        return p != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsProcessInitialized()
    {
        return nr;
    }

    internal static void ResetInitialized()
    {
        initialized = 0;
    }

    internal static void ResetUninitialized()
    {
        uninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
        isDefaultDomain = false;
    }

    internal static void ResetInitializedPerAppDomain()
    {
        initializedPerAppDomain = b.Progress.NotInitialized;
    }

    internal static void ResetInitializedPerProcess()
    {
        initializedPerProcess = b.Progress.NotInitialized;
    }

    internal static void ResetInitializedVtables()
    {
        initializedVtables = b.Progress.NotInitialized;
    }

    internal static void ResetInitializedNative()
    {
        initializedNative = b.Progress.NotInitialized;
    }

    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* p)
    {
        SetHandleTarget((hv*)p, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        sz();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void InitializeUninitializer(b.LanguageSupport* p)
    {
        SetHandleTarget((hv*)p, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUnloadHandler(new EventHandler(OnDomainUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallbacks()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks, then shuts the native runtime down only if the flag shows it
    /// started, and resets the startup state so it can be initialized again.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        nt = false;
        if (nx)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            nx = false;
        }
        oa = false;
        return 0;
    }

    [PrePrepareMethod]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnDomainUnload(object sender, EventArgs e)
    {
        // The exchange makes the teardown run at most once even if the unload event fires more
        // than once. It runs only after initialization was marked.
        if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
        {
            // The count is checked before the callbacks run. Only the caller that takes it to zero
            // runs the process-wide teardown.
            bool lastReference = Interlocked.Decrement(ref nu) == 0;
            RunAppExitCallbacks();
            if (lastReference)
            {
                tr();
            }
        }
    }

    /// <summary>
    /// Undoes Initialize's reference and runs the exit callbacks. An exception here is wrapped
    /// together with the original failure.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void CleanupAfterFailure(b.LanguageSupport* p, Exception innerException)
    {
        try
        {
            bool lastReference = Interlocked.Decrement(ref nu) == 0;
            RunAppExitCallbacks();
            if (lastReference)
            {
                tr();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* p)
    {
        AllocateHandle((hv*)p);
        return p;
    }

    [SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(b.LanguageSupport* p)
    {
        FreeHandle((hv*)p);
    }

    /// <summary>
    /// Takes a reference on the shared counter inside a finally block so the increment cannot be
    /// interrupted. A failure after that point undoes it through CleanupAfterFailure before the
    /// load exception is thrown.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void Initialize(b.LanguageSupport* p)
    {
        bool counted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Sets the message that is reported if a later step fails. Later stages overwrite it
            // with their own text.
            SetHandleTarget((hv*)p, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref nu);
                counted = true;
            }
            to(p);
        }
        catch (Exception innerException)
        {
            // Only undoes work when the increment happened, so a failure before it leaves the
            // counter alone.
            if (counted)
            {
                CleanupAfterFailure(p, innerException);
            }
            ThrowModuleLoadException(GetHandleTarget((hv*)p), innerException);
        }
        catch
        {
            if (counted)
            {
                CleanupAfterFailure(p, null);
            }
            ThrowModuleLoadException(GetHandleTarget((hv*)p), null);
        }
    }

    /// <summary>
    /// The slot holds a GCHandle as a 32-bit integer. AllocateHandle must have filled it before
    /// this call.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetHandleTarget(hv* p)
    {
        IntPtr pointer = new IntPtr(*((int*)p));
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        return (string)(handle.Target);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hv* SetHandleTarget(hv* p, string t)
    {
        IntPtr pointer = new IntPtr(*((int*)p));
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        handle.Target = t;
        return p;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, so a later read of the slot gives a zero handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(hv* p)
    {
        IntPtr pointer = new IntPtr(*((int*)p));
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        handle.Free();
        *((int*)p) = 0;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe hv* AllocateHandle(hv* p)
    {
        // A normal handle with no target; SetHandleTarget later fills it with the stage message.
        IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
        *((int*)p) = (int)pointer.ToPointer();
        return p;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ValueType GetLockHandle()
    {
        if (lockHandle != null)
        {
            IntPtr p = new IntPtr(lockHandle);
            return GCHandle.FromIntPtr(p);
        }
        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetLockObject(object value)
    {
        lockHandle = null;
        ud(value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static bool HasLockObject()
    {
        int p;
        if (ue() == null)
        {
            p = 0;
        }
        else
        {
            p = 1;
        }
        return p != 0;
    }

    /// <summary>
    /// The first reference creates the lock object and restarts the count from zero.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockReference()
    {
        if (!HasLockObject())
        {
            SetLockObject(new object());
            lockCount = 0;
        }
        lockCount = lockCount + 1;
    }

    /// <summary>
    /// The lock object is released when the count returns to zero. Calls must be paired with
    /// AddLockReference.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RemoveLockReference()
    {
        lockCount = lockCount - 1;
        if (lockCount == 0)
        {
            uf();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock()
    {
        Monitor.Enter(ue());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        Monitor.Exit(ue());
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    [SecurityCritical]
    internal static bool TryEnterLock()
    {
        // Returns false without locking when no lock object exists, so callers must check the
        // result before running the protected work.
        bool p = false;
        if (HasLockObject())
        {
            EnterLock();
            p = true;
        }
        return p;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    [SecurityCritical]
    internal static bool TryExitLock()
    {
        bool p = false;
        if (HasLockObject())
        {
            ExitLock();
            p = true;
        }
        return p;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    [SecurityCritical]
    internal static bool InitializeLock()
    {
        AddLockReference();
        return HasLockObject();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLock()
    {
        RemoveLockReference();
    }

    /// <summary>
    /// Appends func to a growable exit list whose begin and end pointers are stored encoded.
    /// Returns 0 on success. Returns -1 if func is null, if the lock object is missing, or if
    /// memory runs out.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
    {
        if (func == null)
        {
            return -1;
        }
        delegate*<void> added = null;
        if (TryEnterLock())
        {
            try
            {
                try
                {
                    delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
                    delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
                    // Byte distance between the pointers; shifting it right by 2 turns it into a
                    // slot count of 4-byte entries.
                    int used = (int)((byte*)end - (byte*)begin);
                    // The list grows only when the used slots reach capacity minus one. The
                    // unsigned subtraction means a capacity of 0 wraps around and never triggers
                    // growth.
                    if (*__pexit_list_size - 1u < (uint)used >> 2)
                    {
                        try
                        {
                            // Grows by the current byte size capped at 2048 bytes. For example, 32
                            // slots (128 bytes) become 256 bytes and 64 slots, while 1024 slots
                            // (4096 bytes) grow by 2048 bytes to 1536 slots.
                            uint bytes = *__pexit_list_size * 4u;
                            uint grow = bytes < 2048u ? bytes : 2048u;
                            IntPtr block = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(bytes + grow)));
                            end = (delegate*<void>*)((byte*)block.ToPointer() + used);
                            begin = (delegate*<void>*)block.ToPointer();
                            uint size = *__pexit_list_size;
                            *__pexit_list_size = size + (512u < size ? 512u : size);
                        }
                        catch (OutOfMemoryException)
                        {
                            // The fallback asks only for 16 more bytes, and the recorded capacity
                            // rises by 4.
                            IntPtr block = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4u + 16u)));
                            // Rebases end onto the moved block by keeping its offset from begin.
                            end = (delegate*<void>*)((byte*)end + ((byte*)block.ToPointer() - (byte*)begin));
                            begin = (delegate*<void>*)block.ToPointer();
                            *__pexit_list_size = *__pexit_list_size + 4u;
                        }
                    }
                    *end = func;
                    end = end + 1;
                    // Records success. If an OutOfMemoryException skips this line, the method
                    // reports -1 after unlocking.
                    added = func;
                    *__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
                    *__ponexitend_e = (delegate*<void>*)EncodePointer(end);
                }
                catch (OutOfMemoryException)
                {
                }
            }
            finally
            {
                TryExitLock();
            }
            if (added != null)
            {
                return 0;
            }
        }
        return -1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        int p = 0;
        if (InitializeLock())
        {
            // 128 bytes hold 32 four-byte entries, which matches the size of 32 recorded next to
            // it.
            IntPtr s = Marshal.AllocHGlobal(128);
            // Begin and end start equal and encoded, so the list starts empty. _atexit_helper
            // decodes both pointers before use.
            ok = (delegate*<void>*)EncodePointer((void*)s);
            op = ok;
            ol = 32u;
            p = 1;
        }
        return p;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        // Reports 1 even when the lock could not be set up, leaving the list uninitialized.
        if (InitializeLock())
        {
            IntPtr p = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer((void*)p);
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer's value as a metadata method token of this module and returns its native
    /// entry point.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle module = GetThisModuleHandle();
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)methodToken);
        IntPtr p = method.GetFunctionPointer();
        return (delegate*<void*>)(p.ToPointer());
    }
}
