/*
 * Connects native event sinks to managed objects and provides pointer-level helpers for three
 * growable arrays of 4-byte element pointers. Each sink keeps a GCHandle value in its first 4
 * bytes. For the position, speed, move-step and run-mode sinks, Construct allocates that handle
 * with a null target, and SetTarget later attaches the managed object. Each On... callback reads
 * the object back through GetTarget and forwards its argument, and Destruct frees the handle. The
 * array helpers treat a container as three 4-byte pointers (first at offset 0, last at 4, end at
 * 8) and provide begin/end iterators, push-back with 1.5× growth and buffer replacement. A handle
 * must exist and have a target before any callback runs, and it must not be used after FreeRoot
 * clears it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Binds the C runtime memmove, which copies p2 bytes from p1 to p0 and handles overlapping
    /// ranges correctly. MemmoveRange depends on this so that a range can shift within the same
    /// buffer.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

    /// <summary>
    /// Native release routine used by the deleting destructors, which pass 4 as the byte size.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0, uint p1);

    /// <summary>
    /// Native callback that resolves the MMechUnitManage from the handle in the sink's first 4
    /// bytes and forwards the flag. If the handle's target was never set, the call on the null
    /// reference throws NullReferenceException.
    /// </summary>
    internal unsafe static void OnMechUnitDataChange(MelraLia.MMechUnitManageEvents* e, [MarshalAs(UnmanagedType.U1)] bool changed)
    {
        MelraLia.MMechUnitManage mMechUnitManage = GetTarget((tu*)e);
        mMechUnitManage.OnMechUnitDataChange(changed);
    }

    [SecuritySafeCritical]
    internal unsafe static MelraLia.MMechUnitManage GetTarget(tu* e)
    {
        // The slot holds the handle's integer value, and converting it back through IntPtr
        // rebuilds the GCHandle without allocating a new one. A slot zeroed by FreeRoot makes this
        // conversion throw InvalidOperationException.
        MelraLia.MMechUnitManage mMechUnitManage = (MelraLia.MMechUnitManage)((GCHandle)(IntPtr)(*(int*)e)).Target;
        return mMechUnitManage;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static tu* SetTarget(tu* e, MelraLia.MMechUnitManage t)
    {
        // Retargets the existing handle in place, so the value stored in the slot, and seen by
        // native code, does not change. Although GCHandle is a struct, setting Target on this copy
        // updates the shared handle entry.
        GCHandle handle = (GCHandle)(IntPtr)(*(int*)e);
        handle.Target = t;
        return e;
    }

    /// <summary>
    /// Frees the handle and then zeroes the slot. After this, GetTarget or FreeRoot on the same
    /// sink fails at the handle conversion instead of reaching a freed entry.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeRoot(tu* e)
    {
        ((GCHandle)(IntPtr)(*(int*)e)).Free();
        *(int*)e = 0;
    }

    /// <summary>
    /// Allocates a normal (strong) handle to t, which may be null, and stores its value as an int
    /// in the first field. Each AllocRoot must be balanced by exactly one FreeRoot, because calling
    /// it again overwrites the slot and loses the earlier handle.
    /// </summary>
    internal unsafe static tu* AllocRoot(tu* e, MelraLia.MMechUnitManage t)
    {
        *(int*)e = (int)((IntPtr)GCHandle.Alloc(t)).ToPointer();
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsDataInterface(tw* e, void* pObj)
    {
        // True only when pObj is exactly the address stored in the second 4-byte field (byte
        // offset 4).
        return pObj == (void*)(uint)(*(int*)((byte*)e + 4));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsDataInterface(tv* e, void* pObj)
    {
        return pObj == (void*)(uint)(*(int*)((byte*)e + 4));
    }

    /// <summary>
    /// Delegates to Reset, so a newly constructed value is identical to a reset one.
    /// </summary>
    internal unsafe static tagJHomeTriggertOutData* Construct(tagJHomeTriggertOutData* e)
    {
        Reset(e);
        return e;
    }

    /// <summary>
    /// The offsets imply this layout: ints at 0 and 4 set to 0, an int at 8 set to -1, eight
    /// doubles in bytes 16–79 and six doubles in bytes 80–127, all set to 0.0. Bytes 12–15 are not
    /// touched.
    /// </summary>
    internal unsafe static void Reset(tagJHomeTriggertOutData* e)
    {
        *(int*)e = 0;
        *(int*)((byte*)e + 4) = 0;
        *(int*)((byte*)e + 8) = -1;
        for (int i = 0; i < 8; i++)
        {
            ((double*)((byte*)e + 16))[i] = 0.0;
        }
        for (int i = 0; i < 6; i++)
        {
            ((double*)((byte*)e + 80))[i] = 0.0;
        }
    }

    /// <summary>
    /// Destruct always frees the handle. The 4 bytes of storage are released only when bit 0 of
    /// flags is set, so flags 1 destroys and frees while flags 0 only destroys. e is returned in
    /// both cases.
    /// </summary>
    internal unsafe static void* DeletingDestruct(MelraLia.MPositionEvents* e, uint flags)
    {
        Destruct(e);
        if ((flags & 1) != 0)
        {
            delete(e, 4u);
        }
        return e;
    }

    /// <summary>
    /// The sink starts with a null target. SetTarget must attach an MPosition before
    /// OnPosFormatChange or OnCurrentPositionChange runs, because both call methods on that target.
    /// </summary>
    internal unsafe static MelraLia.MPositionEvents* Construct(MelraLia.MPositionEvents* e)
    {
        AllocRoot((ud*)e, null);
        return e;
    }

    internal unsafe static void Destruct(MelraLia.MPositionEvents* e)
    {
        FreeRoot((ud*)e);
    }

    /// <summary>
    /// The cast to MPosFormat keeps the numeric value, so each format must have the same underlying
    /// number in both enums.
    /// </summary>
    internal unsafe static void OnPosFormatChange(MelraLia.MPositionEvents* e, InoRobUtil.PosFormat posFormat)
    {
        MelraLia.MPosition mPosition = GetTarget((ud*)e);
        mPosition.OnPosFormatChange((MelraLia.MPosFormat)posFormat);
    }

    internal unsafe static void OnCurrentPositionChange(MelraLia.MPositionEvents* e, [MarshalAs(UnmanagedType.U1)] bool nothing)
    {
        MelraLia.MPosition mPosition = GetTarget((ud*)e);
        mPosition.OnCurrentPositionChange(nothing);
    }

    [SecuritySafeCritical]
    internal unsafe static MelraLia.MPosition GetTarget(ud* e)
    {
        MelraLia.MPosition mPosition = (MelraLia.MPosition)((GCHandle)(IntPtr)(*(int*)e)).Target;
        return mPosition;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ud* SetTarget(ud* e, MelraLia.MPosition t)
    {
        GCHandle handle = (GCHandle)(IntPtr)(*(int*)e);
        handle.Target = t;
        return e;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeRoot(ud* e)
    {
        ((GCHandle)(IntPtr)(*(int*)e)).Free();
        *(int*)e = 0;
    }

    internal unsafe static ud* AllocRoot(ud* e, MelraLia.MPosition t)
    {
        *(int*)e = (int)((IntPtr)GCHandle.Alloc(t)).ToPointer();
        return e;
    }

    /// <summary>
    /// Reinterprets e as the std.uc iterator and returns the element pointer held in its first 4
    /// bytes.
    /// </summary>
    internal unsafe static ug** IteratorPointer(std.uf* e)
    {
        return IteratorPointer((std.uc*)e);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual(std.uc* e, std.uc* right)
    {
        return !IteratorEqual(e, right);
    }

    /// <summary>
    /// The end iterator points at the container's second field (offset 4), one slot past the last
    /// element. The container's address is passed along to csx.
    /// </summary>
    internal unsafe static std.uf* VectorEnd(std.uh* e, std.uf* i)
    {
        std.uk* data = (std.uk*)e;
        ConstructIterator(i, (ug**)(*(int*)((byte*)data + 4)), (std._Container_base0*)AddressOf(data));
        return i;
    }

    /// <summary>
    /// The begin iterator uses the first field (offset 0). For an empty container it equals
    /// VectorEnd, which makes begin-to-end loops run zero times.
    /// </summary>
    internal unsafe static std.uf* VectorBegin(std.uh* e, std.uf* i)
    {
        std.uk* data = (std.uk*)e;
        ConstructIterator(i, (ug**)(*(int*)data), (std._Container_base0*)AddressOf(data));
        return i;
    }

    internal unsafe static std.uf* ConstructIterator(std.uf* e, ug** pointer, std._Container_base0* container)
    {
        ConstructIterator((std.uc*)e, pointer, container);
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual(std.uc* e, std.uc* right)
    {
        // Equality compares only the stored element addresses. CheckCompatible has an empty body,
        // so no check is made that both iterators belong to the same container.
        CheckCompatible(e, right);
        return *(int*)e == *(int*)right;
    }

    /// <summary>
    /// Moves forward exactly one element, because every slot is 4 bytes wide. For example, 0x2000
    /// becomes 0x2004.
    /// </summary>
    internal unsafe static std.uc* IteratorIncrement(std.uc* e)
    {
        *(int*)e = *(int*)e + 4;
        return e;
    }

    internal unsafe static ug** IteratorPointer(std.uc* e)
    {
        return (ug**)(*(int*)e);
    }

    /// <summary>
    /// The raw element pointer is stored first, and then the iterator and container are handed to
    /// csx.
    /// </summary>
    internal unsafe static std.uc* ConstructIterator(std.uc* e, ug** pointer, std._Container_base0* container)
    {
        *(int*)e = (int)pointer;
        csx((std._Iterator_base0*)e, (void*)container);
        return e;
    }

    internal unsafe static std.ui* GetAllocator(std.uh* e)
    {
        return PairFirst((std.uj*)e);
    }

    internal unsafe static void CheckCompatible(std.uc* e, std.uc* right)
    {
    }

    internal unsafe static std.ui* PairFirst(std.uj* e)
    {
        return (std.ui*)e;
    }

    internal unsafe static std.uk* AddressOf(std.uk* value)
    {
        return value;
    }

    /// <summary>
    /// Copies the slots in [first, last) to dest and returns dest advanced past them. For example,
    /// 3 slots copy 12 bytes and the result is dest + 3 slots.
    /// </summary>
    internal unsafe static ug** CopyRange(ug** first, ug** last, ug** dest)
    {
        return MemmoveRange(first, last, dest);
    }

    internal unsafe static ug** UnfancyPointer(ug** pointer)
    {
        return pointer;
    }

    internal unsafe static void DestroyElement(std.ui* allocator, ug** pointer)
    {
    }

    /// <summary>
    /// Forwards the value pointer unchanged to EmplaceBack.
    /// </summary>
    internal unsafe static void PushBack(std.uh* e, ug** value)
    {
        EmplaceBack(e, ForwardValue(value));
    }

    /// <summary>
    /// Compares last (offset 4) with end (offset 8). If they differ, spare capacity exists and the
    /// value is written in place. If they are equal, the array is full, and gmg receives the
    /// current last as the insertion position.
    /// </summary>
    internal unsafe static void EmplaceBack(std.uh* e, ug** value)
    {
        std.uk* data = (std.uk*)e;
        ug*** last = (ug***)((byte*)data + 4);
        if (*(int*)last != *(int*)((byte*)data + 8))
        {
            EmplaceBackWithUnusedCapacity(e, ForwardArgument(value));
        }
        else
        {
            gmg(e, (ug**)(*(int*)last), ForwardArgument(value));
        }
    }

    /// <summary>
    /// Precondition: last != end, which EmplaceBack checks. The 4-byte value is written into the
    /// slot at last, OrphanRange does nothing, and last then advances by 4. For example, 2 of 4
    /// slots used becomes 3.
    /// </summary>
    internal unsafe static void EmplaceBackWithUnusedCapacity(std.uh* e, ug** value)
    {
        std.uk* data = (std.uk*)e;
        ug*** last = (ug***)((byte*)data + 4);
        ConstructElement(GetAllocator(e), UnfancyPointer((ug**)(*(int*)last)), ForwardArgument(value));
        OrphanRange(e, (ug**)(*(int*)last), (ug**)(*(int*)last));
        *(int*)last = *(int*)last + 4;
    }

    internal unsafe static void OrphanRange(std.uh* e, ug** first, ug** last)
    {
    }

    /// <summary>
    /// The byte count is last − first, computed on byte pointers, so an empty range copies 0 bytes
    /// and returns dest unchanged. The returned pointer is dest plus that byte count.
    /// </summary>
    internal unsafe static ug** MemmoveRange(ug** first, ug** last, ug** dest)
    {
        sbyte* source = (sbyte*)first;
        sbyte* sourceEnd = (sbyte*)last;
        sbyte* target = (sbyte*)dest;
        uint count = (uint)(int)(sourceEnd - source);
        memmove(target, source, count);
        return (ug**)(target + (int)count);
    }

    internal unsafe static ug** ForwardValue(ug** value)
    {
        return value;
    }

    internal unsafe static ug** ForwardArgument(ug** value)
    {
        return value;
    }

    internal unsafe static void ConstructElement(std.ui* allocator, ug** pointer, ug** value)
    {
        *(int*)@new(4u, (void*)pointer) = *(int*)ForwardArgument(value);
    }

    /// <summary>
    /// Uses the same offset-4 address identity test as the other IsDataInterface overloads.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsDataInterface(un* e, void* pObj)
    {
        return pObj == (void*)(uint)(*(int*)((byte*)e + 4));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsDataInterface(ul* e, void* pObj)
    {
        return pObj == (void*)(uint)(*(int*)((byte*)e + 4));
    }

    /// <summary>
    /// Takes ownership of newVector. csv runs on the container first. If a buffer exists, its
    /// elements are destroyed and it is released using its capacity (end − first) &gt;&gt; 2; for
    /// example, 40 bytes means 10 slots. A null first skips the release. Finally, first, last and
    /// end become newVector, newVector + newSize*4 and newVector + newCapacity*4.
    /// </summary>
    internal unsafe static void ChangeArray(std.uh* e, ug** newVector, uint newSize, uint newCapacity)
    {
        std.uk* data = (std.uk*)e;
        ug*** first = (ug***)data;
        ug*** last = (ug***)((byte*)data + 4);
        ug*** end = (ug***)((byte*)data + 8);
        csv((std._Container_base0*)data);
        if (*(int*)first != 0)
        {
            DestroyRange(e, (ug**)(*(int*)first), (ug**)(*(int*)last));
            Deallocate(GetAllocator(e), (ug**)(*(int*)first), (uint)(*(int*)end - *(int*)first >> 2));
        }
        *(int*)first = (int)newVector;
        *(int*)last = (int)((byte*)newVector + (int)newSize * 4);
        *(int*)end = (int)((byte*)newVector + (int)newCapacity * 4);
    }

    /// <summary>
    /// Grows by half the current capacity, but never past max (from gmv). The test oldCapacity &gt;
    /// max − oldCapacity/2 avoids the overflow that adding first could cause. Examples: capacity 10
    /// and newSize 11 gives 15; capacity 1 and newSize 2 gives 1+0 = 1, which is below 2, so 2;
    /// capacity 0 and newSize 1 gives 1.
    /// </summary>
    internal unsafe static uint CalculateGrowth(std.uh* e, uint newSize)
    {
        uint oldCapacity = Capacity(e);
        uint max = gmv(e);
        if (oldCapacity > max - oldCapacity / 2)
        {
            return max;
        }
        uint geometric = oldCapacity + oldCapacity / 2;
        if (geometric < newSize)
        {
            return newSize;
        }
        return geometric;
    }

    internal unsafe static void DestroyRange(std.uh* e, ug** first, ug** last)
    {
        DestroyRange(first, last, GetAllocator(e));
    }

    internal unsafe static ug** UninitializedMove(std.uh* e, ug** first, ug** last, ug** dest)
    {
        return gnd(first, last, dest, GetAllocator(e));
    }

    internal unsafe static ug** Allocate(std.ui* e, uint count)
    {
        return (ug**)dfp(dld(count));
    }

    /// <summary>
    /// Passes the byte size count*4 to dfi. count must therefore be the slot capacity the block was
    /// allocated with, and ChangeArray supplies it that way.
    /// </summary>
    internal unsafe static void Deallocate(std.ui* e, ug** pointer, uint count)
    {
        dfi((void*)pointer, count * 4u);
    }

    internal unsafe static std.ui* GetAllocatorConst(std.uh* e)
    {
        return PairFirstConst((std.uj*)e);
    }

    /// <summary>
    /// The tag argument is ignored. Like UninitializedMove, this hands the range and allocator to
    /// gnd but discards its result.
    /// </summary>
    internal unsafe static void MoveElements(std.uh* e, ug** first, ug** last, ug** dest, std.ay tag)
    {
        gnd(first, last, dest, GetAllocator(e));
    }

    /// <summary>
    /// Converts the byte distance between end and first into slots. For example, first 0x1000 and
    /// end 0x1020 gives 32 bytes, which is 8 slots. If both pointers are zero, the result is 0.
    /// </summary>
    internal unsafe static uint Capacity(std.uh* e)
    {
        std.uk* data = (std.uk*)e;
        return (uint)(*(int*)((byte*)data + 8) - *(int*)data >> 2);
    }

    /// <summary>
    /// 0x3FFFFFFF × 4 = 0xFFFFFFFC, so the byte size for any count up to this value fits in 32
    /// bits.
    /// </summary>
    internal unsafe static uint MaxSize(std.ui* allocator)
    {
        return 0x3FFFFFFF;
    }

    internal unsafe static std.ui* PairFirstConst(std.uj* e)
    {
        return (std.ui*)e;
    }

    /// <summary>
    /// Elements are raw pointers, so destroying a range does nothing. The DestroyRange call in
    /// ChangeArray therefore has no effect on the data.
    /// </summary>
    internal unsafe static void DestroyRange(ug** first, ug** last, std.ui* allocator)
    {
    }

    /// <summary>
    /// Reads the element pointer stored at the iterator's address.
    /// </summary>
    internal unsafe static ug** Dereference(ug*** iterator)
    {
        return (ug**)(*(int*)iterator);
    }

    /// <summary>
    /// Follows the same pattern as the position sink: free the handle, then release 4 bytes only
    /// when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DeletingDestruct(MelraLia.MSpeedEvents* e, uint flags)
    {
        Destruct(e);
        if ((flags & 1) != 0)
        {
            delete(e, 4u);
        }
        return e;
    }

    internal unsafe static MelraLia.MSpeedEvents* Construct(MelraLia.MSpeedEvents* e)
    {
        AllocRoot((ur*)e, null);
        return e;
    }

    internal unsafe static void Destruct(MelraLia.MSpeedEvents* e)
    {
        FreeRoot((ur*)e);
    }

    /// <summary>
    /// Passes the raw ushort speed unchanged to the MSpeed bound to this sink.
    /// </summary>
    internal unsafe static void OnValueChange(MelraLia.MSpeedEvents* e, ushort speed)
    {
        MelraLia.MSpeed mSpeed = GetTarget((ur*)e);
        mSpeed.OnValueChange(speed);
    }

    [SecuritySafeCritical]
    internal unsafe static MelraLia.MSpeed GetTarget(ur* e)
    {
        MelraLia.MSpeed mSpeed = (MelraLia.MSpeed)((GCHandle)(IntPtr)(*(int*)e)).Target;
        return mSpeed;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static ur* SetTarget(ur* e, MelraLia.MSpeed t)
    {
        GCHandle handle = (GCHandle)(IntPtr)(*(int*)e);
        handle.Target = t;
        return e;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeRoot(ur* e)
    {
        ((GCHandle)(IntPtr)(*(int*)e)).Free();
        *(int*)e = 0;
    }

    internal unsafe static ur* AllocRoot(ur* e, MelraLia.MSpeed t)
    {
        *(int*)e = (int)((IntPtr)GCHandle.Alloc(t)).ToPointer();
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsDataInterface(us* e, void* pObj)
    {
        return pObj == (void*)(uint)(*(int*)((byte*)e + 4));
    }

    /// <summary>
    /// Zeroes three consecutive doubles at offsets 0, 8 and 16, covering 24 bytes.
    /// </summary>
    internal unsafe static FennoRex.MoveStepSizePara* Construct(FennoRex.MoveStepSizePara* e)
    {
        *(double*)e = 0.0;
        *(double*)((byte*)e + 8) = 0.0;
        *(double*)((byte*)e + 16) = 0.0;
        return e;
    }

    internal unsafe static void* DeletingDestruct(MelraLia.MMoveStepEvents* e, uint flags)
    {
        Destruct(e);
        if ((flags & 1) != 0)
        {
            delete(e, 4u);
        }
        return e;
    }

    /// <summary>
    /// Allocates a null-target handle. SetTarget must attach the MMoveStep before OnGradeChange
    /// fires.
    /// </summary>
    internal unsafe static MelraLia.MMoveStepEvents* Construct(MelraLia.MMoveStepEvents* e)
    {
        AllocRoot((uw*)e, null);
        return e;
    }

    internal unsafe static void Destruct(MelraLia.MMoveStepEvents* e)
    {
        FreeRoot((uw*)e);
    }

    /// <summary>
    /// The grade is converted by its numeric value, so both enums must keep matching underlying
    /// values.
    /// </summary>
    internal unsafe static void OnGradeChange(MelraLia.MMoveStepEvents* e, FennoRex.MoveStepGrade grade)
    {
        MelraLia.MMoveStep mMoveStep = GetTarget((uw*)e);
        mMoveStep.OnGradeChange((MelraLia.M_MoveStepGrade)grade);
    }

    [SecuritySafeCritical]
    internal unsafe static MelraLia.MMoveStep GetTarget(uw* e)
    {
        MelraLia.MMoveStep mMoveStep = (MelraLia.MMoveStep)((GCHandle)(IntPtr)(*(int*)e)).Target;
        return mMoveStep;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static uw* SetTarget(uw* e, MelraLia.MMoveStep t)
    {
        GCHandle handle = (GCHandle)(IntPtr)(*(int*)e);
        handle.Target = t;
        return e;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeRoot(uw* e)
    {
        ((GCHandle)(IntPtr)(*(int*)e)).Free();
        *(int*)e = 0;
    }

    internal unsafe static uw* AllocRoot(uw* e, MelraLia.MMoveStep t)
    {
        *(int*)e = (int)((IntPtr)GCHandle.Alloc(t)).ToPointer();
        return e;
    }

    /// <summary>
    /// Starts the same set of array helpers for uz* elements, using the same 4-byte slots and the
    /// same first/last/end offsets as the ug version.
    /// </summary>
    internal unsafe static uz** IteratorPointer(std.uy* e)
    {
        return IteratorPointer((std.uv*)e);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual(std.uv* e, std.uv* right)
    {
        return !IteratorEqual(e, right);
    }

    internal unsafe static std.uy* VectorEnd(std.va* e, std.uy* i)
    {
        std.vd* data = (std.vd*)e;
        ConstructIterator(i, (uz**)(*(int*)((byte*)data + 4)), (std._Container_base0*)AddressOf(data));
        return i;
    }

    internal unsafe static std.uy* VectorBegin(std.va* e, std.uy* i)
    {
        std.vd* data = (std.vd*)e;
        ConstructIterator(i, (uz**)(*(int*)data), (std._Container_base0*)AddressOf(data));
        return i;
    }

    internal unsafe static std.uy* ConstructIterator(std.uy* e, uz** pointer, std._Container_base0* container)
    {
        ConstructIterator((std.uv*)e, pointer, container);
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual(std.uv* e, std.uv* right)
    {
        CheckCompatible(e, right);
        return *(int*)e == *(int*)right;
    }

    internal unsafe static std.uv* IteratorIncrement(std.uv* e)
    {
        *(int*)e = *(int*)e + 4;
        return e;
    }

    internal unsafe static uz** IteratorPointer(std.uv* e)
    {
        return (uz**)(*(int*)e);
    }

    internal unsafe static std.uv* ConstructIterator(std.uv* e, uz** pointer, std._Container_base0* container)
    {
        *(int*)e = (int)pointer;
        csx((std._Iterator_base0*)e, (void*)container);
        return e;
    }

    internal unsafe static std.vb* GetAllocator(std.va* e)
    {
        return PairFirst((std.vc*)e);
    }

    internal unsafe static void CheckCompatible(std.uv* e, std.uv* right)
    {
    }

    internal unsafe static std.vb* PairFirst(std.vc* e)
    {
        return (std.vb*)e;
    }

    internal unsafe static std.vd* AddressOf(std.vd* value)
    {
        return value;
    }

    internal unsafe static uz** CopyRange(uz** first, uz** last, uz** dest)
    {
        return MemmoveRange(first, last, dest);
    }

    internal unsafe static uz** UnfancyPointer(uz** pointer)
    {
        return pointer;
    }

    internal unsafe static void DestroyElement(std.vb* allocator, uz** pointer)
    {
    }

    internal unsafe static void PushBack(std.va* e, uz** value)
    {
        EmplaceBack(e, ForwardValue(value));
    }

    /// <summary>
    /// Same spare-capacity test as the ug version. A full array is handed to gpi instead of gmg.
    /// </summary>
    internal unsafe static void EmplaceBack(std.va* e, uz** value)
    {
        std.vd* data = (std.vd*)e;
        uz*** last = (uz***)((byte*)data + 4);
        if (*(int*)last != *(int*)((byte*)data + 8))
        {
            EmplaceBackWithUnusedCapacity(e, ForwardArgument(value));
        }
        else
        {
            gpi(e, (uz**)(*(int*)last), ForwardArgument(value));
        }
    }

    internal unsafe static void EmplaceBackWithUnusedCapacity(std.va* e, uz** value)
    {
        std.vd* data = (std.vd*)e;
        uz*** last = (uz***)((byte*)data + 4);
        ConstructElement(GetAllocator(e), UnfancyPointer((uz**)(*(int*)last)), ForwardArgument(value));
        OrphanRange(e, (uz**)(*(int*)last), (uz**)(*(int*)last));
        *(int*)last = *(int*)last + 4;
    }

    internal unsafe static void OrphanRange(std.va* e, uz** first, uz** last)
    {
    }

    /// <summary>
    /// Same byte-count copy as the ug MemmoveRange. An empty range returns dest unchanged.
    /// </summary>
    internal unsafe static uz** MemmoveRange(uz** first, uz** last, uz** dest)
    {
        sbyte* source = (sbyte*)first;
        sbyte* sourceEnd = (sbyte*)last;
        sbyte* target = (sbyte*)dest;
        uint count = (uint)(int)(sourceEnd - source);
        memmove(target, source, count);
        return (uz**)(target + (int)count);
    }

    internal unsafe static uz** ForwardValue(uz** value)
    {
        return value;
    }

    internal unsafe static uz** ForwardArgument(uz** value)
    {
        return value;
    }

    internal unsafe static void ConstructElement(std.vb* allocator, uz** pointer, uz** value)
    {
        *(int*)@new(4u, (void*)pointer) = *(int*)ForwardArgument(value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsDataInterface(ve* e, void* pObj)
    {
        return pObj == (void*)(uint)(*(int*)((byte*)e + 4));
    }

    /// <summary>
    /// Same buffer replacement as the ug ChangeArray. The old block is released only when first is
    /// non-null, and it is sized from its own capacity.
    /// </summary>
    internal unsafe static void ChangeArray(std.va* e, uz** newVector, uint newSize, uint newCapacity)
    {
        std.vd* data = (std.vd*)e;
        uz*** first = (uz***)data;
        uz*** last = (uz***)((byte*)data + 4);
        uz*** end = (uz***)((byte*)data + 8);
        csv((std._Container_base0*)data);
        if (*(int*)first != 0)
        {
            DestroyRange(e, (uz**)(*(int*)first), (uz**)(*(int*)last));
            Deallocate(GetAllocator(e), (uz**)(*(int*)first), (uint)(*(int*)end - *(int*)first >> 2));
        }
        *(int*)first = (int)newVector;
        *(int*)last = (int)((byte*)newVector + (int)newSize * 4);
        *(int*)end = (int)((byte*)newVector + (int)newCapacity * 4);
    }

    /// <summary>
    /// Same 1.5× rule with clamping. Here the limit comes from gpt; for example, capacity 4 and
    /// newSize 5 gives 6.
    /// </summary>
    internal unsafe static uint CalculateGrowth(std.va* e, uint newSize)
    {
        uint oldCapacity = Capacity(e);
        uint max = gpt(e);
        if (oldCapacity > max - oldCapacity / 2)
        {
            return max;
        }
        uint geometric = oldCapacity + oldCapacity / 2;
        if (geometric < newSize)
        {
            return newSize;
        }
        return geometric;
    }

    internal unsafe static void DestroyRange(std.va* e, uz** first, uz** last)
    {
        DestroyRange(first, last, GetAllocator(e));
    }

    internal unsafe static uz** UninitializedMove(std.va* e, uz** first, uz** last, uz** dest)
    {
        return gqb(first, last, dest, GetAllocator(e));
    }

    internal unsafe static uz** Allocate(std.vb* e, uint count)
    {
        return (uz**)dfp(dld(count));
    }

    internal unsafe static void Deallocate(std.vb* e, uz** pointer, uint count)
    {
        dfi((void*)pointer, count * 4u);
    }

    internal unsafe static std.vb* GetAllocatorConst(std.va* e)
    {
        return PairFirstConst((std.vc*)e);
    }

    /// <summary>
    /// Ignores the tag and hands the range to gqb, discarding the returned pointer.
    /// </summary>
    internal unsafe static void MoveElements(std.va* e, uz** first, uz** last, uz** dest, std.ay tag)
    {
        gqb(first, last, dest, GetAllocator(e));
    }

    internal unsafe static uint Capacity(std.va* e)
    {
        std.vd* data = (std.vd*)e;
        return (uint)(*(int*)((byte*)data + 8) - *(int*)data >> 2);
    }

    internal unsafe static uint MaxSize(std.vb* allocator)
    {
        return 0x3FFFFFFF;
    }

    internal unsafe static std.vb* PairFirstConst(std.vc* e)
    {
        return (std.vb*)e;
    }

    internal unsafe static void DestroyRange(uz** first, uz** last, std.vb* allocator)
    {
    }

    internal unsafe static uz** Dereference(uz*** iterator)
    {
        return (uz**)(*(int*)iterator);
    }

    /// <summary>
    /// Frees the run-mode handle and releases 4 bytes only when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DeletingDestruct(MelraLia.MRunModeEvents* e, uint flags)
    {
        Destruct(e);
        if ((flags & 1) != 0)
        {
            delete(e, 4u);
        }
        return e;
    }

    internal unsafe static MelraLia.MRunModeEvents* Construct(MelraLia.MRunModeEvents* e)
    {
        AllocRoot((vk*)e, null);
        return e;
    }

    internal unsafe static void Destruct(MelraLia.MRunModeEvents* e)
    {
        FreeRoot((vk*)e);
    }

    /// <summary>
    /// Converts the run mode by its numeric value into M_RunMode before forwarding it to the bound
    /// MRunMode.
    /// </summary>
    internal unsafe static void OnModeChange(MelraLia.MRunModeEvents* e, FennoRex.RunMode runMode)
    {
        MelraLia.MRunMode mRunMode = GetTarget((vk*)e);
        mRunMode.OnModeChange((MelraLia.M_RunMode)runMode);
    }

    [SecuritySafeCritical]
    internal unsafe static MelraLia.MRunMode GetTarget(vk* e)
    {
        MelraLia.MRunMode mRunMode = (MelraLia.MRunMode)((GCHandle)(IntPtr)(*(int*)e)).Target;
        return mRunMode;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static vk* SetTarget(vk* e, MelraLia.MRunMode t)
    {
        GCHandle handle = (GCHandle)(IntPtr)(*(int*)e);
        handle.Target = t;
        return e;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeRoot(vk* e)
    {
        ((GCHandle)(IntPtr)(*(int*)e)).Free();
        *(int*)e = 0;
    }

    internal unsafe static vk* AllocRoot(vk* e, MelraLia.MRunMode t)
    {
        *(int*)e = (int)((IntPtr)GCHandle.Alloc(t)).ToPointer();
        return e;
    }

    /// <summary>
    /// Starts a third set of array helpers for vn* elements, using the same offset-0 iterator field
    /// and 4-byte step as the other two sets.
    /// </summary>
    internal unsafe static vn** IteratorPointer(std.vm* e)
    {
        return IteratorPointer((std.vj*)e);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual(std.vj* e, std.vj* right)
    {
        return !IteratorEqual(e, right);
    }

    /// <summary>
    /// The end iterator is built from offset 4 of the container, which matches the layout the other
    /// two sets use.
    /// </summary>
    internal unsafe static std.vm* VectorEnd(std.vo* e, std.vm* i)
    {
        std.vr* data = (std.vr*)e;
        ConstructIterator(i, (vn**)(*(int*)((byte*)data + 4)), (std._Container_base0*)AddressOf(data));
        return i;
    }

    internal unsafe static std.vm* VectorBegin(std.vo* e, std.vm* i)
    {
        std.vr* data = (std.vr*)e;
        ConstructIterator(i, (vn**)(*(int*)data), (std._Container_base0*)AddressOf(data));
        return i;
    }

    internal unsafe static std.vm* ConstructIterator(std.vm* e, vn** pointer, std._Container_base0* container)
    {
        ConstructIterator((std.vj*)e, pointer, container);
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual(std.vj* e, std.vj* right)
    {
        CheckCompatible(e, right);
        return *(int*)e == *(int*)right;
    }

    internal unsafe static std.vj* IteratorIncrement(std.vj* e)
    {
        *(int*)e = *(int*)e + 4;
        return e;
    }

    internal unsafe static vn** IteratorPointer(std.vj* e)
    {
        return (vn**)(*(int*)e);
    }

    internal unsafe static std.vj* ConstructIterator(std.vj* e, vn** pointer, std._Container_base0* container)
    {
        *(int*)e = (int)pointer;
        csx((std._Iterator_base0*)e, (void*)container);
        return e;
    }

    internal unsafe static std.vp* GetAllocator(std.vo* e)
    {
        return PairFirst((std.vq*)e);
    }

    internal unsafe static void CheckCompatible(std.vj* e, std.vj* right)
    {
    }

    internal unsafe static std.vp* PairFirst(std.vq* e)
    {
        return (std.vp*)e;
    }

    internal unsafe static std.vr* AddressOf(std.vr* value)
    {
        return value;
    }

    /// <summary>
    /// Unlike the ug and uz versions, this copy goes through grn rather than MemmoveRange.
    /// </summary>
    internal unsafe static vn** CopyRange(vn** first, vn** last, vn** dest)
    {
        return grn(first, last, dest);
    }

    internal unsafe static vn** UnfancyPointer(vn** pointer)
    {
        return pointer;
    }

    /// <summary>
    /// Empty body, so destroying a single element does nothing, just as in the other two sets.
    /// </summary>
    internal unsafe static void DestroyElement(std.vp* allocator, vn** pointer)
    {
    }
}
