internal partial class Module1
{
    internal static unsafe void DestroyRange(std.SequenceItem* _First, std.SequenceItem* _Last, std.Allocator* _Al)
    {
    }

    internal static unsafe std.RegKeyAllocator* ForwardRegKeyAllocator(std.RegKeyAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.AccessTokenAllocator* ForwardAccessTokenAllocator(std.AccessTokenAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ThreadAllocator* ForwardThreadAllocator(std.ThreadAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ProcessAllocator* ForwardProcessAllocator(std.ProcessAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.FileAllocator* ForwardFileAllocator(std.FileAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.StandardAllocator* ForwardStandardAllocator(std.StandardAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.SaclAllocator* ForwardSaclAllocator(std.SaclAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ReservedAllocator* ForwardReservedAllocator(std.ReservedAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.GenericAllocator* ForwardGenericAllocator(std.GenericAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reports whether the value fits in a signed 32-bit int. 2147483647 fits and returns true;
    /// 2147483648 returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FitsInInt32(ulong _Value)
    {
        byte fits;
        if (_Value <= 2147483647ul)
        {
            fits = 1;
        }
        else
        {
            fits = 0;
        }

        byte flag = fits;
        return flag != 0;
    }

    /// <summary>
    /// Rejects any count above 768614336404564650 before multiplying, because that is the largest
    /// count whose byte size (count * 24) still fits in a ulong. For example, 768614336404564650 *
    /// 24 = 18446744073709551600, while one more element would wrap past 2^64 - 1.
    /// </summary>
    internal static unsafe ulong CheckedByteCount24(ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ThrowBadArrayNewLength();
        }

        // The multiply cannot overflow here because the guard above has already capped the count.
        return _Count * 24ul;
    }

    /// <summary>
    /// Frees the node chain from the head, then nulls the head. Clearing it keeps a later free or
    /// read from touching released nodes.
    /// </summary>
    internal static unsafe void FreeNodeHolder(std.NodeHolder* c)
    {
        FreeNode(c->_Myhead, 0L);
        c->_Myhead = null;
    }

    /// <summary>
    /// Appends a group node and returns it, so each call adds another node rather than reading an
    /// existing head.
    /// </summary>
    internal static unsafe std._Node_base* GetNodeHolderHead(std.NodeHolder* c)
    {
        return AppendNode(c, std._Node_type._N_group);
    }

    internal static unsafe void ClearGroupTable(std.GroupTable* c)
    {
        ClearGroups(c);
    }

    /// <summary>
    /// Plain pointer arithmetic with no bounds check. _Pos must be below the table's element count.
    /// </summary>
    internal static unsafe std.GroupStorage._Grp_t* GetGroupAt16(std.GroupBase* c, ulong _Pos)
    {
        return c->_Mypair._Myval2._Myptr + _Pos;
    }

    internal static unsafe std.BucketBase* CastToBucketBase(std.BucketTable* c)
    {
        return (std.BucketBase*)c;
    }

    internal static unsafe std.BucketItem* GetBucketItemAt24(std.BucketTable* c, ulong _Pos)
    {
        return c->_Mypair._Myval2._Myptr + _Pos;
    }

    internal static unsafe std.Allocator* CastToAllocator(std.DeleteHandleC* c)
    {
        return (std.Allocator*)c;
    }

    /// <summary>
    /// The byte count must match the one used when the block was allocated, so pass the same
    /// element count that was given to the allocate call. The multiply is not checked here; it
    /// relies on that count having passed the allocation guard.
    /// </summary>
    internal static unsafe void DeallocateSequence24(std.Allocator* c, std.SequenceItem* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.Allocator* IdentityAllocator(std.Allocator* c)
    {
        return c;
    }

    internal static unsafe std.GenericAllocator* CastToGenericAllocator(std.GenericAllocatorHandle* c)
    {
        return (std.GenericAllocator*)c;
    }

    internal static unsafe void DeallocateGenericElements(std.GenericAllocator* _Al, std.GenericElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.ReservedAllocator* CastToReservedAllocator(std.ReservedAllocatorHandle* c)
    {
        return (std.ReservedAllocator*)c;
    }

    internal static unsafe void DeallocateReservedElements(std.ReservedAllocator* _Al, std.ReservedElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.SaclAllocator* CastToSaclAllocator(std.SaclAllocatorHandle* c)
    {
        return (std.SaclAllocator*)c;
    }

    internal static unsafe void DeallocateSaclElements(std.SaclAllocator* _Al, std.SaclElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.StandardAllocator* CastToStandardAllocator(std.StandardAllocatorHandle* c)
    {
        return (std.StandardAllocator*)c;
    }

    internal static unsafe void DeallocateStandardElements(std.StandardAllocator* _Al, std.StandardElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.FileAllocator* CastToFileAllocator(std.FileAllocatorHandle* c)
    {
        return (std.FileAllocator*)c;
    }

    internal static unsafe void DeallocateFileElements(std.FileAllocator* _Al, std.FileElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.ProcessAllocator* CastToProcessAllocator(std.ProcessAllocatorHandle* c)
    {
        return (std.ProcessAllocator*)c;
    }

    internal static unsafe void DeallocateProcessElements(std.ProcessAllocator* _Al, std.ProcessElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.ThreadAllocator* CastToThreadAllocator(std.ThreadAllocatorHandle* c)
    {
        return (std.ThreadAllocator*)c;
    }

    internal static unsafe void DeallocateThreadElements(std.ThreadAllocator* _Al, std.ThreadElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.AccessTokenAllocator* CastToAccessTokenAllocator(std.AccessTokenAllocatorHandle* c)
    {
        return (std.AccessTokenAllocator*)c;
    }

    internal static unsafe void DeallocateAccessTokenElements(std.AccessTokenAllocator* _Al, std.AccessTokenElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.RegKeyAllocator* CastToRegKeyAllocator(std.RegKeyAllocatorHandle* c)
    {
        return (std.RegKeyAllocator*)c;
    }

    internal static unsafe void DeallocateRegKeyElements(std.RegKeyAllocator* _Al, std.RegKeyElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreIteratorsEqual(std.IteratorBase* c, std.IteratorBase* _Right)
    {
        return c->_Mylast == _Right->_Mylast;
    }

    /// <summary>
    /// Copies only _Mylast into s and returns s, so calls can be chained.
    /// </summary>
    internal static unsafe std.IteratorBase* CopyIteratorSource(std.IteratorSource* c, std.IteratorBase* s)
    {
        s->_Mylast = c->_Mylast;
        return s;
    }

    /// <summary>
    /// Allocates an array of 8-byte pointers. A count above 2305843009213693951 (2^61 - 1) is
    /// rejected before the multiply, so count * 8 always fits in a ulong.
    /// </summary>
    internal static unsafe std.ListNode** AllocatePointerArray(std.PointerAllocator* c, ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
        {
            ThrowBadArrayNewLength();
        }

        // A zero count reaches the allocator as a zero-byte request; no special case is made for
        // it.
        return (std.ListNode**)AllocateBytes(_Count * 8ul);
    }

    internal static unsafe std.ForwardIterator* CastToIteratorBuffer(std.IteratorBuffer* c)
    {
        return (std.ForwardIterator*)c;
    }

    /// <summary>
    /// Returns 576460752303423487, which is 2^59 - 1.
    /// </summary>
    internal static unsafe ulong GetSizeLimit(std.WStringIterator* A_0)
    {
        return 576460752303423487ul;
    }

    internal static unsafe void ReleaseRange(std.ListAllocator* c, std.ListNode* A_0, std.ListNode* A_1)
    {
    }

    internal static unsafe ulong GetSizeQueryLimit(std.ListAllocator* c)
    {
        return 576460752303423487ul;
    }

    /// <summary>
    /// Reads the source as a raw 16-bit unit and pushes it into the buffer, then returns the buffer
    /// so calls can be chained.
    /// </summary>
    internal static unsafe std.CharBuffer* AssignCharBuffer(std.CharBuffer* c, char* _Val)
    {
        PushChar(c->_Myptr, (char)(*(ushort*)(_Val)));
        return c;
    }

    internal static unsafe void DeallocateBucketItems(std.BucketBase* c, std.BucketItem* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.BucketBase* IdentityBucket(std.BucketBase* c)
    {
        return c;
    }

    internal static unsafe std.RangeIterator* IdentityRangeIterator(std.RangeIterator* c)
    {
        return c;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static unsafe char IdentityCharIterator(std.CharIterator* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
    {
        return _Ch;
    }

    internal static unsafe std.ContainerPointer* StoreContainerPointer(std.ContainerPointer* c, std.ContainerBase* _Cont)
    {
        c->_Mycont = _Cont;
        return c;
    }

    internal static unsafe void SkipIteratorWrapper(std.StringHandle* c, long _Off)
    {
    }

    /// <summary>
    /// Runs the destructor first, then frees the 120-byte block only when bit 0 of the flag is set.
    /// With the bit clear, the object is destroyed but its storage stays with the caller. The order
    /// matters because the destructor reads the object, which would no longer be valid once it is
    /// freed.
    /// </summary>
    internal static unsafe void* DisposeParseMessage(Native.Types.ParseMessage* c, uint A_0)
    {
        DestructParseMessage(c);
        if ((A_0 & 1u) != 0u)
        {
            delete(c, 120ul);
        }

        // The same pointer is returned whether or not it was freed. When bit 0 was set it no
        // longer points to live storage and must not be dereferenced.
        return (void*)c;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.RegKeyAllocator* AssignRegKeyAllocator(std.RegKeyAllocator* c, std.RegKeyAllocator* A_0)
    {
        return c;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.AccessTokenAllocator* AssignAccessTokenAllocator(std.AccessTokenAllocator* c, std.AccessTokenAllocator* A_0)
    {
        return c;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ThreadAllocator* AssignThreadAllocator(std.ThreadAllocator* c, std.ThreadAllocator* A_0)
    {
        return c;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ProcessAllocator* AssignProcessAllocator(std.ProcessAllocator* c, std.ProcessAllocator* A_0)
    {
        return c;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.FileAllocator* AssignFileAllocator(std.FileAllocator* c, std.FileAllocator* A_0)
    {
        return c;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.StandardAllocator* AssignStandardAllocator(std.StandardAllocator* c, std.StandardAllocator* A_0)
    {
        return c;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.SaclAllocator* AssignSaclAllocator(std.SaclAllocator* c, std.SaclAllocator* A_0)
    {
        return c;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ReservedAllocator* AssignReservedAllocator(std.ReservedAllocator* c, std.ReservedAllocator* A_0)
    {
        return c;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.GenericAllocator* AssignGenericAllocator(std.GenericAllocator* c, std.GenericAllocator* A_0)
    {
        return c;
    }

    /// <summary>
    /// Copies one 16-bit unit into _Location and returns the destination.
    /// </summary>
    internal static unsafe char* CopyChar(char* _Location, char* c)
    {
        *(ushort*)(_Location) = *(ushort*)(c);
        return _Location;
    }

    internal static unsafe std.BufferBase* IdentityValueBox(std.BufferBase* _Val)
    {
        return _Val;
    }

    internal static unsafe uint* IdentityUintPointer(uint* _Val)
    {
        return _Val;
    }

    internal static unsafe SiPa.System.Win32.RegKeyAccessRight* IdentityRegKeyRight(SiPa.System.Win32.RegKeyAccessRight* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructRegKeyRight(std.RegKeyAllocator* __unnamed000, SiPa.System.Win32.RegKeyAccessRight* _Ptr)
    {
    }

    internal static unsafe SiPa.System.Win32.AccessTokenAccessRight* IdentityAccessTokenRight(SiPa.System.Win32.AccessTokenAccessRight* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructAccessTokenRight(std.AccessTokenAllocator* __unnamed000, SiPa.System.Win32.AccessTokenAccessRight* _Ptr)
    {
    }

    internal static unsafe SiPa.System.Win32.ThreadAccessRight* IdentityThreadRight(SiPa.System.Win32.ThreadAccessRight* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructThreadRight(std.ThreadAllocator* __unnamed000, SiPa.System.Win32.ThreadAccessRight* _Ptr)
    {
    }

    internal static unsafe SiPa.System.Win32.ProcessAccessRight* IdentityProcessRight(SiPa.System.Win32.ProcessAccessRight* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructProcessRight(std.ProcessAllocator* __unnamed000, SiPa.System.Win32.ProcessAccessRight* _Ptr)
    {
    }

    internal static unsafe SiPa.System.Win32.FileAccessRight* IdentityFileRight(SiPa.System.Win32.FileAccessRight* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructFileRight(std.FileAllocator* __unnamed000, SiPa.System.Win32.FileAccessRight* _Ptr)
    {
    }

    internal static unsafe SiPa.System.Win32.StandardAccessRight* IdentityStandardRight(SiPa.System.Win32.StandardAccessRight* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructStandardRight(std.StandardAllocator* __unnamed000, SiPa.System.Win32.StandardAccessRight* _Ptr)
    {
    }

    internal static unsafe SiPa.System.Win32.SACLAccessRight* IdentitySaclRight(SiPa.System.Win32.SACLAccessRight* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructSaclRight(std.SaclAllocator* __unnamed000, SiPa.System.Win32.SACLAccessRight* _Ptr)
    {
    }

    internal static unsafe SiPa.System.Win32.ReservedAccessRight* IdentityReservedRight(SiPa.System.Win32.ReservedAccessRight* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructReservedRight(std.ReservedAllocator* __unnamed000, SiPa.System.Win32.ReservedAccessRight* _Ptr)
    {
    }

    internal static unsafe SiPa.System.Win32.GenericAccessRight* IdentityGenericRight(SiPa.System.Win32.GenericAccessRight* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructGenericRight(std.GenericAllocator* __unnamed000, SiPa.System.Win32.GenericAccessRight* _Ptr)
    {
    }

    internal static unsafe std.ListNode*** ForwardPointerPointer(std.ListNode*** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ListNode** IdentityPointerArray(std.ListNode** _Val)
    {
        return _Val;
    }

    internal static unsafe void AssignCharIterator(char** _It, char** _UIt)
    {
        *_It = *_UIt;
    }

    /// <summary>
    /// Every 16-bit value passes the 0..65535 range test, so the search always runs. The result is
    /// _Last when the character is absent or when the range is empty.
    /// </summary>
    internal static unsafe char* FindChar16(char* _First, char* _Last, ushort* _Val)
    {
        ushort value = *(_Val);

        bool inRange;

        if (value <= 65535u)
        {
            inRange = true;
        }
        else
        {
            inRange = false;
        }

        if (!inRange)
        {
            return _Last;
        }

        ushort _Val0 = value;
        return (char*)__std_find_trivial_2(_First, _Last, _Val0);
    }

    internal static unsafe void AssignCharIteratorTarget(char** _It, char** _UIt)
    {
        *_It = *_UIt;
    }

    internal static unsafe void ReleaseIteratorRange(std.IteratorBase* _First, std.IteratorBase* _Last)
    {
    }

    internal static unsafe void AssignIteratorFromChars(std.IteratorBase* _It, char** _UIt)
    {
        _It->_Mylast = *_UIt;
    }

    internal static unsafe SiPa.System.Win32.RegKeyAccessRight* ForwardRegKeyRight(SiPa.System.Win32.RegKeyAccessRight* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.RegKeyAllocator* ForwardRegKeyAllocatorRef(std.RegKeyAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SiPa.System.Win32.AccessTokenAccessRight* ForwardAccessTokenRight(SiPa.System.Win32.AccessTokenAccessRight* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.AccessTokenAllocator* ForwardAccessTokenAllocatorRef(std.AccessTokenAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SiPa.System.Win32.ThreadAccessRight* ForwardThreadRight(SiPa.System.Win32.ThreadAccessRight* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ThreadAllocator* ForwardThreadAllocatorRef(std.ThreadAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SiPa.System.Win32.ProcessAccessRight* ForwardProcessRight(SiPa.System.Win32.ProcessAccessRight* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ProcessAllocator* ForwardProcessAllocatorRef(std.ProcessAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SiPa.System.Win32.FileAccessRight* ForwardFileRight(SiPa.System.Win32.FileAccessRight* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.FileAllocator* ForwardFileAllocatorRef(std.FileAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SiPa.System.Win32.StandardAccessRight* ForwardStandardRight(SiPa.System.Win32.StandardAccessRight* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.StandardAllocator* ForwardStandardAllocatorRef(std.StandardAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SiPa.System.Win32.SACLAccessRight* ForwardSaclRight(SiPa.System.Win32.SACLAccessRight* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.SaclAllocator* ForwardSaclAllocatorRef(std.SaclAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SiPa.System.Win32.ReservedAccessRight* ForwardReservedRight(SiPa.System.Win32.ReservedAccessRight* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ReservedAllocator* ForwardReservedAllocatorRef(std.ReservedAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SiPa.System.Win32.GenericAccessRight* ForwardGenericRight(SiPa.System.Win32.GenericAccessRight* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.GenericAllocator* ForwardGenericAllocatorRef(std.GenericAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs the same test as FitsInInt32, with the same boundary at 2147483647.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FitsInInt32Alt(ulong _Value)
    {
        int fits;

        if (_Value <= 2147483647ul)
        {
            fits = 1;
        }
        else
        {
            fits = 0;
        }

        return fits != 0;
    }

    internal static unsafe char* GetIteratorWrapperPointer(std.StringHandle* _It)
    {
        return _It->_Myptr;
    }

    internal static unsafe SiPa.ErrorHandling.ErrorFrame* ForwardErrorFlag(SiPa.ErrorHandling.ErrorFrame* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.IteratorSource* ForwardIteratorSource(std.IteratorSource* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignRegKeyElementPointer(std.RegKeyElement** _Obj, std.RegKeyElement** c)
    {
        *_Obj = *c;
    }

    /// <summary>
    /// The old left value is saved in temp first, because the next line overwrites *_Left. Without
    /// temp both slots would end up holding the right value.
    /// </summary>
    internal static unsafe void SwapRegKeyElementPointers(std.RegKeyElement** _Left, std.RegKeyElement** _Right)
    {
        std.RegKeyElement* temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe void AssignAccessTokenElementPointer(std.AccessTokenElement** _Obj, std.AccessTokenElement** c)
    {
        *_Obj = *c;
    }

    /// <summary>
    /// Uses the temporary for the same reason: without it the original left pointer would be lost.
    /// </summary>
    internal static unsafe void SwapAccessTokenElementPointers(std.AccessTokenElement** _Left, std.AccessTokenElement** _Right)
    {
        std.AccessTokenElement* temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe std.HandleTag* ForwardHandleTag(std.HandleTag* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Stores the new pointer and hands back the previous one, letting the caller take ownership of
    /// the old buffer.
    /// </summary>
    internal static unsafe char* ExchangeCharPointer(char** _Val, void** _New_val)
    {
        char* _Result = *_Val;
        *_Val = (char*)*_New_val;
        return _Result;
    }

    internal static unsafe void AssignThreadElementPointer(std.ThreadElement** _Obj, std.ThreadElement** c)
    {
        *_Obj = *c;
    }

    internal static unsafe void SwapThreadElementPointers(std.ThreadElement** _Left, std.ThreadElement** _Right)
    {
        std.ThreadElement* temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe void AssignProcessElementPointer(std.ProcessElement** _Obj, std.ProcessElement** c)
    {
        *_Obj = *c;
    }

    internal static unsafe void SwapProcessElementPointers(std.ProcessElement** _Left, std.ProcessElement** _Right)
    {
        std.ProcessElement* temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe void AssignFileElementPointer(std.FileElement** _Obj, std.FileElement** c)
    {
        *_Obj = *c;
    }

    internal static unsafe void SwapFileElementPointers(std.FileElement** _Left, std.FileElement** _Right)
    {
        std.FileElement* temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe void AssignStandardElementPointer(std.StandardElement** _Obj, std.StandardElement** c)
    {
        *_Obj = *c;
    }

    internal static unsafe void SwapStandardElementPointers(std.StandardElement** _Left, std.StandardElement** _Right)
    {
        std.StandardElement* temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe void AssignSaclElementPointer(std.SaclElement** _Obj, std.SaclElement** c)
    {
        *_Obj = *c;
    }

    internal static unsafe void SwapSaclElementPointers(std.SaclElement** _Left, std.SaclElement** _Right)
    {
        std.SaclElement* temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe void AssignReservedElementPointer(std.ReservedElement** _Obj, std.ReservedElement** c)
    {
        *_Obj = *c;
    }

    internal static unsafe void SwapReservedElementPointers(std.ReservedElement** _Left, std.ReservedElement** _Right)
    {
        std.ReservedElement* temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe void AssignGenericElementPointer(std.GenericElement** _Obj, std.GenericElement** c)
    {
        *_Obj = *c;
    }

    internal static unsafe void SwapGenericElementPointers(std.GenericElement** _Left, std.GenericElement** _Right)
    {
        std.GenericElement* temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe std.ContainerPointer* ForwardContainerPointer(std.ContainerPointer* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ReleaseLoopValues(std._Loop_vals_t* _First, std._Loop_vals_t* _Last, std.LoopAllocator* _Al)
    {
    }

    internal static unsafe std.IteratorHolder* IdentityIteratorHolder(std.IteratorHolder* c, std.RangeIterator* A_0)
    {
        return c;
    }

    internal static unsafe std.ContainerBase* ForwardContainerBase(std.ContainerBase* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Appends a beginning-of-line node; every call adds one more node.
    /// </summary>
    internal static unsafe void MarkNodeKindTwo(std.NodeHolder* c)
    {
        AppendNode(c, std._Node_type._N_bol);
    }

    /// <summary>
    /// Appends an end-of-line node.
    /// </summary>
    internal static unsafe void MarkNodeKindThree(std.NodeHolder* c)
    {
        AppendNode(c, std._Node_type._N_eol);
    }

    /// <summary>
    /// Appends a word-boundary node.
    /// </summary>
    internal static unsafe void MarkNodeKindFour(std.NodeHolder* c)
    {
        AppendNode(c, std._Node_type._N_wbound);
    }

    /// <summary>
    /// Appends a dot node.
    /// </summary>
    internal static unsafe void MarkNodeKindFive(std.NodeHolder* c)
    {
        AppendNode(c, std._Node_type._N_dot);
    }

    internal static unsafe std.IteratorPointer* AssignIteratorPointer(std.IteratorPointer* c, std.DigitParseContext* _Tr)
    {
        c->_MyBuf = _Tr;
        return c;
    }

    internal static unsafe std.IteratorOutput* AssignIteratorOutput(std.IteratorOutput* c, std.DigitParseContext* _Tr)
    {
        c->_myBuf = _Tr;
        return c;
    }

    internal static unsafe void ReleaseTagValue(std.ReleaseTag* c)
    {
    }

    internal static unsafe std.GroupTableStorage._Grp_t* GetBucketGroupAt16(std.GroupTable* c, ulong _Pos)
    {
        return c->_Mypair._Myval2._Myptr + _Pos;
    }

    internal static unsafe std.BucketBase* CastToBucketBaseHandle(std.BucketBaseHandle* c)
    {
        return (std.BucketBase*)c;
    }

    internal static unsafe std.Allocator* CastToAllocatorHandle(std.AllocatorHandle* c)
    {
        return (std.Allocator*)c;
    }

    /// <summary>
    /// Not bounds-checked. The caller must keep _Pos inside the allocated run of 24-byte items.
    /// </summary>
    internal static unsafe std.SequenceItem* GetItemAt24(std.DeleteHandleC* c, ulong _Pos)
    {
        return c->_Mypair._Myval2._Myptr + _Pos;
    }

    /// <summary>
    /// Allocates space for a run of 24-byte elements. The count limit keeps count * 24 from
    /// wrapping, so the byte size handed to the allocator is exact.
    /// </summary>
    internal static unsafe std.GenericElement* AllocateGenericElements(std.GenericAllocator* c, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ThrowBadArrayNewLength();
        }

        return (std.GenericElement*)AllocateBytes(_Count * 24ul);
    }

    internal static unsafe void DeallocateGenericElementsArray(std.GenericAllocator* c, std.GenericElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.GenericAllocator* CurrentGenericAllocator(std.GenericAllocator* c)
    {
        return c;
    }

    internal static unsafe std.ReservedElement* AllocateReservedElements(std.ReservedAllocator* c, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ThrowBadArrayNewLength();
        }

        return (std.ReservedElement*)AllocateBytes(_Count * 24ul);
    }

    internal static unsafe void DeallocateReservedElementsArray(std.ReservedAllocator* c, std.ReservedElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.ReservedAllocator* CurrentReservedAllocator(std.ReservedAllocator* c)
    {
        return c;
    }

    internal static unsafe std.SaclElement* AllocateSaclElements(std.SaclAllocator* c, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ThrowBadArrayNewLength();
        }

        return (std.SaclElement*)AllocateBytes(_Count * 24ul);
    }

    internal static unsafe void DeallocateSaclElementsArray(std.SaclAllocator* c, std.SaclElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.SaclAllocator* CurrentSaclAllocator(std.SaclAllocator* c)
    {
        return c;
    }

    internal static unsafe std.StandardElement* AllocateStandardElements(std.StandardAllocator* c, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ThrowBadArrayNewLength();
        }

        return (std.StandardElement*)AllocateBytes(_Count * 24ul);
    }

    internal static unsafe void DeallocateStandardElementsArray(std.StandardAllocator* c, std.StandardElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.StandardAllocator* CurrentStandardAllocator(std.StandardAllocator* c)
    {
        return c;
    }

    internal static unsafe std.FileElement* AllocateFileElements(std.FileAllocator* c, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ThrowBadArrayNewLength();
        }

        return (std.FileElement*)AllocateBytes(_Count * 24ul);
    }

    internal static unsafe void DeallocateFileElementsArray(std.FileAllocator* c, std.FileElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.FileAllocator* CurrentFileAllocator(std.FileAllocator* c)
    {
        return c;
    }

    internal static unsafe std.ProcessElement* AllocateProcessElements(std.ProcessAllocator* c, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ThrowBadArrayNewLength();
        }

        return (std.ProcessElement*)AllocateBytes(_Count * 24ul);
    }

    internal static unsafe void DeallocateProcessElementsArray(std.ProcessAllocator* c, std.ProcessElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.ProcessAllocator* CurrentProcessAllocator(std.ProcessAllocator* c)
    {
        return c;
    }

    internal static unsafe std.ThreadElement* AllocateThreadElements(std.ThreadAllocator* c, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ThrowBadArrayNewLength();
        }

        return (std.ThreadElement*)AllocateBytes(_Count * 24ul);
    }

    internal static unsafe void DeallocateThreadElementsArray(std.ThreadAllocator* c, std.ThreadElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.ThreadAllocator* CurrentThreadAllocator(std.ThreadAllocator* c)
    {
        return c;
    }

    internal static unsafe std.AccessTokenElement* AllocateAccessTokenElements(std.AccessTokenAllocator* c, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ThrowBadArrayNewLength();
        }

        return (std.AccessTokenElement*)AllocateBytes(_Count * 24ul);
    }

    internal static unsafe void DeallocateAccessTokenElementsArray(std.AccessTokenAllocator* c, std.AccessTokenElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.AccessTokenAllocator* CurrentAccessTokenAllocator(std.AccessTokenAllocator* c)
    {
        return c;
    }

    /// <summary>
    /// Same size guard as the other element allocators. Each element takes 24 bytes, so 10 elements
    /// request 240 bytes.
    /// </summary>
    internal static unsafe std.RegKeyElement* AllocateRegKeyElements(std.RegKeyAllocator* c, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ThrowBadArrayNewLength();
        }

        return (std.RegKeyElement*)AllocateBytes(_Count * 24ul);
    }

    internal static unsafe void DeallocateRegKeyElementsArray(std.RegKeyAllocator* c, std.RegKeyElement* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 24ul);
    }

    internal static unsafe std.RegKeyAllocator* CurrentRegKeyAllocator(std.RegKeyAllocator* c)
    {
        return c;
    }

    /// <summary>
    /// The flag is the first byte of the frame: zero means clear.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsErrorFlagClear(SiPa.ErrorHandling.ErrorFrame* c)
    {
        return *(byte*)(c) == 0;
    }

    /// <summary>
    /// Any nonzero first byte counts as set, not only 1.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsErrorFlagSet(SiPa.ErrorHandling.ErrorFrame* c)
    {
        return *(byte*)(c) != 0;
    }

    /// <summary>
    /// Returns the same element limit as the allocation guard, so a size that passes this check
    /// also passes the allocator's overflow test.
    /// </summary>
    internal static unsafe ulong GetVectorMaxSize(std.RegKeyRightsCursor* c)
    {
        return 768614336404564650ul;
    }

    internal static unsafe ulong GetListMaxSize(std.ListTraits* c)
    {
        return 768614336404564650ul;
    }

    internal static unsafe char* GetIteratorChars(std.IteratorBase* c)
    {
        return c->_Mylast;
    }

    internal static unsafe void AssignIteratorRange(std.IteratorBase* c, std.IteratorBase* _Right)
    {
    }

    internal static unsafe ulong GetDequeMaxSize(std.DequeTraits* c)
    {
        return 768614336404564650ul;
    }

    internal static unsafe ulong GetSetMaxSize(std.ProcessRightsCursor* c)
    {
        return 768614336404564650ul;
    }

    internal static unsafe ulong GetMapMaxSize(std.FileRightsCursor* c)
    {
        return 768614336404564650ul;
    }

    internal static unsafe ulong GetMultisetMaxSize(std.MultisetTraits* c)
    {
        return 768614336404564650ul;
    }

    internal static unsafe ulong GetMultimapMaxSize(std.MultimapTraits* c)
    {
        return 768614336404564650ul;
    }

    internal static unsafe ulong GetStringMaxSize(std.StringTraits* c)
    {
        return 768614336404564650ul;
    }

    internal static unsafe ulong GetWStringMaxSize(std.ProcessRightsIteratorBase* c)
    {
        return 768614336404564650ul;
    }

    internal static unsafe std.WStringIterator* CastToSizeLimit(std.ListAllocator* c)
    {
        return (std.WStringIterator*)c;
    }

    internal static unsafe std.LoopAllocator* CastToLoopAllocator(std.LoopTable* c)
    {
        return (std.LoopAllocator*)c;
    }

    internal static unsafe std._Loop_vals_t* GetLoopValuesAt16(std.LoopTable* c, ulong _Pos)
    {
        return c->_Mypair._Myval2._Myptr + _Pos;
    }

    /// <summary>
    /// Loop value entries are 16 bytes each, not 24. Three entries therefore release 48 bytes.
    /// </summary>
    internal static unsafe void DeallocateLoopValues(std.LoopAllocator* c, std._Loop_vals_t* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16ul);
    }

    internal static unsafe uint* GetUintHolderPointer(std.UintHolder* c)
    {
        return c->_Myptr;
    }

    internal static unsafe void ReleaseIteratorPair(std.IteratorPair* c, std.IteratorPair* _Right)
    {
    }

    internal static unsafe void AssignIteratorWrapper(std.StringHandle* c, char* _It)
    {
        c->_Myptr = _It;
    }

    internal static unsafe void ReleaseRegKeyRight(SiPa.System.Win32.RegKeyAccessRight* _Location)
    {
    }

    internal static unsafe void ReleaseAccessTokenRight(SiPa.System.Win32.AccessTokenAccessRight* _Location)
    {
    }

    internal static unsafe void ReleaseThreadRight(SiPa.System.Win32.ThreadAccessRight* _Location)
    {
    }

    internal static unsafe void ReleaseProcessRight(SiPa.System.Win32.ProcessAccessRight* _Location)
    {
    }

    internal static unsafe void ReleaseFileRight(SiPa.System.Win32.FileAccessRight* _Location)
    {
    }

    internal static unsafe void ReleaseStandardRight(SiPa.System.Win32.StandardAccessRight* _Location)
    {
    }

    internal static unsafe void ReleaseSaclRight(SiPa.System.Win32.SACLAccessRight* _Location)
    {
    }

    internal static unsafe void ReleaseReservedRight(SiPa.System.Win32.ReservedAccessRight* _Location)
    {
    }

    internal static unsafe void ReleaseGenericRight(SiPa.System.Win32.GenericAccessRight* _Location)
    {
    }

    internal static unsafe std.ListNode*** ForwardPointerPointerRef(std.ListNode*** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** ForwardCharPointer(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Holds true for every ushort input, since none can exceed 65535.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCharInRange(ushort* _Val)
    {
        int inRange;

        if (*_Val > 65535u)
        {
            inRange = 0;
        }
        else
        {
            inRange = 1;
        }

        return inRange != 0;
    }

    /// <summary>
    /// Searches the range from _First up to, but not including, _Last. It returns _Last when there
    /// is no match, so callers test against _Last rather than null.
    /// </summary>
    internal static unsafe char* FindChar16Value(char* _First, char* _Last, ushort _Val)
    {
        return (char*)__std_find_trivial_2(_First, _Last, _Val);
    }

    internal static unsafe char** ForwardCharPointerRef(char** _Arg)
    {
        return _Arg;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AreCharsEqual([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char left, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char right)
    {
        return (byte)(left == right ? 1 : 0) != 0;
    }

    /// <summary>
    /// Copies the whole value. The allocator argument is not used.
    /// </summary>
    internal static unsafe void CopyRegKeyRight(std.RegKeyAllocator* __unnamed000, SiPa.System.Win32.RegKeyAccessRight* _Ptr, SiPa.System.Win32.RegKeyAccessRight* c)
    {
        *_Ptr = *c;
    }

    internal static unsafe void CopyAccessTokenRight(std.AccessTokenAllocator* __unnamed000, SiPa.System.Win32.AccessTokenAccessRight* _Ptr, SiPa.System.Win32.AccessTokenAccessRight* c)
    {
        *_Ptr = *c;
    }

    internal static unsafe void CopyThreadRight(std.ThreadAllocator* __unnamed000, SiPa.System.Win32.ThreadAccessRight* _Ptr, SiPa.System.Win32.ThreadAccessRight* c)
    {
        *_Ptr = *c;
    }

    internal static unsafe void CopyProcessRight(std.ProcessAllocator* __unnamed000, SiPa.System.Win32.ProcessAccessRight* _Ptr, SiPa.System.Win32.ProcessAccessRight* c)
    {
        *_Ptr = *c;
    }

    internal static unsafe void CopyFileRight(std.FileAllocator* __unnamed000, SiPa.System.Win32.FileAccessRight* _Ptr, SiPa.System.Win32.FileAccessRight* c)
    {
        *_Ptr = *c;
    }

    internal static unsafe void CopyStandardRight(std.StandardAllocator* __unnamed000, SiPa.System.Win32.StandardAccessRight* _Ptr, SiPa.System.Win32.StandardAccessRight* c)
    {
        *_Ptr = *c;
    }

    internal static unsafe void CopySaclRight(std.SaclAllocator* __unnamed000, SiPa.System.Win32.SACLAccessRight* _Ptr, SiPa.System.Win32.SACLAccessRight* c)
    {
        *_Ptr = *c;
    }

    internal static unsafe void CopyReservedRight(std.ReservedAllocator* __unnamed000, SiPa.System.Win32.ReservedAccessRight* _Ptr, SiPa.System.Win32.ReservedAccessRight* c)
    {
        *_Ptr = *c;
    }

    internal static unsafe void CopyGenericRight(std.GenericAllocator* __unnamed000, SiPa.System.Win32.GenericAccessRight* _Ptr, SiPa.System.Win32.GenericAccessRight* c)
    {
        *_Ptr = *c;
    }

    /// <summary>
    /// Replaces the wrapper's position with the pointer read from _UIt.
    /// </summary>
    internal static unsafe void AssignIteratorFromCharPointer(std.StringHandle* _It, char** _UIt)
    {
        _It->_Myptr = *_UIt;
    }

    internal static unsafe std.RegKeyElement** ForwardRegKeyElementPointers(std.RegKeyElement** _Val)
    {
        return _Val;
    }

    internal static unsafe std.RegKeyElement** ForwardRegKeyElementPointerRef(std.RegKeyElement** _Arg)
    {
        return _Arg;
    }
}
