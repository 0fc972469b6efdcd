using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Only the node address is stored; the container argument is not recorded.
    /// </summary>
    internal static unsafe std.ListIteratorRev* StoreAddress(std.ListIteratorRev* self, std.ListNode* node, std._Container_base0* container)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal static unsafe std.ListIteratorRev* LoadAddress(std.ListAllocator* self, std.ListIteratorRev* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe std.ListNode* AllocateArray32(std.WStringIterator* self, ulong _Count)
    {
        // 576460752303423487 is 2^59 − 1, the largest count whose 32-byte total still fits in a
        // ulong. A larger count would overflow, so it throws before allocating.
        if (_Count > 576460752303423487UL)
        {
            ThrowBadArrayLength();
        }
        return (std.ListNode*)AllocateBytes(_Count * 32UL);
    }

    internal static unsafe std.WStringIterator* ReturnSameBuffer(std.WStringIterator* self)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreLongsEqual(std.StringHandle* self, std.StringHandle* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Moves forward by one UTF-16 unit, which is 2 bytes.
    /// </summary>
    internal static unsafe std.StringHandle* AdvanceByTwo(std.StringHandle* self)
    {
        *(long*)self = *(long*)self + 2;
        return self;
    }

    internal static unsafe char* ReadCharPointer(std.StringHandle* self)
    {
        return (char*)*(long*)self;
    }

    internal static unsafe std.StringHandle* ClearLong(std.StringHandle* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// _Off counts characters, so the byte step is _Off × 2. For example, _Off 3 moves 6 bytes.
    /// </summary>
    internal static unsafe std.StringBuffer* AdvanceByOffsetTimesTwo(std.StringBuffer* self, long _Off)
    {
        *(long*)self = *(long*)self + _Off * 2;
        return self;
    }

    internal static unsafe SiPa.System.Win32.ProcessAccessRights* ReturnProcessRights(SiPa.System.Win32.ProcessAccessRights* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignProcessRights(SiPa.System.Win32.ProcessAccessRights* _Obj, SiPa.System.Win32.ProcessAccessRights* source)
    {
        ConstructProcessRights(_Obj, source);
    }

    internal static unsafe void AssignJvValue(std.ListNode* _Obj, std.ListNode* source)
    {
        ConstructListNode(_Obj, source);
    }

    internal static unsafe std._Facet_base** ReturnFacetPointer(std._Facet_base** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte* ReturnSbytePointer(sbyte* _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte** ReturnSbytePointerPointer(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** ReturnSbytePointerPointerAlt(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte* ReadSbytePointerAt(sbyte** _It, uint _Off)
    {
        return (sbyte*)*(long*)_It;
    }

    internal static unsafe void NoOpUintRange(uint** _First, uint** _Last)
    {
    }

    internal static unsafe void CopyUintIterator(uint** _It, uint** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    internal static unsafe sbyte* FindSignedByte(sbyte* _First, sbyte* _Last, sbyte* _Val)
    {
        sbyte _Val2 = *_Val;
        if (_Val2 < -128 || _Val2 > 127)
        {
            return _Last;
        }
        sbyte _Val3 = _Val2;
        return (sbyte*)__std_find_trivial_1(_First, _Last, (byte)_Val3);
    }

    internal static unsafe void NoOpUlongRange(ulong** _First, ulong** _Last)
    {
    }

    /// <summary>
    /// Compares as unsigned. Values with the top bit set sort above small ones instead of below
    /// zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsUlongLessThan(std.UintRangeOwner* self, ulong* _Left, ulong* _Right)
    {
        return (ulong)(*(long*)_Left) < (ulong)(*(long*)_Right);
    }

    internal static unsafe void CopyUlongIterator(ulong** _It, ulong** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    internal static unsafe std.CharBuffer* ReturnFpPointer(std.CharBuffer* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ListNode* AssignAndReturnLocation(std.ListNode* _Location, std.ListNode* source)
    {
        return ConstructListNode(_Location, source);
    }

    internal static unsafe std.ListNode* ReturnJvPointer(std.ListNode* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Two characters are equal here when their folded forms match. Characters outside
    /// FoldCharacter's table must match exactly.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreCharsEqualIgnoringCase([MarshalAs(UnmanagedType.U2)] char charLeft, [MarshalAs(UnmanagedType.U2)] char charRight)
    {
        return FoldCharacter(charLeft) == FoldCharacter(charRight);
    }

    internal static unsafe std.ListNode* CopyJvToLocation(std.ListNode* _Location, std.ListNode* source)
    {
        return MoveListNode(_Location, source);
    }

    internal static unsafe std.MapNode** ReturnUpPointerValue(std.MapNode** _Val)
    {
        return _Val;
    }

    internal static unsafe std.MapNode** ReturnUpPointerArgument(std.MapNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.MapNode** StoreUpPointer(std.MapNode** _Location, std.MapNode** source)
    {
        *(long*)_Location = *(long*)source;
        return _Location;
    }

    internal static unsafe std.MapNode** ReturnUpPointerOperand(std.MapNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.MapNode** StoreUpPointerAlternate(std.MapNode** _Location, std.MapNode** source)
    {
        *(long*)_Location = *(long*)source;
        return _Location;
    }

    internal static unsafe std.PlistNode** ReturnAupPointerValue(std.PlistNode** _Val)
    {
        return _Val;
    }

    internal static unsafe std.PlistNode** ReturnAupPointerArgument(std.PlistNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.PlistNode** StoreAupPointer(std.PlistNode** _Location, std.PlistNode** source)
    {
        *(long*)_Location = *(long*)source;
        return _Location;
    }

    internal static unsafe std.ExactArgsTuple* ReturnJuPointer(std.ExactArgsTuple* self, std._Exact_args_t tag)
    {
        return self;
    }

    internal static unsafe void DestroyParseMessage(std.NodeAllocator* allocator, Native.Types.ParseMessage* _Ptr)
    {
        DestroyParseMessageCore(_Ptr);
    }

    internal static unsafe char** ReturnCharPointerPointer(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char* ReturnCharPointer(char* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ListNode* CopyJvToLocationAlternate(std.ListNode* _Location, std.ListNode* source)
    {
        return MoveListNode(_Location, source);
    }

    internal static unsafe SiPa.ErrorHandling.Stacktrace.Entry* ReturnStacktraceEntry(SiPa.ErrorHandling.Stacktrace.Entry* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyStacktraceEntry(std.StringAllocator* allocator, SiPa.ErrorHandling.Stacktrace.Entry* _Ptr, SiPa.ErrorHandling.Stacktrace.Entry* source)
    {
        ConstructStacktraceEntry(_Ptr, source);
    }

    internal static unsafe void DestroyJvElement(std.ForwardIterator* allocator, std.ListNode* _Ptr, std.ListNode* source)
    {
        MoveListNode(_Ptr, source);
    }

    internal static unsafe sbyte* ReturnSbyteValue(sbyte* _Val)
    {
        return _Val;
    }

    internal static unsafe std.MapNode** ReturnUpPointerArgumentAlt(std.MapNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.MapNode** StoreUpPointerAltTwo(std.MapNode** _Location, std.MapNode** source)
    {
        *(long*)_Location = *(long*)source;
        return _Location;
    }

    internal static unsafe std.TupleNodeBase* ReturnLyPointer(std.TupleNodeBase* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ValueWrapper* ReturnAwjPointer(std.ValueWrapper* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Releases the storage that matches a variant-style index. Index 0 releases nothing, 1
    /// releases through FreeLocalMemoryOptional, and any other value goes to FreeBlock. Passing the
    /// wrong index frees with the wrong function.
    /// </summary>
    internal static unsafe void DispatchByIndex(ulong _Idx, std.av.__l3.FunctorBase* _Func, std.ByteBlockHandle* _Obj)
    {
        ulong index = _Idx;
        if (index != 0L)
        {
            if (index != 1)
            {
                FreeBlock((std.BlockHandle*)_Obj);
            }
            else
            {
                FreeLocalMemoryOptional((Native.Types.OpaqueRecord45*)_Obj, 0u);
            }
        }
    }

    internal static uint RegKeyRightToUint(SiPa.System.Win32.RegKeyAccessRight value)
    {
        return (uint)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasRegKeyRights(uint* bits, SiPa.System.Win32.RegKeyAccessRight mask)
    {
        // True only when every bit of mask is set in *bits. For example, bits 0x3 with mask 0x1
        // gives true, and with mask 0x5 gives false. A mask of 0 is always true.
        return (*(int*)bits & (int)(uint)mask) == (int)(uint)mask;
    }

    /// <summary>
    /// Only indices 2 and above own a block. 0 and 1 return without freeing anything.
    /// </summary>
    internal static unsafe void DispatchIfNotZeroOrOne(ulong _Idx, std.au.__l3.FunctorBase2* _Func, std.SecurityDescriptorHandle* _Obj)
    {
        if (_Idx != 0L && _Idx != 1)
        {
            FreeBlock((std.BlockHandle*)_Obj);
        }
    }

    internal static uint AccessTokenRightToUint(SiPa.System.Win32.AccessTokenAccessRight value)
    {
        return (uint)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAccessTokenRights(uint* bits, SiPa.System.Win32.AccessTokenAccessRight mask)
    {
        return (*(int*)bits & (int)(uint)mask) == (int)(uint)mask;
    }

    internal static uint ThreadRightToUint(SiPa.System.Win32.ThreadAccessRight value)
    {
        return (uint)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasThreadRights(uint* bits, SiPa.System.Win32.ThreadAccessRight mask)
    {
        return (*(int*)bits & (int)(uint)mask) == (int)(uint)mask;
    }

    internal static unsafe void NoOpAupPointer(std.PlistNode** _Obj)
    {
    }

    internal static uint ProcessRightToUint(SiPa.System.Win32.ProcessAccessRight value)
    {
        return (uint)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasProcessRights(uint* bits, SiPa.System.Win32.ProcessAccessRight mask)
    {
        return (*(int*)bits & (int)(uint)mask) == (int)(uint)mask;
    }

    internal static uint FileRightToUint(SiPa.System.Win32.FileAccessRight value)
    {
        return (uint)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasFileRights(uint* bits, SiPa.System.Win32.FileAccessRight mask)
    {
        return (*(int*)bits & (int)(uint)mask) == (int)(uint)mask;
    }

    internal static uint StandardRightToUint(SiPa.System.Win32.StandardAccessRight value)
    {
        return (uint)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasStandardRights(uint* bits, SiPa.System.Win32.StandardAccessRight mask)
    {
        return (*(int*)bits & (int)(uint)mask) == (int)(uint)mask;
    }

    internal static uint SaclRightToUint(SiPa.System.Win32.SACLAccessRight value)
    {
        return (uint)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasSaclRights(uint* bits, SiPa.System.Win32.SACLAccessRight mask)
    {
        return (*(int*)bits & (int)(uint)mask) == (int)(uint)mask;
    }

    internal static uint ReservedRightToUint(SiPa.System.Win32.ReservedAccessRight value)
    {
        return (uint)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasReservedRights(uint* bits, SiPa.System.Win32.ReservedAccessRight mask)
    {
        return (*(int*)bits & (int)(uint)mask) == (int)(uint)mask;
    }

    internal static uint GenericRightToUint(SiPa.System.Win32.GenericAccessRight value)
    {
        return (uint)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasGenericRights(uint* bits, SiPa.System.Win32.GenericAccessRight mask)
    {
        return (*(int*)bits & (int)(uint)mask) == (int)(uint)mask;
    }

    internal static unsafe void NoOpUpPointer(std.MapNode** _Obj)
    {
    }

    internal static unsafe std.MapNode** ReturnUpPointerOperandAlt(std.MapNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ulong* ReturnUlongPointer(ulong* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ListIteratorFwd* ReturnHjPointer(std.ListIteratorFwd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.VectorElementAllocator* ReturnPiPointer(std.VectorElementAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.NodeHolder* ReturnXzPointer(std.NodeHolder* _Val)
    {
        return _Val;
    }

    internal static unsafe std._Container_base12* ReturnContainerBase12Pointer(std._Container_base12* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The size given must equal the 24-byte allocation of one element, for this and the following
    /// element types.
    /// </summary>
    internal static unsafe void DeallocateAxrBlock(std.RegKeyAllocator* _Al, std.RegKeyElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void DeallocateAxtBlock(std.AccessTokenAllocator* _Al, std.AccessTokenElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void DeallocateAxvBlock(std.ThreadAllocator* _Al, std.ThreadElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    /// <summary>
    /// Byte size of an array of 136-byte elements. 135637824071393761 is the largest count where
    /// count × 136 does not overflow 64 bits.
    /// </summary>
    internal static ulong ComputeSize136Bytes(ulong _Count)
    {
        // Throws instead of returning a wrapped, too-small size.
        if (_Count > 135637824071393761L)
        {
            ThrowBadArrayLength();
        }
        return _Count * 136;
    }

    internal static unsafe void DeallocateAxxBlock(std.ProcessAllocator* _Al, std.ProcessElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void DeallocateAxzBlock(std.FileAllocator* _Al, std.FileElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void DeallocateAybBlock(std.StandardAllocator* _Al, std.StandardElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void DeallocateAydBlock(std.SaclAllocator* _Al, std.SaclElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void DeallocateAyfBlock(std.ReservedAllocator* _Al, std.ReservedElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void DeallocateAyhBlock(std.GenericAllocator* _Al, std.GenericElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe char* ReadCharIterator(std.StringBuffer* _It)
    {
        return (char*)*(long*)_It;
    }

    /// <summary>
    /// Byte distance halved gives UTF-16 units. For example, pointers 10 bytes apart give 5
    /// characters.
    /// </summary>
    internal static unsafe long CountCharsBetween(char** _First, char** _Last)
    {
        return ((long)(*(long*)_Last) - (long)(*(long*)_First)) >> 1;
    }

    internal static unsafe char* AdvanceCharIterator(std.StringBuffer* _It, long _Off)
    {
        return (char*)*(long*)_It;
    }

    /// <summary>
    /// The count is read through a pointer. 2305843009213693951 (2^61 − 1) is the largest count
    /// whose 8-byte total fits in a ulong.
    /// </summary>
    internal static unsafe std.ListNode** AllocateJvPointerArray(std.PointerAllocator* _Al, ulong* _Count)
    {
        ulong count = (ulong)(*(long*)_Count);
        if (count > 2305843009213693951L)
        {
            ThrowBadArrayLength();
        }
        return (std.ListNode**)AllocateBytes(count * 8);
    }

    internal static unsafe std.ListNode** CopyJvPointers(std.ListNode** _First, std.ListNode** _Last, std.ListNode** _Dest)
    {
        return CopyJvPointersAlternate(_First, _Last, _Dest);
    }

    internal static unsafe std.ListNode** ReadJvPointerIterator(std.ListNode*** _It)
    {
        return (std.ListNode**)*(long*)_It;
    }

    /// <summary>
    /// Byte distance divided by 8 (the pointer size). For example, 24 bytes apart gives 3 entries.
    /// </summary>
    internal static unsafe long CountJvPointersBetween(std.ListNode*** _First, std.ListNode*** _Last)
    {
        return ((long)(*(long*)_Last) - (long)(*(long*)_First)) >> 3;
    }

    internal static unsafe std.ListNode** AdvanceJvPointerIterator(std.ListNode*** _It, long _Off)
    {
        return (std.ListNode**)*(long*)_It;
    }

    internal static unsafe void NoOpJvPointerRange(std.ListNode** _First, std.ListNode** _Last)
    {
    }

    /// <summary>
    /// The limit 384307168202282325 is ulong.MaxValue / 48 rounded down, so the returned byte count
    /// cannot wrap.
    /// </summary>
    internal static ulong ComputeBytes48(ulong _Count)
    {
        if (_Count > 384307168202282325L)
        {
            ThrowBadArrayLength();
        }
        return _Count * 48;
    }

    internal static unsafe std.RegexState* ReturnWsPointer(std.RegexState* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same guard for 32-byte elements: 2^59 − 1 elements is the most that fit in 64 bits.
    /// </summary>
    internal static ulong ComputeBytes32(ulong _Count)
    {
        if (_Count > 576460752303423487L)
        {
            ThrowBadArrayLength();
        }
        return _Count * 32;
    }

    internal static unsafe void ThrowRegexError(std.RegexParser* self, std.regex_constants.error_type error)
    {
        RaiseRegexError(error);
    }

    /// <summary>
    /// Creates the root node, of node type 21, before reading the stored pointer. Reading first
    /// would return the old or null value.
    /// </summary>
    internal static unsafe std._Root_node* GetRootNode(std.NodeHolder* self)
    {
        CreateRootNode(self, (std._Node_type)21);
        return (std._Root_node*)*(long*)self;
    }

    /// <summary>
    /// Safe to call on an empty holder. After deleting, the stored pointer is set to zero so a
    /// second call does nothing.
    /// </summary>
    internal static unsafe void ReleaseNode(std.NodeHolderOwner* self)
    {
        ulong value = *(ulong*)self;
        if (value != 0L)
        {
            std.NodeHolder* ptr = (std.NodeHolder*)value;
            // The nodes are deleted before the pointer is cleared. Clearing first would lose the
            // only reference and leak the nodes.
            DeleteNodes(*(long*)ptr, 0L);
            *(long*)ptr = 0L;
        }
    }

    internal static unsafe void NoOpAapPointer(std.EmptyMarker* self)
    {
    }

    /// <summary>
    /// Element address is base + pos × 24. For example, pos 2 lands 48 bytes past the stored base.
    /// </summary>
    internal static unsafe std.SequenceItem* ComputeTyOffset(std.DeleteHandleC* self, ulong _Pos)
    {
        return (std.SequenceItem*)((long)(_Pos * 24UL) + *(long*)self);
    }

    internal static unsafe SiPa.ErrorHandling.Result* CastToResult(SiPa.ErrorHandling.ErrorReport* self)
    {
        return (SiPa.ErrorHandling.Result*)self;
    }

    internal static unsafe SiPa.System.Win32.OpaqueRecord13.LocalFreeDeleter* CastToLocalFreeDeleter(std.LocalFreePair* self)
    {
        return (SiPa.System.Win32.OpaqueRecord13.LocalFreeDeleter*)self;
    }

    /// <summary>
    /// The memory must have been allocated by a Windows call that is released with LocalFree.
    /// </summary>
    internal static unsafe void FreeLocalPointer(SiPa.System.Win32.OpaqueRecord13.LocalFreeDeleter* self, void* ptr)
    {
        LocalFree(ptr);
    }

    internal static unsafe std.RegKeyAllocator* CastToBaw(std.RegKeyRightsCursor* self)
    {
        return (std.RegKeyAllocator*)self;
    }

    /// <summary>
    /// Appends at the position stored in the first field of self, and likewise for the other
    /// Set*Right methods.
    /// </summary>
    internal static unsafe void SetRegKeyAccessRight(std.RegKeyRightsCursor* self, SiPa.System.Win32.RegKeyAccessRight* _Val)
    {
        AppendRegKeyRight(self, *(long*)self, _Val);
    }

    internal static unsafe std.AccessTokenAllocator* CastToBax(std.ListTraits* self)
    {
        return (std.AccessTokenAllocator*)self;
    }

    internal static unsafe void SetAccessTokenRight(std.ListTraits* self, SiPa.System.Win32.AccessTokenAccessRight* _Val)
    {
        AppendAccessTokenRight(self, *(long*)self, _Val);
    }

    internal static unsafe std.VectorElementAllocator* CastToPi(std.VectorStorage* self)
    {
        return (std.VectorElementAllocator*)self;
    }

    internal static unsafe std.VectorElementAllocator* CastToPiAlternate(std.VectorStorage* self)
    {
        return (std.VectorElementAllocator*)self;
    }

    internal static unsafe std.ThreadAllocator* CastToBay(std.DequeTraits* self)
    {
        return (std.ThreadAllocator*)self;
    }

    internal static unsafe void SetThreadRight(std.DequeTraits* self, SiPa.System.Win32.ThreadAccessRight* _Val)
    {
        AppendThreadRight(self, *(long*)self, _Val);
    }

    /// <summary>
    /// Total size is _Count × 136 and must match what was allocated.
    /// </summary>
    internal static unsafe void DeallocateAupBlock(std.NodeAllocator* _Al, std.PlistNode* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 136);
    }

    internal static unsafe void DeallocateAupBlockAlternate(std.NodeAllocator* self, std.PlistNode* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 136);
    }

    internal static unsafe std.ProcessAllocator* CastToBaz(std.ProcessRightsCursor* self)
    {
        return (std.ProcessAllocator*)self;
    }

    internal static unsafe void SetProcessRight(std.ProcessRightsCursor* self, SiPa.System.Win32.ProcessAccessRight* _Val)
    {
        AppendProcessRight(self, *(long*)self, _Val);
    }

    internal static unsafe std.FileAllocator* CastToBba(std.FileRightsCursor* self)
    {
        return (std.FileAllocator*)self;
    }

    internal static unsafe void SetFileRight(std.FileRightsCursor* self, SiPa.System.Win32.FileAccessRight* _Val)
    {
        AppendFileRight(self, *(long*)self, _Val);
    }

    internal static unsafe std.StandardAllocator* CastToBbb(std.MultisetTraits* self)
    {
        return (std.StandardAllocator*)self;
    }

    internal static unsafe void SetStandardRight(std.MultisetTraits* self, SiPa.System.Win32.StandardAccessRight* _Val)
    {
        AppendStandardRight(self, *(long*)self, _Val);
    }

    internal static unsafe std.SaclAllocator* CastToBbc(std.MultimapTraits* self)
    {
        return (std.SaclAllocator*)self;
    }

    internal static unsafe void SetSaclRight(std.MultimapTraits* self, SiPa.System.Win32.SACLAccessRight* _Val)
    {
        AppendSaclRight(self, *(long*)self, _Val);
    }

    internal static unsafe std.ReservedAllocator* CastToBbd(std.StringTraits* self)
    {
        return (std.ReservedAllocator*)self;
    }

    internal static unsafe void SetReservedRight(std.StringTraits* self, SiPa.System.Win32.ReservedAccessRight* _Val)
    {
        AppendReservedRight(self, *(long*)self, _Val);
    }

    internal static unsafe std.GenericAllocator* CastToBbe(std.ProcessRightsIteratorBase* self)
    {
        return (std.GenericAllocator*)self;
    }

    internal static unsafe void SetGenericRight(std.ProcessRightsIteratorBase* self, SiPa.System.Win32.GenericAccessRight* _Val)
    {
        AppendGenericRight(self, *(long*)self, _Val);
    }

    /// <summary>
    /// This count matches the 32-byte overflow limit used by the allocators above.
    /// </summary>
    internal static unsafe ulong MaxElementCount(std.AdditionalInfoBase* self)
    {
        return 576460752303423487uL;
    }

    /// <summary>
    /// The payload starts 16 bytes past the node address stored in self.
    /// </summary>
    internal static unsafe std.ListNode* AddHeaderOffset(std.NodeIterator* self)
    {
        return (std.ListNode*)(*(long*)self + 16);
    }

    /// <summary>
    /// This count matches the 48-byte limit that ComputeBytes48 checks.
    /// </summary>
    internal static unsafe ulong MaxElementCount48(std.ForwardIterator* self)
    {
        return 384307168202282325uL;
    }

    /// <summary>
    /// Total size is _Count × 48, matching the 48-byte element size.
    /// </summary>
    internal static unsafe void DeallocateUpBlock(std.ForwardIterator* _Al, std.MapNode* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 48);
    }

    internal static unsafe void DeallocateUpBlockAlternate(std.ForwardIterator* self, std.MapNode* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 48);
    }

    internal static unsafe std.ForwardIterator* CastToUq(std.MapTreeBase* self)
    {
        return (std.ForwardIterator*)self;
    }

    internal static unsafe std.WStringIterator* CastToUl(std.WStringStorage* self)
    {
        return (std.WStringIterator*)self;
    }

    internal static unsafe void NoOpHjAssign(std.ListIteratorFwd* self, std.ListIteratorFwd* _Right)
    {
    }

    internal static unsafe std.CharBuffer* ReturnFpValue(std.CharBuffer* self)
    {
        return self;
    }

    internal static unsafe std.CharBuffer* ReturnFpValueAlternate(std.CharBuffer* self)
    {
        return self;
    }

    /// <summary>
    /// Appends the character to the buffer stored in self and returns self so appends can be
    /// chained.
    /// </summary>
    internal static unsafe std.CharBuffer* StoreCharIntoFp(std.CharBuffer* self, char* _Val)
    {
        AppendChar(*(long*)self, (char)*(ushort*)_Val);
        return self;
    }

    /// <summary>
    /// A zero first field means no root node is held.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLyNull(std.TupleNodeBase* self)
    {
        return *(long*)self == 0L;
    }

    internal static unsafe std._Root_node* GetLyRootNode(std.TupleNodeBase* self)
    {
        return (std._Root_node*)*(long*)self;
    }

    internal static unsafe void ResetYi(std.LoopTable* self)
    {
        ClearLoopTable(self);
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal static char ToUpperChar([MarshalAs(UnmanagedType.U2)] char c)
    {
        return (char)towupper(c);
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal static char ToLowerChar([MarshalAs(UnmanagedType.U2)] char c)
    {
        return (char)towlower(c);
    }

    internal static unsafe void NoOpHwAssign(std.StringHandle* self, std.StringHandle* _Right)
    {
    }

    /// <summary>
    /// Offset is in characters, 2 bytes each. A negative offset moves back.
    /// </summary>
    internal static unsafe std.StringHandle* AdvanceHwByOffset(std.StringHandle* self, long _Off)
    {
        *(long*)self = *(long*)self + _Off * 2;
        return self;
    }

    internal static unsafe char* GetCharFromNamespace(std.ListNode* self)
    {
        return GetStringData((std.StringStorage*)self);
    }

    /// <summary>
    /// Releases the key's underlying record first. Only when bit 0 of flags is set is the 280-byte
    /// object itself deleted. The returned pointer is the original address and must not be
    /// dereferenced after a delete.
    /// </summary>
    internal static unsafe void* ReleaseRegistryKey(SiPa.System.Registry.Key* self, uint flags)
    {
        SiPa.System.Registry.Key* ptr = self;
        ReleaseOpaqueRecord((SiPa.System.Win32.OpaqueRecord10*)self);
        if ((flags & 1u) != 0u)
        {
            // The size passed here must equal the object's allocation size of 280 bytes.
            delete(ptr, 280uL);
        }
        return ptr;
    }

    internal static unsafe uint* ReturnUintPointer(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SiPa.System.Win32.ProcessAccessRights* ReturnProcessRightsAlternate(SiPa.System.Win32.ProcessAccessRights* _Val)
    {
        return _Val;
    }

    internal static unsafe SiPa.System.Win32.ProcessAccessRights* AssignProcessRightsAndReturn(SiPa.System.Win32.ProcessAccessRights* _Location, SiPa.System.Win32.ProcessAccessRights* source)
    {
        return ConstructProcessRights(_Location, source);
    }

    internal static unsafe std.errc* ReturnErrcPointer(std.errc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint** ReturnUintPointerPointer(uint** _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSbyteInRange(sbyte* _Val)
    {
        sbyte b = *_Val;
        return (byte)(b >= -128 && b <= 127 ? 1u : 0u) != 0;
    }

    internal static unsafe sbyte* FindSbyte(sbyte* _First, sbyte* _Last, sbyte _Val)
    {
        return (sbyte*)__std_find_trivial_1(_First, _Last, (byte)_Val);
    }

    /// <summary>
    /// Offset is in 8-byte elements. For example, _Off 4 moves 32 bytes.
    /// </summary>
    internal static unsafe void AdvanceUlongPointer(ulong** _Where, long _Off)
    {
        *(long*)_Where = *(long*)_Where + _Off * 8;
    }

    internal static unsafe ulong** ReturnUlongPointerPointer(ulong** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Folds one code unit for case-blind matching. Only ASCII A–Z and the fifteen code units in
    /// the switch below change; every other value comes back as it is, so the folding is not
    /// locale-aware the way towupper/towlower are.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U2)]
    internal static char FoldCharacter([MarshalAs(UnmanagedType.U2)] char character)
    {
        // Adding 65471 wraps a ushort the same way subtracting 65 does, so this is true only for
        // 65..90 ('A'..'Z'). For example, 'A' (65) gives 0 and 'Z' (90) gives 25, while '@' (64)
        // wraps to 65535 and fails the test.
        if ((ushort)(character + 65471u) <= 25u)
        {
            // Upper-case ASCII is 32 below its lower-case form, so 'A' (65) becomes 'a' (97).
            character = (char)(character + 32u);
        }
        else
        {
            // Subtracting 142 gives a small case number, so code unit 142 is case 0 and code unit
            // 234 is case 92. Anything below 142 wraps to a large value and matches no case.
            switch ((ushort)((ushort)character - 142))
            {
            // Each case maps one source code unit to one target. The target values differ from the
            // sources, so folding a value a second time leaves it as it is.
            case 0:
                character = '\u0084';
                break;
            case 2:
                character = '\u0082';
                break;
            case 11:
                character = '\u0094';
                break;
            case 12:
                character = '\u0081';
                break;
            case 39:
                character = '\u00A0';
                break;
            case 40:
                character = '\u0083';
                break;
            case 41:
                character = '\u0085';
                break;
            case 68:
                character = '\u0088';
                break;
            case 70:
                character = '\u008A';
                break;
            case 82:
                character = '\u00A2';
                break;
            case 84:
                character = '\u0093';
                break;
            case 85:
                character = '\u0095';
                break;
            case 91:
                character = '\u00A3';
                break;
            case 93:
                character = '\u0097';
                break;
            case 92:
                character = '\u0096';
                break;
            }
        }
        return character;
    }

    internal static unsafe char* ReturnCharPointerAlternate(char* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void CopyUshort(std.VectorElementAllocator* allocator, char* _Ptr, char* source)
    {
        *(ushort*)_Ptr = *(ushort*)source;
    }

    internal static unsafe void DestroyParseMessageAlternate(Native.Types.ParseMessage* _Location)
    {
        DestroyParseMessageCore(_Location);
    }

    /// <summary>
    /// Same 32-byte limit as AllocateArray32, but the count is read through a pointer.
    /// </summary>
    internal static unsafe std.ListNode* AllocateJvArrayFromCount(std.WStringIterator* _Al, ulong* _Count)
    {
        ulong count = (ulong)(*(long*)_Count);
        if (count > 576460752303423487L)
        {
            ThrowBadArrayLength();
        }
        return (std.ListNode*)AllocateBytes(count * 32);
    }

    internal static unsafe std.ListNode* ReadJvFromIterator(std.ListNode** _It)
    {
        return (std.ListNode*)*(long*)_It;
    }

    /// <summary>
    /// Returns the start of the last match of the second sequence, or _Last1 when there is none.
    /// </summary>
    internal static unsafe char* FindEndOfChars(char* _First1, char* _Last1, char* _First2, ulong _Count2)
    {
        return (char*)__std_find_end_2(_First1, _Last1, _First2, _Count2);
    }

    internal static unsafe std.ListNodeSlot* StoreJvIntoBcj(std.ListNodeSlot* self, std.ListNode* _Arg)
    {
        *(long*)self = (long)_Arg;
        return self;
    }

    internal static unsafe void DeallocateBawBlock(std.RegKeyAllocator* _Al, std.RegKeyElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void NoOpAxrPointer(std.RegKeyElement** _Obj)
    {
    }

    internal static unsafe void DeallocateBaxBlock(std.AccessTokenAllocator* _Al, std.AccessTokenElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void NoOpAxtPointer(std.AccessTokenElement** _Obj)
    {
    }

    internal static unsafe void DeallocateBayBlock(std.ThreadAllocator* _Al, std.ThreadElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void NoOpAxvPointer(std.ThreadElement** _Obj)
    {
    }

    internal static unsafe void DeallocateBazBlock(std.ProcessAllocator* _Al, std.ProcessElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void NoOpAxxPointer(std.ProcessElement** _Obj)
    {
    }

    internal static unsafe void DeallocateBbaBlock(std.FileAllocator* _Al, std.FileElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void NoOpAxzPointer(std.FileElement** _Obj)
    {
    }

    internal static unsafe void DeallocateBbbBlock(std.StandardAllocator* _Al, std.StandardElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void NoOpAybPointer(std.StandardElement** _Obj)
    {
    }

    internal static unsafe void DeallocateBbcBlock(std.SaclAllocator* _Al, std.SaclElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void NoOpAydPointer(std.SaclElement** _Obj)
    {
    }

    internal static unsafe void DeallocateBbdBlock(std.ReservedAllocator* _Al, std.ReservedElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void NoOpAyfPointer(std.ReservedElement** _Obj)
    {
    }

    internal static unsafe void DeallocateBbeBlock(std.GenericAllocator* _Al, std.GenericElement* _Ptr)
    {
        DeallocateBytes(_Ptr, 24uL);
    }

    internal static unsafe void NoOpAyhPointer(std.GenericElement** _Obj)
    {
    }

    internal static unsafe void AssignCharIterator(std.StringBuffer* _It, char** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    internal static unsafe void NoOpJvRange(std.ListNode*** _First, std.ListNode*** _Last)
    {
    }

    internal static unsafe std.ListNode** CopyJvPointersAlternate(std.ListNode** _First, std.ListNode** _Last, std.ListNode** _Dest)
    {
        return CopyJvPointersCore(_First, _Last, _Dest);
    }

    internal static unsafe void AssignJvIterator(std.ListNode*** _It, std.ListNode*** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    internal static unsafe std.ListNode** ReadJvPointerValue(std.ListNode*** _Val)
    {
        return (std.ListNode**)*(long*)_Val;
    }

    internal static unsafe std.ListIteratorRev* ReturnHvPointer(std.ListIteratorRev* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char* FindUshortInChars(char* _First, char* _Last, ushort* _Val)
    {
        return FindChar16(_First, _Last, _Val);
    }

    internal static unsafe char* ReadCharPointerPointer(char** _It)
    {
        return (char*)*(long*)_It;
    }

    internal static unsafe char* ReadAjcIterator(std.IteratorBase* _It)
    {
        return (char*)*(long*)_It;
    }

    internal static unsafe char* ReadAjcIteratorAlternate(std.IteratorBase* _It)
    {
        return (char*)*(long*)_It;
    }

    internal static unsafe std.ListNode* ConvertDcStage(SiPa.Info.DcStage enumValue)
    {
        return DcStageToString(enumValue);
    }

    internal static unsafe void NoOpAwkRange(std.BucketItem* _First, std.BucketItem* _Last, std.BucketBase* _Al)
    {
    }
}
