internal partial class Module1
{
    /// <summary>
    /// Binds to the C runtime's memmove, which copies p2 bytes from p1 to p0, gives a correct
    /// result even when the two ranges overlap, and returns p0.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    /// <summary>
    /// Releases a block given its address and a byte size; each Delete* method here passes 4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, uint p1);

    /// <summary>
    /// Returns its argument unchanged; the element is a plain pointer, so nothing is transferred.
    /// </summary>
    internal static unsafe cl** MoveCl(cl** _Arg)
    {
        cl** result = _Arg;
        return result;
    }

    /// <summary>
    /// Identity, like MoveCl.
    /// </summary>
    internal static unsafe cl** ForwardCl(cl** _Arg)
    {
        cl** result = _Arg;
        return result;
    }

    internal static unsafe void ConstructCl(std.fb* __unnamed000, cl** _Ptr, cl** _Val)
    {
        *(((int*)@new(4U, (void*)_Ptr))) = (*(int*)ForwardCl(_Val));
    }

    /// <summary>
    /// True only when pObj equals the 32-bit value stored at byte offset 4 of _This. The comparison
    /// is by address alone: with 0x2000 at offset 4, a pObj of 0x2000 gives true and any other
    /// address gives false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTargetRm(rm* _This, void* pObj)
    {
        // The stored value is read as int, cast to uint and then widened, so it is zero-extended
        // before being compared with pObj.
        int num = ((nint)((void*)pObj)) != ((nint)((uint)(*(int*)((nint)((void*)_This) + 4)))) ? 0 : 1;
        bool flag = num != 0;
        return flag;
    }

    /// <summary>
    /// Same test as IsTargetRm: pObj compared with the word at offset 4 of an rl.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTargetRl(rl* _This, void* pObj)
    {
        int num = ((nint)((void*)pObj)) != ((nint)((uint)(*((int*)((nint)((void*)_This) + 4))))) ? 0 : 1;
        bool flag = num != 0;
        return flag;
    }

    /// <summary>
    /// Installs a new buffer in a vector laid out as three 4-byte words: first at offset 0, last at
    /// 4 and end at 8. The first _Newsize slots of _Newvec must already hold elements, because last
    /// is set to _Newvec + _Newsize. For example, size 3 and capacity 6 put last 12 bytes and end
    /// 24 bytes past _Newvec.
    /// </summary>
    internal static unsafe void ChangeArrayCl(std.dj* _This, cl** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        std.fz* _Myvec = (std.fz*)_This;
        cl*** _Myfirst = (cl***)_Myvec;
        cl*** _Mylast = (cl***)((nint)((void*)_Myvec) + 4);
        cl*** _Myend = (cl***)((nint)((void*)_Myvec) + 8);
        csv((std._Container_base0*)_Myvec);
        // A null first pointer means the vector has never had storage, so there is no old range to
        // clear or block to release.
        if (*_Myfirst != null)
        {
            fox(_This, *_Myfirst, *_Mylast);
            // The count passed is the capacity in elements (end minus first), not the size, so the
            // whole old block is released.
            foy(fou(_This), *_Myfirst, (uint)(*_Myend - *_Myfirst));
        }
        *_Myfirst = _Newvec;
        *_Mylast = _Newvec + _Newsize;
        *_Myend = _Newvec + _Newcapacity;
    }

    /// <summary>
    /// Grows the capacity by half, capped at the limit returned by fqf, and never below _Newsize.
    /// With capacity 8 the candidate is 12; a _Newsize of 15 raises the result to 15. With capacity
    /// 0 the candidate is 0, so _Newsize is returned.
    /// </summary>
    internal static unsafe uint CalculateGrowthCl(std.dj* _This, uint _Newsize)
    {
        uint num = CapacityCl(_This);
        uint num2 = fqf(_This);
        uint result;
        // Compares against limit minus capacity/2 rather than computing capacity + capacity/2
        // first, so the sum cannot pass the limit or wrap. Near the limit, the limit itself is
        // returned.
        if (num > num2 - (num / 2U))
        {
            result = num2;
        }
        else
        {
            uint num3 = num + (num / 2U);
            result = (num3 < _Newsize) ? _Newsize : num3;
        }
        return result;
    }

    /// <summary>
    /// Hands the range, the destination and the value from fou to fql, and returns whatever fql
    /// returns.
    /// </summary>
    internal static unsafe cl** UmoveCl(std.dj* _This, cl** _First, cl** _Last, cl** _Dest)
    {
        cl** result = fql(_First, _Last, _Dest, fou(_This));
        return result;
    }

    /// <summary>
    /// Obtains storage for _Count elements as dfp(dld(_Count)). The allocator pointer is not
    /// consulted.
    /// </summary>
    internal static unsafe cl** AllocateCl(std.fb* _This, uint _Count)
    {
        cl** result = ((cl**)dfp(dld(_Count)));
        return result;
    }

    /// <summary>
    /// The allocator is the container's own address reinterpreted, because GetFirstConstCl is only
    /// a cast.
    /// </summary>
    internal static unsafe std.fb* GetAllocatorConstCl(std.dj* _This)
    {
        std.fb* result = GetFirstConstCl((std.fi*)_This);
        return result;
    }

    /// <summary>
    /// Performs the same fql call as UmoveCl but discards the returned pointer. The std.ay argument
    /// is not read.
    /// </summary>
    internal static unsafe void UmoveIfNoexceptCl(std.dj* _This, cl** _First, cl** _Last, cl** _Dest, std.ay __unnamed003)
    {
        fql(_First, _Last, _Dest, fou(_This));
    }

    /// <summary>
    /// Capacity in elements is the byte distance from first (offset 0) to end (offset 8), shifted
    /// right by 2. For example, first 0x1000 and end 0x1018 give 24 bytes, which is 6 slots.
    /// </summary>
    internal static unsafe uint CapacityCl(std.dj* _This)
    {
        std.fz* _Myvec = (std.fz*)_This;
        uint result = (uint)((*(int*)((nint)((void*)_Myvec) + 8)) - ((*(int*)_Myvec))) >> 2;
        return result;
    }

    /// <summary>
    /// Fixed limit of 1073741823 elements. At 4 bytes each that is 4294967292 bytes, the largest
    /// multiple of 4 that fits in a 32-bit unsigned size.
    /// </summary>
    internal static unsafe uint MaxSizeCl(std.fb* _This)
    {
        uint result = 1073741823U;
        return result;
    }

    internal static unsafe std.fb* GetFirstConstCl(std.fi* _This)
    {
        std.fb* result = ((std.fb*)_This);
        return result;
    }

    /// <summary>
    /// Reads the element pointer that the slot _It holds.
    /// </summary>
    internal static unsafe cl** DereferenceCl(cl*** _It)
    {
        cl** result = *_It;
        return result;
    }

    /// \brief Destructor of MelraLia::LogEvents
    internal static unsafe void* DeleteLogEvents(MelraLia.LogEvents* _This, uint __flags)
    {
        // Releases the GC handle first. Bit 0 of __flags then decides whether the 4-byte block
        // itself is handed to delete. _This is returned in both cases, so callers must not
        // dereference it when bit 0 was set.
        DestructLogEvents(_This);
        if ((__flags & 1U) != 0U)
        {
            delete(((void*)_This), 4U);
        }
        void* result = (void*)_This;
        return result;
    }

    internal static unsafe MelraLia.LogEvents* ConstructLogEvents(MelraLia.LogEvents* _This)
    {
        // Allocates a handle whose target is null, so the slot at offset 0 already holds a valid
        // handle before SetLogTarget assigns the managed object. The expected sequence is
        // construct, set, get, destruct.
        AllocLogTarget((rt*)_This, null);
        MelraLia.LogEvents* result = _This;
        return result;
    }

    /// \brief Destructor of MelraLia::LogEvents
    internal static unsafe void DestructLogEvents(MelraLia.LogEvents* _This)
    {
        // Runs FreeLogTarget, which frees the handle and leaves 0 in the slot.
        FreeLogTarget((rt*)_This);
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe MelraLia.MLog GetLogTarget(rt* _This)
    {
        // Turns the 32-bit value at offset 0 back into a GCHandle and casts its Target to MLog.
        // The result is null while no target has been set. After FreeLogTarget the slot is 0, and
        // GCHandle.FromIntPtr throws InvalidOperationException on a zero value.
        return (MelraLia.MLog)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)(_This)))).Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe rt* SetLogTarget(rt* _This, MelraLia.MLog __value)
    {
        // Keeps the existing handle and changes only its target. The stored handle value does not
        // change, even though GCHandle is a struct copied into a local, because the Target setter
        // writes to the runtime's handle table entry.
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)(_This))));
        handle.Target = __value;
        return _This;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeLogTarget(rt* _This)
    {
        // Must be paired with exactly one AllocLogTarget. Once the slot is zeroed, a second call
        // reaches FromIntPtr with 0 and throws.
        System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)(_This)))).Free();
        *((int*)(_This)) = 0;
    }

    internal static unsafe rt* AllocLogTarget(rt* _This, MelraLia.MLog log)
    {
        // GCHandle.Alloc creates a Normal handle, which keeps the target reachable until Free.
        // Null is accepted. The handle is stored as a 32-bit int in the slot that the other
        // *LogTarget methods read. Any handle already in the slot is overwritten without being
        // freed.
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(log));
        *((int*)(_This)) = (int)handle.ToPointer();
        return _This;
    }

    internal static unsafe rw** IteratorValueRw(std.rv* _This)
    {
        // An iterator is a single 32-bit position word, so its value is that word read as an
        // element pointer.
        rw** result = ConstIteratorValueRw((std.rs*)_This);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NotEqualRw(std.rs* _This, std.rs* _Right)
    {
        // Negation of EqualRw.
        int num = EqualRw(_This, _Right) ? 0 : 1;
        bool flag = num != 0;
        return flag;
    }

    /// <summary>
    /// Builds the end iterator from the last word at offset 4 into caller-provided storage, and
    /// returns that same storage.
    /// </summary>
    internal static unsafe std.rv* EndRw(std.rx* _This, std.rv* result)
    {
        std.sa* ptr = (std.sa*)_This;
        ConstructIteratorRw(result, (rw**)(*(int*)((nint)((void*)ptr) + 4)), (std._Container_base0*)AddressOfRw(ptr));
        std.rv* iterator = result;
        return iterator;
    }

    /// <summary>
    /// Begin iterator from the first word at offset 0. On an empty vector it equals EndRw's result,
    /// so a loop using NotEqualRw runs zero times.
    /// </summary>
    internal static unsafe std.rv* BeginRw(std.rx* _This, std.rv* result)
    {
        std.sa* ptr = (std.sa*)_This;
        ConstructIteratorRw(result, (rw**)(*((int*)ptr)), (std._Container_base0*)AddressOfRw(ptr));
        std.rv* iterator = result;
        return iterator;
    }

    internal static unsafe std.rv* ConstructIteratorRw(std.rv* _This, rw** _Parg, std._Container_base0* _Pvector)
    {
        ConstructConstIteratorRw((std.rs*)_This, _Parg, _Pvector);
        return _This;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualRw(std.rs* _This, std.rs* _Right)
    {
        // VerifyCompatibleRw has an empty body, so equality is decided only by comparing the two
        // 32-bit position words.
        VerifyCompatibleRw(_This, _Right);
        int num = ((*(int*)_This) != ((*(int*)_Right))) ? 0 : 1;
        bool flag = num != 0;
        return flag;
    }

    /// <summary>
    /// Moves forward one 4-byte slot with no bounds test. Callers compare against EndRw before
    /// reading through IteratorValueRw.
    /// </summary>
    internal static unsafe std.rs* IncrementRw(std.rs* _This)
    {
        *(int*)_This += 4;
        std.rs* result = _This;
        return result;
    }

    internal static unsafe rw** ConstIteratorValueRw(std.rs* _This)
    {
        // Reads the position word back as an element pointer.
        rw** result = (rw**)(*(int*)_This);
        return result;
    }

    internal static unsafe std.rs* ConstructConstIteratorRw(std.rs* _This, rw** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)_This = (int)_Parg;
        csx((std._Iterator_base0*)_This, (void*)_Pvector);
        return _This;
    }

    internal static unsafe std.ry* GetAllocatorRw(std.rx* _This)
    {
        // As with the cl vector, the allocator is the container's address through a cast.
        std.ry* result = GetFirstRw((std.rz*)_This);
        return result;
    }

    internal static unsafe void VerifyCompatibleRw(std.rs* _This, std.rs* _It1)
    {
    }

    internal static unsafe std.ry* GetFirstRw(std.rz* _This)
    {
        std.ry* result = (std.ry*)_This;
        return result;
    }

    /// <summary>
    /// Identity: the container's address is the pointer it was given.
    /// </summary>
    internal static unsafe std.sa* AddressOfRw(std.sa* _Myvec)
    {
        std.sa* result = _Myvec;
        return result;
    }

    internal static unsafe rw** CopyRw(rw** _First, rw** _Last, rw** _Dest)
    {
        // Elements are copied as raw bytes through CopyMemmoveRw.
        rw** result = CopyMemmoveRw(_First, _Last, _Dest);
        return result;
    }

    internal static unsafe rw** UnfancyRw(rw** _Ptr)
    {
        rw** result = _Ptr;
        return result;
    }

    internal static unsafe void DestroyRw(std.ry* __unnamed000, rw** _Ptr)
    {
    }

    internal static unsafe void PushBackRw(std.rx* _This, rw** _Val)
    {
        // MoveRw is an identity, so the pointer passed in reaches EmplaceBackRw unchanged.
        EmplaceBackRw(_This, MoveRw(_Val));
    }

    /// \brief Inserts an element to the back of the vector.
    internal static unsafe void EmplaceBackRw(std.rx* _This, rw** _Val)
    {
        // Room remains when last (offset 4) differs from end (offset 8). For example, capacity 4
        // holding 3 elements constructs in place; holding 4 makes last equal end, and the call
        // goes to fsb with last as the insertion position.
        std.sa* _Myvec = (std.sa*)_This;
        rw*** _Mylast = (rw***)((nint)((void*)_Myvec) + 4);
        if ((*(int*)_Mylast) != ((*(int*)((nint)((void*)_Myvec) + 8))))
        {
            EmplaceBackWithUnusedCapacityRw(_This, ForwardRw(_Val));
        }
        else
        {
            fsb(_This, *_Mylast, ForwardRw(_Val));
        }
    }

    /// <summary>
    /// Precondition: last is not equal to end. The value is written into the slot at last before
    /// last moves, so the size never counts a slot that has not been written.
    /// </summary>
    internal static unsafe void EmplaceBackWithUnusedCapacityRw(std.rx* _This, rw** _Val)
    {
        std.sa* _Myvec = (std.sa*)_This;
        rw*** _Mylast = (rw***)((nint)((void*)_Myvec) + 4);
        ConstructRw(GetAllocatorRw(_This), UnfancyRw(*_Mylast), ForwardRw(_Val));
        OrphanRangeRw(_This, *_Mylast, *_Mylast);
        *(int*)_Mylast += 4;
    }

    internal static unsafe void OrphanRangeRw(std.rx* _This, rw** _First, rw** _Last)
    {
    }

    /// <summary>
    /// Copies last - first bytes to dest. Because memmove allows overlap, the destination may lie
    /// inside the source range. The return value is one past the last written slot: 3 elements are
    /// 12 bytes, so dest + 12 is returned. An empty range copies 0 bytes and returns dest.
    /// </summary>
    internal static unsafe rw** CopyMemmoveRw(rw** _First, rw** _Last, rw** _Dest)
    {
        sbyte* first = (sbyte*)_First;
        sbyte* last = (sbyte*)_Last;
        sbyte* dest = (sbyte*)_Dest;
        uint count = (uint)((int)((nint)((void*)last) - ((nint)((void*)first))));
        memmove(((void*)dest), ((void*)first), count);
        // Adds count in bytes rather than elements, because dest has already been converted to a
        // byte address.
        rw** result = (rw**)((nint)((void*)dest) + (int)count);
        return result;
    }

    internal static unsafe rw** MoveRw(rw** _Arg)
    {
        rw** result = _Arg;
        return result;
    }

    internal static unsafe rw** ForwardRw(rw** _Arg)
    {
        rw** result = _Arg;
        return result;
    }

    internal static unsafe void ConstructRw(std.ry* __unnamed000, rw** _Ptr, rw** _Val)
    {
        *(((int*)@new(4U, (void*)_Ptr))) = (*(int*)ForwardRw(_Val));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTargetSb(sb* _This, void* pObj)
    {
        // Same address test as IsTargetRm, against offset 4 of an sb.
        int num = ((nint)((void*)pObj)) != ((nint)((uint)(*(int*)((nint)((void*)_This) + 4)))) ? 0 : 1;
        bool flag = num != 0;
        return flag;
    }

    /// <summary>
    /// Same three-word layout and replacement order as ChangeArrayCl. The old range goes through
    /// DestroyRangeRw, and the old block is released through DeallocateRw with its capacity count.
    /// </summary>
    internal static unsafe void ChangeArrayRw(std.rx* _This, rw** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        std.sa* _Myvec = (std.sa*)_This;
        rw*** _Myfirst = (rw***)_Myvec;
        rw*** _Mylast = (rw***)((nint)((void*)_Myvec) + 4);
        rw*** _Myend = (rw***)((nint)((void*)_Myvec) + 8);
        csv((std._Container_base0*)_Myvec);
        if (*_Myfirst != null)
        {
            DestroyRangeRw(_This, *_Myfirst, *_Mylast);
            DeallocateRw(GetAllocatorRw(_This), *_Myfirst, (uint)(*_Myend - *_Myfirst));
        }
        *_Myfirst = _Newvec;
        *_Mylast = _Newvec + _Newsize;
        *_Myend = _Newvec + _Newcapacity;
    }

    /// <summary>
    /// Same half-again growth rule as CalculateGrowthCl, with fsm giving the upper limit.
    /// </summary>
    internal static unsafe uint CalculateGrowthRw(std.rx* _This, uint _Newsize)
    {
        uint num = CapacityRw(_This);
        uint num2 = fsm(_This);
        uint result;
        if (num > num2 - (num / 2U))
        {
            result = num2;
        }
        else
        {
            uint num3 = num + (num / 2U);
            result = (num3 < _Newsize) ? _Newsize : num3;
        }
        return result;
    }

    internal static unsafe void DestroyRangeRw(std.rx* _This, rw** _First, rw** _Last)
    {
        // DestroyElementsRw has an empty body, so destroying a range leaves the memory as it is.
        DestroyElementsRw(_First, _Last, GetAllocatorRw(_This));
    }

    internal static unsafe rw** UmoveRw(std.rx* _This, rw** _First, rw** _Last, rw** _Dest)
    {
        // Hands the range, the destination and the allocator to fsu, and returns its result.
        rw** result = fsu(_First, _Last, _Dest, GetAllocatorRw(_This));
        return result;
    }

    internal static unsafe rw** AllocateRw(std.ry* _This, uint _Count)
    {
        rw** result = ((rw**)dfp(dld(_Count)));
        return result;
    }

    /// <summary>
    /// Converts an element count to bytes before calling dfi; for example, 6 elements are 24 bytes.
    /// _Count must be the capacity used when the block was obtained, which is what ChangeArrayRw
    /// passes.
    /// </summary>
    internal static unsafe void DeallocateRw(std.ry* _This, rw** _Ptr, uint _Count)
    {
        dfi(((void*)_Ptr), (_Count * 4U));
    }

    internal static unsafe std.ry* GetAllocatorConstRw(std.rx* _This)
    {
        std.ry* result = GetFirstConstRw((std.rz*)_This);
        return result;
    }

    internal static unsafe void UmoveIfNoexceptRw(std.rx* _This, rw** _First, rw** _Last, rw** _Dest, std.ay __unnamed003)
    {
        // Same fsu call as UmoveRw with the returned pointer discarded. The std.ay argument is not
        // read.
        fsu(_First, _Last, _Dest, GetAllocatorRw(_This));
    }

    internal static unsafe uint CapacityRw(std.rx* _This)
    {
        std.sa* _Myvec = (std.sa*)_This;
        // Same byte-distance-over-4 capacity formula as CapacityCl.
        uint result = (uint)((*(int*)((nint)((void*)_Myvec) + 8)) - ((*(int*)_Myvec))) >> 2;
        return result;
    }

    internal static unsafe uint MaxSizeRw(std.ry* _This)
    {
        // Same 1073741823-element cap as MaxSizeCl.
        uint result = 1073741823U;
        return result;
    }

    internal static unsafe std.ry* GetFirstConstRw(std.rz* _This)
    {
        std.ry* result = (std.ry*)_This;
        return result;
    }

    internal static unsafe void DestroyElementsRw(rw** _First, rw** _Last, std.ry* _Al)
    {
    }

    internal static unsafe rw** DereferenceRw(rw*** _It)
    {
        // Reads the element pointer held by the slot.
        rw** result = *_It;
        return result;
    }

    /// <summary>
    /// Zeroes three doubles at byte offsets 0, 8 and 16, which is 24 bytes. Anything after them is
    /// left as it was.
    /// </summary>
    internal static unsafe tagToolCalibError* InitToolCalibError(tagToolCalibError* _This)
    {
        *((double*)((void*)_This)) = 0D;
        *((double*)((nint)((void*)_This) + 8)) = 0D;
        *((double*)((nint)((void*)_This) + 16)) = 0D;
        tagToolCalibError* result = _This;
        return result;
    }

    /// <summary>
    /// Zeroes a 2-byte field at offset 0 and an 8-byte field at offset 8. Bytes 2 to 7 are not
    /// written.
    /// </summary>
    internal static unsafe tagRealTimeCmd* InitRealTimeCmd(tagRealTimeCmd* _This)
    {
        *((short*)((void*)_This)) = 0;
        *((long*)((nint)((void*)_This) + 8)) = 0L;
        tagRealTimeCmd* result = _This;
        return result;
    }

    /// \brief Destructor of MelraLia::MConnectionEvents
    internal static unsafe void* DeleteConnectionEvents(MelraLia.MConnectionEvents* _This, uint __flags)
    {
        // Same order as DeleteLogEvents: the handle is freed first, and the block is released only
        // when bit 0 of __flags is set.
        DestructConnectionEvents(_This);
        if ((__flags & 1U) != 0U)
        {
            delete(((void*)_This), 4U);
        }
        void* result = (void*)_This;
        return result;
    }

    internal static unsafe MelraLia.MConnectionEvents* ConstructConnectionEvents(MelraLia.MConnectionEvents* _This)
    {
        // Starts with a handle whose target is null. SetConnectionTarget must run before
        // ConnectionEventsStatusChanged, or the forwarded call has no object to run on.
        AllocConnectionTarget((sk*)_This, null);
        MelraLia.MConnectionEvents* result = _This;
        return result;
    }

    /// \brief Destructor of MelraLia::MConnectionEvents
    internal static unsafe void DestructConnectionEvents(MelraLia.MConnectionEvents* _This)
    {
        // Frees the connection handle and leaves 0 in the slot.
        FreeConnectionTarget((sk*)_This);
    }

    internal static unsafe void ConnectionEventsStatusChanged(MelraLia.MConnectionEvents* _This, FennoRex.ControllerConnectionStatus status)
    {
        // Forwards the status to the managed object held by the handle. The enum is converted
        // through its integer value, so FennoRex.ControllerConnectionStatus and
        // MelraLia.MControllerConnectionStatus must keep matching numeric values. A null target
        // makes this call throw NullReferenceException.
        GetConnectionTarget((sk*)_This).OnConnectionStatusChange(((MelraLia.MControllerConnectionStatus)(int)status));
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe MelraLia.MConnection GetConnectionTarget(sk* _This)
    {
        // Same handle-to-object lookup as GetLogTarget. The cast throws InvalidCastException if
        // the target is not an MConnection.
        return (MelraLia.MConnection)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)(_This)))).Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe sk* SetConnectionTarget(sk* _This, MelraLia.MConnection __value)
    {
        // Retargets the existing handle in place, leaving the stored value unchanged.
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)(_This))));
        handle.Target = __value;
        return _This;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeConnectionTarget(sk* _This)
    {
        // One call per allocation; a second call finds 0 in the slot and throws in FromIntPtr.
        System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)(_This)))).Free();
        *((int*)(_This)) = 0;
    }

    internal static unsafe sk* AllocConnectionTarget(sk* _This, MelraLia.MConnection log)
    {
        // Same 32-bit handle store as AllocLogTarget. Any previous handle in the slot is
        // overwritten without being freed.
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(log));
        *((int*)(_This)) = (int)handle.ToPointer();
        return _This;
    }

    internal static unsafe cv** IteratorValueCv(std.cu* _This)
    {
        // Same single-word iterator scheme as the rw vector, for cv elements.
        cv** result = ConstIteratorValueCv((std.dc*)_This);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NotEqualCv(std.dc* _This, std.dc* _Right)
    {
        // Negation of EqualCv.
        int num = EqualCv(_This, _Right) ? 0 : 1;
        bool flag = num != 0;
        return flag;
    }

    /// <summary>
    /// End iterator from the last word at offset 4, written into the caller's storage.
    /// </summary>
    internal static unsafe std.cu* EndCv(std.dp* _This, std.cu* result)
    {
        std.ge* ptr = (std.ge*)_This;
        ConstructIteratorCv(result, (cv**)(*(int*)((nint)((void*)ptr) + 4)), (std._Container_base0*)AddressOfCv(ptr));
        std.cu* iterator = result;
        return iterator;
    }

    /// <summary>
    /// Begin iterator from offset 0; it equals EndCv's result when the vector is empty.
    /// </summary>
    internal static unsafe std.cu* BeginCv(std.dp* _This, std.cu* result)
    {
        std.ge* ptr = (std.ge*)_This;
        ConstructIteratorCv(result, (cv**)(*((int*)ptr)), (std._Container_base0*)AddressOfCv(ptr));
        std.cu* iterator = result;
        return iterator;
    }

    internal static unsafe std.cu* ConstructIteratorCv(std.cu* _This, cv** _Parg, std._Container_base0* _Pvector)
    {
        ConstructConstIteratorCv((std.dc*)_This, _Parg, _Pvector);
        return _This;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualCv(std.dc* _This, std.dc* _Right)
    {
        // Position words are compared directly, because VerifyCompatibleCv has an empty body.
        VerifyCompatibleCv(_This, _Right);
        int num = ((*(int*)_This) != ((*(int*)_Right))) ? 0 : 1;
        bool flag = num != 0;
        return flag;
    }

    /// <summary>
    /// One-slot step of 4 bytes, with no check against end.
    /// </summary>
    internal static unsafe std.dc* IncrementCv(std.dc* _This)
    {
        *(int*)_This += 4;
        std.dc* result = _This;
        return result;
    }

    internal static unsafe cv** ConstIteratorValueCv(std.dc* _This)
    {
        cv** result = (cv**)(*(int*)_This);
        return result;
    }

    internal static unsafe std.dc* ConstructConstIteratorCv(std.dc* _This, cv** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)_This = (int)_Parg;
        csx((std._Iterator_base0*)_This, (void*)_Pvector);
        return _This;
    }

    internal static unsafe std.fg* GetAllocatorCv(std.dp* _This)
    {
        std.fg* result = GetFirstCv((std.fm*)_This);
        return result;
    }

    internal static unsafe void VerifyCompatibleCv(std.dc* _This, std.dc* _It1)
    {
    }

    internal static unsafe std.fg* GetFirstCv(std.fm* _This)
    {
        std.fg* result = (std.fg*)_This;
        return result;
    }

    /// <summary>
    /// Reaches DestroyElementsCv, whose body is empty.
    /// </summary>
    internal static unsafe void DestroyRangeCv(std.dp* _This, cv** _First, cv** _Last)
    {
        DestroyElementsCv(_First, _Last, GetAllocatorCv(_This));
    }

    /// <summary>
    /// Releases _Count * 4 bytes through dfi; _Count must be the block's capacity.
    /// </summary>
    internal static unsafe void DeallocateCv(std.fg* _This, cv** _Ptr, uint _Count)
    {
        dfi(((void*)_Ptr), (_Count * 4U));
    }

    internal static unsafe std.ge* AddressOfCv(std.ge* _Myvec)
    {
        std.ge* result = _Myvec;
        return result;
    }

    internal static unsafe cv** CopyCv(cv** _First, cv** _Last, cv** _Dest)
    {
        // Raw byte copy through CopyMemmoveCv.
        cv** result = CopyMemmoveCv(_First, _Last, _Dest);
        return result;
    }

    internal static unsafe cv** UnfancyCv(cv** _Ptr)
    {
        cv** result = _Ptr;
        return result;
    }

    internal static unsafe void DestroyCv(std.fg* __unnamed000, cv** _Ptr)
    {
    }

    internal static unsafe void DestroyElementsCv(cv** _First, cv** _Last, std.fg* _Al)
    {
    }

    internal static unsafe void PushBackCv(std.dp* _This, cv** _Val)
    {
        // Identity move, then append.
        EmplaceBackCv(_This, MoveCv(_Val));
    }

    /// \brief Inserts an element to the back of the vector.
    internal static unsafe void EmplaceBackCv(std.dp* _This, cv** _Val)
    {
        std.ge* _Myvec = (std.ge*)_This;
        cv*** _Mylast = (cv***)((nint)((void*)_Myvec) + 4);
        // Compares last with end at offsets 4 and 8. A full vector takes the fur path with last as
        // the insertion position.
        if ((*(int*)_Mylast) != ((*(int*)((nint)((void*)_Myvec) + 8))))
        {
            EmplaceBackWithUnusedCapacityCv(_This, ForwardCv(_Val));
        }
        else
        {
            fur(_This, *_Mylast, ForwardCv(_Val));
        }
    }

    /// <summary>
    /// Precondition: last is not equal to end. The slot is written first, then last grows by 4
    /// bytes.
    /// </summary>
    internal static unsafe void EmplaceBackWithUnusedCapacityCv(std.dp* _This, cv** _Val)
    {
        std.ge* _Myvec = (std.ge*)_This;
        cv*** _Mylast = (cv***)((nint)((void*)_Myvec) + 4);
        ConstructCv(GetAllocatorCv(_This), UnfancyCv(*_Mylast), ForwardCv(_Val));
        OrphanRangeCv(_This, *_Mylast, *_Mylast);
        *(int*)_Mylast += 4;
    }

    internal static unsafe void OrphanRangeCv(std.dp* _This, cv** _First, cv** _Last)
    {
    }

    /// <summary>
    /// Byte count from last - first. Overlapping ranges are handled by memmove, and the return
    /// value is dest advanced by that many bytes.
    /// </summary>
    internal static unsafe cv** CopyMemmoveCv(cv** _First, cv** _Last, cv** _Dest)
    {
        sbyte* first = (sbyte*)_First;
        sbyte* last = (sbyte*)_Last;
        sbyte* dest = (sbyte*)_Dest;
        uint count = (uint)((int)((nint)((void*)last) - ((nint)((void*)first))));
        memmove(((void*)dest), ((void*)first), count);
        cv** result = (cv**)((nint)((void*)dest) + (int)count);
        return result;
    }

    internal static unsafe cv** MoveCv(cv** _Arg)
    {
        cv** result = _Arg;
        return result;
    }

    internal static unsafe cv** ForwardCv(cv** _Arg)
    {
        cv** result = _Arg;
        return result;
    }

    internal static unsafe void ConstructCv(std.fg* __unnamed000, cv** _Ptr, cv** _Val)
    {
        *(((int*)@new(4U, (void*)_Ptr))) = (*(int*)ForwardCv(_Val));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTargetSl(sl* _This, void* pObj)
    {
        // True only when pObj equals the word at offset 4 of an sl.
        int num = ((nint)((void*)pObj)) != ((nint)((uint)(*(int*)((nint)((void*)_This) + 4)))) ? 0 : 1;
        bool flag = num != 0;
        return flag;
    }

    /// <summary>
    /// Same buffer replacement as ChangeArrayRw, for the cv vector.
    /// </summary>
    internal static unsafe void ChangeArrayCv(std.dp* _This, cv** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        std.ge* _Myvec = (std.ge*)_This;
        cv*** _Myfirst = (cv***)_Myvec;
        cv*** _Mylast = (cv***)((nint)((void*)_Myvec) + 4);
        cv*** _Myend = (cv***)((nint)((void*)_Myvec) + 8);
        csv((std._Container_base0*)_Myvec);
        if (*_Myfirst != null)
        {
            DestroyRangeCv(_This, *_Myfirst, *_Mylast);
            DeallocateCv(GetAllocatorCv(_This), *_Myfirst, (uint)(*_Myend - *_Myfirst));
        }
        *_Myfirst = _Newvec;
        *_Mylast = _Newvec + _Newsize;
        *_Myend = _Newvec + _Newcapacity;
    }

    /// <summary>
    /// Half-again growth capped by fvb and never below _Newsize. For example, capacity 10 gives 15,
    /// and with a limit of 12 the limit check returns 12 instead.
    /// </summary>
    internal static unsafe uint CalculateGrowthCv(std.dp* _This, uint _Newsize)
    {
        uint num = CapacityCv(_This);
        uint num2 = fvb(_This);
        uint result;
        if (num > num2 - (num / 2U))
        {
            result = num2;
        }
        else
        {
            uint num3 = num + (num / 2U);
            result = (num3 < _Newsize) ? _Newsize : num3;
        }
        return result;
    }

    internal static unsafe cv** UmoveCv(std.dp* _This, cv** _First, cv** _Last, cv** _Dest)
    {
        // Hands the range, the destination and the allocator to fvh, and returns its result.
        cv** result = fvh(_First, _Last, _Dest, GetAllocatorCv(_This));
        return result;
    }

    internal static unsafe cv** AllocateCv(std.fg* _This, uint _Count)
    {
        // Obtains storage for _Count elements as dfp(dld(_Count)).
        cv** result = ((cv**)dfp(dld(_Count)));
        return result;
    }

    internal static unsafe std.fg* GetAllocatorConstCv(std.dp* _This)
    {
        std.fg* result = GetFirstConstCv((std.fm*)_This);
        return result;
    }

    internal static unsafe void UmoveIfNoexceptCv(std.dp* _This, cv** _First, cv** _Last, cv** _Dest, std.ay __unnamed003)
    {
        // Same fvh call as UmoveCv with the result dropped.
        fvh(_First, _Last, _Dest, GetAllocatorCv(_This));
    }

    internal static unsafe uint CapacityCv(std.dp* _This)
    {
        std.ge* _Myvec = (std.ge*)_This;
        // Capacity is (end - first) / 4.
        uint result = (uint)((*(int*)((nint)((void*)_Myvec) + 8)) - ((*(int*)_Myvec))) >> 2;
        return result;
    }

    internal static unsafe uint MaxSizeCv(std.fg* _This)
    {
        // Same element cap as the other vectors.
        uint result = 1073741823U;
        return result;
    }

    internal static unsafe std.fg* GetFirstConstCv(std.fm* _This)
    {
        std.fg* result = (std.fg*)_This;
        return result;
    }

    internal static unsafe cv** DereferenceCv(cv*** _It)
    {
        cv** result = *_It;
        return result;
    }

    /// \brief Destructor of MelraLia::MCoordEvents
    internal static unsafe void* DeleteCoordEvents(MelraLia.MCoordEvents* _This, uint __flags)
    {
        // Frees the handle first, then releases the 4-byte block only when bit 0 of __flags is
        // set.
        DestructCoordEvents(_This);
        if ((__flags & 1U) != 0U)
        {
            delete(((void*)_This), 4U);
        }
        void* result = (void*)_This;
        return result;
    }

    internal static unsafe MelraLia.MCoordEvents* ConstructCoordEvents(MelraLia.MCoordEvents* _This)
    {
        // Null-target handle until SetCoordTarget assigns the MCoord.
        AllocCoordTarget((so*)_This, null);
        MelraLia.MCoordEvents* result = _This;
        return result;
    }

    /// \brief Destructor of MelraLia::MCoordEvents
    internal static unsafe void DestructCoordEvents(MelraLia.MCoordEvents* _This)
    {
        // Frees the coord handle and zeroes its slot.
        FreeCoordTarget((so*)_This);
    }

    internal static unsafe void CoordEventsCoordTypeChanged(MelraLia.MCoordEvents* _This, FensaDexUtil.CoordType coordType)
    {
        // Forwards the new coordinate type. FensaDexUtil.CoordType is converted to
        // MelraLia.MCoordType through its integer value, so the two enums must keep matching
        // numbers.
        GetCoordTarget((so*)_This).OnCurrentCoordTypeChange(((MelraLia.MCoordType)(int)coordType));
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe MelraLia.MCoord GetCoordTarget(so* _This)
    {
        // Handle lookup cast to MCoord. It is null before a target is set and throws once the slot
        // has been zeroed.
        return (MelraLia.MCoord)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)(_This)))).Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe so* SetCoordTarget(so* _This, MelraLia.MCoord __value)
    {
        // Updates the target of the existing handle without changing the stored value.
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)(_This))));
        handle.Target = __value;
        return _This;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeCoordTarget(so* _This)
    {
        // Pairs with a single AllocCoordTarget; a repeat call reaches FromIntPtr with 0 and
        // throws.
        System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*((int*)(_This)))).Free();
        *((int*)(_This)) = 0;
    }

    internal static unsafe so* AllocCoordTarget(so* _This, MelraLia.MCoord log)
    {
        // Same 32-bit handle store as AllocLogTarget, for an MCoord target.
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(log));
        *((int*)(_This)) = (int)handle.ToPointer();
        return _This;
    }

    internal static unsafe cp** IteratorValueCp(std.co* _This)
    {
        // Same iterator scheme again, for cp elements.
        cp** result = ConstIteratorValueCp((std.de*)_This);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NotEqualCp(std.de* _This, std.de* _Right)
    {
        int num = EqualCp(_This, _Right) ? 0 : 1;
        bool flag = num != 0;
        return flag;
    }

    /// <summary>
    /// End iterator from offset 4 of the cp vector.
    /// </summary>
    internal static unsafe std.co* EndCp(std.dl* _This, std.co* result)
    {
        std.gb* ptr = (std.gb*)_This;
        ConstructIteratorCp(result, (cp**)(*(int*)((nint)((void*)ptr) + 4)), (std._Container_base0*)AddressOfCp(ptr));
        std.co* iterator = result;
        return iterator;
    }

    /// <summary>
    /// Begin iterator from offset 0.
    /// </summary>
    internal static unsafe std.co* BeginCp(std.dl* _This, std.co* result)
    {
        std.gb* ptr = (std.gb*)_This;
        ConstructIteratorCp(result, (cp**)(*((int*)ptr)), (std._Container_base0*)AddressOfCp(ptr));
        std.co* iterator = result;
        return iterator;
    }

    internal static unsafe std.co* ConstructIteratorCp(std.co* _This, cp** _Parg, std._Container_base0* _Pvector)
    {
        ConstructConstIteratorCp((std.de*)_This, _Parg, _Pvector);
        return _This;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualCp(std.de* _This, std.de* _Right)
    {
        // Position words are compared directly, because VerifyCompatibleCp has an empty body.
        VerifyCompatibleCp(_This, _Right);
        int num = ((*(int*)_This) != ((*(int*)_Right))) ? 0 : 1;
        bool flag = num != 0;
        return flag;
    }

    /// <summary>
    /// Advances one 4-byte slot without a bounds check.
    /// </summary>
    internal static unsafe std.de* IncrementCp(std.de* _This)
    {
        *(int*)_This += 4;
        std.de* result = _This;
        return result;
    }

    internal static unsafe cp** ConstIteratorValueCp(std.de* _This)
    {
        cp** result = (cp**)(*(int*)_This);
        return result;
    }

    internal static unsafe std.de* ConstructConstIteratorCp(std.de* _This, cp** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)_This = (int)_Parg;
        csx((std._Iterator_base0*)_This, (void*)_Pvector);
        return _This;
    }

    internal static unsafe std.fd* GetAllocatorCp(std.dl* _This)
    {
        std.fd* result = GetFirstCp((std.fk*)_This);
        return result;
    }

    internal static unsafe void VerifyCompatibleCp(std.de* _This, std.de* _It1)
    {
    }

    internal static unsafe std.fd* GetFirstCp(std.fk* _This)
    {
        std.fd* result = (std.fd*)_This;
        return result;
    }

    /// <summary>
    /// Reaches DestroyElementsCp, which does nothing.
    /// </summary>
    internal static unsafe void DestroyRangeCp(std.dl* _This, cp** _First, cp** _Last)
    {
        DestroyElementsCp(_First, _Last, GetAllocatorCp(_This));
    }

    /// <summary>
    /// Releases _Count * 4 bytes; callers pass the capacity count.
    /// </summary>
    internal static unsafe void DeallocateCp(std.fd* _This, cp** _Ptr, uint _Count)
    {
        dfi(((void*)_Ptr), (_Count * 4U));
    }

    internal static unsafe std.gb* AddressOfCp(std.gb* _Myvec)
    {
        std.gb* result = _Myvec;
        return result;
    }

    internal static unsafe cp** CopyCp(cp** _First, cp** _Last, cp** _Dest)
    {
        // Raw byte copy through CopyMemmoveCp.
        cp** result = CopyMemmoveCp(_First, _Last, _Dest);
        return result;
    }

    internal static unsafe cp** UnfancyCp(cp** _Ptr)
    {
        cp** result = _Ptr;
        return result;
    }

    internal static unsafe void DestroyCp(std.fd* __unnamed000, cp** _Ptr)
    {
    }

    internal static unsafe void DestroyElementsCp(cp** _First, cp** _Last, std.fd* _Al)
    {
    }

    internal static unsafe void PushBackCp(std.dl* _This, cp** _Val)
    {
        // Identity move into EmplaceBackCp.
        EmplaceBackCp(_This, MoveCp(_Val));
    }

    /// \brief Inserts an element to the back of the vector.
    internal static unsafe void EmplaceBackCp(std.dl* _This, cp** _Val)
    {
        std.gb* _Myvec = (std.gb*)_This;
        cp*** _Mylast = (cp***)((nint)((void*)_Myvec) + 4);
        // A full vector, where last equals end, takes the fxa path with last as the position.
        if ((*(int*)_Mylast) != ((*(int*)((nint)((void*)_Myvec) + 8))))
        {
            EmplaceBackWithUnusedCapacityCp(_This, ForwardCp(_Val));
        }
        else
        {
            fxa(_This, *_Mylast, ForwardCp(_Val));
        }
    }

    /// <summary>
    /// Precondition: last is not equal to end. The element is written before last advances by 4
    /// bytes.
    /// </summary>
    internal static unsafe void EmplaceBackWithUnusedCapacityCp(std.dl* _This, cp** _Val)
    {
        std.gb* _Myvec = (std.gb*)_This;
        cp*** _Mylast = (cp***)((nint)((void*)_Myvec) + 4);
        ConstructCp(GetAllocatorCp(_This), UnfancyCp(*_Mylast), ForwardCp(_Val));
        OrphanRangeCp(_This, *_Mylast, *_Mylast);
        *(int*)_Mylast += 4;
    }

    internal static unsafe void OrphanRangeCp(std.dl* _This, cp** _First, cp** _Last)
    {
    }

    /// <summary>
    /// Copies last - first bytes with overlap allowed and returns dest + count. For example, 2
    /// elements give 8 bytes and dest + 8.
    /// </summary>
    internal static unsafe cp** CopyMemmoveCp(cp** _First, cp** _Last, cp** _Dest)
    {
        sbyte* first = (sbyte*)_First;
        sbyte* last = (sbyte*)_Last;
        sbyte* dest = (sbyte*)_Dest;
        uint count = (uint)((int)((nint)((void*)last) - ((nint)((void*)first))));
        memmove(((void*)dest), ((void*)first), count);
        cp** result = (cp**)((nint)((void*)dest) + (int)count);
        return result;
    }

    internal static unsafe cp** MoveCp(cp** _Arg)
    {
        cp** result = _Arg;
        return result;
    }

    internal static unsafe cp** ForwardCp(cp** _Arg)
    {
        cp** result = _Arg;
        return result;
    }

    internal static unsafe void ConstructCp(std.fd* __unnamed000, cp** _Ptr, cp** _Val)
    {
        *(((int*)@new(4U, (void*)_Ptr))) = (*(int*)ForwardCp(_Val));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTargetSp(sp* _This, void* pObj)
    {
        // Address comparison against the word at offset 4 of an sp, zero-extended as in the other
        // IsTarget checks.
        int num = ((nint)((void*)pObj)) != ((nint)((uint)(*(int*)((nint)((void*)_This) + 4)))) ? 0 : 1;
        bool flag = num != 0;
        return flag;
    }

}
