/*
 * Implements the low-level operations behind three growable arrays and several bridges from native
 * event objects to managed listeners, over raw memory laid out with 4-byte pointer fields. Each
 * array header keeps three pointers at offsets 0, 4 and 8. One array holds 120-byte
 * _UserInstallParam_ records and two hold 4-byte pointers, and their append, reallocate, growth
 * and copy helpers read and rewrite those three fields in place. Each event bridge keeps a
 * GCHandle value as a 32-bit integer in its first field: a constructor allocates it, a setter
 * swaps its target, each callback looks up the managed object and forwards its argument, and a
 * destructor frees it. The last helpers zero BalCylinderSpring parameter structs field by field at
 * fixed offsets.
 */
#pragma warning disable 109

using System;
using __CallingConvention = System.Runtime.InteropServices.CallingConvention;
using __DllImportAttribute = System.Runtime.InteropServices.DllImportAttribute;

internal unsafe partial class Module1
{
    /// <summary>
    /// etq and eyd pass memmove a byte count rather than an element count, and memmove copies
    /// correctly even when the source and destination ranges overlap.
    /// </summary>
    [__DllImportAttribute(nameof(memmove), CallingConvention = __CallingConvention.Cdecl, EntryPoint = "memmove", SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void* memmove(void* p0, void* p1, uint p2);
    
    /// <summary>
    /// Declared as an unmanaged extern with no DllImport. evj, evx and ezk call it with size 4, but
    /// only when bit 0 of their flags is set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void delete(void* p0, uint p1);
    
    /// <summary>
    /// Returns its argument unchanged. euz and evb pass the write position through it before
    /// constructing a record there.
    /// </summary>
    internal static _UserInstallParam_* esj(_UserInstallParam_* _Ptr)
    {
        _UserInstallParam_* _Ptr_ = _Ptr;
        return _Ptr_;
    }
    
    /// <summary>
    /// The tag argument is ignored and etn hands _Val1 back untouched, so the only effect is that
    /// esy nulls the three pointer fields of the header.
    /// </summary>
    internal static std.ez* esm(std.ez* _this, std._One_then_variadic_args_t __unnamed000, std.ei* _Val1)
    {
        etn(_Val1);
        esy((std.fx*)_this);
        std.ez* result = _this;
        return result;
    }
    
    /// <summary>
    /// Forwards the range [_First, _Last) and _Dest to eto together with czv(_this), and returns
    /// whatever position eto reports.
    /// </summary>
    internal static _UserInstallParam_* esn(std.cg* _this, _UserInstallParam_* _First, _UserInstallParam_* _Last, _UserInstallParam_* _Dest)
    {
        _UserInstallParam_* _Result = eto(_First, _Last, _Dest, czv(_this));
        _UserInstallParam_* _Result_ = _Result;
        return _Result_;
    }
    
    /// <summary>
    /// etf returns its argument and does nothing else, so this call leaves the header with three
    /// null pointers through esy.
    /// </summary>
    internal static std.ez* eso(std.ez* _this, std._Zero_then_variadic_args_t __unnamed000)
    {
        etf((std.ei*)_this);
        esy((std.fx*)_this);
        std.ez* result = _this;
        return result;
    }
    
    internal static std.ne* esp(std.ne* _Val)
    {
        std.ne* _Val_ = _Val;
        return _Val_;
    }
    
    /// <summary>
    /// Delegates to etq, which copies the pointer range as raw bytes and returns the end of the
    /// destination.
    /// </summary>
    internal static na** esq(na** _First, na** _Last, na** _Dest)
    {
        na** _Result = etq(_First, _Last, _Dest);
        return _Result;
    }
    
    internal static na** esr(na** _Ptr)
    {
        na** _Ptr_ = _Ptr;
        return _Ptr_;
    }
    
    /// <summary>
    /// The body is empty, so calling it has no effect on _Ptr or on the array.
    /// </summary>
    internal static void ess(std.nc* __unnamed000, na** _Ptr)
    {
    }
    
    /// <summary>
    /// Converts an element count into a byte count for 120-byte records. 35791394 * 120 =
    /// 4294967280 still fits in 32 bits, while 35791395 * 120 = 4294967400 exceeds 4294967295.
    /// Counts above the limit therefore go to csr before the multiplication.
    /// </summary>
    internal static uint est(uint _Count)
    {
        uint _Size;
        if (_Count > 35791394)
        {
            csr();
        }
        // Example: _Count = 3 gives 360 bytes.
        _Size = _Count * 120;
        return _Size;
    }
    
    /// <summary>
    /// etr returns _Val unchanged, so this is a direct call into esw.
    /// </summary>
    internal static void esv(std.nb* _this, na** _Val)
    {
        esw(_this, etr(_Val));
    }
    
    /// <summary>
    /// Appends one pointer element. Offset 4 is the next free slot and offset 8 is the end of the
    /// allocated block. While they differ there is room and esx writes in place; otherwise the
    /// current end position and the value go to etu.
    /// </summary>
    internal static void esw(std.nb* _this, na** _Val)
    {
        na*** _Ptr = (na***)((nint)_this + 4);
        if (*_Ptr != *(na***)((nint)_this + 8))
        {
            esx(_this, ets(_Val));
        }
        else
        {
            etu(_this, *_Ptr, ets(_Val));
        }
    }
    
    /// <summary>
    /// Stores the value first through ett and calls etg, which is empty. Only then does it advance
    /// offset 4 by one 4-byte element, so the element is counted only after it is written.
    /// </summary>
    internal static void esx(std.nb* _this, na** _Val)
    {
        na*** _Ptr = (na***)((nint)_this + 4);
        ett(esb(_this), esr(*_Ptr), ets(_Val));
        etg(_this, *_Ptr, *_Ptr);
        *_Ptr = *_Ptr + 1;
    }
    
    /// <summary>
    /// A header built here describes an empty array with no block. eta later tests offset 0 against
    /// null before it releases anything.
    /// </summary>
    internal static std.fx* esy(std.fx* _this)
    {
        *(_UserInstallParam_**)_this = null;
        *(_UserInstallParam_**)((nint)_this + 4) = null;
        *(_UserInstallParam_**)((nint)_this + 8) = null;
        std.fx* result = _this;
        return result;
    }
    
    /// <summary>
    /// Replaces the storage of the 120-byte-record array with _Newvec. If a block is held, czx runs
    /// over the live records [first, last) and dcg receives the old block and its capacity,
    /// computed as (end - first) / 120 from the stored pointers read as 32-bit integers. With
    /// _Newsize 2 and _Newcapacity 3, last lies 240 bytes and end 360 bytes past _Newvec.
    /// </summary>
    internal static void eta(std.cg* _this, _UserInstallParam_* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        _UserInstallParam_** _Myfirst = (_UserInstallParam_**)_this;
        _UserInstallParam_** _Mylast = (_UserInstallParam_**)((nint)_this + 4);
        _UserInstallParam_** _Myend = (_UserInstallParam_**)((nint)_this + 8);
        csv((std._Container_base0*)_this);
        // A null first pointer means no block was ever assigned. The release steps are then
        // skipped and only the three new pointers are written.
        if (*_Myfirst != null)
        {
            czx(_this, *_Myfirst, *_Mylast);
            dcg(czv(_this), *_Myfirst, (uint)((*(int*)_Myend - *(int*)_Myfirst) / 120));
        }
        *_Myfirst = _Newvec;
        *_Mylast = (_UserInstallParam_*)((nint)_Newvec + _Newsize * 120);
        *_Myend = (_UserInstallParam_*)((nint)_Newvec + _Newcapacity * 120);
    }
    
    /// <summary>
    /// Picks a new capacity by growing by half. If eti's count exceeds ete's capacity minus half
    /// that count, the capacity is returned unchanged. Otherwise the result is count plus half,
    /// raised to _Newsize when that is larger. Example: count 10 and capacity 20 give 20 - 5 = 15,
    /// which 10 does not exceed, so grown is 15. _Newsize 11 then returns 15 and _Newsize 18
    /// returns 18. Count 10 with capacity 14 gives 10 &gt; 9 and returns 14.
    /// </summary>
    internal static uint etb(std.cg* _this, uint _Newsize)
    {
        uint _Ret;
        uint _Oldsize = eti(_this);
        uint _Oldcapacity = ete(_this);
        if (_Oldsize > _Oldcapacity - _Oldsize / 2)
        {
            _Ret = _Oldcapacity;
        }
        else
        {
            uint _Grown = _Oldsize + _Oldsize / 2;
            if (_Grown < _Newsize)
            {
                _Ret = _Newsize;
            }
            else
            {
                _Ret = _Grown;
            }
        }
        return _Ret;
    }
    
    /// <summary>
    /// Same forwarding to etv as eth, except that this one returns the position etv reports.
    /// </summary>
    internal static _UserInstallParam_* etd(std.cg* _this, _UserInstallParam_* _First, _UserInstallParam_* _Last, _UserInstallParam_* _Dest)
    {
        _UserInstallParam_* _Result = etv(_First, _Last, _Dest, czv(_this));
        _UserInstallParam_* _Result_ = _Result;
        return _Result_;
    }
    
    internal static std.ei* etf(std.ei* _this)
    {
        return _this;
    }
    
    internal static void etg(std.nb* __unnamed000, na** _First, na** _Last)
    {
    }
    
    /// <summary>
    /// Calls etv like etd but discards its result. The std.ay tag is unused.
    /// </summary>
    internal static void eth(std.cg* _this, _UserInstallParam_* _First, _UserInstallParam_* _Last, _UserInstallParam_* _Dest, std.ay __unnamed003)
    {
        etv(_First, _Last, _Dest, czv(_this));
    }
    
    /// <summary>
    /// Counts the 120-byte records between the pointers at offsets 0 and 8, read as 32-bit
    /// integers; a 600-byte span gives 5. etb uses this value as its old size.
    /// </summary>
    internal static uint eti(std.cg* _this)
    {
        std.fx* _Mypair = (std.fx*)_this;
        uint _Index = (uint)((*(int*)((nint)_Mypair + 8) - *(int*)_Mypair) / 120);
        uint _Index_ = _Index;
        return _Index_;
    }
    
    /// <summary>
    /// Returns the same 35791394 limit that est checks before multiplying by 120.
    /// </summary>
    internal static uint etj(std.ei* __unnamed000)
    {
        uint _Ret = 35791394;
        return _Ret;
    }
    
    internal static std.ei* etn(std.ei* _Arg)
    {
        std.ei* _Arg_ = _Arg;
        return _Arg_;
    }
    
    /// <summary>
    /// Reads the position held in the iterator slot and returns it without moving the iterator.
    /// </summary>
    internal static _UserInstallParam_* etp(_UserInstallParam_** _It)
    {
        _UserInstallParam_* _Tmp = *_It;
        _UserInstallParam_* _Tmp_ = _Tmp;
        return _Tmp_;
    }
    
    /// <summary>
    /// Copies the pointer range [_First, _Last) to _Dest as raw bytes and returns the position just
    /// past the copied bytes. Three pointers span 12 bytes, so the result is _Dest advanced by
    /// three elements. An empty range copies 0 bytes and returns _Dest.
    /// </summary>
    internal static na** etq(na** _First, na** _Last, na** _Dest)
    {
        sbyte* _Firstptr = (sbyte*)_First;
        sbyte* _Lastptr = (sbyte*)_Last;
        sbyte* _Destptr = (sbyte*)_Dest;
        na** _Dest2;
        // The byte distance is narrowed to int and then to uint, the size type of this memmove
        // binding.
        uint _Count = (uint)(int)(_Lastptr - _Firstptr);
        memmove(_Destptr, _Firstptr, _Count);
        _Dest2 = (na**)(_Destptr + _Count);
        na** _Dest2_ = _Dest2;
        return _Dest2_;
    }
    
    internal static na** etr(na** _Arg)
    {
        na** _Arg_ = _Arg;
        return _Arg_;
    }
    
    internal static na** ets(na** _Arg)
    {
        na** _Arg_ = _Arg;
        return _Arg_;
    }
    
    internal static void ett(std.nc* __unnamed000, na** _Ptr, na** _Val)
    {
        *(na**)@new(4, _Ptr) = *(na**)ets(_Val);
    }
    
    /// <summary>
    /// Copies the position at offset 4 into offset 0 and returns it. Afterwards both fields are
    /// equal, so the first two values a later eub passes to dey are the same.
    /// </summary>
    internal static _UserInstallParam_* eua(std.gz* _this)
    {
        *(_UserInstallParam_**)_this = *(_UserInstallParam_**)((nint)_this + 4);
        _UserInstallParam_* _Ptr_ = *(_UserInstallParam_**)((nint)_this + 4);
        _UserInstallParam_* result = _Ptr_;
        return result;
    }
    
    /// <summary>
    /// Hands the three fields, in order 0, 4 and 8, to dey.
    /// </summary>
    internal static void eub(std.gz* _this)
    {
        dey(*(_UserInstallParam_**)_this, *(_UserInstallParam_**)((nint)_this + 4), *(_UserInstallParam_**)((nint)_this + 8));
    }
    
    /// <summary>
    /// Sets up the three-field record used by euz and evb. Offsets 0 and 4 both start at _Dest, and
    /// offset 8 keeps _Al_, which every later construction passes on.
    /// </summary>
    internal static std.gz* euc(std.gz* _this, _UserInstallParam_* _Dest, std.ei* _Al_)
    {
        *(_UserInstallParam_**)_this = _Dest;
        *(_UserInstallParam_**)((nint)_this + 4) = _Dest;
        *(std.ei**)((nint)_this + 8) = _Al_;
        std.gz* result = _this;
        return result;
    }
    
    /// <summary>
    /// Reports whether pObj equals the address stored as a 32-bit integer at offset 4 of _this. The
    /// value is widened through uint so it compares as an unsigned address. eug, euj, evu, eyl,
    /// eyo, eyr and ezv repeat this test on other types.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool eud(nh* _this, void* pObj)
    {
        int result;
        if ((nint)pObj == (nint)(nuint)(uint)(*(int*)((nint)_this + 4)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool result_ = result != 0;
        return result_;
    }
    
    /// <summary>
    /// Same offset-4 address comparison as eud.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool eug(ng* _this, void* pObj)
    {
        int result;
        if ((nint)pObj == (nint)(nuint)(uint)(*(int*)((nint)_this + 4)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool result_ = result != 0;
        return result_;
    }
    
    /// <summary>
    /// Same offset-4 address comparison as eud.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool euj(nf* _this, void* pObj)
    {
        int result;
        if ((nint)pObj == (nint)(nuint)(uint)(*(int*)((nint)_this + 4)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool result_ = result != 0;
        return result_;
    }
    
    /// <summary>
    /// Pointer-array form of eta with 4-byte elements. eup runs over the live range, then euu
    /// receives the old block and its capacity. Example: _Newsize 3 and _Newcapacity 6 put last 12
    /// bytes and end 24 bytes past _Newvec.
    /// </summary>
    internal static void eun(std.nb* _this, na** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        na*** _Myfirst = (na***)_this;
        na*** _Mylast = (na***)((nint)_this + 4);
        na*** _Myend = (na***)((nint)_this + 8);
        csv((std._Container_base0*)_this);
        if (*_Myfirst != null)
        {
            eup(_this, *_Myfirst, *_Mylast);
            // The shift divides the byte span by the 4-byte element size: 40 bytes give 10, which
            // euu multiplies back to 40 bytes for dfi.
            euu(esb(_this), *_Myfirst, (uint)(*(int*)_Myend - *(int*)_Myfirst >> 2));
        }
        *_Myfirst = _Newvec;
        *_Mylast = (na**)((nint)_Newvec + _Newsize * 4);
        *_Myend = (na**)((nint)_Newvec + _Newcapacity * 4);
    }
    
    /// <summary>
    /// Same growth rule as etb, applied to the pointer array. From empty, count 0 and capacity 0
    /// make 0 &gt; 0 false and grown 0, so any positive _Newsize is returned as is.
    /// </summary>
    internal static uint euo(std.nb* _this, uint _Newsize)
    {
        uint _Ret;
        uint _Oldsize = eux(_this);
        uint _Oldcapacity = eus(_this);
        if (_Oldsize > _Oldcapacity - _Oldsize / 2)
        {
            _Ret = _Oldcapacity;
        }
        else
        {
            uint _Grown = _Oldsize + _Oldsize / 2;
            if (_Grown < _Newsize)
            {
                _Ret = _Newsize;
            }
            else
            {
                _Ret = _Grown;
            }
        }
        return _Ret;
    }
    
    /// <summary>
    /// evc has an empty body, so clearing pointer elements does no per-element work.
    /// </summary>
    internal static void eup(std.nb* __unnamed000, na** _First, na** _Last)
    {
        evc(_First, _Last, esb(__unnamed000));
    }
    
    /// <summary>
    /// Forwards to evd with the value from esb and returns evd's result.
    /// </summary>
    internal static na** eur(std.nb* __unnamed000, na** _First, na** _Last, na** _Dest)
    {
        na** _Result = evd(_First, _Last, _Dest, esb(__unnamed000));
        na** _Result_ = _Result;
        return _Result_;
    }
    
    /// <summary>
    /// Requests room for _Count pointers by passing dld(_Count) to dfp and casting the returned
    /// address.
    /// </summary>
    internal static na** eut(std.nc* __unnamed000, uint _Count)
    {
        na** _Ptr = (na**)dfp(dld(_Count));
        na** _Ptr_ = _Ptr;
        return _Ptr_;
    }
    
    /// <summary>
    /// The element count is turned back into bytes, 4 per element, before dfi; 5 elements give 20
    /// bytes.
    /// </summary>
    internal static void euu(std.nc* __unnamed000, na** _Ptr, uint _Count)
    {
        dfi(_Ptr, _Count * 4);
    }
    
    /// <summary>
    /// ikw only reinterprets the address, so the result points at _this itself.
    /// </summary>
    internal static std.nc* ikv(std.nb* _this)
    {
        std.nc* result = ikw((std.nd*)_this);
        return result;
    }
    
    internal static void euw(std.nb* __unnamed000, na** _First, na** _Last, na** _Dest, std.ay __unnamed003)
    {
        evd(_First, _Last, _Dest, esb(__unnamed000));
    }
    
    /// <summary>
    /// Same counting as eti, but the byte span between offsets 0 and 8 is shifted right by 2 for
    /// 4-byte elements.
    /// </summary>
    internal static uint eux(std.nb* _this)
    {
        std.ne* _Mypair = (std.ne*)_this;
        uint _Index = (uint)(*(int*)((nint)_Mypair + 8) - *(int*)_Mypair >> 2);
        uint _Index_ = _Index;
        return _Index_;
    }
    
    /// <summary>
    /// 1073741823 * 4 = 4294967292, the largest multiple of 4 that fits in a uint.
    /// </summary>
    internal static uint euy(std.nc* __unnamed000)
    {
        uint _Ret = 1073741823;
        return _Ret;
    }
    
    internal static std.nc* ikw(std.nd* _Left)
    {
        std.nc* _Left_ = (std.nc*)_Left;
        return _Left_;
    }
    
    /// <summary>
    /// Constructs a record at the position in offset 4 through evg, using the pointer kept at
    /// offset 8, then moves offset 4 forward by one 120-byte record. Because the advance comes
    /// after construction, a failure inside evg leaves the position unchanged.
    /// </summary>
    internal static void euz(std.gz* _this, _UserInstallParam_* _Val)
    {
        _UserInstallParam_** _Ptr = (_UserInstallParam_**)((nint)_this + 4);
        evg(*(std.ei**)((nint)_this + 8), esj(*_Ptr), evf(_Val));
        *_Ptr = (_UserInstallParam_*)((nint)(*_Ptr) + 120);
    }
    
    internal static _UserInstallParam_* eva(_UserInstallParam_* _Arg)
    {
        _UserInstallParam_* _Arg_ = _Arg;
        return _Arg_;
    }
    
    /// <summary>
    /// Same as euz, but the value goes through evh and the record is built by evi.
    /// </summary>
    internal static void evb(std.gz* _this, _UserInstallParam_* _Val)
    {
        _UserInstallParam_** _Ptr = (_UserInstallParam_**)((nint)_this + 4);
        evi(*(std.ei**)((nint)_this + 8), esj(*_Ptr), evh(_Val));
        *_Ptr = (_UserInstallParam_*)((nint)(*_Ptr) + 120);
    }
    
    internal static void evc(na** _First, na** _Last, std.nc* _Al)
    {
    }
    
    /// <summary>
    /// Reads the position out of the iterator slot without changing it.
    /// </summary>
    internal static na** eve(na*** _It)
    {
        na** _Tmp = *_It;
        na** _Tmp_ = _Tmp;
        return _Tmp_;
    }
    
    internal static _UserInstallParam_* evf(_UserInstallParam_* _Arg)
    {
        _UserInstallParam_* _Arg_ = _Arg;
        return _Arg_;
    }
    
    internal static _UserInstallParam_* evh(_UserInstallParam_* _Arg)
    {
        _UserInstallParam_* _Arg_ = _Arg;
        return _Arg_;
    }
    
    /// <summary>
    /// Placement delete with an empty body, so nothing is released.
    /// </summary>
    internal static void delete(void* __unnamed000, void* __unnamed001, c.__clr_placement_new_t _placement_arg)
    {
    }
    
    /// <summary>
    /// Returns _Where unchanged and allocates nothing, so the caller constructs into storage it
    /// already holds.
    /// </summary>
    internal static void* @new(uint _Size, void* _Where, c.__clr_placement_new_t __unnamed002)
    {
        void* _Where_ = _Where;
        return _Where_;
    }
    
    /// <summary>
    /// evl frees the GCHandle first. The 4-byte object goes to delete only when bit 0 of __flags is
    /// set: with 1 both happen, with 0 only the handle is freed. The pointer is returned either
    /// way.
    /// </summary>
    internal static void* evj(MelraLia.MMechLockEvents* _this, uint @__flags)
    {
        evl(_this);
        if ((@__flags & 1) != 0)
        {
            delete((void*)_this, 4);
        }
        void* result = (void*)_this;
        return result;
    }
    
    /// <summary>
    /// Allocates a handle with no target through evq; evo sets the target later. This must run
    /// before evm, evn or evo, which rebuild the handle from the first field.
    /// </summary>
    internal static MelraLia.MMechLockEvents* evk(MelraLia.MMechLockEvents* _this)
    {
        evq((nm*)_this, null);
        MelraLia.MMechLockEvents* result = _this;
        return result;
    }
    
    internal static void evl(MelraLia.MMechLockEvents* _this)
    {
        evp((nm*)_this);
    }
    
    /// <summary>
    /// If evo never set a target, evn returns null here.
    /// </summary>
    internal static void evm(MelraLia.MMechLockEvents* _this, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool status)
    {
        evn((nm*)_this).OnStatusChange(status);
    }
    
    /// <summary>
    /// Rebuilds the GCHandle from the 32-bit value in the first field and casts its target to
    /// MMechLock.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static MelraLia.MMechLock evn(nm* _this)
    {
        System.IntPtr temp = new System.IntPtr(*(int*)_this);
        System.Runtime.InteropServices.GCHandle h = (System.Runtime.InteropServices.GCHandle)temp;
        MelraLia.MMechLock result = (MelraLia.MMechLock)h.Target;
        return result;
    }
    
    /// <summary>
    /// Changes the target of the existing handle rather than allocating a new one, so the stored
    /// integer stays the same.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static nm* evo(nm* _this, MelraLia.MMechLock t)
    {
        System.IntPtr temp = new System.IntPtr(*(int*)_this);
        System.Runtime.InteropServices.GCHandle h = (System.Runtime.InteropServices.GCHandle)temp;
        h.Target = t;
        nm* result = _this;
        return result;
    }
    
    /// <summary>
    /// Writes 0 after freeing, so the field no longer holds the freed handle. evq must run again
    /// before evn or evo use it.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void evp(nm* _this)
    {
        System.IntPtr temp = new System.IntPtr(*(int*)_this);
        System.Runtime.InteropServices.GCHandle h = (System.Runtime.InteropServices.GCHandle)temp;
        h.Free();
        *(int*)_this = 0;
    }
    
    /// <summary>
    /// GCHandle.Alloc makes a normal handle, which keeps t reachable until evp frees it. Its value
    /// is truncated to 32 bits to fit the 4-byte field.
    /// </summary>
    internal static nm* evq(nm* _this, MelraLia.MMechLock t)
    {
        System.IntPtr temp = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)_this = (int)temp.ToPointer();
        nm* result = _this;
        return result;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool evu(nn* _this, void* pObj)
    {
        int result;
        if ((nint)pObj == (nint)(nuint)(uint)(*(int*)((nint)_this + 4)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool result_ = result != 0;
        return result_;
    }
    
    /// <summary>
    /// Same teardown as evj: the handle is freed through evz, and delete is called only when bit 0
    /// of __flags is set.
    /// </summary>
    internal static void* evx(MelraLia.MRobotControllerEventsEvents* _this, uint @__flags)
    {
        evz(_this);
        if ((@__flags & 1) != 0)
        {
            delete((void*)_this, 4);
        }
        void* result = (void*)_this;
        return result;
    }
    
    /// <summary>
    /// Stores a handle with a null target through eww; ewu supplies the listener later.
    /// </summary>
    internal static MelraLia.MRobotControllerEventsEvents* evy(MelraLia.MRobotControllerEventsEvents* _this)
    {
        eww((nv*)_this, null);
        MelraLia.MRobotControllerEventsEvents* result = _this;
        return result;
    }
    
    internal static void evz(MelraLia.MRobotControllerEventsEvents* _this)
    {
        ewv((nv*)_this);
    }
    
    /// <summary>
    /// Each forwarder from ewa to ews looks up the MRobotControllerEvents target through ewt and
    /// passes its single argument to one handler.
    /// </summary>
    internal static void ewa(MelraLia.MRobotControllerEventsEvents* _this, int index)
    {
        ewt((nv*)_this).OnIdentifyStatusChange(index);
    }
    
    internal static void ewc(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnIndAxisStatusChanged(status);
    }
    
    internal static void ewd(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnDowelCheckStatusChanged(status);
    }
    
    internal static void ewe(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnSignalMasterStateChanged(status);
    }
    
    internal static void ewf(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnSignalSlaveStateChanged(status);
    }
    
    internal static void ewg(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnSignalMonitorDeviceStateChanged(status);
    }
    
    internal static void ewh(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnSignalMonitorMasterDataChanged(status);
    }
    
    internal static void ewi(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnSignalMonitorSlaveDataChanged(status);
    }
    
    internal static void ewj(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnSignalInterferZonesStatusChanged(status);
    }
    
    internal static void ewk(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnSignalECATSlaveManageStatusChanged(status);
    }
    
    /// <summary>
    /// The bool arrives marshalled as one byte (U1); every other forwarder here passes an int.
    /// </summary>
    internal static void ewl(MelraLia.MRobotControllerEventsEvents* _this, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool status)
    {
        ewt((nv*)_this).OnSignalZeroPointSensorStatusChanged(status);
    }
    
    internal static void ewm(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnSignalEIPSlaveManageStatusChanged(status);
    }
    
    internal static void ewn(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnSignalEIPSlaveConnsStatusChanged(status);
    }
    
    internal static void ewo(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnSignalMechUnitAuthorityChanged(status);
    }
    
    internal static void ewp(MelraLia.MRobotControllerEventsEvents* _this, int status)
    {
        ewt((nv*)_this).OnSignalMechUnitConfigChanged(status);
    }
    
    internal static void ewq(MelraLia.MRobotControllerEventsEvents* _this, int authrity)
    {
        ewt((nv*)_this).OnAuthrityChanged(authrity);
    }
    
    internal static void ewr(MelraLia.MRobotControllerEventsEvents* _this, int mode)
    {
        ewt((nv*)_this).OnSignalArmOffsetModeChanged(mode);
    }
    
    internal static void ews(MelraLia.MRobotControllerEventsEvents* _this, int flag)
    {
        ewt((nv*)_this).OnSignalReducerDataReadyChanged(flag);
    }
    
    /// <summary>
    /// Same lookup as evn, but the target is cast to MRobotControllerEvents.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static MelraLia.MRobotControllerEvents ewt(nv* _this)
    {
        System.IntPtr temp = new System.IntPtr(*(int*)_this);
        System.Runtime.InteropServices.GCHandle h = (System.Runtime.InteropServices.GCHandle)temp;
        MelraLia.MRobotControllerEvents result = (MelraLia.MRobotControllerEvents)h.Target;
        return result;
    }
    
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static nv* ewu(nv* _this, MelraLia.MRobotControllerEvents t)
    {
        System.IntPtr temp = new System.IntPtr(*(int*)_this);
        System.Runtime.InteropServices.GCHandle h = (System.Runtime.InteropServices.GCHandle)temp;
        h.Target = t;
        nv* result = _this;
        return result;
    }
    
    /// <summary>
    /// Frees the handle and zeroes the field, the same order as evp.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void ewv(nv* _this)
    {
        System.IntPtr temp = new System.IntPtr(*(int*)_this);
        System.Runtime.InteropServices.GCHandle h = (System.Runtime.InteropServices.GCHandle)temp;
        h.Free();
        *(int*)_this = 0;
    }
    
    /// <summary>
    /// Same allocation as evq, for an MRobotControllerEvents target.
    /// </summary>
    internal static nv* eww(nv* _this, MelraLia.MRobotControllerEvents t)
    {
        System.IntPtr temp = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)_this = (int)temp.ToPointer();
        nv* result = _this;
        return result;
    }
    
    /// <summary>
    /// Returns the position the iterator holds, read through exj.
    /// </summary>
    internal static ny** exb(std.nx* _this)
    {
        ny** result = exj((std.nu*)_this);
        return result;
    }
    
    /// <summary>
    /// Inequality is the negation of exh, so two iterators differ only when their stored positions
    /// differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool exc(std.nu* _this, std.nu* _Right)
    {
        int result;
        if (!exh(_this, _Right))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool result_ = result != 0;
        return result_;
    }
    
    /// <summary>
    /// Builds an iterator at the position stored at offset 4, past the last element, tied to the
    /// header address exr returns.
    /// </summary>
    internal static std.nx* exd(std.nz* _this, std.nx* _Temp_0)
    {
        std.oc* _Mypair = (std.oc*)_this;
        exg(_Temp_0, *(ny***)((nint)_Mypair + 4), (std._Container_base0*)exr(_Mypair));
        std.nx* _Result = _Temp_0;
        return _Result;
    }
    
    /// <summary>
    /// Builds an iterator at offset 0, the first element.
    /// </summary>
    internal static std.nx* exe(std.nz* _this, std.nx* _Temp_0)
    {
        std.oc* _Mypair = (std.oc*)_this;
        exg(_Temp_0, *(ny***)_Mypair, (std._Container_base0*)exr(_Mypair));
        std.nx* _Result = _Temp_0;
        return _Result;
    }
    
    internal static std.nx* exg(std.nx* _this, ny** _Parg, std._Container_base0* _Pvector)
    {
        exk((std.nu*)_this, _Parg, _Pvector);
        return _this;
    }
    
    /// <summary>
    /// exm does nothing, so equality compares only the stored positions and not which header each
    /// iterator belongs to.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool exh(std.nu* _this, std.nu* _Right)
    {
        exm(_this, _Right);
        int result;
        if (*(ny***)_this == *(ny***)_Right)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool result_ = result != 0;
        return result_;
    }
    
    /// <summary>
    /// ny** arithmetic moves the position by one 4-byte element.
    /// </summary>
    internal static std.nu* exi(std.nu* _this)
    {
        *(ny***)_this = *(ny***)_this + 1;
        std.nu* result = _this;
        return result;
    }
    
    internal static ny** exj(std.nu* _this)
    {
        ny** _Result = *(ny***)_this;
        return _Result;
    }
    
    /// <summary>
    /// Stores the position first, then passes the header address to csx.
    /// </summary>
    internal static std.nu* exk(std.nu* _this, ny** _Parg, std._Container_base0* _Pvector)
    {
        *(ny***)_this = _Parg;
        csx((std._Iterator_base0*)_this, (void*)_Pvector);
        return _this;
    }
    
    internal static std.oa* exl(std.nz* _this)
    {
        std.oa* result = exn((std.ob*)_this);
        return result;
    }
    
    internal static void exm(std.nu* _Left, std.nu* __unnamed001)
    {
    }
    
    internal static std.oa* exn(std.ob* _Left)
    {
        std.oa* _Left_ = (std.oa*)_Left;
        return _Left_;
    }
    
    internal static std.oc* exr(std.oc* _Val)
    {
        std.oc* _Val_ = _Val;
        return _Val_;
    }
    
    /// <summary>
    /// Delegates to eyd, a raw byte copy of the pointer range.
    /// </summary>
    internal static ny** exs(ny** _First, ny** _Last, ny** _Dest)
    {
        ny** _Result = eyd(_First, _Last, _Dest);
        return _Result;
    }
    
    internal static ny** ext(ny** _Ptr)
    {
        ny** _Ptr_ = _Ptr;
        return _Ptr_;
    }
    
    internal static void exu(std.oa* __unnamed000, ny** _Ptr)
    {
    }
    
    internal static void exw(std.nz* _this, ny** _Val)
    {
        exx(_this, eye(_Val));
    }
    
    /// <summary>
    /// Same append logic as esw. The slot at offset 4 is compared with the end at offset 8, and etu
    /// is replaced by eyh.
    /// </summary>
    internal static void exx(std.nz* _this, ny** _Val)
    {
        ny*** _Ptr = (ny***)((nint)_this + 4);
        if (*_Ptr != *(ny***)((nint)_this + 8))
        {
            exy(_this, eyf(_Val));
        }
        else
        {
            eyh(_this, *_Ptr, eyf(_Val));
        }
    }
    
    /// <summary>
    /// Stores through eyg before advancing offset 4, the same order as esx.
    /// </summary>
    internal static void exy(std.nz* _this, ny** _Val)
    {
        ny*** _Ptr = (ny***)((nint)_this + 4);
        eyg(exl(_this), ext(*_Ptr), eyf(_Val));
        exz(_this, *_Ptr, *_Ptr);
        *_Ptr = *_Ptr + 1;
    }
    
    internal static void exz(std.nz* __unnamed000, ny** __unnamed001, ny** __unnamed002)
    {
    }
    
    /// <summary>
    /// Same byte copy as etq: the result is _Dest advanced by the copied byte count, and an empty
    /// range returns _Dest.
    /// </summary>
    internal static ny** eyd(ny** _First, ny** _Last, ny** _Dest)
    {
        sbyte* _Firstptr = (sbyte*)_First;
        sbyte* _Lastptr = (sbyte*)_Last;
        sbyte* _Destptr = (sbyte*)_Dest;
        ny** _Dest2;
        uint _Count = (uint)(int)(_Lastptr - _Firstptr);
        memmove(_Destptr, _Firstptr, _Count);
        _Dest2 = (ny**)(_Destptr + _Count);
        ny** _Dest2_ = _Dest2;
        return _Dest2_;
    }
    
    internal static ny** eye(ny** _Arg)
    {
        ny** _Arg_ = _Arg;
        return _Arg_;
    }
    
    internal static ny** eyf(ny** _Arg)
    {
        ny** _Arg_ = _Arg;
        return _Arg_;
    }
    
    /// <summary>
    /// Same placement store as ett, for ny pointers.
    /// </summary>
    internal static void eyg(std.oa* __unnamed000, ny** _Ptr, ny** _Val)
    {
        *(ny**)@new(4, _Ptr) = *(ny**)eyf(_Val);
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool eyl(of* _this, void* pObj)
    {
        int result;
        if ((nint)pObj == (nint)(nuint)(uint)(*(int*)((nint)_this + 4)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool result_ = result != 0;
        return result_;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool eyo(oe* _this, void* pObj)
    {
        int result;
        if ((nint)pObj == (nint)(nuint)(uint)(*(int*)((nint)_this + 4)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool result_ = result != 0;
        return result_;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool eyr(od* _this, void* pObj)
    {
        int result;
        if ((nint)pObj == (nint)(nuint)(uint)(*(int*)((nint)_this + 4)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool result_ = result != 0;
        return result_;
    }
    
    /// <summary>
    /// Same replacement steps as eun. eyx runs over the old range, ezc releases the old block, and
    /// the pointers are rebuilt with 4-byte strides.
    /// </summary>
    internal static void eyv(std.nz* _this, ny** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        ny*** _Myfirst = (ny***)_this;
        ny*** _Mylast = (ny***)((nint)_this + 4);
        ny*** _Myend = (ny***)((nint)_this + 8);
        csv((std._Container_base0*)_this);
        if (*_Myfirst != null)
        {
            eyx(_this, *_Myfirst, *_Mylast);
            ezc(exl(_this), *_Myfirst, (uint)(*(int*)_Myend - *(int*)_Myfirst >> 2));
        }
        *_Myfirst = _Newvec;
        *_Mylast = (ny**)((nint)_Newvec + _Newsize * 4);
        *_Myend = (ny**)((nint)_Newvec + _Newcapacity * 4);
    }
    
    /// <summary>
    /// Same half-step growth as euo. Count 4 with capacity 8 gives 8 - 2 = 6, so grown is 6 unless
    /// _Newsize exceeds it.
    /// </summary>
    internal static uint eyw(std.nz* _this, uint _Newsize)
    {
        uint _Ret;
        uint _Oldsize = ezf(_this);
        uint _Oldcapacity = eza(_this);
        if (_Oldsize > _Oldcapacity - _Oldsize / 2)
        {
            _Ret = _Oldcapacity;
        }
        else
        {
            uint _Grown = _Oldsize + _Oldsize / 2;
            if (_Grown < _Newsize)
            {
                _Ret = _Newsize;
            }
            else
            {
                _Ret = _Grown;
            }
        }
        return _Ret;
    }
    
    /// <summary>
    /// ezh has an empty body, so nothing is done per element.
    /// </summary>
    internal static void eyx(std.nz* __unnamed000, ny** _First, ny** _Last)
    {
        ezh(_First, _Last, exl(__unnamed000));
    }
    
    internal static ny** eyz(std.nz* __unnamed000, ny** _First, ny** _Last, ny** _Dest)
    {
        ny** _Result = ezi(_First, _Last, _Dest, exl(__unnamed000));
        ny** _Result_ = _Result;
        return _Result_;
    }
    
    /// <summary>
    /// Same request as eut: dld(_Count) goes to dfp and the address is cast to ny**.
    /// </summary>
    internal static ny** ezb(std.oa* __unnamed000, uint _Count)
    {
        ny** _Ptr = (ny**)dfp(dld(_Count));
        ny** _Ptr_ = _Ptr;
        return _Ptr_;
    }
    
    /// <summary>
    /// Converts the element count back into bytes, 4 each, before dfi.
    /// </summary>
    internal static void ezc(std.oa* __unnamed000, ny** _Ptr, uint _Count)
    {
        dfi(_Ptr, _Count * 4);
    }
    
    internal static std.oa* ikx(std.nz* _this)
    {
        std.oa* result = iky((std.ob*)_this);
        return result;
    }
    
    internal static void eze(std.nz* __unnamed000, ny** _First, ny** _Last, ny** _Dest, std.ay __unnamed003)
    {
        ezi(_First, _Last, _Dest, exl(__unnamed000));
    }
    
    /// <summary>
    /// Counts 4-byte elements between offsets 0 and 8, as eux does.
    /// </summary>
    internal static uint ezf(std.nz* _this)
    {
        std.oc* _Mypair = (std.oc*)_this;
        uint _Index = (uint)(*(int*)((nint)_Mypair + 8) - *(int*)_Mypair >> 2);
        uint _Index_ = _Index;
        return _Index_;
    }
    
    internal static uint ezg(std.oa* __unnamed000)
    {
        uint _Ret = 1073741823;
        return _Ret;
    }
    
    internal static std.oa* iky(std.ob* _Left)
    {
        std.oa* _Left_ = (std.oa*)_Left;
        return _Left_;
    }
    
    internal static void ezh(ny** _First, ny** _Last, std.oa* _Al)
    {
    }
    
    internal static ny** ezj(ny*** _It)
    {
        ny** _Tmp = *_It;
        ny** _Tmp_ = _Tmp;
        return _Tmp_;
    }
    
    /// <summary>
    /// Same teardown as evj: the handle is freed through ezm, and delete is called only when bit 0
    /// of __flags is set.
    /// </summary>
    internal static void* ezk(MelraLia.MRobPointFileEvents* _this, uint @__flags)
    {
        ezm(_this);
        if ((@__flags & 1) != 0)
        {
            delete((void*)_this, 4);
        }
        void* result = (void*)_this;
        return result;
    }
    
    /// <summary>
    /// Stores a handle with a null target; ezp sets the MRobPointFile later.
    /// </summary>
    internal static MelraLia.MRobPointFileEvents* ezl(MelraLia.MRobPointFileEvents* _this)
    {
        ezr((om*)_this, null);
        MelraLia.MRobPointFileEvents* result = _this;
        return result;
    }
    
    internal static void ezm(MelraLia.MRobPointFileEvents* _this)
    {
        ezq((om*)_this);
    }
    
    /// <summary>
    /// Same lookup as evn, with the target cast to MRobPointFile.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static MelraLia.MRobPointFile ezo(om* _this)
    {
        System.IntPtr temp = new System.IntPtr(*(int*)_this);
        System.Runtime.InteropServices.GCHandle h = (System.Runtime.InteropServices.GCHandle)temp;
        MelraLia.MRobPointFile result = (MelraLia.MRobPointFile)h.Target;
        return result;
    }
    
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static om* ezp(om* _this, MelraLia.MRobPointFile t)
    {
        System.IntPtr temp = new System.IntPtr(*(int*)_this);
        System.Runtime.InteropServices.GCHandle h = (System.Runtime.InteropServices.GCHandle)temp;
        h.Target = t;
        om* result = _this;
        return result;
    }
    
    /// <summary>
    /// Frees the handle and zeroes the field; ezr must run again before the next lookup.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void ezq(om* _this)
    {
        System.IntPtr temp = new System.IntPtr(*(int*)_this);
        System.Runtime.InteropServices.GCHandle h = (System.Runtime.InteropServices.GCHandle)temp;
        h.Free();
        *(int*)_this = 0;
    }
    
    /// <summary>
    /// Allocates a normal handle for t and keeps its value as a 32-bit int in the first field.
    /// </summary>
    internal static om* ezr(om* _this, MelraLia.MRobPointFile t)
    {
        System.IntPtr temp = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)_this = (int)temp.ToPointer();
        om* result = _this;
        return result;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ezv(oo* _this, void* pObj)
    {
        int result;
        if ((nint)pObj == (nint)(nuint)(uint)(*(int*)((nint)_this + 4)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool result_ = result != 0;
        return result_;
    }
    
    /// <summary>
    /// All the work is done by ezz; the pointer is returned for chaining.
    /// </summary>
    internal static BalCylinderSpringUsePara* ezy(BalCylinderSpringUsePara* _this)
    {
        ezz(_this);
        BalCylinderSpringUsePara* result = _this;
        return result;
    }
    
    internal static BalCylinderSpringPara* faa(BalCylinderSpringPara* _this)
    {
        fab(_this);
        BalCylinderSpringPara* result = _this;
        return result;
    }
    
    /// <summary>
    /// The double starts at offset 2, right after the short, so the fields have no padding between
    /// them; the six fields cover 26 bytes. Resizing any field shifts every later offset.
    /// </summary>
    internal static void fab(BalCylinderSpringPara* _this)
    {
        *(short*)_this = (short)0;
        *(double*)((nint)_this + 2) = 0;
        *(float*)((nint)_this + 10) = 0;
        *(float*)((nint)_this + 14) = 0;
        *(float*)((nint)_this + 18) = 0;
        *(float*)((nint)_this + 22) = 0;
    }
    
    /// <summary>
    /// The nested BalCylinderSpringPara at offset 8 is zeroed through faa first. fad then zeroes
    /// the double at offset 0 and clears the nested struct a second time.
    /// </summary>
    internal static BalCylinderSpringSetPara* fac(BalCylinderSpringSetPara* _this)
    {
        faa((BalCylinderSpringPara*)((nint)_this + 8));
        fad(_this);
        BalCylinderSpringSetPara* result = _this;
        return result;
    }
    
    internal static void fad(BalCylinderSpringSetPara* _this)
    {
        *(double*)_this = 0;
        fab((BalCylinderSpringPara*)((nint)_this + 8));
    }
}
