/*
 * Provides low-level helpers that construct, zero, copy and tear down native structures by raw
 * byte offsets, and that connect native event objects to managed MelraLia objects. Several
 * growable arrays are kept as three 4-byte addresses: the first element, one past the last
 * element, and the end of capacity. Their push, clear, capacity and iterator helpers read and
 * write those three slots directly. Two maps share a node layout of three link addresses followed
 * by a value at offset 16, and each is cleared by resetting its head node to point at itself.
 * Managed objects are reached through a GCHandle stored as a 32-bit value in the first word of an
 * event object, so the handle must be allocated before it is read or set, and freed only once.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Passes the range and the allocator from ekd to DestroyEcatAdDaStateRange. That method has an
	/// empty body, so no per-element teardown runs here.
	/// </summary>
	internal static unsafe void DestroyEcatAdDaStates(std.lt* self, _EcatAdDaState_* _First, _EcatAdDaState_* _Last)
	{
		DestroyEcatAdDaStateRange(_First, _Last, ekd(self));
	}

	internal static unsafe void DeallocateEcatAdDaStates(std.lu* self, _EcatAdDaState_* _Ptr, uint _Count)
	{
		// Storage is sized at 40 bytes per element, so a count of 3 hands dfi 120 bytes.
		dfi(_Ptr, _Count * 40);
	}

	/// <summary>
	/// The allocator sits at the same address as its owner, so the cast returns self unchanged.
	/// </summary>
	internal static unsafe std.lu* GetEcatAdDaStateAllocator(std.lv* self)
	{
		return (std.lu*)self;
	}

	/// <summary>
	/// Sets up the allocator and then zeroes the three array slots at the same address; the tag
	/// selects this no-argument form.
	/// </summary>
	internal static unsafe std.lv* ConstructEcatAdDaStatePair(std.lv* self, std._Zero_then_variadic_args_t tag)
	{
		ConstructEcatAdDaStateAllocator((std.lu*)self);
		InitEcatAdDaStateVectorData((std.lw*)self);
		return self;
	}

	internal static unsafe void DestroyEcatAdDaStateRange(_EcatAdDaState_* _First, _EcatAdDaState_* _Last, std.lu* _Al)
	{
	}

	/// <summary>
	/// Zeroing the first, last and end addresses gives an empty array whose size and capacity are
	/// both 0.
	/// </summary>
	internal static unsafe std.lw* InitEcatAdDaStateVectorData(std.lw* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe std.lu* ConstructEcatAdDaStateAllocator(std.lu* self)
	{
		return self;
	}

	internal static unsafe _EIPSlaveInfo_* ConstructEipSlaveInfo(_EIPSlaveInfo_* self)
	{
		ekm(self);
		return self;
	}

	/// <summary>
	/// Only the first byte is cleared.
	/// </summary>
	internal static unsafe void InitEipSlaveManageState(_EIPSlaveManageState_* self)
	{
		*(sbyte*)self = 0;
	}

	internal static unsafe _EIPSlaveConnState_* ConstructEipSlaveConnState(_EIPSlaveConnState_* self)
	{
		ekq(self);
		return self;
	}

	internal static unsafe _VISION_ONETOMORE_TEULERPOS_* ConstructEulerPos(_VISION_ONETOMORE_TEULERPOS_* self)
	{
		ekt(self);
		return self;
	}

	internal static unsafe _VISION_ONETOMORE_TPIXELDATA_* ConstructPixelData(_VISION_ONETOMORE_TPIXELDATA_* self)
	{
		ekv(self);
		return self;
	}

	/// <summary>
	/// Builds the Euler-position part at offset 4 and the pixel-data part at offset 28 first.
	/// InitVisionData then zeroes the scalar fields and also runs ekt and ekv on those two parts.
	/// </summary>
	internal static unsafe _VISION_ONETOMORE_VISIONDATA_* ConstructVisionData(_VISION_ONETOMORE_VISIONDATA_* self)
	{
		ConstructEulerPos((_VISION_ONETOMORE_TEULERPOS_*)((nint)self + 4));
		ConstructPixelData((_VISION_ONETOMORE_TPIXELDATA_*)((nint)self + 28));
		InitVisionData(self);
		return self;
	}

	/// <summary>
	/// The layout is two shorts at 0 and 2, parts at 4 and 28, an 8-byte value at 40 and a short at
	/// 48. The record ends at byte 50, which matches the stride used by InitDetectVisionData.
	/// </summary>
	internal static unsafe void InitVisionData(_VISION_ONETOMORE_VISIONDATA_* self)
	{
		*(short*)self = 0;
		*(short*)((nint)self + 2) = 0;
		ekt((_VISION_ONETOMORE_TEULERPOS_*)((nint)self + 4));
		ekv((_VISION_ONETOMORE_TPIXELDATA_*)((nint)self + 28));
		*(long*)((nint)self + 40) = 0L;
		*(short*)((nint)self + 48) = 0;
	}

	internal static unsafe void InitDetectVisionData(_VISION_ONETOMORE_DETECT_VISIONDATA_* self)
	{
		*(sbyte*)self = 0;
		// Records follow a one-byte leading field, so entry i starts at 1 + 50*i. The last entry,
		// i = 49, starts at byte 2451, and the whole block spans 2501 bytes.
		for (int i = 0; i < 50; i++)
		{
			InitVisionData((_VISION_ONETOMORE_VISIONDATA_*)((nint)self + 1 + i * 50));
		}
	}

	internal static unsafe _VISION_DETECT_MASTER_DATA_* ConstructDetectMasterData(_VISION_DETECT_MASTER_DATA_* self)
	{
		InitDetectMasterData(self);
		return self;
	}

	/// <summary>
	/// Zeroes a short at offset 0 and six floats at offsets 2, 6, 10, 14, 18 and 22. That is 26
	/// bytes in all, the stride InitDetectData steps by.
	/// </summary>
	internal static unsafe void InitDetectMasterData(_VISION_DETECT_MASTER_DATA_* self)
	{
		*(short*)self = 0;
		for (int i = 0; i < 6; i++)
		{
			(*(float*)((nint)self + 2 + i * 4)) = 0f;
		}
	}

	internal static unsafe void InitDetectData(_VISION_DETECT_DATA_* self)
	{
		*(sbyte*)self = 0;
		for (int i = 0; i < 50; i++)
		{
			// Entry i starts at 1 + 26*i, so entry 49 starts at byte 1275 and the block spans 1301
			// bytes.
			InitDetectMasterData((_VISION_DETECT_MASTER_DATA_*)((nint)self + 1 + i * 26));
		}
	}

	/// <summary>
	/// Always runs teardown, which frees the GCHandle. The 4-byte object storage is released only
	/// when bit 0 of flags is set; with flags 0 the memory stays with the caller. Self is returned
	/// in both cases.
	/// </summary>
	internal static unsafe void* DeleteFollowCraftEvents(MelraLia.MFollowCraftEvents* self, uint flags)
	{
		DestroyFollowCraftEvents(self);
		if ((flags & 1U) != 0)
		{
			delete(self, 4u);
		}
		return self;
	}

	internal static unsafe MelraLia.MFollowCraftEvents* ConstructFollowCraftEvents(MelraLia.MFollowCraftEvents* self)
	{
		// The handle is allocated with a null target, so GetFollowCraft returns null until
		// SetFollowCraft attaches an object.
		AllocFollowCraftHandle((lz*)self, null);
		return self;
	}

	internal static unsafe void DestroyFollowCraftEvents(MelraLia.MFollowCraftEvents* self)
	{
		FreeFollowCraftHandle((lz*)self);
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe MelraLia.MFollowCraft GetFollowCraft(lz* self)
	{
		MelraLia.MFollowCraft mFollowCraft;
		// The first 4 bytes hold the handle value written by AllocFollowCraftHandle. The cast
		// below throws InvalidCastException if the target is of another type.
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)value;
		mFollowCraft = (MelraLia.MFollowCraft)gCHandle.Target;
		return mFollowCraft;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe lz* SetFollowCraft(lz* self, MelraLia.MFollowCraft t)
	{
		lz* result;
		// Changes the target of the existing handle rather than allocating a new one, so the
		// stored handle value stays the same.
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = t;
		result = self;
		return result;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeFollowCraftHandle(lz* self)
	{
		// After Free the slot is set to 0, which GCHandle treats as unallocated. Each allocation
		// must therefore be freed once; a second call throws InvalidOperationException.
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)self = 0;
	}

	internal static unsafe lz* AllocFollowCraftHandle(lz* self, MelraLia.MFollowCraft t)
	{
		// GCHandle.Alloc without a type argument makes a normal handle, which keeps the target
		// reachable without pinning it. The handle value is then stored in the first 4 bytes.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	internal static unsafe mc** GetPointerIteratorValue(std.mb* self)
	{
		// The iterator's first word is the address of the current element.
		mc** result = GetPointerUncheckedValue((std.ly*)self);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerIteratorNotEquals(std.ly* self, std.ly* _Right)
	{
		int num;
		// Returns the inverse of PointerIteratorEquals.
		if (!PointerIteratorEquals(self, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		bool result = (byte)num != 0;
		return result;
	}

	internal static unsafe std.mb* PointerVectorEnd(std.md* self, std.mb* result)
	{
		std.mg* val = (std.mg*)self;
		// The end iterator wraps the last address at offset 4, while PointerVectorBegin uses the
		// first address at offset 0; both pass the array's own address along as the container.
		ConstructPointerIterator(result, (mc**)*(int*)((nint)val + 4), (std._Container_base0*)AddressOfPointerData(val));
		return result;
	}

	internal static unsafe std.mb* PointerVectorBegin(std.md* self, std.mb* result)
	{
		std.mg* val = (std.mg*)self;
		ConstructPointerIterator(result, (mc**)*(int*)val, (std._Container_base0*)AddressOfPointerData(val));
		return result;
	}

	internal static unsafe std.mb* ConstructPointerIterator(std.mb* self, mc** ptr, std._Container_base0* container)
	{
		// Delegates to the unchecked iterator, which stores the element address and hands the
		// container to csx.
		ConstructPointerUncheckedIterator((std.ly*)self, ptr, container);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerIteratorEquals(std.ly* self, std.ly* _Right)
	{
		// CheckPointerIteratorCompat has an empty body, so equality comes down to comparing the
		// two stored element addresses.
		CheckPointerIteratorCompat(self, _Right);
		int num;
		if (*(int*)self == *(int*)_Right)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		bool result = (byte)num != 0;
		return result;
	}

	internal static unsafe std.ly* IncrementPointerIterator(std.ly* self)
	{
		*(int*)self += 4;
		return self;
	}

	internal static unsafe mc** GetPointerUncheckedValue(std.ly* self)
	{
		return (mc**)*(int*)self;
	}

	internal static unsafe std.ly* ConstructPointerUncheckedIterator(std.ly* self, mc** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		csx((std._Iterator_base0*)self, _Pvector);
		return self;
	}

	internal static unsafe std.me* GetPointerAllocator(std.md* self)
	{
		std.me* result = GetPointerAllocatorFromPair((std.mf*)self);
		return result;
	}

	internal static unsafe void CheckPointerIteratorCompat(std.ly* self, std.ly* _Right)
	{
	}

	internal static unsafe std.me* GetPointerAllocatorFromPair(std.mf* self)
	{
		return (std.me*)self;
	}

	internal static unsafe std.mg* AddressOfPointerData(std.mg* _Val)
	{
		std.mg* mg = _Val;
		return mg;
	}

	internal static unsafe mc** CopyPointers(mc** _First, mc** _Last, mc** _Dest)
	{
		// Delegates to a raw byte move, with no per-element copying.
		mc** result = CopyPointerBytes(_First, _Last, _Dest);
		return result;
	}

	internal static unsafe mc** UnfancyPointer(mc** _Ptr)
	{
		mc** pointer = _Ptr;
		return pointer;
	}

	internal static unsafe void DestroyPointerElement(std.me* allocator, mc** _Ptr)
	{
	}

	internal static unsafe void PushBackPointer(std.md* self, mc** _Val)
	{
		// Both forwarding helpers return their argument unchanged.
		EmplaceBackPointer(self, ForwardPointer(_Val));
	}

	internal static unsafe void EmplaceBackPointer(std.md* self, mc** value)
	{
		std.mg* val = (std.mg*)self;
		mc*** ptr = (mc***)((nint)val + 4);
		// Room remains when last differs from end. For example, first = A, last = A+8 and end =
		// A+16 hold 2 of 4 slots, so the value is written in place at A+8. When last equals end,
		// emt receives the insert position and the value instead.
		if (*(int*)ptr != *(int*)((nint)val + 8))
		{
			EmplaceBackPointerWithUnusedCapacity(self, ForwardPointerArgument(value));
		}
		else
		{
			emt(self, (mc**)*(int*)ptr, ForwardPointerArgument(value));
		}
	}

	internal static unsafe void EmplaceBackPointerWithUnusedCapacity(std.md* self, mc** value)
	{
		std.mg* val = (std.mg*)self;
		mc*** ptr = (mc***)((nint)val + 4);
		// Writes the value at the current last address; last then moves ahead by 4 bytes.
		// OrphanPointerRange has an empty body, so it changes nothing in between.
		ConstructPointerElement(GetPointerAllocator(self), UnfancyPointer((mc**)*(int*)ptr), ForwardPointerArgument(value));
		OrphanPointerRange(self, (mc**)*(int*)ptr, (mc**)*(int*)ptr);
		*(int*)ptr += 4;
	}

	internal static unsafe void OrphanPointerRange(std.md* self, mc** _First, mc** _Last)
	{
	}

	internal static unsafe mc** CopyPointerBytes(mc** _First, mc** _Last, mc** _Dest)
	{
		sbyte* ptr = (sbyte*)_First;
		sbyte* value = (sbyte*)_Last;
		sbyte* ptr2 = (sbyte*)_Dest;
		// The byte count is the distance from last to first. For three pointers that is 12 bytes,
		// and the return value is dest + 12.
		uint num = (uint)(int)((nint)value - (nint)ptr);
		// memmove allows the source and destination ranges to overlap, so elements can be shifted
		// within one block.
		Module1.memmove(ptr2, ptr, num);
		mc** result = (mc**)((nint)ptr2 + (int)num);
		return result;
	}

	internal static unsafe mc** ForwardPointer(mc** _Arg)
	{
		mc** pointer = _Arg;
		return pointer;
	}

	internal static unsafe mc** ForwardPointerArgument(mc** _Arg)
	{
		mc** pointer = _Arg;
		return pointer;
	}

	internal static unsafe void ConstructPointerElement(std.me* allocator, mc** _Ptr, mc** value)
	{
		*(int*)@new(4u, _Ptr) = *(int*)ForwardPointerArgument(value);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameObject(mi* self, void* pObj)
	{
		int num;
		// Compares pObj with the 32-bit word at offset 4, zero-extended to native width.
		if ((nint)pObj == (nint)(uint)(*(int*)((nint)self + 4)))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		bool result = (byte)num != 0;
		return result;
	}

	/// <summary>
	/// Moves the array onto a new block and sets first, last and end from the new block's size and
	/// capacity. For example, a block at B with size 3 and capacity 6 gives last = B+12 and end =
	/// B+24.
	/// </summary>
	internal static unsafe void ChangePointerArray(std.md* self, mc** _Newvec, uint _Newsize, uint _Newcapacity)
	{
		std.mg* ptr = (std.mg*)self;
		mc*** ptr2 = (mc***)ptr;
		mc*** ptr3 = (mc***)((nint)ptr + 4);
		mc*** ptr4 = (mc***)((nint)ptr + 8);
		csv((std._Container_base0*)ptr);
		// A first address of 0 means no block is held yet, so there is nothing to destroy or
		// release.
		if (*(int*)ptr2 != 0)
		{
			DestroyPointers(self, (mc**)*(int*)ptr2, (mc**)*(int*)ptr3);
			// The old capacity is (end - first) >> 2. A 24-byte span gives 6 elements, and dfi
			// then receives 24 bytes.
			DeallocatePointers(GetPointerAllocator(self), (mc**)*(int*)ptr2, (uint)(*(int*)ptr4 - *(int*)ptr2 >> 2));
		}
		(*(int*)ptr2) = (int)_Newvec;
		(*(int*)ptr3) = (int)((nint)_Newvec + (int)_Newsize * 4);
		(*(int*)ptr4) = (int)((nint)_Newvec + (int)_Newcapacity * 4);
	}

	internal static unsafe uint CalculatePointerGrowth(std.md* self, uint _Newsize)
	{
		uint num = PointerVectorCapacity(self);
		uint num2 = ene(self);
		uint result;
		// If growing by half would pass the limit from ene, the limit itself is returned. The test
		// compares capacity with limit - capacity/2 so the sum is never formed and cannot
		// overflow.
		if (num > num2 - num / 2)
		{
			result = num2;
		}
		else
		{
			// Grows by half or jumps straight to the requested size, whichever is larger. Capacity
			// 4 with a new size of 5 gives 6; capacity 0 with a new size of 1 gives 0, so 1 is
			// chosen.
			uint num3 = num + num / 2;
			if (num3 < _Newsize)
			{
				result = _Newsize;
			}
			else
			{
				result = num3;
			}
		}
		return result;
	}

	internal static unsafe void DestroyPointers(std.md* self, mc** _First, mc** _Last)
	{
		DestroyPointerRange(_First, _Last, GetPointerAllocator(self));
	}

	internal static unsafe mc** MovePointers(std.md* self, mc** _First, mc** _Last, mc** _Dest)
	{
		mc** result = enm(_First, _Last, _Dest, GetPointerAllocator(self));
		return result;
	}

	internal static unsafe mc** AllocatePointers(std.me* allocator, uint _Count)
	{
		// The byte size for the count comes from dld and is passed to dfp.
		mc** result = (mc**)dfp(dld(_Count));
		return result;
	}

	internal static unsafe void DeallocatePointers(std.me* allocator, mc** _Ptr, uint _Count)
	{
		// Element size is 4 bytes, so 10 pointers release 40 bytes.
		dfi(_Ptr, _Count * 4);
	}

	internal static unsafe std.me* GetPointerAllocatorConst(std.md* self)
	{
		std.me* result = GetPointerAllocatorFromPairConst((std.mf*)self);
		return result;
	}

	internal static unsafe void MovePointersNoThrow(std.md* self, mc** _First, mc** _Last, mc** _Dest, std.ay tag)
	{
		// Same move as MovePointers; the tag picks this form and the end address is discarded.
		enm(_First, _Last, _Dest, GetPointerAllocator(self));
	}

	internal static unsafe uint PointerVectorCapacity(std.md* self)
	{
		std.mg* ptr = (std.mg*)self;
		// Capacity is (end - first) >> 2, so a 40-byte span reports 10.
		uint result = (uint)(*(int*)((nint)ptr + 8) - *(int*)ptr >> 2);
		return result;
	}

	internal static unsafe uint PointerAllocatorMaxSize(std.me* allocator)
	{
		// 1073741823 is 2^30 - 1, the largest count whose size in 4-byte elements (4294967292
		// bytes) still fits in a uint.
		uint result = 1073741823u;
		return result;
	}

	internal static unsafe std.me* GetPointerAllocatorFromPairConst(std.mf* self)
	{
		return (std.me*)self;
	}

	internal static unsafe void DestroyPointerRange(mc** _First, mc** _Last, std.me* _Al)
	{
	}

	internal static unsafe mc** UnwrapPointerIterator(mc*** _It)
	{
		mc** pointer = (mc**)*(int*)_It;
		return pointer;
	}

	/// <summary>
	/// Placement form: allocates nothing and returns _Where, so the caller writes the new value
	/// straight into that storage.
	/// </summary>
	internal static unsafe void* @new(uint size, void* _Where, f.__clr_placement_new_t tag = default)
	{
		void* result = _Where;
		return result;
	}

	internal static unsafe void DestroyEntryMapOwner(std.bc* self)
	{
		DestroyEntryMap((std.bt*)self);
	}

	internal static unsafe void DestroyTextMapOwner(std.bd* self)
	{
		DestroyTextMap((std.bs*)self);
	}

	/// <summary>
	/// Runs eny for teardown, and frees the 104-byte object only when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DeleteLanguagePackage(LanguagePackage* self, uint flags)
	{
		eny(self);
		if ((flags & 1U) != 0)
		{
			delete(self, 104u);
		}
		return self;
	}

	internal static unsafe void ClearTextMap(std.bs* self)
	{
		std.dq* obj = ike(self);
		OrphanTextMapNode(obj, null);
		std.dr* ptr = (std.dr*)*(int*)obj;
		// eop receives the head node's offset-4 link. Afterwards the head's links at 0, 4 and 8
		// all point back at the head, and the count at offset 4 of the map data is 0. The result
		// is an empty map that keeps its head node.
		eop(obj, GetTextMapAllocator(self), (std.dr*)*(int*)((nint)ptr + 4));
		(*(int*)((nint)ptr + 4)) = (int)ptr;
		(*(int*)ptr) = (int)ptr;
		(*(int*)((nint)ptr + 8)) = (int)ptr;
		(*(int*)((nint)obj + 4)) = 0;
	}

	internal static unsafe void DestroyTextMap(std.bs* self)
	{
		std.dq* data = ike(self);
		// Full teardown hands the map data and its allocator to eoq.
		eoq(data, GetTextMapAllocator(self));
	}

	internal static unsafe void ClearEntryMap(std.bt* self)
	{
		std.cx* obj = ikf(self);
		OrphanEntryMapNode(obj, null);
		std.cw* ptr = (std.cw*)*(int*)obj;
		// Same reset as ClearTextMap, with eor working on the entry map's node at offset 4 of the
		// head.
		eor(obj, GetEntryMapAllocator(self), (std.cw*)*(int*)((nint)ptr + 4));
		(*(int*)((nint)ptr + 4)) = (int)ptr;
		(*(int*)ptr) = (int)ptr;
		(*(int*)((nint)ptr + 8)) = (int)ptr;
		(*(int*)((nint)obj + 4)) = 0;
	}

	internal static unsafe void DestroyEntryMap(std.bt* self)
	{
		std.cx* data = ikf(self);
		eos(data, GetEntryMapAllocator(self));
	}

	internal static unsafe std.au* ConstructWideString(std.au* self, char* _Ptr)
	{
		std.au* result = dab(self, _Ptr);
		return result;
	}

	internal static unsafe std.at* ConstructString(std.at* self, sbyte* _Ptr)
	{
		std.at* result = dal(self, _Ptr);
		return result;
	}

	internal static unsafe void OrphanTextMapNode(std.dq* self, std.dr* _Ptr)
	{
	}

	internal static unsafe std.ds* GetTextMapAllocator(std.bs* self)
	{
		std.ds* result = GetTextMapAllocatorFromPair((std.em*)self);
		return result;
	}

	internal static unsafe void OrphanEntryMapNode(std.cx* self, std.cw* _Ptr)
	{
	}

	internal static unsafe std.dv* GetEntryMapAllocator(std.bt* self)
	{
		std.dv* result = GetEntryMapAllocatorFromPair((std.en*)self);
		return result;
	}

	internal static unsafe std.ds* GetTextMapAllocatorFromPair(std.em* self)
	{
		return (std.ds*)self;
	}

	internal static unsafe std.dv* GetEntryMapAllocatorFromPair(std.en* self)
	{
		return (std.dv*)self;
	}

	internal static unsafe std.gf* ConstructTextMapComparePair(std.gf* self, std._One_then_variadic_args_t tag, std.dt* _Val1, std._Zero_then_variadic_args_t* args)
	{
		ForwardTextMapCompare(_Val1);
		ConstructTextMapAllocPair((std.em*)self, *ForwardZeroArgsTag(args));
		return self;
	}

	internal static unsafe std.gg* ConstructEntryMapComparePair(std.gg* self, std._One_then_variadic_args_t tag, std.dw* _Val1, std._Zero_then_variadic_args_t* args)
	{
		ForwardEntryMapCompare(_Val1);
		ConstructEntryMapAllocPair((std.en*)self, *ForwardZeroArgsTag(args));
		return self;
	}

	internal static unsafe std.dr* AllocateTextMapNodes(std.ds* _Al0, uint _Count)
	{
		// The byte size is computed and overflow-checked by GetTextMapNodeBytes before dfp is
		// called.
		std.dr* result = (std.dr*)dfp(GetTextMapNodeBytes(_Count));
		return result;
	}

	internal static unsafe std.cw* AllocateEntryMapNodes(std.dv* _Al0, uint _Count)
	{
		std.cw* result = (std.cw*)dfp(GetEntryMapNodeBytes(_Count));
		return result;
	}

	internal static unsafe std.em* ConstructTextMapAllocPair(std.em* self, std._Zero_then_variadic_args_t tag)
	{
		ConstructTextMapAllocator((std.ds*)self);
		InitTextMapData((std.dq*)self);
		return self;
	}

	internal static unsafe std.en* ConstructEntryMapAllocPair(std.en* self, std._Zero_then_variadic_args_t tag)
	{
		ConstructEntryMapAllocator((std.dv*)self);
		InitEntryMapData((std.cx*)self);
		return self;
	}

	internal static unsafe std.dr* ExchangeTextMapNode(std.dr** _Val, std.dr** _New_val)
	{
		// Returns the old node address after storing the new one in its place.
		std.dr* result = (std.dr*)*(int*)_Val;
		(*(int*)_Val) = *(int*)_New_val;
		return result;
	}

	internal static unsafe void FreeTextMapNode(std.ds* _Al, std.dr* _Ptr)
	{
		// The value at offset 16 is destroyed with flags 0, so its memory is not freed separately.
		// It must be torn down before the node storage is released, because the value lives inside
		// that storage.
		DestroyTextMapValue(_Al, dyg((std.hb*)((nint)_Ptr + 16)));
		FreeTextMapNodeStorage(_Al, _Ptr);
	}

	internal static unsafe void FreeTextMapNodeStorage(std.ds* _Al, std.dr* _Ptr)
	{
		// The three link destructors have empty bodies; the call that follows releases one 64-byte
		// node.
		DestroyTextMapLink((std.dr**)_Ptr);
		DestroyTextMapLink((std.dr**)((nint)_Ptr + 4));
		DestroyTextMapLink((std.dr**)((nint)_Ptr + 8));
		DeallocateTextMapNodes(_Al, _Ptr, 1u);
	}

	internal static unsafe std.cw* ExchangeEntryMapNode(std.cw** _Val, std.cw** _New_val)
	{
		std.cw* result = (std.cw*)*(int*)_Val;
		(*(int*)_Val) = *(int*)_New_val;
		return result;
	}

	internal static unsafe void FreeEntryMapNode(std.dv* _Al, std.cw* _Ptr)
	{
		// Same order as FreeTextMapNode: the value at offset 16 first, then the node storage.
		DestroyEntryMapValue(_Al, dyf((std.gi*)((nint)_Ptr + 16)));
		FreeEntryMapNodeStorage(_Al, _Ptr);
	}

	internal static unsafe void FreeEntryMapNodeStorage(std.dv* _Al, std.cw* _Ptr)
	{
		DestroyEntryMapLink((std.cw**)_Ptr);
		DestroyEntryMapLink((std.cw**)((nint)_Ptr + 4));
		// Releases one 92-byte node after the empty link destructors.
		DestroyEntryMapLink((std.cw**)((nint)_Ptr + 8));
		DeallocateEntryMapNodes(_Al, _Ptr, 1u);
	}

	internal static unsafe std.dt* ForwardTextMapCompare(std.dt* _Arg)
	{
		std.dt* result = _Arg;
		return result;
	}

	internal static unsafe std._Zero_then_variadic_args_t* ForwardZeroArgsTag(std._Zero_then_variadic_args_t* _Arg)
	{
		std._Zero_then_variadic_args_t* zero_then_variadic_args_t = _Arg;
		return zero_then_variadic_args_t;
	}

	internal static unsafe std.dw* ForwardEntryMapCompare(std.dw* _Arg)
	{
		std.dw* less = _Arg;
		return less;
	}

	internal static unsafe void ConstructTextMapNodeLink(std.dr** _Obj, std.dr** value)
	{
		*(int*)@new(4u, VoidifyTextMapLink(AddressOfTextMapLink(_Obj))) = *(int*)ForwardTextMapLink(value);
	}

	internal static unsafe void ConstructEntryMapNodeLink(std.cw** _Obj, std.cw** value)
	{
		*(int*)@new(4u, VoidifyEntryMapLink(AddressOfEntryMapLink(_Obj))) = *(int*)ForwardEntryMapLink(value);
	}

	internal static uint GetTextMapNodeBytes(uint _Count)
	{
		// 67108863 is the largest count whose size at 64 bytes per node fits in a uint (67108863 *
		// 64 = 4294967232). Larger counts go to csr before the multiply. A count of 2 yields 128
		// bytes.
		if (_Count > 67108863u)
		{
			csr();
		}
		uint result = _Count * 64;
		return result;
	}

	internal static uint GetEntryMapNodeBytes(uint _Count)
	{
		// 46684427 * 92 = 4294967284 still fits in a uint, but one more node would exceed it.
		// Larger counts go to csr first.
		if (_Count > 46684427u)
		{
			csr();
		}
		uint result = _Count * 92;
		return result;
	}

	/// <summary>
	/// The head address at offset 0 and the count at offset 4 both start at 0, so no head node
	/// exists until one is stored here.
	/// </summary>
	internal static unsafe std.dq* InitTextMapData(std.dq* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void DeallocateTextMapNodes(std.ds* allocator, std.dr* _Ptr, uint _Count)
	{
		dfi(_Ptr, _Count * 64);
	}

	internal static unsafe std.ds* ConstructTextMapAllocator(std.ds* self)
	{
		return self;
	}

	internal static unsafe std.cx* InitEntryMapData(std.cx* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void DeallocateEntryMapNodes(std.dv* allocator, std.cw* _Ptr, uint _Count)
	{
		dfi(_Ptr, _Count * 92);
	}

	internal static unsafe std.dv* ConstructEntryMapAllocator(std.dv* self)
	{
		return self;
	}

	internal static unsafe void DestroyTextMapValue(std.ds* allocator, std.hb* _Ptr)
	{
		// Flags 0 means DeleteTextMapValue only runs eqg and frees no memory.
		DeleteTextMapValue(_Ptr, 0u);
	}

	internal static unsafe void DestroyTextMapLink(std.dr** _Obj)
	{
	}

	internal static unsafe void DestroyEntryMapValue(std.dv* allocator, std.gi* _Ptr)
	{
		// Flags 0 means DeleteEntryMapValue only runs eqh and frees no memory.
		DeleteEntryMapValue(_Ptr, 0u);
	}

	internal static unsafe void DestroyEntryMapLink(std.cw** _Obj)
	{
	}

	internal static unsafe std.dr** AddressOfTextMapLink(std.dr** _Val)
	{
		std.dr** ptr = _Val;
		return ptr;
	}

	internal static unsafe void* VoidifyTextMapLink(std.dr** _It)
	{
		void* memory_ = _It;
		return memory_;
	}

	internal static unsafe std.dr** ForwardTextMapLink(std.dr** _Arg)
	{
		std.dr** ptr = _Arg;
		return ptr;
	}

	internal static unsafe std.cw** AddressOfEntryMapLink(std.cw** _Val)
	{
		std.cw** ptr = _Val;
		return ptr;
	}

	internal static unsafe void* VoidifyEntryMapLink(std.cw** _It)
	{
		void* memory_ = _It;
		return memory_;
	}

	internal static unsafe std.cw** ForwardEntryMapLink(std.cw** _Arg)
	{
		std.cw** ptr = _Arg;
		return ptr;
	}

	internal static unsafe void* DeleteTextMapValue(std.hb* self, uint flags)
	{
		eqg(self);
		if ((flags & 1U) != 0)
		{
			// The value object is 48 bytes; it is freed only when bit 0 of flags is set.
			delete(self, 48u);
		}
		return self;
	}

	internal static unsafe void* DeleteEntryMapValue(std.gi* self, uint flags)
	{
		eqh(self);
		if ((flags & 1U) != 0)
		{
			// The value object is 76 bytes; it is freed only when bit 0 of flags is set.
			delete(self, 76u);
		}
		return self;
	}

	internal static unsafe tagJPos* ConstructJointPos(tagJPos* self)
	{
		InitJointPos(self);
		return self;
	}

	internal static unsafe void InitJointPos(tagJPos* self)
	{
		// Zeroes 8 doubles at offsets 0 to 56 and 6 more at 64 to 104, for a 112-byte record.
		for (int i = 0; i < 8; i++)
		{
			(*(double*)((nint)self + i * 8)) = 0.0;
		}
		for (int i = 0; i < 6; i++)
		{
			(*(double*)((nint)self + 64 + i * 8)) = 0.0;
		}
	}

	internal static unsafe _Load_Para* ConstructLoadPara(_Load_Para* self)
	{
		InitLoadPara(self);
		return self;
	}

	/// <summary>
	/// The layout is one double at 0 and then three groups of three doubles starting at 8, 32 and
	/// 56. The record ends at byte 80.
	/// </summary>
	internal static unsafe void InitLoadPara(_Load_Para* self)
	{
		*(double*)((nint)self + 0) = 0.0;
		for (int i = 0; i < 3; i++)
		{
			(*(double*)((nint)self + 8 + i * 8)) = 0.0;
			(*(double*)((nint)self + 32 + i * 8)) = 0.0;
			(*(double*)((nint)self + 56 + i * 8)) = 0.0;
		}
	}

	internal static unsafe _UserInstallParam_* ConstructUserInstallParam(_UserInstallParam_* self)
	{
		eqn(self);
		return self;
	}

	internal static unsafe _LOAD_IDENTIFY_RESULT_* ConstructLoadIdentifyResult(_LOAD_IDENTIFY_RESULT_* self)
	{
		// The load parameters start at offset 4, after two shorts. They are zeroed by
		// ConstructLoadPara and again by InitLoadPara once the shorts are cleared.
		ConstructLoadPara((_Load_Para*)((nint)self + 4));
		*(short*)self = 0;
		*(short*)((nint)self + 2) = 0;
		InitLoadPara((_Load_Para*)((nint)self + 4));
		return self;
	}

	internal static unsafe void* DeleteLoadEvents(MelraLia.MLoadEvents* self, uint flags)
	{
		// Frees the handle. The 4-byte storage is freed only when bit 0 of flags is set.
		DestroyLoadEvents(self);
		if ((flags & 1U) != 0)
		{
			delete(self, 4u);
		}
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe _LoadUserData_* AssignLoadUserData(_LoadUserData_* self, _LoadUserData_* other)
	{
		*(int*)self = *(int*)other;
		// The int at offset 0 is copied directly, and the member at offset 4 of each object goes
		// to eri.
		eri((std.cg*)((nint)self + 4), (std.cg*)((nint)other + 4));
		return self;
	}

	internal static unsafe MelraLia.MLoadEvents* ConstructLoadEvents(MelraLia.MLoadEvents* self)
	{
		// The handle starts with a null target until SetLoad attaches an MLoad.
		AllocLoadHandle((mw*)self, null);
		return self;
	}

	internal static unsafe void DestroyLoadEvents(MelraLia.MLoadEvents* self)
	{
		FreeLoadHandle((mw*)self);
	}

	internal static unsafe void RaiseCurrentIdChange(MelraLia.MLoadEvents* self, ushort currentId)
	{
		// Forwards to the managed handler. With a null handle target, this call and the two below
		// throw NullReferenceException.
		GetLoad((mw*)self).OnCurrentIdChange(currentId);
	}

	internal static unsafe void RaiseLoadDataChange(MelraLia.MLoadEvents* self, byte loadDataId)
	{
		GetLoad((mw*)self).OnLoadDataChange(loadDataId);
	}

	internal static unsafe void RaiseIdentifyStatusChange(MelraLia.MLoadEvents* self, int index)
	{
		GetLoad((mw*)self).OnIdentifyStatusChange(index);
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe MelraLia.MLoad GetLoad(mw* self)
	{
		MelraLia.MLoad mLoad;
		// Reads the handle value from the first 4 bytes. The cast throws if the target is not an
		// MLoad.
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)value;
		mLoad = (MelraLia.MLoad)gCHandle.Target;
		return mLoad;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe mw* SetLoad(mw* self, MelraLia.MLoad t)
	{
		mw* result;
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = t;
		result = self;
		return result;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeLoadHandle(mw* self)
	{
		// Zeroing the slot after Free leaves an unallocated handle, so the object must be freed
		// only once.
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)self = 0;
	}

	internal static unsafe mw* AllocLoadHandle(mw* self, MelraLia.MLoad t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	internal static unsafe void ClearUserInstallParams(std.cg* self)
	{
		std.fx* fx = (std.fx*)self;
		_UserInstallParam_** ptr = (_UserInstallParam_**)fx;
		_UserInstallParam_** ptr2 = (_UserInstallParam_**)((nint)fx + 4);
		csv((std._Container_base0*)fx);
		// czx receives the range from first to last, and last is then reset to first. The block
		// and its capacity are kept.
		czx(self, (_UserInstallParam_*)*(int*)ptr, (_UserInstallParam_*)*(int*)ptr2);
		(*(int*)ptr2) = *(int*)ptr;
	}

	internal static unsafe void PushBackUserInstallParam(std.cg* self, _UserInstallParam_* _Val)
	{
		EmplaceBackUserInstallParam(self, _Val);
	}

	internal static unsafe void EmplaceBackUserInstallParam(std.cg* self, _UserInstallParam_* value)
	{
		std.fx* fx = (std.fx*)self;
		_UserInstallParam_** ptr = (_UserInstallParam_**)((nint)fx + 4);
		// Same capacity test as EmplaceBackPointer, except each element here is 120 bytes. When
		// last equals end, esl takes the insert position and the value.
		if (*(int*)ptr != *(int*)((nint)fx + 8))
		{
			EmplaceBackUserInstallParamWithUnusedCapacity(self, ForwardUserInstallParam(value));
		}
		else
		{
			esl(self, (_UserInstallParam_*)*(int*)ptr, ForwardUserInstallParam(value));
		}
	}

	internal static unsafe void EmplaceBackUserInstallParamWithUnusedCapacity(std.cg* self, _UserInstallParam_* value)
	{
		std.fx* fx = (std.fx*)self;
		_UserInstallParam_** ptr = (_UserInstallParam_**)((nint)fx + 4);
		// esk receives the allocator from czv, the slot at last and the value. Last then advances
		// by one 120-byte element.
		esk(czv(self), esj((_UserInstallParam_*)*(int*)ptr), ForwardUserInstallParam(value));
		OrphanUserInstallParamRange(self, (_UserInstallParam_*)*(int*)ptr, (_UserInstallParam_*)*(int*)ptr);
		*(int*)ptr += 120;
	}

	internal static unsafe void ReleaseOwnedPointer(std.mz* self)
	{
		// czw is called only for a nonzero stored word, and the word is left unchanged afterwards.
		if (*(int*)self != 0)
		{
			czw(*(int*)self);
		}
	}

	internal static unsafe na** GetRecordIteratorValue(std.my* self)
	{
		na** result = GetRecordUncheckedValue((std.mv*)self);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RecordIteratorNotEquals(std.mv* self, std.mv* _Right)
	{
		int num;
		if (!RecordIteratorEquals(self, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		bool result = (byte)num != 0;
		return result;
	}

	internal static unsafe std.my* RecordVectorEnd(std.nb* self, std.my* result)
	{
		std.ne* val = (std.ne*)self;
		// Record iterators take their container address from esp rather than from the array
		// itself.
		ConstructRecordIterator(result, (na**)*(int*)((nint)val + 4), (std._Container_base0*)esp(val));
		return result;
	}

	internal static unsafe std.my* RecordVectorBegin(std.nb* self, std.my* result)
	{
		std.ne* val = (std.ne*)self;
		ConstructRecordIterator(result, (na**)*(int*)val, (std._Container_base0*)esp(val));
		return result;
	}

	internal static unsafe std.ei* GetUserInstallParamAllocator(std.cg* self)
	{
		std.ei* result = GetUserInstallParamAllocatorFromPair((std.ez*)self);
		return result;
	}

	internal static unsafe void OrphanUserInstallParamRange(std.cg* self, _UserInstallParam_* _First, _UserInstallParam_* _Last)
	{
	}

	internal static unsafe void BuyUserInstallParamCapacity(std.cg* self, uint _Newcapacity)
	{
		std.fx* fx = (std.fx*)self;
		_UserInstallParam_** ptr = (_UserInstallParam_**)fx;
		_UserInstallParam_** ptr2 = (_UserInstallParam_**)((nint)fx + 4);
		_UserInstallParam_** ptr3 = (_UserInstallParam_**)((nint)fx + 8);
		// Points first and last at the new block and end at first + capacity * 120, so a capacity
		// of 4 puts end at first + 480. Any previously held addresses are overwritten, not
		// released.
		_UserInstallParam_* destination = AllocateUserInstallParams(czv(self), _Newcapacity);
		(*(int*)ptr) = (int)destination;
		(*(int*)ptr2) = (int)destination;
		(*(int*)ptr3) = (int)((nint)destination + (int)_Newcapacity * 120);
	}

	/// <summary>
	/// Returns self and ignores _Al, since the allocator holds no state to copy.
	/// </summary>
	internal static unsafe std.ei* CopyUserInstallParamAllocator(std.ei* self, std.ei* _Al)
	{
		std.ei* allocator = self;
		return allocator;
	}

	internal static unsafe std.my* ConstructRecordIterator(std.my* self, na** ptr, std._Container_base0* container)
	{
		ConstructRecordUncheckedIterator((std.mv*)self, ptr, container);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RecordIteratorEquals(std.mv* self, std.mv* _Right)
	{
		// The compatibility check has an empty body, so only the stored addresses are compared.
		CheckRecordIteratorCompat(self, _Right);
		int num;
		if (*(int*)self == *(int*)_Right)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		bool result = (byte)num != 0;
		return result;
	}

	internal static unsafe std.mv* IncrementRecordIterator(std.mv* self)
	{
		*(int*)self += 4;
		return self;
	}

	internal static unsafe na** GetRecordUncheckedValue(std.mv* self)
	{
		return (na**)*(int*)self;
	}

	internal static unsafe std.mv* ConstructRecordUncheckedIterator(std.mv* self, na** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		csx((std._Iterator_base0*)self, _Pvector);
		return self;
	}

	internal static unsafe std.nc* GetRecordAllocator(std.nb* self)
	{
		std.nc* result = GetRecordAllocatorFromPair((std.nd*)self);
		return result;
	}

	internal static unsafe std.ei* GetUserInstallParamAllocatorFromPair(std.ez* self)
	{
		return (std.ei*)self;
	}

	internal static unsafe _UserInstallParam_* AllocateUserInstallParams(std.ei* _Al0, uint _Count)
	{
		// The byte size for the count comes from est and is passed to dfp.
		_UserInstallParam_* result = (_UserInstallParam_*)dfp(est(_Count));
		return result;
	}

	internal static unsafe void CheckRecordIteratorCompat(std.mv* self, std.mv* _Right)
	{
	}

	internal static unsafe std.nc* GetRecordAllocatorFromPair(std.nd* self)
	{
		return (std.nc*)self;
	}

	internal static unsafe _UserInstallParam_* ForwardUserInstallParam(_UserInstallParam_* _Arg)
	{
		_UserInstallParam_* param = _Arg;
		return param;
	}

	/// <summary>
	/// Imported from the C runtime using the cdecl convention; the third argument is a byte count.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[DllImport("msvcrt.dll", EntryPoint = "memmove", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Called by the Delete helpers with the object's address and its byte size: 4, 48, 76 or 104.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	internal static extern unsafe void delete(void* p0, uint p1);
}
