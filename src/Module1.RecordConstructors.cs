/*
 * Low-level helpers that work on raw memory for native code. Two matching sets of growable arrays
 * (Vn and Wa prefixes) hold 4-byte slots, with the first, last and end-of-capacity pointers at
 * byte offsets 0, 4 and 8. An append checks for a free slot and either writes in place or hands
 * off to grr or gtx. A buffer swap calls csv, releases any old block, and then sets all three
 * pointers. The GC-root helpers keep a GCHandle's pointer in the first slot of a native object,
 * which links it to a managed MMotion; Construct must run before Get or Assign. The remaining
 * constructors fill fixed byte offsets with zero or with set defaults, and return the same
 * pointer.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Binds the C runtime memmove with the cdecl convention. It copies correctly when source and
    /// destination overlap. The count is a 32-bit uint, so lengths here are 32-bit byte counts.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);
    
    /// <summary>
    /// VnForwardConst returns its argument unchanged, so appending *_Val is a direct call into
    /// VnVectorEmplaceBack.
    /// </summary>
    internal static unsafe void VnVectorPushBack(std.vo* self, vn** _Val)
    {
        VnVectorEmplaceBack(self, VnForwardConst(_Val));
    }

    /// <summary>
    /// Chooses the append path by comparing the last pointer (offset 4) with the end-of-capacity
    /// pointer (offset 8).
    /// </summary>
    internal static unsafe void VnVectorEmplaceBack(std.vo* self, vn** value)
    {
        vn*** last;
        std.vr* data;
        data = (std.vr*)self;
        last = (vn***)((sbyte*)data + 4);
        // Unequal pointers mean at least one reserved slot is free, for example 3 used of 4. The
        // value is then written in place, without a new buffer.
        if (*last != *(vn***)((sbyte*)data + 8))
        {
            VnVectorEmplaceBackWithUnusedCapacity(self, VnForward(value));
        }
        else
        {
            // The buffer is full. grr gets the current last pointer as the position, plus the
            // value. Its returned pointer is not kept here.
            vn** result = grr(self, *last, VnForward(value));
        }
    }

    /// <summary>
    /// Must only be called when last differs from end, as VnVectorEmplaceBack checks before
    /// choosing this path.
    /// </summary>
    internal static unsafe void VnVectorEmplaceBackWithUnusedCapacity(std.vo* self, vn** value)
    {
        vn*** last;
        std.vr* data;
        data = (std.vr*)self;
        last = (vn***)((sbyte*)data + 4);
        // Writes the value into the slot at last before last moves, so the new element lands at
        // index size.
        VnAllocatorConstruct(gqz(self), grf(*last), VnForward(value));
        VnVectorOrphanRange(self, *last, *last);
        // Advancing last by one element adds one to the size. For example, first=p and last=p+3
        // becomes last=p+4.
        vn** previous = *last;
        *last = *last + 1;
    }

    internal static unsafe void VnVectorOrphanRange(std.vo* self, vn** _First, vn** _Last)
    {

    }

    /// <summary>
    /// Copies the bytes of [_First, _Last) to _Dest and returns the address just past the copied
    /// block. Pointers are narrowed to uint, so this arithmetic assumes 32-bit addresses. Example:
    /// _First=0x1000, _Last=0x100C and _Dest=0x2000 give byteCount 12 and a result of 0x200C, which
    /// is three 4-byte slots. An empty range gives byteCount 0 and returns _Dest.
    /// </summary>
    internal static unsafe vn** VnMemmove(vn** _First, vn** _Last, vn** _Dest)
    {
        uint byteCount;
        sbyte* destination;
        sbyte* source = (sbyte*)_First;
        vn** result;
        sbyte* sourceEnd = (sbyte*)_Last;
        destination = (sbyte*)_Dest;
        byteCount = (uint)((uint)sourceEnd - (uint)source);
        memmove(destination, source, byteCount);
        result = (vn**)((uint)destination + byteCount);
        return result;
    }

    /// <summary>
    /// Returns _Arg unchanged; no copy or conversion takes place.
    /// </summary>
    internal static unsafe vn** VnForwardConst(vn** _Arg)
    {
        vn** result = _Arg;
        return result;
    }

    internal static unsafe vn** VnForward(vn** _Arg)
    {
        vn** result = _Arg;
        return result;
    }

    internal static unsafe void VnAllocatorConstruct(std.vp* allocator, vn** _Ptr, vn** value)
    {
        *(uint*)@new(4u, _Ptr) = *((uint*)VnForward(value));
    }

    /// <summary>
    /// True only when pObj equals the 32-bit value stored at byte offset 4 of self, widened to a
    /// pointer. No other field is compared.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool VsEqualsObject(vs* self, void* pObj)
    {
        bool result;
        result = pObj == (void*)(nuint)(*(uint*)((sbyte*)self + 4));
        return result;
    }

    /// <summary>
    /// Installs _Newvec as the buffer. When an old buffer exists, its live range goes to
    /// VnVectorDestroyRange. Its block is then freed using the capacity in elements (end - first).
    /// Example: _Newsize 3 and _Newcapacity 6 leave last at _Newvec+3 and end at _Newvec+6, which
    /// is 12 and 24 bytes past the start.
    /// </summary>
    internal static unsafe void VnVectorChangeArray(std.vo* self, vn** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        vn*** first;
        std.vr* data;
        data = (std.vr*)self;
        first = (vn***)data;
        vn*** end;
        vn*** last = (vn***)((sbyte*)data + 4);
        end = (vn***)((sbyte*)data + 8);
        // csv runs on the container before any pointer changes, while the old values are still in
        // place.
        csv((std._Container_base0*)data);
        // A null first means no block was ever allocated, so there is nothing to destroy or free.
        if (*first != null)
        {
            VnVectorDestroyRange(self, *first, *last);
            VnAllocatorDeallocate(gqz(self), *first, (uint)(*end - *first));
        }
        *first = _Newvec;
        *last = _Newvec + _Newsize;
        *end = _Newvec + _Newcapacity;
    }

    /// <summary>
    /// The new capacity is 1.5 times the old one, at least _Newsize, and capped at the maximum
    /// returned by gsc. Examples: capacity 10 with _Newsize 11 gives 15, and capacity 10 with
    /// _Newsize 20 gives 20.
    /// </summary>
    internal static unsafe uint VnVectorCalculateGrowth(std.vo* self, uint _Newsize)
    {
        uint result;
        uint oldCapacity = VnVectorCapacity(self);
        uint geometric;
        uint maxSize = gsc(self);
        // Written as a subtraction so that oldCapacity + oldCapacity/2 is never computed when it
        // could wrap the uint. Example: maxSize 100 and oldCapacity 80 give 80 > 60, so the result
        // is 100.
        if (oldCapacity > maxSize - oldCapacity / 2u)
        {
            result = maxSize;
        }
        else
        {
            // Halving truncates, so a capacity of 0 or 1 does not grow here (0+0, 1+0). In that
            // case _Newsize decides the result.
            geometric = oldCapacity + oldCapacity / 2u;
            if (geometric < _Newsize)
            {
                result = _Newsize;
            }
            else
            {
                result = geometric;
            }
        }
        return result;
    }

    internal static unsafe void VnVectorDestroyRange(std.vo* self, vn** _First, vn** _Last)
    {
        // Passes the range to VnDestroyRange together with the allocator taken from gqz.
        VnDestroyRange(_First, _Last, gqz(self));
    }

    internal static unsafe vn** VnVectorUninitializedMove(std.vo* self, vn** _First, vn** _Last, vn** _Dest)
    {
        // Hands the range, the destination and the allocator from gqz to gsk, and returns gsk's
        // pointer unchanged.
        vn** result = gsk(_First, _Last, _Dest, gqz(self));
        return result;
    }

    internal static unsafe vn** VnAllocatorAllocate(std.vp* self, uint _Count)
    {
        vn** result;
        // The raw block from dld passes through dfp before it is treated as an array of slots.
        void* memory = dld(_Count);
        result = (vn**)dfp(memory);
        return result;
    }

    internal static unsafe void VnAllocatorDeallocate(std.vp* self, vn** _Ptr, uint _Count)
    {
        // _Count is a count of elements, scaled by 4 to get bytes. For example, a capacity of 6
        // frees 24 bytes.
        dfi((void*)_Ptr, _Count * 4u);
    }

    internal static unsafe std.vp* VnVectorAllocatorConst(std.vo* self)
    {
        // No offset is added, so the allocator is read from the same address where the vector
        // starts.
        std.vp* result = VnAllocatorFromPairConst((std.vq*)self);
        return result;
    }

    internal static unsafe void VnVectorUmoveIfNoexcept(std.vo* self, vn** _First, vn** _Last, vn** _Dest, std.ay tag)
    {
        // Performs the same gsk call as VnVectorUninitializedMove but drops its result.
        gsk(_First, _Last, _Dest, gqz(self));
    }

    internal static unsafe uint VnVectorCapacity(std.vo* self)
    {
        std.vr* data;
        uint capacity;
        data = (std.vr*)self;
        // Pointer subtraction yields elements, not bytes. A 24-byte block of 4-byte slots gives 6,
        // and two null pointers give 0.
        capacity = (uint)(*(vn***)((sbyte*)data + 8) - *(vn***)data);
        return capacity;
    }

    internal static unsafe uint VnAllocatorMaxSize(std.vp* allocator)
    {
        uint result;
        // A fixed maximum element count. 1073741823 elements of 4 bytes make 4294967292 bytes,
        // which still fits in a uint byte count.
        result = 1073741823u;
        return result;
    }

    internal static unsafe std.vp* VnAllocatorFromPairConst(std.vq* self)
    {
        std.vp* result;
        // A plain cast: the allocator is taken to share the address of the pair object.
        result = (std.vp*)self;
        return result;
    }

    internal static unsafe void VnDestroyRange(vn** _First, vn** _Last, std.vp* _Al)
    {
        
    }

    internal static unsafe vn** VnDereference(vn*** _It)
    {
        // Reads the element pointer held in the slot that _It points to.
        vn** result = *_It;
        return result;
    }

    internal static unsafe MelraLia.MMotionEvents* MotionEventsConstruct(MelraLia.MMotionEvents* self)
    {
        // Allocates the handle with a null target. MotionGcRootGet returns null until
        // MotionGcRootAssign sets a target.
        MotionGcRootConstruct((vx*)self, null);
        return self;
    }

    internal static unsafe void MotionEventsOnMoveToPointComplete(MelraLia.MMotionEvents* self, FennoRex.MoveStatus status)
    {
        // The status passes through int, so each FennoRex.MoveStatus becomes the M_MoveStatus with
        // the same number. If no target was assigned, the call on null throws
        // NullReferenceException.
        MotionGcRootGet((vx*)self).OnMoveToPointComplete((MelraLia.M_MoveStatus)((int)status));
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe MelraLia.MMotion MotionGcRootGet(vx* self)
    {
        MelraLia.MMotion target;
        nint handlePointer;
        handlePointer = new System.IntPtr(*(void**)self);
        System.Runtime.InteropServices.GCHandle handle;
        handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        target = (MelraLia.MMotion)handle.Target;
        return target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe vx* MotionGcRootAssign(vx* self, MelraLia.MMotion target)
    {
        vx* result;
        nint handlePointer;
        handlePointer = new System.IntPtr(*(void**)self);
        System.Runtime.InteropServices.GCHandle handle;
        handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Target = (object)target;
        result = self;
        return result;
    }

    /// <summary>
    /// Allocates a normal GCHandle for target, which may be null, and stores its pointer value in
    /// the first slot of self. While the handle exists, the garbage collector keeps the target
    /// alive.
    /// </summary>
    internal static unsafe vx* MotionGcRootConstruct(vx* self, MelraLia.MMotion target)
    {
        System.IntPtr handlePointer;
        handlePointer = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)target);
        *(void**)self = handlePointer.ToPointer();
        return self;
    }

    internal static unsafe wa** WaIteratorDereference(std.vz* self)
    {
        // Both iterator kinds keep the element pointer at offset 0, so the non-const dereference
        // reuses the const one.
        wa** result = WaConstIteratorDereference((std.vw*)self);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WaIteratorNotEquals(std.vw* self, std.vw* _Right)
    {
        bool result;
        // Defined as the negation of WaIteratorEquals, so both always agree.
        result = !WaIteratorEquals(self, _Right);
        return result;
    }

    /// <summary>
    /// Builds an iterator from the last pointer at offset 4, one past the final element. Together
    /// with WaVectorBegin it bounds a loop that runs WaIteratorNotEquals, WaIteratorIncrement and
    /// WaIteratorDereference.
    /// </summary>
    internal static unsafe std.vz* WaVectorEnd(std.wb* self, std.vz* iterator)
    {
        std.we* data;
        data = (std.we*)self;
        WaIteratorConstruct(iterator, *(wa***)((sbyte*)data + 4), (std._Container_base0*)WaAddressOf(data));
        std.vz* result;
        result = iterator;
        return result;
    }

    /// <summary>
    /// Builds an iterator from the first pointer at offset 0. On an empty vector, begin and end
    /// hold the same pointer, so such a loop runs zero times.
    /// </summary>
    internal static unsafe std.vz* WaVectorBegin(std.wb* self, std.vz* iterator)
    {
        std.we* data;
        data = (std.we*)self;
        WaIteratorConstruct(iterator, *(wa***)data, (std._Container_base0*)WaAddressOf(data));
        std.vz* result;
        result = iterator;
        return result;
    }

    internal static unsafe std.vz* WaIteratorConstruct(std.vz* self, wa** pointer, std._Container_base0* container)
    {
        WaConstIteratorConstruct((std.vw*)self, pointer, container);
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WaIteratorEquals(std.vw* self, std.vw* _Right)
    {
        bool result;
        WaIteratorCompat(self, _Right);
        result = *(void**)self == *(void**)_Right;
        return result;
    }

    /// <summary>
    /// Prefix increment: moves the stored pointer forward one element and returns the same
    /// iterator.
    /// </summary>
    internal static unsafe std.vw* WaIteratorIncrement(std.vw* self)
    {
        std.vw* result;
        *(wa***)self = *(wa***)self + 1;
        result = self;
        return result;
    }

    internal static unsafe wa** WaConstIteratorDereference(std.vw* self)
    {
        wa** result;
        result = *((wa***)self);
        return result;
    }

    /// <summary>
    /// The element pointer is stored at offset 0 before csx receives the container, and dereference
    /// and comparison both read it from there.
    /// </summary>
    internal static unsafe std.vw* WaConstIteratorConstruct(std.vw* self, wa** _Parg, std._Container_base0* _Pvector)
    {
        *((wa***)self) = _Parg;
        csx((std._Iterator_base0*)self, (void*)_Pvector);
        return self;
    }

    internal static unsafe std.wc* WaVectorAllocator(std.wb* self)
    {
        std.wc* result = WaAllocatorFromPair((std.wd*)self);
        return result;
    }

    internal static unsafe void WaIteratorCompat(std.vw* self, std.vw* _Right)
    {
        
    }

    internal static unsafe std.wc* WaAllocatorFromPair(std.wd* self)
    {
        std.wc* result;
        result = (std.wc*)self;
        return result;
    }

    internal static unsafe std.we* WaAddressOf(std.we* _Val)
    {
        std.we* result;
        result = _Val;
        return result;
    }

    internal static unsafe wa** WaCopy(wa** _First, wa** _Last, wa** _Dest)
    {
        // Routes straight to WaMemmove, so overlapping ranges are handled and the result is _Dest
        // plus the byte span.
        wa** result = WaMemmove(_First, _Last, _Dest);
        return result;
    }

    internal static unsafe wa** WaUnfancy(wa** _Ptr)
    {
        wa** result = _Ptr;
        return result;
    }

    internal static unsafe void WaAllocatorDestroy(std.wc* allocator, wa** _Ptr)
    {
        
    }

    /// <summary>
    /// Same path as VnVectorPushBack: WaForwardConst returns _Val unchanged.
    /// </summary>
    internal static unsafe void WaVectorPushBack(std.wb* self, wa** _Val)
    {
        WaVectorEmplaceBack(self, WaForwardConst(_Val));
    }

    /// <summary>
    /// Same layout and decision as VnVectorEmplaceBack. A full buffer goes to gtx at the last
    /// pointer.
    /// </summary>
    internal static unsafe void WaVectorEmplaceBack(std.wb* self, wa** value)
    {
        wa*** last;
        std.we* data;
        data = (std.we*)self;
        last = (wa***)((sbyte*)data + 4);
        if (*last != *(wa***)((sbyte*)data + 8))
        {
            WaVectorEmplaceBackWithUnusedCapacity(self, WaForward(value));
        }
        else
        {
            wa** result = gtx(self, *last, WaForward(value));
        }
    }

    /// <summary>
    /// Must only be called when last differs from end, as WaVectorEmplaceBack checks first.
    /// </summary>
    internal static unsafe void WaVectorEmplaceBackWithUnusedCapacity(std.wb* self, wa** value)
    {
        wa*** last;
        std.we* data;
        data = (std.we*)self;
        last = (wa***)((sbyte*)data + 4);
        // WaVectorAllocator and WaUnfancy both return their input's address unchanged, so the 4
        // bytes are written at the current last slot.
        WaAllocatorConstruct(WaVectorAllocator(self), WaUnfancy(*last), WaForward(value));
        WaVectorOrphanRange(self, *last, *last);
        // Moving last up one slot adds one to the size.
        wa** previous = *last;
        *last = *last + 1;
    }

    internal static unsafe void WaVectorOrphanRange(std.wb* self, wa** _First, wa** _Last)
    {

    }

    /// <summary>
    /// Same byte-count logic as VnMemmove, for wa** ranges. An empty range returns _Dest.
    /// </summary>
    internal static unsafe wa** WaMemmove(wa** _First, wa** _Last, wa** _Dest)
    {
        uint byteCount;
        sbyte* destination;
        sbyte* source = (sbyte*)_First;
        wa** result;
        sbyte* sourceEnd = (sbyte*)_Last;
        destination = (sbyte*)_Dest;
        byteCount = (uint)((uint)sourceEnd - (uint)source);
        memmove(destination, source, byteCount);
        result = (wa**)((uint)destination + byteCount);
        return result;
    }

    internal static unsafe wa** WaForwardConst(wa** _Arg)
    {
        wa** result = _Arg;
        return result;
    }

    internal static unsafe wa** WaForward(wa** _Arg)
    {
        wa** result = _Arg;
        return result;
    }

    internal static unsafe void WaAllocatorConstruct(std.wc* allocator, wa** _Ptr, wa** value)
    {
        *(uint*)@new(4u, _Ptr) = *((uint*)WaForward(value));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WfEqualsObject(wf* self, void* pObj)
    {
        bool result;
        result = pObj == (void*)(nuint)(*(uint*)((sbyte*)self + 4));
        return result;
    }

    /// <summary>
    /// Same steps as VnVectorChangeArray: csv first, then destroy and free any old block, then set
    /// first, last and end from _Newvec.
    /// </summary>
    internal static unsafe void WaVectorChangeArray(std.wb* self, wa** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        wa*** first;
        std.we* data;
        data = (std.we*)self;
        first = (wa***)data;
        wa*** end;
        wa*** last = (wa***)((sbyte*)data + 4);
        end = (wa***)((sbyte*)data + 8);
        csv((std._Container_base0*)data);
        if (*first != null)
        {
            WaVectorDestroyRange(self, *first, *last);
            WaAllocatorDeallocate(WaVectorAllocator(self), *first, (uint)(*end - *first));
        }
        *first = _Newvec;
        *last = _Newvec + _Newsize;
        *end = _Newvec + _Newcapacity;
    }

    /// <summary>
    /// Same 1.5x growth, minimum and overflow guard as VnVectorCalculateGrowth, with the cap taken
    /// from gui.
    /// </summary>
    internal static unsafe uint WaVectorCalculateGrowth(std.wb* self, uint _Newsize)
    {
        uint result;
        uint oldCapacity = WaVectorCapacity(self);
        uint geometric;
        uint maxSize = gui(self);
        if (oldCapacity > maxSize - oldCapacity / 2u)
        {
            result = maxSize;
        }
        else
        {
            geometric = oldCapacity + oldCapacity / 2u;
            if (geometric < _Newsize)
            {
                result = _Newsize;
            }
            else
            {
                result = geometric;
            }
        }
        return result;
    }

    internal static unsafe void WaVectorDestroyRange(std.wb* self, wa** _First, wa** _Last)
    {
        WaDestroyRange(_First, _Last, WaVectorAllocator(self));
    }

    internal static unsafe wa** WaVectorUninitializedMove(std.wb* self, wa** _First, wa** _Last, wa** _Dest)
    {
        wa** result = guq(_First, _Last, _Dest, WaVectorAllocator(self));
        return result;
    }

    internal static unsafe wa** WaAllocatorAllocate(std.wc* self, uint _Count)
    {
        wa** result;
        void* memory = dld(_Count);
        result = (wa**)dfp(memory);
        return result;
    }

    internal static unsafe void WaAllocatorDeallocate(std.wc* self, wa** _Ptr, uint _Count)
    {
        // Frees 4 bytes per element; _Count is the capacity, not a byte count.
        dfi((void*)_Ptr, _Count * 4u);
    }

    internal static unsafe std.wc* WaVectorAllocatorConst(std.wb* self)
    {
        std.wc* result = WaAllocatorFromPairConst((std.wd*)self);
        return result;
    }

    internal static unsafe void WaVectorUmoveIfNoexcept(std.wb* self, wa** _First, wa** _Last, wa** _Dest, std.ay tag)
    {
        guq(_First, _Last, _Dest, WaVectorAllocator(self));
    }

    internal static unsafe uint WaVectorCapacity(std.wb* self)
    {
        std.we* data;
        uint capacity;
        data = (std.we*)self;
        // Element count between first and end; 0 when both are null.
        capacity = (uint)(*(wa***)((sbyte*)data + 8) - *(wa***)data);
        return capacity;
    }

    internal static unsafe uint WaAllocatorMaxSize(std.wc* allocator)
    {
        uint result;
        // Same fixed maximum as VnAllocatorMaxSize.
        result = 1073741823u;
        return result;
    }

    internal static unsafe std.wc* WaAllocatorFromPairConst(std.wd* self)
    {
        std.wc* result;
        result = (std.wc*)self;
        return result;
    }

    internal static unsafe void WaDestroyRange(wa** _First, wa** _Last, std.wc* _Al)
    {
        
    }

    internal static unsafe wa** WaDereference(wa*** _It)
    {
        wa** result = *_It;
        return result;
    }

    /// <summary>
    /// Does no work and always returns 0.
    /// </summary>
    internal static int _AfxInitManaged()
    {
        int result = 0;
        return result;
    }

    /// <summary>
    /// Leaves the object untouched and returns the same pointer.
    /// </summary>
    internal static unsafe ATL.CAtlReleaseManagedClassFactories* ReleaseManagedClassFactoriesConstruct(ATL.CAtlReleaseManagedClassFactories* self)
    {
        return self;
    }

    /// <summary>
    /// Clears bytes 0 through 8 one at a time. In these constructors, an expression of the form
    /// (T*)self + N / sizeof(T) addresses byte offset N, so each literal is a byte offset.
    /// </summary>
    internal static unsafe tagEmcMode* EmcModeConstruct(tagEmcMode* self)
    {
        *(sbyte*)self = 0;
        *((sbyte*)self + 1ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 2ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 3ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 4ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 5ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 6ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 7ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 8ul / sizeof(sbyte)) = 0;
        return self;
    }

    internal static unsafe tagEmcTeachBox* EmcTeachBoxConstruct(tagEmcTeachBox* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Clears the ints at bytes 0, 4 and 8.
    /// </summary>
    internal static unsafe tagEmcCan* EmcCanConstruct(tagEmcCan* self)
    {
        *(int*)self = 0;
        *((int*)self + 4ul / sizeof(int)) = 0;
        *((int*)self + 8ul / sizeof(int)) = 0;
        return self;
    }

    internal static unsafe tagEmcUsb* EmcUsbConstruct(tagEmcUsb* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe tagEmcSd* EmcSdConstruct(tagEmcSd* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Clears the int at 0 and the longs at 8 and 16. Bytes 4 to 7 are not written.
    /// </summary>
    internal static unsafe tagEmcDIDO* EmcDidoConstruct(tagEmcDIDO* self)
    {
        *(int*)self = 0;
        *((long*)self + 8ul / sizeof(long)) = 0;
        *((long*)self + 16ul / sizeof(long)) = 0;
        return self;
    }

    internal static unsafe tagEmcRs485* EmcRs485Construct(tagEmcRs485* self)
    {
        *(int*)self = 0;
        *((int*)self + 4ul / sizeof(int)) = 0;
        *((int*)self + 8ul / sizeof(int)) = 0;
        return self;
    }

    /// <summary>
    /// Clears the int at 0, four ints at bytes 4 to 19 in the loop, and the ints at 20, 24 and 28,
    /// which is 32 bytes in all.
    /// </summary>
    internal static unsafe tagEmcRs422* EmcRs422Construct(tagEmcRs422* self)
    {
        *(int*)self = 0;
        int index = 0;
        do
        {
            *((int*)self + 4ul / sizeof(int) + index) = 0;
            index = index + 1;

        } while (index < 4);

        *((int*)self + 20ul / sizeof(int)) = 0;
        *((int*)self + 24ul / sizeof(int)) = 0;
        *((int*)self + 28ul / sizeof(int)) = 0;
        return self;
    }

    /// <summary>
    /// Clears the int at 0, the byte at 4 and the ints at 8, 12 and 16. The last field ends at byte
    /// 20, which matches the 20-byte gap IoModParamConstruct leaves before the next block.
    /// </summary>
    internal static unsafe tagDAParam* DaParamConstruct(tagDAParam* self)
    {
        *(int*)self = 0;
        *((sbyte*)self + 4ul / sizeof(sbyte)) = 0;
        *((int*)self + 8ul / sizeof(int)) = 0;
        *(int*)((sbyte*)self + 12ul) = 0;
        *(int*)((sbyte*)self + 16ul) = 0;
        return self;
    }

    /// <summary>
    /// Clears the ints at 0 and 4, the short at 8, the bytes at 10 and 11, and the shorts at 12, 14
    /// and 16.
    /// </summary>
    internal static unsafe tagADParam* AdParamConstruct(tagADParam* self)
    {
        *(int*)self = 0;
        *((int*)self + 4ul / sizeof(int)) = 0;
        *((short*)self + 8ul / sizeof(short)) = 0;
        *((sbyte*)self + 10ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 11ul / sizeof(sbyte)) = 0;
        *((short*)self + 12ul / sizeof(short)) = 0;
        *(short*)((sbyte*)self + 14ul) = 0;
        *(short*)((sbyte*)self + 16ul) = 0;
        return self;
    }

    /// <summary>
    /// Clears eight ints covering bytes 0 to 31, then the short at 32.
    /// </summary>
    internal static unsafe tagATParam* AtParamConstruct(tagATParam* self)
    {
        *(int*)self = 0;
        *((int*)self + 4ul / sizeof(int)) = 0;
        *((int*)self + 8ul / sizeof(int)) = 0;
        *(int*)((sbyte*)self + 12ul) = 0;
        *(int*)((sbyte*)self + 16ul) = 0;
        *(int*)((sbyte*)self + 20ul) = 0;
        *(int*)((sbyte*)self + 24ul) = 0;
        *(int*)((sbyte*)self + 28ul) = 0;
        *(short*)((sbyte*)self + 32ul) = 0;
        return self;
    }

    /// <summary>
    /// Clears bytes 0 to 3.
    /// </summary>
    internal static unsafe tagDACParam* DacParamConstruct(tagDACParam* self)
    {
        *(sbyte*)self = 0;
        *((sbyte*)self + 1ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 2ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 3ul / sizeof(sbyte)) = 0;
        return self;
    }

    internal static unsafe tagADCParam* AdcParamConstruct(tagADCParam* self)
    {
        *(sbyte*)self = 0;
        *((sbyte*)self + 1ul / sizeof(sbyte)) = 0;
        return self;
    }

    internal static unsafe tagEncParam* EncParamConstruct(tagEncParam* self)
    {
        *(sbyte*)self = 0;
        *((sbyte*)self + 1ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 2ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 3ul / sizeof(sbyte)) = 0;
        return self;
    }

    /// <summary>
    /// Construction and reset share ArmLoadDataReset, so a reset object matches a newly built one.
    /// </summary>
    internal static unsafe _Arm_Load_Data* ArmLoadDataConstruct(_Arm_Load_Data* self)
    {
        ArmLoadDataReset(self);
        return self;
    }

    /// <summary>
    /// Clears ten doubles: one at 0, and in each of three passes one slot in each run starting at
    /// 8, 32 and 56. Together they cover bytes 0 to 79.
    /// </summary>
    internal static unsafe void ArmLoadDataReset(_Arm_Load_Data* self)
    {
        *(double*)self = 0;
        int index = 0;
        do
        {
            *((double*)self + 8ul / sizeof(double) + index) = 0;
            *((double*)((sbyte*)self + 32ul) + index) = 0;
            *((double*)((sbyte*)self + 56ul) + index) = 0;
            index = index + 1;

        } while (index < 3);
    }

    internal static unsafe VisionOTMFnMutex* VisionOtmFnMutexConstruct(VisionOTMFnMutex* self)
    {
        gvq(self);
        return self;
    }

    /// <summary>
    /// Clears eight doubles at bytes 0 to 63.
    /// </summary>
    internal static unsafe CnvorCaliErr* ConveyorCaliErrConstruct(CnvorCaliErr* self)
    {
        *(double*)self = 0;
        *((double*)self + 8ul / sizeof(double)) = 0;
        *((double*)self + 16ul / sizeof(double)) = 0;
        *(double*)((sbyte*)self + 24ul) = 0;
        *(double*)((sbyte*)self + 32ul) = 0;
        *(double*)((sbyte*)self + 40ul) = 0;
        *(double*)((sbyte*)self + 48ul) = 0;
        *(double*)((sbyte*)self + 56ul) = 0;
        return self;
    }

    internal static unsafe ETHCAT_PARA* EthercatParaConstruct(ETHCAT_PARA* self)
    {
        *(sbyte*)self = 0;
        *((short*)self + 2ul / sizeof(short)) = 0;
        *((short*)self + 4ul / sizeof(short)) = 0;
        return self;
    }

    internal static unsafe ETHCAT_STS* EthercatStsConstruct(ETHCAT_STS* self)
    {
        *(sbyte*)self = 0;
        *((sbyte*)self + 1ul / sizeof(sbyte)) = 0;
        *((short*)self + 2ul / sizeof(short)) = 0;
        *((short*)self + 4ul / sizeof(short)) = 0;
        return self;
    }

    /// <summary>
    /// Clears the bytes at 0 and 1, the shorts at 2 and 4, bytes 6 to 15 one at a time, and seven
    /// shorts at 16 to 28, which is 30 bytes.
    /// </summary>
    internal static unsafe ETHCAT_PROP* EthercatPropConstruct(ETHCAT_PROP* self)
    {
        *(sbyte*)self = 0;
        *((sbyte*)self + 1ul / sizeof(sbyte)) = 0;
        *((short*)self + 2ul / sizeof(short)) = 0;
        *((short*)self + 4ul / sizeof(short)) = 0;
        *((sbyte*)self + 6ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 7ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 8ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 9ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 10ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 11ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 12ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 13ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 14ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 15ul / sizeof(sbyte)) = 0;
        *(short*)((sbyte*)self + 16ul) = 0;
        *(short*)((sbyte*)self + 18ul) = 0;
        *(short*)((sbyte*)self + 20ul) = 0;
        *(short*)((sbyte*)self + 22ul) = 0;
        *(short*)((sbyte*)self + 24ul) = 0;
        *(short*)((sbyte*)self + 26ul) = 0;
        *(short*)((sbyte*)self + 28ul) = 0;
        return self;
    }

    /// <summary>
    /// Clears the ints at 0 and 4, then 32 ints from byte 8, which covers bytes 0 to 135.
    /// </summary>
    internal static unsafe tagErroInfo* ErrorInfoConstruct(tagErroInfo* self)
    {
        *(int*)self = 0;
        *((int*)self + 4ul / sizeof(int)) = 0;
        int index = 0;
        do
        {
            *((int*)self + 8ul / sizeof(int) + index) = 0;
            index = index + 1;

        } while (index < 32);

        return self;
    }

    internal static unsafe tagAxisDbParam* AxisDbParamConstruct(tagAxisDbParam* self)
    {
        gwd(self);
        return self;
    }

    /// <summary>
    /// Offsets are index * 4, so the eight passes clear bytes 0 to 31.
    /// </summary>
    internal static unsafe tagAxisIntParam* AxisIntParamConstruct(tagAxisIntParam* self)
    {
        int index = 0;
        do
        {
            *(int*)((sbyte*)self + (nint)index * 4) = 0;
            index = index + 1;

        } while (index < 8);

        return self;
    }

    /// <summary>
    /// Clears 256 bytes one at a time and the int at 256, and sets the int at 260 to 25 rather than
    /// zero.
    /// </summary>
    internal static unsafe tagBVar* BVarConstruct(tagBVar* self)
    {
        int index = 0;
        do
        {
            *((sbyte*)self + index) = 0;
            index = index + 1;

        } while (index < 256);
            
        *(int*)((sbyte*)self + 256ul) = 0;
        *(int*)((sbyte*)self + 260ul) = 25;
        return self;
    }

    /// <summary>
    /// Clears ten doubles at bytes 8 to 87 and the int at 88, and sets the int at 92 to 25.
    /// </summary>
    internal static unsafe tagDVar* DVarConstruct(tagDVar* self)
    {
        int index = 0;
        do
        {
            *((double*)self + 8ul / sizeof(double) + index) = 0;
            index = index + 1;

        } while (index < 10);


        *(int*)((sbyte*)self + 88ul) = 0;
        *(int*)((sbyte*)self + 92ul) = 25;
        return self;
    }

    /// <summary>
    /// Clears ten ints at bytes 4 to 43 and the int at 44, and sets the int at 48 to 25.
    /// </summary>
    internal static unsafe tagRVar* RVarConstruct(tagRVar* self)
    {
        int index = 0;
        do
        {
            *((int*)self + 4ul / sizeof(int) + index) = 0;
            index = index + 1;

        } while (index < 10);

        *(int*)((sbyte*)self + 44ul) = 0;
        *(int*)((sbyte*)self + 48ul) = 25;
        return self;
    }

    /// <summary>
    /// Writes the same bytes and values as BVarConstruct.
    /// </summary>
    internal static unsafe tagLBVar* LBVarConstruct(tagLBVar* self)
    {
        int index = 0;
        do
        {
            *((sbyte*)self + index) = 0;
            index = index + 1;

        } while (index < 256);

        *(int*)((sbyte*)self + 256ul) = 0;
        *(int*)((sbyte*)self + 260ul) = 25;
        return self;
    }

    /// <summary>
    /// Writes the same bytes and values as DVarConstruct.
    /// </summary>
    internal static unsafe tagLDVar* LDVarConstruct(tagLDVar* self)
    {
        int index = 0;
        do
        {
            *((double*)self + 8ul / sizeof(double) + index) = 0;
            index = index + 1;

        } while (index < 10);

        *(int*)((sbyte*)self + 88ul) = 0;
        *(int*)((sbyte*)self + 92ul) = 25;
        return self;
    }

    /// <summary>
    /// Writes the same bytes and values as RVarConstruct.
    /// </summary>
    internal static unsafe tagLRVar* LRVarConstruct(tagLRVar* self)
    {
        int index = 0;
        do
        {
            *((int*)self + 4ul / sizeof(int) + index) = 0;
            index = index + 1;

        } while (index < 10);

        *(int*)((sbyte*)self + 44ul) = 0;
        *(int*)((sbyte*)self + 48ul) = 25;
        return self;
    }

    /// <summary>
    /// The int at 0 starts at -1, not 0; the byte at 4 is cleared.
    /// </summary>
    internal static unsafe tagSearchBVal* SearchBValConstruct(tagSearchBVal* self)
    {
        *(int*)self = -1;
        *((sbyte*)self + 4ul / sizeof(sbyte)) = 0;
        return self;
    }

    /// <summary>
    /// The int at 0 starts at -1; the int at 4 is cleared.
    /// </summary>
    internal static unsafe tagSearchRVal* SearchRValConstruct(tagSearchRVal* self)
    {
        *(int*)self = -1;
        *((int*)self + 4ul / sizeof(int)) = 0;
        return self;
    }

    /// <summary>
    /// The int at 0 starts at -1; the double at 8 is cleared.
    /// </summary>
    internal static unsafe tagSearchDVal* SearchDValConstruct(tagSearchDVal* self)
    {
        *(int*)self = -1;
        *((double*)self + 8ul / sizeof(double)) = 0;
        return self;
    }

    /// <summary>
    /// Here -1 goes into the int at 4, while the ints at 0 and 12, the byte at 8 and the double at
    /// 16 are cleared.
    /// </summary>
    internal static unsafe tagMixSearchVal* MixSearchValConstruct(tagMixSearchVal* self)
    {
        *(int*)self = 0;
        *((int*)self + 4ul / sizeof(int)) = -1;
        *((sbyte*)self + 8ul / sizeof(sbyte)) = 0;
        *(int*)((sbyte*)self + 12ul) = 0;
        *(double*)((sbyte*)self + 16ul) = 0;
        return self;
    }

    internal static unsafe stLockData* LockDataConstruct(stLockData* self)
    {
        *(int*)self = 0;
        *((int*)self + 4ul / sizeof(int)) = 0;
        return self;
    }

    /// <summary>
    /// Clears the short at 0, the double at 8 and eight doubles at bytes 16 to 79.
    /// </summary>
    internal static unsafe tagMotionParam* MotionParamConstruct(tagMotionParam* self)
    {
        *(short*)self = 0;
        *((double*)self + 8ul / sizeof(double)) = 0;
        int index = 0;
        do
        {
            *((double*)self + 16ul / sizeof(double) + index) = 0;
            index = index + 1;

        } while (index < 8);

        return self;
    }

    /// <summary>
    /// Builds three nested blocks at bytes 8, 28 and 48 with their own constructors, then clears
    /// the int at 0 and the short at 4. The nested blocks start at byte 8, so the order of these
    /// steps does not change the result.
    /// </summary>
    internal static unsafe tagIoModParam* IoModParamConstruct(tagIoModParam* self)
    {
        DaParamConstruct((tagDAParam*)((sbyte*)self + 8ul));
        AdParamConstruct((tagADParam*)((sbyte*)self + 28ul));
        AtParamConstruct((tagATParam*)((sbyte*)self + 48ul));
        *(int*)self = 0;
        *(short*)((sbyte*)self + 4ul) = 0;
        return self;
    }

    /// <summary>
    /// Clears the byte at 0 and sixteen ints at bytes 4 to 67.
    /// </summary>
    internal static unsafe tagRTUIoType* RtuIoTypeConstruct(tagRTUIoType* self)
    {
        *(sbyte*)self = 0;
        int index = 0;
        do
        {
            *((int*)self + 4ul / sizeof(int) + index) = 0;
            index = index + 1;

        } while (index < 16);

        return self;
    }

    /// <summary>
    /// Clears the byte at 0 and 26 more bytes at 1 to 26, which is 27 bytes in all.
    /// </summary>
    internal static unsafe tagIRRtuSlaveNum* IrRtuSlaveNumConstruct(tagIRRtuSlaveNum* self)
    {
        *(sbyte*)self = 0;
        int index = 0;
        do
        {
            *((sbyte*)self + 1ul / sizeof(sbyte) + index) = 0;
            index = index + 1;

        } while (index < 26);

        return self;
    }

    /// <summary>
    /// The DAC block at 2 (bytes 2 to 5), the ADC block at 6 (bytes 6 and 7) and the encoder block
    /// at 8 (bytes 8 to 11) sit side by side without overlap. The short at 0 is cleared last.
    /// </summary>
    internal static unsafe tagIRModParam* IrModParamConstruct(tagIRModParam* self)
    {
        DacParamConstruct((tagDACParam*)((sbyte*)self + 2ul));
        AdcParamConstruct((tagADCParam*)((sbyte*)self + 6ul));
        EncParamConstruct((tagEncParam*)((sbyte*)self + 8ul));
        *(short*)self = 0;
        return self;
    }

    /// <summary>
    /// Clears the byte at 0 and the ints at 4 and 8.
    /// </summary>
    internal static unsafe tagSlaveIoCfg* SlaveIoCfgConstruct(tagSlaveIoCfg* self)
    {
        *(sbyte*)self = 0;
        int index = 0;
        do
        {
            *((int*)self + 4ul / sizeof(int) + index) = 0;
            index = index + 1;

        } while (index < 2);

        return self;
    }

    /// <summary>
    /// Clears the ints at 0 and 4, the doubles at 8 and 24 and the int at 32, but sets the double
    /// at 16 to 20.
    /// </summary>
    internal static unsafe tagDAState* DaStateConstruct(tagDAState* self)
    {
        *(int*)self = 0;
        *((int*)self + 4ul / sizeof(int)) = 0;
        *((double*)self + 8ul / sizeof(double)) = 0;
        *((double*)self + 16ul / sizeof(double)) = 20;
        *(double*)((sbyte*)self + 24ul) = 0;
        *(int*)((sbyte*)self + 32ul) = 0;
        return self;
    }

    /// <summary>
    /// Clears seven ints at bytes 0 to 27.
    /// </summary>
    internal static unsafe stScrewMonPara* ScrewMonParaConstruct(stScrewMonPara* self)
    {
        *(int*)self = 0;
        *((int*)self + 4ul / sizeof(int)) = 0;
        *((int*)self + 8ul / sizeof(int)) = 0;
        *((int*)self + 12ul / sizeof(int)) = 0;
        *((int*)self + 16ul / sizeof(int)) = 0;
        *((int*)self + 20ul / sizeof(int)) = 0;
        *((int*)self + 24ul / sizeof(int)) = 0;
        return self;
    }

    internal static unsafe servo_param* ServoParamConstruct(servo_param* self)
    {
        *(short*)self = 0;
        *((short*)self + 2ul / sizeof(short)) = 0;
        *((short*)self + 4ul / sizeof(short)) = 0;
        // gxj runs before the copy below. That copy sets the short at byte 8 to the short at byte
        // 2, which was just set to 0, so it replaces any value gxj left in those two bytes.
        gxj((_servo_param*)((sbyte*)self + 8ul));
        *((ushort*)self + 8ul / sizeof(ushort)) = *((ushort*)self + 2ul / sizeof(ushort));
        return self;
    }

    /// <summary>
    /// Clears the bytes at 0 and 1 and sets the shorts at 2 and 4 to 502 and 1.
    /// </summary>
    internal static unsafe tagModbusTCP_Para* ModbusTcpParaConstruct(tagModbusTCP_Para* self)
    {
        *(sbyte*)self = 0;
        *((sbyte*)self + 1ul / sizeof(sbyte)) = 0;
        *((short*)self + 2ul / sizeof(short)) = 502;
        *((short*)self + 4ul / sizeof(short)) = 1;
        return self;
    }

    /// <summary>
    /// Sets bytes 0 to 7 to zero, except byte 2, which gets 5, and byte 7, which gets 1. Then it
    /// sets the short at 8 to 5 and clears the short at 10.
    /// </summary>
    internal static unsafe tagModbusRTU_Para* ModbusRtuParaConstruct(tagModbusRTU_Para* self)
    {
        *(sbyte*)self = 0;
        *((sbyte*)self + 1ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 2ul / sizeof(sbyte)) = 5;
        *((sbyte*)self + 3ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 4ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 5ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 6ul / sizeof(sbyte)) = 0;
        *((sbyte*)self + 7ul / sizeof(sbyte)) = 1;
        *(short*)((sbyte*)self + 8ul) = 5;
        *(short*)((sbyte*)self + 10ul) = 0;
        return self;
    }

    internal static unsafe ETHERNET_IP_PARA* EthernetIpParaConstruct(ETHERNET_IP_PARA* self)
    {
        *(sbyte*)self = 0;
        return self;
    }

    /// <summary>
    /// Sets six shorts at bytes 0 to 10 to 256, 256, 20, 236, 20 and 236. Each of the pairs at 4/6
    /// and 8/10 sums to 256.
    /// </summary>
    internal static unsafe MODBUS_ADDRASSIGN_CONFIG* ModbusAddrAssignConfigConstruct(MODBUS_ADDRASSIGN_CONFIG* self)
    {
        *(short*)self = 256;
        *((short*)self + 2ul / sizeof(short)) = 256;
        *((short*)self + 4ul / sizeof(short)) = 20;
        *((short*)self + 6ul / sizeof(short)) = 236;
        *((short*)self + 8ul / sizeof(short)) = 20;
        *(short*)((sbyte*)self + 10ul) = 236;
        return self;
    }

    /// <summary>
    /// Sets the shorts at 0 and 2 to 256.
    /// </summary>
    internal static unsafe EIP_ADDRASSIGN_CONFIG* EipAddrAssignConfigConstruct(EIP_ADDRASSIGN_CONFIG* self)
    {
        *(short*)self = 256;
        *((short*)self + 2ul / sizeof(short)) = 256;
        return self;
    }

    internal static unsafe ETHERCAT_ADDRASSIGN_CONFIG* EthercatAddrAssignConfigConstruct(ETHERCAT_ADDRASSIGN_CONFIG* self)
    {
        *(short*)self = 256;
        *((short*)self + 2ul / sizeof(short)) = 256;
        return self;
    }

    /// <summary>
    /// Sets the shorts at bytes 0 to 10 to 256, 256, 1025, 2025, 256 and 256.
    /// </summary>
    internal static unsafe MC_ADDRASSIGN_CONFIG* McAddrAssignConfigConstruct(MC_ADDRASSIGN_CONFIG* self)
    {
        *(short*)self = 256;
        *((short*)self + 2ul / sizeof(short)) = 256;
        *((short*)self + 4ul / sizeof(short)) = 1025;
        *((short*)self + 6ul / sizeof(short)) = 2025;
        *((short*)self + 8ul / sizeof(short)) = 256;
        *(short*)((sbyte*)self + 10ul) = 256;
        return self;
    }

    /// <summary>
    /// Sets the shorts at 0 and 2 to 127.
    /// </summary>
    internal static unsafe PN_ADDRASSIGN_CONFIG* PnAddrAssignConfigConstruct(PN_ADDRASSIGN_CONFIG* self)
    {
        *(short*)self = 127;
        *((short*)self + 2ul / sizeof(short)) = 127;
        return self;
    }

    /// <summary>
    /// Clears the shorts at 0 and 8 and sets the int at 4 to -1.
    /// </summary>
    internal static unsafe BUS_IO_FUNC_MAP* BusIoFuncMapConstruct(BUS_IO_FUNC_MAP* self)
    {
        *(short*)self = 0;
        *((int*)self + 4ul / sizeof(int)) = -1;
        *((short*)self + 8ul / sizeof(short)) = 0;
        return self;
    }

    internal static unsafe _MC_ACTIVE_PARA_* McActiveParaConstruct(_MC_ACTIVE_PARA_* self)
    {
        *(sbyte*)self = 0;
        return self;
    }
}
