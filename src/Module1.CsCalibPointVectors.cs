/*
 * Supports several growable arrays and bridges native event callbacks to managed objects. Each
 * array keeps three 32-bit pointers at offsets 0, 4 and 8: the first element, one past the last
 * element, and the end of storage. Elements are either 676-byte _CsCalibPoints_ records or 4-byte
 * pointers. Appending writes into the slot at offset 4 when it differs from offset 8 and then
 * advances it, while fil, fkl and fku install a new block sized by the 1.5x growth rule in fim,
 * fkm and fkv. Event sink structs hold a GCHandle at offset 0 that is allocated at setup,
 * retargeted, read to forward each callback, and in two cases freed. The remaining methods zero
 * the fields of fixed-layout parameter structs.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ns0;
using ns1;

internal partial class Module1
{
	/// <summary>
	/// Used by fjf, fjh and fpn to copy raw byte ranges; memmove gives correct results even when
	/// the source and destination ranges overlap.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Called by fmn and fnd with a size of 4 when bit 0 of their flags argument is set.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0, uint p1);

	/// <summary>
	/// Returns the slot address unchanged, so fii can pass the current last slot straight to the
	/// placement write in fjn.
	/// </summary>
	internal unsafe static px** fhx(px** _Ptr)
	{
		px** result = _Ptr;
		return result;
	}

	internal unsafe static void fhy(std.qc* _Unnamed000, px** _Ptr)
	{
	}

	/// <summary>
	/// Converts a count of 676-byte records to a byte count. The guard keeps the product within 32
	/// bits: 6353501 * 676 = 4294966676, which is below 4294967295.
	/// </summary>
	internal static uint fhz(uint _Count)
	{
		if (_Count > 6353501)
		{
			csr();
		}
		return _Count * 676;
	}

	/// <summary>
	/// Writes first, last and end into offsets 0, 4 and 8, the same order every other helper in
	/// this class reads them in.
	/// </summary>
	internal unsafe static std.le* fic(std.le* A_0, std.at* _First, std.at* _Last, std.at* _End)
	{
		*(int*)A_0 = (int)_First;
		*(int*)((byte*)A_0 + 4) = (int)_Last;
		*(int*)((byte*)A_0 + 8) = (int)_End;
		return A_0;
	}

	internal unsafe static void fid(std.pz* A_0, py** _Val)
	{
		fie(A_0, fjg(_Val));
	}

	/// <summary>
	/// Offset 4 is the current end of the elements and offset 8 is the end of storage. When they
	/// differ, there is room to write in place; when they are equal, the current end is passed to
	/// fjl instead.
	/// </summary>
	internal unsafe static void fie(std.pz* A_0, py** _Val)
	{
		std.qf* ptr = (std.qf*)A_0;
		py*** ptr2 = (py***)((byte*)ptr + 4);
		if (*(int*)ptr2 != *(int*)((byte*)ptr + 8))
		{
			fif(A_0, fjj(_Val));
		}
		else
		{
			fjl(A_0, *ptr2, fjj(_Val));
		}
	}

	internal unsafe static void fif(std.pz* A_0, py** _Val)
	{
		std.qf* ptr = (std.qf*)A_0;
		py*** ptr2 = (py***)((byte*)ptr + 4);
		// The value is written into the free slot before the end pointer moves. As a result, every
		// slot in [first, last) always holds a written pointer; the end then advances by one
		// 4-byte element.
		fjk(fgw(A_0), fht(*ptr2), fjj(_Val));
		fir(A_0, *ptr2, *ptr2);
		*(int*)ptr2 += 4;
	}

	internal unsafe static void fig(std.qa* A_0, px** _Val)
	{
		fih(A_0, fji(_Val));
	}

	/// <summary>
	/// Same append rule as fie, applied to the px* array: in-place write through fii when offsets 4
	/// and 8 differ, otherwise fjo at the current end.
	/// </summary>
	internal unsafe static void fih(std.qa* A_0, px** _Val)
	{
		std.qg* ptr = (std.qg*)A_0;
		px*** ptr2 = (px***)((byte*)ptr + 4);
		if (*(int*)ptr2 != *(int*)((byte*)ptr + 8))
		{
			fii(A_0, fjm(_Val));
		}
		else
		{
			fjo(A_0, *ptr2, fjm(_Val));
		}
	}

	internal unsafe static void fii(std.qa* A_0, px** _Val)
	{
		std.qg* ptr = (std.qg*)A_0;
		px*** ptr2 = (px***)((byte*)ptr + 4);
		// Writes the value into the slot at offset 4, then advances that pointer by 4 bytes, as
		// fif does.
		fjn(fgx(A_0), fhx(*ptr2), fjm(_Val));
		fis(A_0, *ptr2, *ptr2);
		*(int*)ptr2 += 4;
	}

	/// <summary>
	/// Zeroing all three pointers gives an empty array with no block; fil and its siblings test
	/// offset 0 against zero to tell that no old block needs releasing.
	/// </summary>
	internal unsafe static std.fv* fij(std.fv* A_0)
	{
		*(int*)A_0 = 0;
		*(int*)((byte*)A_0 + 4) = 0;
		*(int*)((byte*)A_0 + 8) = 0;
		return A_0;
	}

	/// <summary>
	/// Swaps in a new record buffer. If a block already exists, its elements [first, last) go to
	/// czr and the block goes to dcc with its capacity. For example, with _Newsize 3 and
	/// _Newcapacity 5, last becomes _Newvec + 2028 and end becomes _Newvec + 3380.
	/// </summary>
	internal unsafe static void fil(std.ce* A_0, _CsCalibPoints_* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		std.fv* ptr = (std.fv*)A_0;
		_CsCalibPoints_** ptr2 = (_CsCalibPoints_**)ptr;
		_CsCalibPoints_** ptr4 = (_CsCalibPoints_**)((byte*)ptr + 4);
		_CsCalibPoints_** ptr5 = (_CsCalibPoints_**)((byte*)ptr + 8);
		csv((std._Container_base0*)ptr);
		if (*(int*)ptr2 != 0)
		{
			czr(A_0, *ptr2, *ptr4);
			// The capacity in records is recovered from the byte span of the block: (end - first)
			// / 676.
			dcc(czp(A_0), *ptr2, (uint)((*(int*)ptr5 - *(int*)ptr2) / 676));
		}
		*ptr2 = _Newvec;
		*(int*)ptr4 = (int)((byte*)_Newvec + (int)_Newsize * 676);
		*(int*)ptr5 = (int)((byte*)_Newvec + (int)_Newcapacity * 676);
	}

	/// <summary>
	/// Picks a new capacity. It returns the maximum from fip when growing by half would pass it;
	/// otherwise it returns the current capacity plus half, raised to _Newsize if that is larger.
	/// </summary>
	internal unsafe static uint fim(std.ce* A_0, uint _Newsize)
	{
		uint num = fiu(A_0);
		uint num2 = fip(A_0);
		// The comparison is written as a subtraction so that num + num / 2 is only computed once
		// it is known not to exceed num2, which avoids unsigned overflow.
		if (num > num2 - num / 2)
		{
			return num2;
		}
		// Examples: capacity 10 with _Newsize 11 gives 15; capacity 1 with _Newsize 2 gives 1,
		// which is raised to 2; capacity 0 with _Newsize 1 gives 1.
		uint num3 = num + num / 2;
		if (num3 < _Newsize)
		{
			return _Newsize;
		}
		return num3;
	}

	/// <summary>
	/// Moves the records [_First, _Last) to _Dest through fjp, using the allocator from czp, and
	/// returns fjp's result.
	/// </summary>
	internal unsafe static _CsCalibPoints_* fio(std.ce* A_0, _CsCalibPoints_* _First, _CsCalibPoints_* _Last, _CsCalibPoints_* _Dest)
	{
		_CsCalibPoints_* result = fjp(_First, _Last, _Dest, czp(A_0));
		return result;
	}

	internal unsafe static std.eg* fiq(std.eg* A_0)
	{
		return A_0;
	}

	internal unsafe static void fir(std.pz* A_0, py** _First, py** _Last)
	{
	}

	internal unsafe static void fis(std.qa* A_0, px** _First, px** _Last)
	{
	}

	/// <summary>
	/// Performs the same copy as fio but discards the returned position.
	/// </summary>
	internal unsafe static void fit(std.ce* A_0, _CsCalibPoints_* _First, _CsCalibPoints_* _Last, _CsCalibPoints_* _Dest, std.ay _Unnamed003)
	{
		fjp(_First, _Last, _Dest, czp(A_0));
	}

	/// <summary>
	/// Returns the capacity, not the size, because it measures from offset 0 to offset 8.
	/// </summary>
	internal unsafe static uint fiu(std.ce* A_0)
	{
		std.fv* ptr = (std.fv*)A_0;
		uint result = (uint)((*(int*)((byte*)ptr + 8) - *(int*)ptr) / 676);
		return result;
	}

	/// <summary>
	/// Same ceiling as the guard in fhz, so a capacity chosen by fim never overflows a byte count.
	/// </summary>
	internal unsafe static uint fiv(std.eg* A_0)
	{
		return 6353501u;
	}

	internal unsafe static std.kx* fja(std.kx* _Arg)
	{
		std.kx* result = _Arg;
		return result;
	}

	internal unsafe static std.at** fjb(std.at** _Arg)
	{
		std.at** result = _Arg;
		return result;
	}

	internal unsafe static std.eg* fjc(std.eg* _Arg)
	{
		std.eg* result = _Arg;
		return result;
	}

	internal unsafe static _CsCalibPoints_* fje(_CsCalibPoints_** _It)
	{
		_CsCalibPoints_* result = *_It;
		return result;
	}

	/// <summary>
	/// Copies a block of pointers byte for byte and returns one past the copied range. For example,
	/// three 4-byte pointers make num = 12, so the result is _Dest + 12. The int casts assume
	/// 32-bit addresses.
	/// </summary>
	internal unsafe static py** fjf(py** _First, py** _Last, py** _Dest)
	{
		byte* ptr = (byte*)_First;
		byte* value = (byte*)_Last;
		byte* ptr2 = (byte*)_Dest;
		uint num = (uint)((int)value - (int)ptr);
		memmove(ptr2, ptr, num);
		py** result = (py**)(ptr2 + num);
		return result;
	}

	internal unsafe static py** fjg(py** _Arg)
	{
		py** result = _Arg;
		return result;
	}

	internal unsafe static px** fjh(px** _First, px** _Last, px** _Dest)
	{
		byte* ptr = (byte*)_First;
		byte* value = (byte*)_Last;
		byte* ptr2 = (byte*)_Dest;
		uint num = (uint)((int)value - (int)ptr);
		memmove(ptr2, ptr, num);
		px** result = (px**)(ptr2 + num);
		return result;
	}

	internal unsafe static px** fji(px** _Arg)
	{
		px** result = _Arg;
		return result;
	}

	internal unsafe static py** fjj(py** _Arg)
	{
		py** result = _Arg;
		return result;
	}

	internal unsafe static void fjk(std.qb* _Unnamed000, py** _Ptr, py** _0)
	{
		*(int*)@new(4u, _Ptr) = *(int*)fjj(_0);
	}

	internal unsafe static px** fjm(px** _Arg)
	{
		px** result = _Arg;
		return result;
	}

	internal unsafe static void fjn(std.qc* _Unnamed000, px** _Ptr, px** _0)
	{
		*(int*)@new(4u, _Ptr) = *(int*)fjm(_0);
	}

	/// <summary>
	/// Layout at A_0: offset 0 is where construction started, offset 4 is the next record to build,
	/// and offset 8 is the allocator. Copying offset 4 into offset 0 makes the range later passed
	/// to dew by fjw empty, so the records built so far are kept.
	/// </summary>
	internal unsafe static _CsCalibPoints_* fjv(std.gy* A_0)
	{
		*(int*)A_0 = *(int*)((byte*)A_0 + 4);
		_CsCalibPoints_* result = *(_CsCalibPoints_**)((byte*)A_0 + 4);
		return result;
	}

	internal unsafe static void fjw(std.gy* A_0)
	{
		dew(*(_CsCalibPoints_**)A_0, *(_CsCalibPoints_**)((byte*)A_0 + 4), *(std.eg**)((byte*)A_0 + 8));
	}

	/// <summary>
	/// All three fields start at _Dest with the given allocator, so fjw at this point covers an
	/// empty range.
	/// </summary>
	internal unsafe static std.gy* fjx(std.gy* A_0, _CsCalibPoints_* _Dest, std.eg* _Al_)
	{
		*(int*)A_0 = (int)_Dest;
		*(int*)((byte*)A_0 + 4) = (int)_Dest;
		*(int*)((byte*)A_0 + 8) = (int)_Al_;
		return A_0;
	}

	/// <summary>
	/// Reports whether pObj is the pointer stored at offset 4; fkb, fke, fkh, fmy and fnp repeat
	/// this same test for their own struct types.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fjy(qk* A_0, void* pObj)
	{
		return pObj == (void*)(uint)*(int*)((byte*)A_0 + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fkb(qj* A_0, void* pObj)
	{
		return pObj == (void*)(uint)*(int*)((byte*)A_0 + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fke(qi* A_0, void* pObj)
	{
		return pObj == (void*)(uint)*(int*)((byte*)A_0 + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fkh(qh* A_0, void* pObj)
	{
		return pObj == (void*)(uint)*(int*)((byte*)A_0 + 4);
	}

	/// <summary>
	/// Same buffer swap as fil for 4-byte elements. The old capacity is (end - first) &gt;&gt; 2,
	/// and with _Newsize 2 and _Newcapacity 4, last becomes _Newvec + 8 and end becomes _Newvec +
	/// 16.
	/// </summary>
	internal unsafe static void fkl(std.pz* A_0, py** _Newvec, uint _Newsize, uint _Newcapacity)
	{
		std.qf* ptr = (std.qf*)A_0;
		py*** ptr2 = (py***)ptr;
		py*** ptr4 = (py***)((byte*)ptr + 4);
		py*** ptr5 = (py***)((byte*)ptr + 8);
		csv((std._Container_base0*)ptr);
		if (*(int*)ptr2 != 0)
		{
			fkn(A_0, *ptr2, *ptr4);
			fks(fgw(A_0), *ptr2, (uint)(*(int*)ptr5 - *(int*)ptr2 >> 2));
		}
		*ptr2 = _Newvec;
		*(int*)ptr4 = (int)((byte*)_Newvec + (int)_Newsize * 4);
		*(int*)ptr5 = (int)((byte*)_Newvec + (int)_Newcapacity * 4);
	}

	/// <summary>
	/// Same 1.5x growth rule as fim, using flf for the current capacity and fkq for the ceiling.
	/// </summary>
	internal unsafe static uint fkm(std.pz* A_0, uint _Newsize)
	{
		uint num = flf(A_0);
		uint num2 = fkq(A_0);
		if (num > num2 - num / 2)
		{
			return num2;
		}
		uint num3 = num + num / 2;
		if (num3 < _Newsize)
		{
			return _Newsize;
		}
		return num3;
	}

	internal unsafe static void fkn(std.pz* A_0, py** _First, py** _Last)
	{
		fln(_First, _Last, fgw(A_0));
	}

	internal unsafe static py** fkp(std.pz* A_0, py** _First, py** _Last, py** _Dest)
	{
		py** result = flo(_First, _Last, _Dest, fgw(A_0));
		return result;
	}

	internal unsafe static py** fkr(std.qb* A_0, uint _Count)
	{
		py** result = (py**)dfp(dld(_Count));
		return result;
	}

	/// <summary>
	/// The byte count passed to dfi is the element count times the 4-byte pointer size.
	/// </summary>
	internal unsafe static void fks(std.qb* A_0, py** _Ptr, uint _Count)
	{
		dfi(_Ptr, _Count * 4);
	}

	internal unsafe static void fku(std.qa* A_0, px** _Newvec, uint _Newsize, uint _Newcapacity)
	{
		std.qg* ptr = (std.qg*)A_0;
		px*** ptr2 = (px***)ptr;
		px*** ptr4 = (px***)((byte*)ptr + 4);
		px*** ptr5 = (px***)((byte*)ptr + 8);
		csv((std._Container_base0*)ptr);
		if (*(int*)ptr2 != 0)
		{
			fkw(A_0, *ptr2, *ptr4);
			flb(fgx(A_0), *ptr2, (uint)(*(int*)ptr5 - *(int*)ptr2 >> 2));
		}
		*ptr2 = _Newvec;
		*(int*)ptr4 = (int)((byte*)_Newvec + (int)_Newsize * 4);
		*(int*)ptr5 = (int)((byte*)_Newvec + (int)_Newcapacity * 4);
	}

	/// <summary>
	/// Same growth rule again, for the px* array, using fli and fkz.
	/// </summary>
	internal unsafe static uint fkv(std.qa* A_0, uint _Newsize)
	{
		uint num = fli(A_0);
		uint num2 = fkz(A_0);
		if (num > num2 - num / 2)
		{
			return num2;
		}
		uint num3 = num + num / 2;
		if (num3 < _Newsize)
		{
			return _Newsize;
		}
		return num3;
	}

	internal unsafe static void fkw(std.qa* A_0, px** _First, px** _Last)
	{
		flq(_First, _Last, fgx(A_0));
	}

	internal unsafe static px** fky(std.qa* A_0, px** _First, px** _Last, px** _Dest)
	{
		px** result = flr(_First, _Last, _Dest, fgx(A_0));
		return result;
	}

	internal unsafe static px** fla(std.qc* A_0, uint _Count)
	{
		px** result = (px**)dfp(dld(_Count));
		return result;
	}

	internal unsafe static void flb(std.qc* A_0, px** _Ptr, uint _Count)
	{
		dfi(_Ptr, _Count * 4);
	}

	internal unsafe static std.qb* ilb(std.pz* A_0)
	{
		std.qb* result = ild((std.qd*)A_0);
		return result;
	}

	internal unsafe static void fle(std.pz* A_0, py** _First, py** _Last, py** _Dest, std.ay _Unnamed003)
	{
		flo(_First, _Last, _Dest, fgw(A_0));
	}

	internal unsafe static uint flf(std.pz* A_0)
	{
		std.qf* ptr = (std.qf*)A_0;
		uint result = (uint)(*(int*)((byte*)ptr + 8) - *(int*)ptr >> 2);
		return result;
	}

	/// <summary>
	/// This is 2^30 - 1, the largest count whose size in 4-byte elements (4294967292 bytes) still
	/// fits in 32 bits.
	/// </summary>
	internal unsafe static uint flg(std.qb* A_0)
	{
		return 1073741823u;
	}

	internal unsafe static std.qc* ilc(std.qa* A_0)
	{
		std.qc* result = ile((std.qe*)A_0);
		return result;
	}

	internal unsafe static void flh(std.qa* A_0, px** _First, px** _Last, px** _Dest, std.ay _Unnamed003)
	{
		flr(_First, _Last, _Dest, fgx(A_0));
	}

	internal unsafe static uint fli(std.qa* A_0)
	{
		std.qg* ptr = (std.qg*)A_0;
		uint result = (uint)(*(int*)((byte*)ptr + 8) - *(int*)ptr >> 2);
		return result;
	}

	internal unsafe static uint flj(std.qc* A_0)
	{
		return 1073741823u;
	}

	internal unsafe static std.qb* ild(std.qd* A_0)
	{
		std.qb* result = (std.qb*)A_0;
		return result;
	}

	internal unsafe static std.qc* ile(std.qe* A_0)
	{
		std.qc* result = (std.qc*)A_0;
		return result;
	}

	/// <summary>
	/// Builds a copy of _Val at offset 4 using the allocator at offset 8, then advances offset 4 by
	/// one 676-byte record; flm does the same through flw.
	/// </summary>
	internal unsafe static void flk(std.gy* A_0, _CsCalibPoints_* _Val)
	{
		_CsCalibPoints_** ptr = (_CsCalibPoints_**)((byte*)A_0 + 4);
		flu(*(std.eg**)((byte*)A_0 + 8), fhl(*ptr), flt(_Val));
		*(int*)ptr += 676;
	}

	internal unsafe static _CsCalibPoints_* fll(_CsCalibPoints_* _Arg)
	{
		_CsCalibPoints_* result = _Arg;
		return result;
	}

	internal unsafe static void flm(std.gy* A_0, _CsCalibPoints_* _Val)
	{
		_CsCalibPoints_** ptr = (_CsCalibPoints_**)((byte*)A_0 + 4);
		flw(*(std.eg**)((byte*)A_0 + 8), fhl(*ptr), flv(_Val));
		*(int*)ptr += 676;
	}

	internal unsafe static void fln(py** _First, py** _Last, std.qb* _Al)
	{
	}

	internal unsafe static py** flp(py*** _It)
	{
		py** result = *_It;
		return result;
	}

	internal unsafe static void flq(px** _First, px** _Last, std.qc* _Al)
	{
	}

	internal unsafe static px** fls(px*** _It)
	{
		px** result = *_It;
		return result;
	}

	internal unsafe static _CsCalibPoints_* flt(_CsCalibPoints_* _Arg)
	{
		_CsCalibPoints_* result = _Arg;
		return result;
	}

	internal unsafe static _CsCalibPoints_* flv(_CsCalibPoints_* _Arg)
	{
		_CsCalibPoints_* result = _Arg;
		return result;
	}

	internal unsafe static void delete(void* _0, void* _1, j.__clr_placement_new_t _2)
	{
	}

	internal unsafe static void* @new(uint _Unnamed000, void* _Where, j.__clr_placement_new_t _Unnamed002)
	{
		void* result = _Where;
		return result;
	}

	internal unsafe static TrajRecoveryThreshold* flx(TrajRecoveryThreshold* A_0)
	{
		fly(A_0);
		return A_0;
	}

	/// <summary>
	/// Clears four doubles at offsets 0, 8, 16 and 24, so the threshold occupies 32 bytes.
	/// </summary>
	internal unsafe static void fly(TrajRecoveryThreshold* A_0)
	{
		*(double*)A_0 = 0.0;
		*(double*)((byte*)A_0 + 8) = 0.0;
		*(double*)((byte*)A_0 + 16) = 0.0;
		*(double*)((byte*)A_0 + 24) = 0.0;
	}

	/// <summary>
	/// The two thresholds sit at offsets 4 and 36, each 32 bytes long, and the int at offset 0 is
	/// cleared last by fma.
	/// </summary>
	internal unsafe static TrajRecoveryParam* flz(TrajRecoveryParam* A_0)
	{
		flx((TrajRecoveryThreshold*)((byte*)A_0 + 4));
		flx((TrajRecoveryThreshold*)((byte*)A_0 + 36));
		fma(A_0);
		return A_0;
	}

	internal unsafe static void fma(TrajRecoveryParam* A_0)
	{
		*(int*)A_0 = 0;
	}

	/// <summary>
	/// Initializes two _AddrInfo_ blocks at offsets 0 and 20 through fmb, then zeroes the ints at
	/// offsets 40 and 44.
	/// </summary>
	internal unsafe static _CommonNetStatus_* fmc(_CommonNetStatus_* A_0)
	{
		fmb((_AddrInfo_*)A_0);
		fmb((_AddrInfo_*)((byte*)A_0 + 20));
		*(int*)((byte*)A_0 + 40) = 0;
		*(int*)((byte*)A_0 + 44) = 0;
		return A_0;
	}

	/// <summary>
	/// Empties the array without releasing storage. The elements [first, last) go to eke, then last
	/// is set back to first, while offset 8 and the block stay as they were.
	/// </summary>
	internal unsafe static void fmj(std.lt* A_0)
	{
		std.lw* ptr = (std.lw*)A_0;
		_EcatAdDaState_** ptr2 = (_EcatAdDaState_**)ptr;
		_EcatAdDaState_** ptr4 = (_EcatAdDaState_**)((byte*)ptr + 4);
		csv((std._Container_base0*)ptr);
		eke(A_0, *ptr2, *ptr4);
		*ptr4 = *ptr2;
	}

	internal unsafe static CDataSrvBase* fmk(qt* A_0)
	{
		CDataSrvBase* result = *(CDataSrvBase**)((byte*)A_0 + 4);
		return result;
	}

	internal unsafe static _WarmUpMachineInfo_* fmm(_WarmUpMachineInfo_* A_0)
	{
		*(short*)A_0 = 0;
		*(short*)((byte*)A_0 + 2) = 0;
		return A_0;
	}

	/// <summary>
	/// Runs fmp, which frees the handle, and then calls delete with the 4-byte size only when bit 0
	/// of A_1 is set. A_0 is returned either way.
	/// </summary>
	internal unsafe static void* fmn(MelraLia.MWarmUpMachineEvents* A_0, uint A_1)
	{
		fmp(A_0);
		if ((A_1 & 1) != 0)
		{
			delete(A_0, 4u);
		}
		return A_0;
	}

	/// <summary>
	/// The handle is allocated with a null target, so fms must set the managed object before fmq
	/// can forward any event.
	/// </summary>
	internal unsafe static MelraLia.MWarmUpMachineEvents* fmo(MelraLia.MWarmUpMachineEvents* A_0)
	{
		fmu((rc*)A_0, null);
		return A_0;
	}

	internal unsafe static void fmp(MelraLia.MWarmUpMachineEvents* A_0)
	{
		fmt((rc*)A_0);
	}

	/// <summary>
	/// Looks up the managed object through the handle at offset 0 and forwards the speed value to
	/// it.
	/// </summary>
	internal unsafe static void fmq(MelraLia.MWarmUpMachineEvents* A_0, int speed)
	{
		fmr((rc*)A_0).OnWarmUpMachineInfoChanged(speed);
	}

	/// <summary>
	/// Offset 0 holds the GCHandle as a 32-bit int. It is rebuilt through IntPtr and its target is
	/// cast to the managed type.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static MelraLia.MWarmUpMachine fmr(rc* A_0)
	{
		IntPtr value = new IntPtr(*(int*)A_0);
		GCHandle gCHandle = (GCHandle)value;
		MelraLia.MWarmUpMachine result = (MelraLia.MWarmUpMachine)gCHandle.Target;
		return result;
	}

	/// <summary>
	/// Changes only the handle's target; the int stored at offset 0 stays the same, so it remains
	/// valid for later lookups.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static rc* fms(rc* A_0, MelraLia.MWarmUpMachine t)
	{
		IntPtr value = new IntPtr(*(int*)A_0);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = t;
		return A_0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void fmt(rc* A_0)
	{
		IntPtr value = new IntPtr(*(int*)A_0);
		GCHandle gCHandle = (GCHandle)value;
		// The handle must be freed only once. Zeroing the slot afterwards leaves no stale handle
		// value behind.
		gCHandle.Free();
		*(int*)A_0 = 0;
	}

	/// <summary>
	/// Allocates a normal handle that keeps t reachable, and stores the handle's value truncated to
	/// 32 bits at offset 0.
	/// </summary>
	internal unsafe static rc* fmu(rc* A_0, MelraLia.MWarmUpMachine t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)A_0 = (int)intPtr.ToPointer();
		return A_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fmy(rd* A_0, void* pObj)
	{
		return pObj == (void*)(uint)*(int*)((byte*)A_0 + 4);
	}

	/// <summary>
	/// Same destroy-then-optionally-delete sequence as fmn, for the MWobj sink.
	/// </summary>
	internal unsafe static void* fnd(MelraLia.MWobjEvents* A_0, uint A_1)
	{
		fnf(A_0);
		if ((A_1 & 1) != 0)
		{
			delete(A_0, 4u);
		}
		return A_0;
	}

	internal unsafe static MelraLia.MWobjEvents* fne(MelraLia.MWobjEvents* A_0)
	{
		fnl((rf*)A_0, null);
		return A_0;
	}

	internal unsafe static void fnf(MelraLia.MWobjEvents* A_0)
	{
		fnk((rf*)A_0);
	}

	/// <summary>
	/// fng and fnh look up the MWobj target through the handle and forward the identifier to the
	/// matching event method.
	/// </summary>
	internal unsafe static void fng(MelraLia.MWobjEvents* A_0, ushort currentId)
	{
		fni((rf*)A_0).OnCurrentIdChange(currentId);
	}

	internal unsafe static void fnh(MelraLia.MWobjEvents* A_0, ushort wobjId)
	{
		fni((rf*)A_0).OnWobjDataChange(wobjId);
	}

	[System.Security.SecuritySafeCritical]
	internal unsafe static MelraLia.MWobj fni(rf* A_0)
	{
		IntPtr value = new IntPtr(*(int*)A_0);
		GCHandle gCHandle = (GCHandle)value;
		MelraLia.MWobj result = (MelraLia.MWobj)gCHandle.Target;
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static rf* fnj(rf* A_0, MelraLia.MWobj t)
	{
		IntPtr value = new IntPtr(*(int*)A_0);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = t;
		return A_0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void fnk(rf* A_0)
	{
		IntPtr value = new IntPtr(*(int*)A_0);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)A_0 = 0;
	}

	/// <summary>
	/// Same handle allocation as fmu; fne passes null here, so fnj must set the target before
	/// events are forwarded.
	/// </summary>
	internal unsafe static rf* fnl(rf* A_0, MelraLia.MWobj t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)A_0 = (int)intPtr.ToPointer();
		return A_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fnp(rg* A_0, void* pObj)
	{
		return pObj == (void*)(uint)*(int*)((byte*)A_0 + 4);
	}

	internal unsafe static void delete(void* _0, void* _1, h.__clr_placement_new_t _2)
	{
	}

	internal unsafe static void* @new(uint _Unnamed000, void* _Where, h.__clr_placement_new_t _Unnamed002)
	{
		void* result = _Where;
		return result;
	}

	internal unsafe static ZeroPointResetParam* fns(ZeroPointResetParam* A_0)
	{
		fnt(A_0);
		return A_0;
	}

	/// <summary>
	/// Each pass clears one int at offset i * 4 and one double at offset 24 + i * 8. For example, i
	/// = 5 clears the int at 20 and the double at 64.
	/// </summary>
	internal unsafe static void fnt(ZeroPointResetParam* A_0)
	{
		int i = 0;
		while (i < 6)
		{
			*(int*)((byte*)A_0 + i * 4) = 0;
			*(double*)((byte*)A_0 + 24 + i * 8) = 0.0;
			int num = i + 1;
			i = num;
		}
	}

	internal unsafe static _ZEROPOINT_SENSOR_SWITCH_* fnu(_ZEROPOINT_SENSOR_SWITCH_* A_0)
	{
		fnv(A_0);
		return A_0;
	}

	internal unsafe static void fnv(_ZEROPOINT_SENSOR_SWITCH_* A_0)
	{
		*(sbyte*)A_0 = 0;
		*(sbyte*)((byte*)A_0 + 1) = 0;
	}

	internal unsafe static _ZEROPOINT_PARAMETER_DEVELOPER_* fnw(_ZEROPOINT_PARAMETER_DEVELOPER_* A_0)
	{
		fnx(A_0);
		return A_0;
	}

	/// <summary>
	/// After the two shorts, each pass clears the i-th entry of eight 6-element arrays that are
	/// each 24 bytes apart, from offset 4 up to 172. The last entry written ends at offset 196.
	/// </summary>
	internal unsafe static void fnx(_ZEROPOINT_PARAMETER_DEVELOPER_* A_0)
	{
		*(short*)A_0 = 0;
		*(short*)((byte*)A_0 + 2) = 0;
		int i = 0;
		while (i < 6)
		{
			*(int*)((byte*)A_0 + 4 + i * 4) = 0;
			*(int*)((byte*)A_0 + 28 + i * 4) = 0;
			*(int*)((byte*)A_0 + 52 + i * 4) = 0;
			*(float*)((byte*)A_0 + 76 + i * 4) = 0f;
			*(float*)((byte*)A_0 + 100 + i * 4) = 0f;
			*(float*)((byte*)A_0 + 124 + i * 4) = 0f;
			*(float*)((byte*)A_0 + 148 + i * 4) = 0f;
			*(float*)((byte*)A_0 + 172 + i * 4) = 0f;
			int num = i + 1;
			i = num;
		}
	}

	/// <summary>
	/// Allocates the sink's handle with a null target; fod must set the MZeroPointCalibrate object
	/// before foa or fob can forward events.
	/// </summary>
	internal unsafe static MelraLia.MZeroPointCalibrateHandleEvents* fny(MelraLia.MZeroPointCalibrateHandleEvents* A_0)
	{
		foe((rk*)A_0, null);
		return A_0;
	}

	internal unsafe static void foa(MelraLia.MZeroPointCalibrateHandleEvents* A_0, [MarshalAs(UnmanagedType.U1)] bool isSucceseed)
	{
		foc((rk*)A_0).OnCalibrateIsSuccessed(isSucceseed);
	}

	internal unsafe static void fob(MelraLia.MZeroPointCalibrateHandleEvents* A_0, [MarshalAs(UnmanagedType.U1)] bool isExit)
	{
		foc((rk*)A_0).OnCalibrateIsExit(isExit);
	}

	[System.Security.SecuritySafeCritical]
	internal unsafe static MelraLia.MZeroPointCalibrate foc(rk* A_0)
	{
		IntPtr value = new IntPtr(*(int*)A_0);
		GCHandle gCHandle = (GCHandle)value;
		MelraLia.MZeroPointCalibrate result = (MelraLia.MZeroPointCalibrate)gCHandle.Target;
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static rk* fod(rk* A_0, MelraLia.MZeroPointCalibrate t)
	{
		IntPtr value = new IntPtr(*(int*)A_0);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = t;
		return A_0;
	}

	/// <summary>
	/// Same handle allocation as fmu, for the MZeroPointCalibrate type.
	/// </summary>
	internal unsafe static rk* foe(rk* A_0, MelraLia.MZeroPointCalibrate t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)A_0 = (int)intPtr.ToPointer();
		return A_0;
	}

	internal unsafe static cl** foj(std.ck* A_0)
	{
		cl** result = fos((std.dg*)A_0);
		return result;
	}

	/// <summary>
	/// Inequality is defined as the negation of fop; fop itself compares only the stored element
	/// pointers, since fov does nothing.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fok(std.dg* A_0, std.dg* _Right)
	{
		return !fop(A_0, _Right);
	}

	/// <summary>
	/// Builds an iterator at the end of the elements (offset 4), whereas fom builds one at the
	/// first element (offset 0). Both attach the iterator to the container through foo.
	/// </summary>
	internal unsafe static std.ck* fol(std.dj* A_0, std.ck* _0)
	{
		std.fz* val = (std.fz*)A_0;
		foo(_0, *(cl***)((byte*)val + 4), (std._Container_base0*)fpb(val));
		return _0;
	}

	internal unsafe static std.ck* fom(std.dj* A_0, std.ck* _0)
	{
		std.fz* val = (std.fz*)A_0;
		foo(_0, *(cl***)val, (std._Container_base0*)fpb(val));
		return _0;
	}

	internal unsafe static std.ck* foo(std.ck* A_0, cl** _Parg, std._Container_base0* _Pvector)
	{
		fot((std.dg*)A_0, _Parg, _Pvector);
		return A_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fop(std.dg* A_0, std.dg* _Right)
	{
		fov(A_0, _Right);
		return *(int*)A_0 == *(int*)_Right;
	}

	/// <summary>
	/// Moves the iterator forward by one 4-byte pointer element.
	/// </summary>
	internal unsafe static std.dg* foq(std.dg* A_0)
	{
		*(int*)A_0 += 4;
		return A_0;
	}

	internal unsafe static cl** fos(std.dg* A_0)
	{
		cl** result = *(cl***)A_0;
		return result;
	}

	/// <summary>
	/// Stores the element pointer first, then passes the iterator and the container to csx.
	/// </summary>
	internal unsafe static std.dg* fot(std.dg* A_0, cl** _Parg, std._Container_base0* _0)
	{
		*(int*)A_0 = (int)_Parg;
		csx((std._Iterator_base0*)A_0, _0);
		return A_0;
	}

	internal unsafe static std.fb* fou(std.dj* A_0)
	{
		std.fb* result = fow((std.fi*)A_0);
		return result;
	}

	internal unsafe static void fov(std.dg* A_0, std.dg* _0)
	{
	}

	internal unsafe static std.fb* fow(std.fi* A_0)
	{
		std.fb* result = (std.fb*)A_0;
		return result;
	}

	internal unsafe static void fox(std.dj* A_0, cl** _First, cl** _Last)
	{
		fpf(_First, _Last, fou(A_0));
	}

	internal unsafe static void foy(std.fb* A_0, cl** _Ptr, uint _Count)
	{
		dfi(_Ptr, _Count * 4);
	}

	internal unsafe static std.fz* fpb(std.fz* _Val)
	{
		std.fz* result = _Val;
		return result;
	}

	internal unsafe static cl** fpc(cl** _First, cl** _Last, cl** _Dest)
	{
		cl** result = fpn(_First, _Last, _Dest);
		return result;
	}

	internal unsafe static cl** fpd(cl** _Ptr)
	{
		cl** result = _Ptr;
		return result;
	}

	internal unsafe static void fpe(std.fb* _Unnamed000, cl** _Ptr)
	{
	}

	internal unsafe static void fpf(cl** _First, cl** _Last, std.fb* _Al)
	{
	}

	/// <summary>
	/// Append path for the cl* array, following the same rule as fie: an in-place write through fpj
	/// when offsets 4 and 8 differ, otherwise fpr at the current end.
	/// </summary>
	internal unsafe static void fph(std.dj* A_0, cl** _Val)
	{
		fpi(A_0, fpo(_Val));
	}

	internal unsafe static void fpi(std.dj* A_0, cl** _Val)
	{
		std.fz* ptr = (std.fz*)A_0;
		cl*** ptr2 = (cl***)((byte*)ptr + 4);
		if (*(int*)ptr2 != *(int*)((byte*)ptr + 8))
		{
			fpj(A_0, fpp(_Val));
		}
		else
		{
			fpr(A_0, *ptr2, fpp(_Val));
		}
	}

	/// <summary>
	/// Writes the value at the current end through fpq, then advances offset 4 by one pointer.
	/// </summary>
	internal unsafe static void fpj(std.dj* A_0, cl** _Val)
	{
		std.fz* ptr = (std.fz*)A_0;
		cl*** ptr2 = (cl***)((byte*)ptr + 4);
		fpq(fou(A_0), fpd(*ptr2), fpp(_Val));
		fpk(A_0, *ptr2, *ptr2);
		*(int*)ptr2 += 4;
	}

	internal unsafe static void fpk(std.dj* A_0, cl** _First, cl** _Last)
	{
	}

	/// <summary>
	/// Same memmove-based copy as fjf: it copies (_Last - _First) bytes and returns _Dest plus that
	/// count.
	/// </summary>
	internal unsafe static cl** fpn(cl** _First, cl** _Last, cl** _Dest)
	{
		byte* ptr = (byte*)_First;
		byte* value = (byte*)_Last;
		byte* ptr2 = (byte*)_Dest;
		uint num = (uint)((int)value - (int)ptr);
		memmove(ptr2, ptr, num);
		cl** result = (cl**)(ptr2 + num);
		return result;
	}
}
