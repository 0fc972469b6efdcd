internal partial class Module1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p, ulong size);


    internal static unsafe std.BucketItem* AllocateNodes(std.BucketBase* _Al, ulong* _Count)
    {
        // The cap is ulong.MaxValue / 24 (768614336404564650), so the byte count below cannot
        // wrap. For example, 768614336404564650 * 24 = 18446744073709551600, which still fits in
        // 64 bits. nyw is called for anything larger.
        if ((*_Count) > 768614336404564650ul) 
        {nyw();}
        // Each node is 24 bytes. The result is not checked for null here.
        return (std.BucketItem*)osd(((*_Count) * 24ul));
    }


    internal static unsafe std.BucketItem* DerefIterator(std.BucketItem** _It)
    {
        return (std.BucketItem*)(*_It);
    }


    internal static unsafe sbyte** MinPointer(sbyte** _Left, sbyte** _Right)
    {
        // The pointed-to values are compared, but the pointer is returned. On a tie the left
        // pointer wins, because the test is >=.
        return ((*_Right) >= (*_Left)) ? _Left : _Right;
    }


    internal static unsafe std.ContainerPointer* PassThroughIterator(std.ContainerPointer* _It, long _Off)
    {
        return _It;
    }


    internal static unsafe long CharDistance(char** _First, char** _Last)
    {
        // The result is in chars, not bytes. For example, addresses 10 bytes apart give 5.
        return (((char*)(*_Last)) - ((char*)(*_First)));
    }


    internal static unsafe char* ReadCharPointer(std.WideCharIterator* _It)
    {
        return (*((char**)_It));
    }


    internal static unsafe char* PeekCharPointer(std.WideCharIterator* _It)
    {
        return (*((char**)_It));
    }


    internal static unsafe std._Node_type* PassThroughNode(std._Node_type* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.aad* AssignNodePointer(std.aad* target, std._Node_assert* _Ptr)
    {
        (*((std._Node_assert**)target)) = _Ptr;
        return target;
    }


    internal static unsafe std.bdu* PassThroughBdu(std.bdu* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bcf._Grp_t** PassThroughGrpPointers(std.bcf._Grp_t** _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bcf._Grp_t* ReadGrpPointer(std.bcf._Grp_t** _It)
    {
        return (std.bcf._Grp_t*)(*_It);
    }


    internal static unsafe std.bcf._Grp_t* ReadGrpSentinel(std.bcf._Grp_t** _Se)
    {
        return (std.bcf._Grp_t*)(*_Se);
    }


    internal static unsafe std._Node_assert* ExchangeNodePointer(std._Node_assert** _Val, void** _New_val)
    {
        // The old value is read before the overwrite, so the caller gets back the pointer that was
        // replaced.
        std._Node_assert* previous = (*_Val);
        (*_Val) = (std._Node_assert*)(*_New_val);
        return previous;
    }


    internal static unsafe std.aat* AssignHandler(std.aat* target, std.zv* _Handler)
    {
        (*((std.zv**)target)) = _Handler;
        return target;
    }


    internal static unsafe std.aas* AssignHandlerAlt(std.aas* target, std.zv* _Handler)
    {
        (*((std.zv**)target)) = _Handler;
        return target;
    }


    internal static unsafe void NoOpBei(std.bei* _this)
    {
    }


    internal static unsafe std.abi* CastToAbi(std.abh* _this)
    {
        return (std.abi*)_this;
    }


    /// <summary>
    /// This must equal the limit AllocateGroups enforces (2^60 - 1) so callers that respect it
    /// never reach nyw.
    /// </summary>
    internal static unsafe ulong MaxSizeBdu(std.bdu* unused)
    {
        return 1152921504606846975ul;
    }


    internal static unsafe void FreeIfAllocated(std.bem* _this)
    {
        var s = (*((ulong*)_this));
        // A zero first word means nothing is held, so scj is called only for a non-zero value, and
        // an empty object is a no-op.
        if (s != 0ul) 
        {scj(s);}
    }


    internal static unsafe void ReserveCapacity(std.GroupTable* _this, ulong _Newcapacity)
    {
        // The limit check runs before tdk, so a request above the allocator maximum goes to syi
        // and never reaches tdk.
        if (_Newcapacity > GetMaxAllocatorCount(_this)) 
        {syi();}
        tdk(_this, _Newcapacity);
    }


    internal static unsafe std.bcf._Grp_t* AllocateGroups(std.bdu* _this, ulong _Count)
    {
        // The cap is ulong.MaxValue / 16 (2^60 - 1), so _Count * 16 stays within 64 bits.
        if (_Count > 1152921504606846975ul) 
        {nyw();}
        // Each group is 16 bytes.
        return (std.bcf._Grp_t*)osd((_Count * 16ul));
    }


    /// <summary>
    /// This must equal the 24-byte-element limit in AllocateNodes and AllocateAwkArray.
    /// </summary>
    internal static unsafe ulong MaxSizeAzj(std.BucketTable* _this)
    {
        return 768614336404564650ul;
    }


    /// <summary>
    /// This is the same 24-byte-element limit that AllocateTypeArray enforces.
    /// </summary>
    internal static unsafe ulong MaxSizeYr(std.Allocator* unused)
    {
        return 768614336404564650ul;
    }


    internal static unsafe std.Allocator* CastToYr(std.DeleteHandleC* _this)
    {
        return (std.Allocator*)_this;
    }


    internal static unsafe std.SequenceItem* AllocateTypeArray(std.Allocator* _this, ulong _Count)
    {
        // The same overflow guard as AllocateNodes, since elements here are also 24 bytes.
        if (_Count > 768614336404564650ul) 
        {nyw();}
        return (std.SequenceItem*)osd((_Count * 24ul));
    }


    internal static unsafe std.LoopAllocator* CastToZe(std.zf* _this)
    {
        return (std.LoopAllocator*)_this;
    }


    internal static unsafe std.UintHolder* CopyYw(std.UintHolder* target, std.UintHolder* _Right)
    {
        return sfa(target, rve(_Right));
    }


    internal static unsafe std.StringCursor* AdvanceIwByInts(std.StringCursor* target, long _Off)
    {
        (*((long*)target)) = (*((long*)target)) + (_Off * 4);
        return target;
    }


    internal static unsafe int ReadInt(byte* _Val)
    {
        return (*((int*)_Val));
    }


    internal static unsafe uint ReadUInt(byte* _Val)
    {
        // The bits are read as a signed int and reinterpreted, so 0xFFFFFFFF comes back as
        // 4294967295, not -1.
        return ((uint)(*((int*)_Val)));
    }


    internal static unsafe long ReadLong(byte* _Val)
    {
        return (*((long*)_Val));
    }


    internal static unsafe ulong ReadULong(byte* _Val)
    {
        // This reinterprets the 8 bytes without any sign change in the bit pattern.
        return ((ulong)(*((long*)_Val)));
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReadBool(byte* _Val)
    {
        // Any non-zero byte reads as true, not only 1.
        return ((*_Val) != 0);
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static unsafe char ReadChar(byte* _Val)
    {
        return ((char)(*((ushort*)_Val)));
    }


    internal static unsafe float ReadFloat(byte* _Val)
    {
        return (*((float*)_Val));
    }


    internal static unsafe double ReadDouble(byte* _Val)
    {
        return (*((double*)_Val));
    }


    internal static unsafe double ReadDoubleRaw(byte* _Val)
    {
        return (*((double*)_Val));
    }


    internal static unsafe void* ReadVoidPointer(byte* _Val)
    {
        // This treats the 8 bytes at _Val as an address. Pointers are assumed to be 64 bits wide.
        return (void*)(*((long*)_Val));
    }


    internal static unsafe char* ReadCharPointerAt(byte* _Val)
    {
        return (char*)(*((long*)_Val));
    }


    internal static unsafe std.ContainerPointer* WriteCharToIm(std.ContainerPointer* target, char* _Val)
    {
        // The char is read as its raw 16-bit unit before it is passed on, so no conversion is
        // applied.
        szd(*target, ((char)(*((ushort*)_Val))));
        return target;
    }


    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ays* AssignAys(std.ays* _this, std.ays* _Right)
    {
        return _this;
    }


    internal static unsafe char* PassThroughCharPointer2(char* _Arg)
    {
        return _Arg;
    }


    internal static unsafe void CopyChar(std.VectorElementAllocator* unused, char* _Ptr, char* _Ptr1)
    {
        (*((ushort*)_Ptr)) = (*((ushort*)_Ptr1));
    }


    internal static unsafe std.bcf._Grp_t* PassThroughGrp(std.bcf._Grp_t* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.SequenceItem* PassThroughTy(std.SequenceItem* _Val)
    {
        return _Val;
    }


    internal static unsafe std.SequenceItem** PassThroughTyPointers(std.SequenceItem** _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.SequenceItem* PassThroughTyValue(std.SequenceItem* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bcf._Grp_t* PassThroughGrpValue(std.bcf._Grp_t* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.BucketItem* PassThroughAwk(std.BucketItem* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.BucketItem* PassThroughAwkPtr(std.BucketItem* _Ptr)
    {
        return _Ptr;
    }


    internal static unsafe std.BucketItem* ReadAwkPointer(std.BucketItem** _Val)
    {
        return (std.BucketItem*)(*_Val);
    }


    internal static unsafe void DeallocateNodes(std.BucketBase* unused, std.BucketItem* _Ptr)
    {
        tit(_Ptr);
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTrueByte(byte _Value)
    {
        return true;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FitsInUShortInt(int _Value)
    {
        // The range check is inclusive at both ends: 0 and 65535 pass, while -1 and 65536 fail.
        return (((_Value >= 0) ? 1 : 0) != 0) && (((_Value <= 65535) ? 1 : 0) != 0);
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FitsInUShortUInt(uint _Value)
    {
        // The type is unsigned, so only the upper bound needs a check.
        return ((_Value <= 65535u) ? 1 : 0) != 0;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FitsInUShortLong(long _Value)
    {
        return (((_Value >= 0L) ? 1 : 0) != 0) && (((_Value <= 65535L) ? 1 : 0) != 0);
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FitsInUShortULong(ulong _Value)
    {
        return ((_Value <= 65535ul) ? 1 : 0) != 0;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTrueUShort(ushort _Value)
    {
        return true;
    }


    internal static unsafe std.WideCharIterator* PassThroughGe(std.WideCharIterator* _Arg)
    {
        return _Arg;
    }


    internal static unsafe void AssignGeFromChars(std.WideCharIterator* _It, char** _UIt)
    {
        (*((char**)_It)) = (*_UIt);
    }


    /// <summary>
    /// Only the first pointer-sized field is set from *_List; the tag argument carries no data.
    /// </summary>
    internal static unsafe std.abh* ConstructAbhFromNode(std.abh* _this, std._Zero_then_variadic_args_t unused, std._Node_assert** _List)
    {
        (*((std._Node_assert**)_this)) = (*_List);
        return _this;
    }


    internal static unsafe uint* ReadUIntPointer(uint** _It)
    {
        return (uint*)(*_It);
    }


    internal static unsafe std.yp** PassThroughYp(std.yp** _Val)
    {
        return _Val;
    }


    internal static unsafe char* ReadAbcPointer(std.abc* _this)
    {
        return (*((char**)_this));
    }


    internal static unsafe std.abc* ClearAbc(std.abc* _this)
    {
        tji(((std.abd*)_this));
        return _this;
    }


    internal static unsafe std.abc* AssignAbcRange(std.abc* _this, char* _First, char* _Last)
    {
        tjj(((std.abd*)_this), _First, _Last);
        return _this;
    }


    internal static unsafe void SetAatId(std.aat* _this, ulong _Id)
    {
        tij((*((std.zv**)_this)), _Id);
    }


    internal static unsafe void ResetAat(std.aat* _this)
    {
        var _Ptr = (*((std.zv**)_this));
        std._Auto_id_tag _Auto_id;
        _Auto_id = default(std._Auto_id_tag);
        // The current id is cleared by thv before the default auto-id is stored by tjs. SetZvId
        // uses the same order.
        thv(_Ptr);
        tjs(((std.zw*)_Ptr), _Auto_id);
    }


    internal static unsafe void ResetAas(std.aas* _this)
    {
        std._Auto_id_tag autoId = default(std._Auto_id_tag);
        tig((*((std.zv**)_this)), autoId);
    }


    /// <summary>
    /// This is the same 24-byte-element limit that AllocateNodes and AllocateAwkArray enforce.
    /// </summary>
    internal static unsafe ulong MaxSizeBck(std.BucketBase* unused)
    {
        return 768614336404564650ul;
    }


    internal static unsafe std.BucketBase* CastAzjToBck(std.BucketTable* _this)
    {
        return (std.BucketBase*)_this;
    }


    internal static unsafe std.Allocator* CastYaToYr(std.AllocatorHandle* _this)
    {
        return (std.Allocator*)_this;
    }


    internal static unsafe std.BucketItem* AllocateAwkArray(std.BucketBase* _this, ulong _Count)
    {
        // The same overflow guard as AllocateNodes: 24-byte elements, with the cap at
        // ulong.MaxValue / 24.
        if (_Count > 768614336404564650ul) 
        {nyw();}
        return (std.BucketItem*)osd((_Count * 24ul));
    }


    internal static unsafe void NoOpIwOffset(std.StringCursor* unused, long _Off)
    {
    }


    internal static unsafe std.PointerCursor* DecrementKz(std.PointerCursor* _this)
    {
        (*((nint*)_this)) = (*((nint*)_this)) + -1;
        return _this;
    }


    internal static unsafe void SetZvId(std.zv* _this, std._Auto_id_tag _Val)
    {
        // thv runs before tjs writes the new id.
        thv(_this);
        tjs(((std.zw*)_this), _Val);
    }


    internal static unsafe char* CopyCharToLocation(char* _Location, char* _Ptr)
    {
        (*((ushort*)_Location)) = (*((ushort*)_Ptr));
        return _Location;
    }


    internal static unsafe std.BucketItem* PassThroughAwkValue(std.BucketItem* _Val)
    {
        return _Val;
    }


    internal static unsafe std.BucketItem** PassThroughAwkPointers(std.BucketItem** _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.BucketItem* PassThroughAwkReturn(std.BucketItem* _Arg)
    {
        return _Arg;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTrueByteValue(byte _Value)
    {
        return true;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FitsInUShortIntChecked(int _Value)
    {
        return (((_Value >= 0) ? 1 : 0) != 0) && (((_Value <= 65535) ? 1 : 0) != 0);
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FitsInUShortUIntChecked(uint _Value)
    {
        return ((_Value <= 65535u) ? 1 : 0) != 0;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FitsInUShortLongChecked(long _Value)
    {
        return (((_Value >= 0L) ? 1 : 0) != 0) && (((_Value <= 65535L) ? 1 : 0) != 0);
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FitsInUShortULongChecked(ulong _Value)
    {
        return ((_Value <= 65535ul) ? 1 : 0) != 0;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTrueUShortValue(ushort _Value)
    {
        return true;
    }


    internal static unsafe std.ContainerPointer* PassThroughIm(std.ContainerPointer* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std._Node_assert** PassThroughNodePointers(std._Node_assert** _Arg)
    {
        return _Arg;
    }


    internal static unsafe void CopyUInt(std.IteratorHolder* unused, uint* _Ptr, uint* _Ptr1)
    {
        (*((int*)_Ptr)) = (*((int*)_Ptr1));
    }


    internal static unsafe char* ReadAbdPointer(std.abd* _this)
    {
        return (*((char**)_this));
    }


    internal static unsafe std._GB11_LeftHand_regex* ZeroRegexByte(std._GB11_LeftHand_regex* _this)
    {
        (*((sbyte*)_this)) = 0;
        return _this;
    }


    internal static unsafe std.BucketBase* CastBauToBck(std.BucketBaseHandle* _this)
    {
        return (std.BucketBase*)_this;
    }


    internal static unsafe void SetGePointer(std.WideCharIterator* _this, char* _It)
    {
        (*((char**)_this)) = _It;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTrueByteFlag(byte _Value)
    {
        return true;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FitsInUShortIntStrict(int _Value)
    {
        return (((_Value >= 0) ? 1 : 0) != 0) && (((_Value <= 65535) ? 1 : 0) != 0);
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FitsInUShortUIntStrict(uint _Value)
    {
        return ((_Value <= 65535u) ? 1 : 0) != 0;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FitsInUShortLongStrict(long _Value)
    {
        return (((_Value >= 0L) ? 1 : 0) != 0) && (((_Value <= 65535L) ? 1 : 0) != 0);
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FitsInUShortULongStrict(ulong _Value)
    {
        return ((_Value <= 65535ul) ? 1 : 0) != 0;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTrueUShortFlag(ushort _Value)
    {
        return true;
    }


    internal static unsafe void CopyUIntPair(std.IteratorHolder* unused, uint* _Ptr, uint* _Ptr1)
    {
        (*((int*)_Ptr)) = (*((int*)_Ptr1));
    }


    internal static unsafe uint* CopyUIntReturn(uint* _Location, uint* _Ptr)
    {
        (*((int*)_Location)) = (*((int*)_Ptr));
        return _Location;
    }


    internal static unsafe char* ReadAbePointer(std.abe* _this)
    {
        return (*((char**)_this));
    }


    internal static unsafe std._Width_checker* PassThroughWidthChecker(std._Width_checker* _Arg)
    {
        return _Arg;
    }


    internal static ulong WidenUInt(uint _Value)
    {
        return _Value;
    }


    internal static ulong PassThroughULong(ulong _Value)
    {
        return _Value;
    }


    internal static unsafe uint* CopyUIntToLocation(uint* _Location, uint* _Ptr)
    {
        (*((int*)_Location)) = (*((int*)_Ptr));
        return _Location;
    }


    internal static unsafe char* ReadCharPointerIter(char** _It)
    {
        return (*_It);
    }


    internal static unsafe char* ReadCharPointerSeq(char** _Se)
    {
        return (*_Se);
    }


    internal static unsafe std._Precision_checker* PassThroughPrecisionChecker(std._Precision_checker* _Arg)
    {
        return _Arg;
    }


    internal static ulong WidenUIntValue(uint _Value)
    {
        return _Value;
    }


    internal static ulong PassThroughULongValue(ulong _Value)
    {
        return _Value;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessUInt(std.UintRangeOwner* _this, uint* _Left, uint* _Right)
    {
        return (((*_Left) < (*_Right)) ? 1 : 0) != 0;
    }


    internal static unsafe void AdvanceUIntPointer(uint** _Where, long _Off)
    {
        (*_Where) = (*_Where) + _Off;
    }


    /// <summary>
    /// In placement form the storage comes from the caller, so size is ignored and nothing is
    /// allocated.
    /// </summary>
    internal static unsafe void* @new(ulong size, void* _Where, p.__clr_placement_new_t tag)
    {
        return _Where;
    }


    /// <summary>
    /// The placement counterpart has nothing to release, because the storage was never allocated
    /// here.
    /// </summary>
    internal static unsafe void delete(void* p, void* where, p.__clr_placement_new_t tag)
    {
    }


    internal static unsafe void DestroyBhk(std.bhk* _this)
    {
        tnz(((std.bia*)_this));
    }


    internal static unsafe void DestroyBhl(std.bhl* _this)
    {
        tnz(((std.bia*)_this));
    }


    internal static unsafe void DestroyBhm(std.bhm* _this)
    {
        tnz(((std.bia*)_this));
    }


    internal static unsafe void DestroyBhn(std.bhn* _this)
    {
        tnz(((std.bia*)_this));
    }


    internal static unsafe void DestroyBho(std.bho* _this)
    {
        tnz(((std.bia*)_this));
    }


    internal static unsafe void DestroyBhp(std.bhp* _this)
    {
        tnz(((std.bia*)_this));
    }


    internal static unsafe std.ListNode* ErrorTypeToJv(SiPa.ErrorHandling.ErrorType enumValue)
    {
        return oiw(enumValue);
    }


    internal static unsafe SiPa.System.Version.BuildInfo* PassThroughBuildInfo(SiPa.System.Version.BuildInfo* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bhk* ConstructBhkFromBuildInfo(std.bhk* _this, SiPa.System.Version.BuildInfo* info)
    {
        // niz supplies the in-place tag, so tqe builds the value inside _this from info.
        var inPlace = niz;
        tqe(((std.bho*)_this), inPlace, info);
        return _this;
    }


    internal static unsafe SiPa.ErrorHandling.Result* CastToResult(SiPa.ErrorHandling.ErrorDetails* _this)
    {
        return (SiPa.ErrorHandling.Result*)_this;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasBuild(uint build)
    {
        // A build of 0 counts as absent.
        return ((build != 0u) ? 1 : 0) != 0;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsValidPatch(uint patch)
    {
        // Accepted patch values are 0 through 25, or 100 through 109. Everything else, for example
        // 26 or 110, is rejected.
        return ((((patch <= 25u) ? 1 : 0) != 0) || ((((patch >= 100u) ? 1 : 0) != 0) && (((patch <= 109u) ? 1 : 0) != 0))) ? true : false;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasPatchFlag([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool hasPatch)
    {
        return ((hasPatch == true) ? 1 : 0) != 0;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsValidMinor(uint minor)
    {
        // Only minor values 0 through 9 pass.
        return ((minor <= 9u) ? 1 : 0) != 0;
    }


    internal static unsafe SiPa.System.Version.BuildInfo* CastToBuildInfo(std.bhk* _this)
    {
        return (SiPa.System.Version.BuildInfo*)_this;
    }


    internal static unsafe uint* CastToUIntPointer(std.awz* _this)
    {
        return (uint*)_this;
    }


    internal static unsafe std.ListNode* AppendCharToJv(std.ListNode* d, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
    {
        qii(d, _Ch);
        return d;
    }


    internal static unsafe std.ListNode* ErrorCategoryToJv(SiPa.ErrorHandling.ErrorCategory enumValue)
    {
        return oog(enumValue);
    }


    internal static unsafe SiPa.System.Version.BuildInfo* PassThroughBuildInfoAlt(SiPa.System.Version.BuildInfo* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bhl* ConstructBhlInPlace(std.bhl* _this, std.in_place_t inPlace, SiPa.System.Version.BuildInfo* _List)
    {
        tqe(((std.bho*)_this), inPlace, _List);
        return _this;
    }


    internal static unsafe SiPa.System.Version* PassThroughVersion(SiPa.System.Version* _Arg)
    {
        return _Arg;
    }


    internal static unsafe SiPa.System.Version.BuildInfo* PassThroughBuildInfoValue(SiPa.System.Version.BuildInfo* _Val)
    {
        return _Val;
    }


    internal static unsafe std.bhk* AssignBhk(std.bhk* _this, std.bhk* _Other)
    {
        // Both sides are viewed as the bhl layout for tof.
        tof(((std.bhl*)_this), ((std.bhl*)_Other));
        return _this;
    }


    internal static unsafe std.bhm* ConstructBhmInPlace(std.bhm* _this, std.in_place_t inPlace, SiPa.System.Version.BuildInfo* _List)
    {
        tqe(((std.bho*)_this), inPlace, _List);
        return _this;
    }


    internal static unsafe SiPa.Info.InfoBlock* PassThroughBhz(SiPa.Info.InfoBlock* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bhr* ConstructBhrFromBhz(std.bhr* _this, SiPa.Info.InfoBlock* _Info)
    {
        // niz is used as the in-place tag for constructing from _Info.
        var inPlace = niz;
        tqg(((std.bht*)_this), inPlace, _Info);
        return _this;
    }


    internal static unsafe std.ListNode* CastToJv(std.FacetHandle* _this)
    {
        return (std.ListNode*)_this;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasMinorFlag([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool hasMinor)
    {
        return ((hasMinor == true) ? 1 : 0) != 0;
    }


    internal static unsafe std.bhn* ConstructBhnInPlace(std.bhn* _this, std.in_place_t inPlace, SiPa.System.Version.BuildInfo* _List)
    {
        tqe(((std.bho*)_this), inPlace, _List);
        return _this;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool CharsEqualIgnoreCase([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char charLeft, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char charRight)
    {
        // Both sides go through the same fold, so the comparison is symmetric. Only letters that
        // ToLowerChar2 maps compare equal across case; every other character must match exactly.
        return ((ToLowerChar2(charLeft) == ToLowerChar2(charRight)) ? 1 : 0) != 0;
    }


    internal static unsafe SiPa.Info.InfoBlock* PassThroughBhzValue(SiPa.Info.InfoBlock* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bhs* ConstructBhsInPlace(std.bhs* _this, std.in_place_t inPlace, SiPa.Info.InfoBlock* _Info)
    {
        tqg(((std.bht*)_this), inPlace, _Info);
        return _this;
    }


    internal static unsafe std.bhp* PassThroughBhp(std.bhp* _Arg)
    {
        return _Arg;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static char ToLowerChar2([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char character)
    {
        // Subtracting 65 with 16-bit wraparound folds the range test into one compare: only 'A'
        // (65) through 'Z' (90) land on 0..25, and adding 32 maps them to 'a'..'z'. For example,
        // 'C' (67) becomes 2, passes, and turns into 99 ('c'). Everything below 65 wraps to a
        // large value and falls through.
        if (((ushort)(character + 65471)) <= 25u) {
            character += (char)32u;
        }
        else 
        {switch (character - 142) 
        {
            case 0:
            {
                character = '\u0084';
                break;
            }
            case 2:
            {
                character = '\u0082';
                break;
            }
            case 11:
            {
                character = '\u0094';
                break;
            }
            case 12:
            {
                character = '\u0081';
                break;
            }
            case 39:
            {
                character = '\u00A0';
                break;
            }
            case 40:
            {
                character = '\u0083';
                break;
            }
            case 41:
            {
                character = '\u0085';
                break;
            }
            case 68:
            {
                character = '\u0088';
                break;
            }
            case 70:
            {
                character = '\u008A';
                break;
            }
            case 82:
            {
                character = '¢';
                break;
            }
            case 84:
            {
                character = '\u0093';
                break;
            }
            case 85:
            {
                character = '\u0095';
                break;
            }
            case 91:
            {
                character = '£';
                break;
            }
            case 92:
            {
                character = '\u0096';
                break;
            }
            case 93:
            {
                character = '\u0097';
                break;
            }
            default:
            {
                break;
            }
        }}
        return character;
    }


    internal static unsafe SiPa.System.Version.BuildInfo* PassThroughBuildInfoPointer(SiPa.System.Version.BuildInfo* _Val)
    {
        return _Val;
    }


    internal static unsafe SiPa.System.Version.BuildInfo* CastBhpToBuildInfo(std.bhp* _this)
    {
        return (SiPa.System.Version.BuildInfo*)_this;
    }


    /// <summary>
    /// This is placement form again: it returns the caller's storage and ignores size.
    /// </summary>
    internal static unsafe void* @new(ulong size, void* _Where, k.__clr_placement_new_t tag)
    {
        return _Where;
    }


    internal static unsafe void delete(void* p, void* where, k.__clr_placement_new_t tag)
    {
    }


    internal static unsafe std.ListNode* ErrorTypeToJvAlt(SiPa.ErrorHandling.ErrorType enumValue)
    {
        return oiw(enumValue);
    }


    internal static unsafe SiPa.ErrorHandling.Result* CastToResultAlt(SiPa.ErrorHandling.ErrorContext* _this)
    {
        return (SiPa.ErrorHandling.Result*)_this;
    }


    internal static unsafe std.ListNode* ErrorCategoryToJvAlt(SiPa.ErrorHandling.ErrorCategory enumValue)
    {
        return oog(enumValue);
    }


    internal static ushort PathBaseToUShort(SiPa.System.PathBase enumValue)
    {
        // This is the raw numeric value of the enum, truncated to 16 bits.
        return (ushort)enumValue;
    }


    internal static unsafe Native.Types.OpaqueRecord21* AppendCharToNb(Native.Types.OpaqueRecord21* _this, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char value)
    {
        // This appends a single copy of value; the count argument is fixed at 1.
        ogg(((std.ListNode*)_this), 1ul, value);
        return _this;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool CharsEqualFolded([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char charLeft, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char charRight)
    {
        // Same shape as CharsEqualIgnoreCase, but the folding is done by trs, so the two can
        // disagree on characters outside ToLowerChar2's table.
        return ((trs(charLeft) == trs(charRight)) ? 1 : 0) != 0;
    }
}
