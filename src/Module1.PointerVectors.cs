/*
 * Supports raw-memory containers and callback objects laid out in 32-bit words. Each growable
 * array is three pointer fields at offsets 0, 4 and 8: the start, the end of the used elements,
 * and the end of the storage. The element size is 4 bytes for the jk*, jj*, ji*, ct* and cn*
 * arrays, 24 for std.at and 40 for _EcatAdDaState_. For each element type the helpers compute
 * capacity and growth, allocate and free blocks, destroy ranges and swap in a new buffer. Other
 * helpers keep a GCHandle in a 32-bit field, linking a native events object to a managed
 * MCooperate or MDynamicBrake. There are also UTF-16 compare and search routines.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
    {
        /// <summary>
        /// C runtime memmove copies p2 bytes from p1 to p0 and handles ranges that overlap, which
        /// lets eih shift pointer arrays within one block.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
        internal extern static unsafe void* memmove(void* p0, void* p1, uint p2);
        /// <summary>
        /// Extern routine that takes an object address and its byte size; the deleting helpers pass
        /// 12 for three-pointer containers, 24 for std.at elements and 4 for the handle-holding
        /// events objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity()]
        internal extern static unsafe void delete(void* p0, uint p1);
        /// <summary>
        /// Destroys and then optionally frees: edy empties the contained array first, and the
        /// 12-byte object is released only when bit 0 of A_0 is set. With A_0 = 0 the memory stays
        /// in place, so the call can clean up an object whose storage belongs to someone else. It
        /// returns e in both cases.
        /// </summary>
        internal static unsafe void* edd(std.ju* e, uint A_0)
        {
            edy(e);
            if ((((uint)(uint)A_0 & 1u) != 0u))
            {
            delete((((void*)e)), 12u);
            }

            return ((void*)e);
        }

        /// <summary>
        /// Uses the same A_0 bit-0 rule as edd, but runs cwz as the cleanup step before the
        /// optional 12-byte release.
        /// </summary>
        internal static unsafe void* ede(std.cb* e, uint A_0)
        {
            cwz(e);
            if ((((uint)(uint)A_0 & 1u) != 0u))
            {
            delete((((void*)e)), 12u);
            }

            return ((void*)e);
        }

        /// <summary>
        /// Copies the cursor at offset 4 into offset 0 and returns it, so the span from offset 0 to
        /// offset 4 becomes empty and a later edh hands dzf an empty range.
        /// </summary>
        internal static unsafe std.au* edg(std.kt* e)
        {
            (*((int*)e)) = ((int)(*((int*)((byte*)e + 4))));
            return ((std.au*)(*((int*)((byte*)e + 4))));
        }

        /// <summary>
        /// Passes dzf the span from offset 0 to the cursor at offset 4, plus the pointer stored at
        /// offset 8. When used with egc, the span covers exactly the elements built since edi or
        /// the last edg.
        /// </summary>
        internal static unsafe void edh(std.kt* e)
        {
            dzf(((std.au*)(*((int*)e))), ((std.au*)(*((int*)((byte*)e + 4)))), ((std.jm*)(*((int*)((byte*)e + 8)))));
        }

        /// <summary>
        /// Sets both the start and the cursor to _Dest, so the built range starts empty, and stores
        /// _Al_ at offset 8 for later use by egc and edh.
        /// </summary>
        internal static unsafe std.kt* edi(std.kt* e, std.au* _Dest, std.jm* _Al_)
        {
            (*((int*)e)) = ((int)_Dest);
            (*((int*)((byte*)e + 4))) = ((int)_Dest);
            (*((int*)((byte*)e + 8))) = ((int)_Al_);
            return e;
        }

        /// <summary>
        /// Returns true only when pObj equals the 32-bit value stored at offset 4; edm, edp, eds,
        /// edv, ein and ejo apply the same test to their own types.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool edj(ks* e, void* pObj)
        {
            return (pObj == ((void*)((uint)((*((int*)((byte*)e + 4)))))));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool edm(kr* e, void* pObj)
        {
            return (pObj == ((void*)((uint)((*((int*)((byte*)e + 4)))))));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool edp(kq* e, void* pObj)
        {
            return (pObj == ((void*)((uint)((*((int*)((byte*)e + 4)))))));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool eds(kp* e, void* pObj)
        {
            return (pObj == ((void*)((uint)((*((int*)((byte*)e + 4)))))));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool edv(ko* e, void* pObj)
        {
            return (pObj == ((void*)((uint)((*((int*)((byte*)e + 4)))))));
        }

        /// <summary>
        /// Forwards to efl, which destroys the elements, frees the storage and zeroes all three
        /// pointer fields.
        /// </summary>
        internal static unsafe void edy(std.ju* e)
        {
            efl(e);
        }

        /// <summary>
        /// Installs _Newvec as the storage of a jk* array. The old elements are destroyed and the
        /// old block is freed before the fields are overwritten, so the caller must already have
        /// copied anything it needs into _Newvec. Example: _Newsize 3 and _Newcapacity 6 set the
        /// used end to _Newvec+12 and the storage end to _Newvec+24.
        /// </summary>
        internal static unsafe void eea(std.jo* e, jk** _Newvec, uint _Newsize, uint _Newcapacity)
        {
            jk*** _First;
            std.kf* _this = ((std.kf*)e);
            _First = ((jk***)_this);
            jk*** _Last;
            jk*** _End;
            _Last = ((jk***)((byte*)_this + 4));
            _End = ((jk***)((byte*)_this + 8));
            csv(((std._Container_base0*)_this));
            // A zero start means no block was ever allocated, so there is nothing to destroy or
            // free.
            if ((((*((int*)_First)) != 0u)))
            {
            eec(e, (*((jk***)_First)), (*((jk***)_Last)));
            // The byte span from start to storage end, shifted right by 2, gives the number of
            // 4-byte slots. The full capacity is freed, not just the used count, because that is
            // the size the block was allocated with.
            eeh(dwf(e), (*((jk***)_First)), ((uint)((int)((int)(((int)(*((int*)_End)) - (int)(*((int*)_First))) >> 2)))));
            }

            (*((int*)_First)) = ((int)_Newvec);
            (*((int*)_Last)) = ((int)((byte*)_Newvec + (int)_Newsize * 4));
            (*((int*)_End)) = ((int)((byte*)_Newvec + (int)_Newcapacity * 4));
        }

        /// <summary>
        /// Returns a capacity of at least _Newsize. The usual result is 1.5 times the current
        /// capacity, capped at _Max from eef. With _Max 1073741823: capacity 10 and need 11 gives
        /// 15; capacity 10 and need 20 gives 20; capacity 0 and need 1 gives 1, because 0 grown by
        /// half is still 0.
        /// </summary>
        internal static unsafe uint eeb(std.jo* e, uint _Newsize)
        {
            uint _Capacity;
            uint _Grown;
            uint _Cap = efn(e);
            uint _Max = eef(e);
            // Comparing _Cap with _Max - _Cap/2 makes sure _Cap + _Cap/2 is only computed when it
            // cannot pass _Max.
            if (((uint)_Cap > ((uint)(_Max - (uint)_Cap / 2u)))) _Capacity = _Max;
             else
            {
            _Grown = _Cap + _Cap / 2u;
            if (((uint)_Grown < ((uint)_Newsize))) _Capacity = _Newsize;
             else _Capacity = _Grown;
            }

            return (uint)_Capacity;
        }

        /// <summary>
        /// Destroys a jk* range through egd, whose body is empty, so this call does no work.
        /// </summary>
        internal static unsafe void eec(std.jo* e, jk** _First, jk** _Last)
        {
            egd(_First, _Last, dwf(e));
        }

        /// <summary>
        /// Moves the range from _First to _Last to _Dest through ege, using this array's allocator
        /// view, and returns ege's result unchanged.
        /// </summary>
        internal static unsafe jk** eee(std.jo* e, jk** _First, jk** _Last, jk** _Dest)
        {
            jk** _Ans = ege(_First, _Last, _Dest, dwf(e));
            return _Ans;
        }

        /// <summary>
        /// Gets storage for _Count pointers by passing dld(_Count) to dfp, then casts the address
        /// to jk**.
        /// </summary>
        internal static unsafe jk** eeg(std.jx* e, uint _Count)
        {
            jk** _Result = ((jk**)(dfp(dld(_Count))));
            return _Result;
        }

        /// <summary>
        /// Frees _Count*4 bytes, so _Count must be the slot count the block was allocated with,
        /// which is the capacity eea passes.
        /// </summary>
        internal static unsafe void eeh(std.jx* e, jk** _Ptr, uint _Count)
        {
            dfi((((void*)_Ptr)), ((uint)((uint)_Count * 4u)));
        }

        /// <summary>
        /// Does the same buffer swap as eea for jj* elements: eel destroys the old elements, eeq
        /// frees the old block, and the three fields then point into _Newvec.
        /// </summary>
        internal static unsafe void eej(std.jp* e, jj** _Newvec, uint _Newsize, uint _Newcapacity)
        {
            jj*** _First;
            std.kg* _this = ((std.kg*)e);
            _First = ((jj***)_this);
            jj*** _Last;
            jj*** _End;
            _Last = ((jj***)((byte*)_this + 4));
            _End = ((jj***)((byte*)_this + 8));
            csv(((std._Container_base0*)_this));
            if ((((*((int*)_First)) != 0u)))
            {
            eel(e, (*((jj***)_First)), (*((jj***)_Last)));
            eeq(dwg(e), (*((jj***)_First)), ((uint)((int)((int)(((int)(*((int*)_End)) - (int)(*((int*)_First))) >> 2)))));
            }

            (*((int*)_First)) = ((int)_Newvec);
            (*((int*)_Last)) = ((int)((byte*)_Newvec + (int)_Newsize * 4));
            (*((int*)_End)) = ((int)((byte*)_Newvec + (int)_Newcapacity * 4));
        }

        /// <summary>
        /// Applies the same 1.5x growth rule as eeb, reading the capacity from efq and the limit
        /// from eeo.
        /// </summary>
        internal static unsafe uint eek(std.jp* e, uint _Newsize)
        {
            uint _Capacity;
            uint _Grown;
            uint _Cap = efq(e);
            uint _Max = eeo(e);
            if (((uint)_Cap > ((uint)(_Max - (uint)_Cap / 2u)))) _Capacity = _Max;
             else
            {
            _Grown = _Cap + _Cap / 2u;
            if (((uint)_Grown < ((uint)_Newsize))) _Capacity = _Newsize;
             else _Capacity = _Grown;
            }

            return (uint)_Capacity;
        }

        /// <summary>
        /// egg has an empty body, so destroying jj* pointers does no work.
        /// </summary>
        internal static unsafe void eel(std.jp* e, jj** _First, jj** _Last)
        {
            egg(_First, _Last, dwg(e));
        }

        /// <summary>
        /// Moves jj* pointers to _Dest via egh and returns its result.
        /// </summary>
        internal static unsafe jj** een(std.jp* e, jj** _First, jj** _Last, jj** _Dest)
        {
            jj** _Ans = egh(_First, _Last, _Dest, dwg(e));
            return _Ans;
        }

        /// <summary>
        /// Allocates storage for _Count jj* pointers through dld and dfp.
        /// </summary>
        internal static unsafe jj** eep(std.jy* e, uint _Count)
        {
            jj** _Result = ((jj**)(dfp(dld(_Count))));
            return _Result;
        }

        /// <summary>
        /// Frees a jj* block; _Count must be its capacity in slots.
        /// </summary>
        internal static unsafe void eeq(std.jy* e, jj** _Ptr, uint _Count)
        {
            dfi((((void*)_Ptr)), ((uint)((uint)_Count * 4u)));
        }

        /// <summary>
        /// Does the buffer swap for ji* arrays: the old block is freed via eeu and eez when the
        /// start is nonzero, then the fields are set from _Newvec.
        /// </summary>
        internal static unsafe void ees(std.jq* e, ji** _Newvec, uint _Newsize, uint _Newcapacity)
        {
            ji*** _First;
            std.kh* _this = ((std.kh*)e);
            _First = ((ji***)_this);
            ji*** _Last;
            ji*** _End;
            _Last = ((ji***)((byte*)_this + 4));
            _End = ((ji***)((byte*)_this + 8));
            csv(((std._Container_base0*)_this));
            if ((((*((int*)_First)) != 0u)))
            {
            eeu(e, (*((ji***)_First)), (*((ji***)_Last)));
            eez(dwh(e), (*((ji***)_First)), ((uint)((int)((int)(((int)(*((int*)_End)) - (int)(*((int*)_First))) >> 2)))));
            }

            (*((int*)_First)) = ((int)_Newvec);
            (*((int*)_Last)) = ((int)((byte*)_Newvec + (int)_Newsize * 4));
            (*((int*)_End)) = ((int)((byte*)_Newvec + (int)_Newcapacity * 4));
        }

        /// <summary>
        /// Applies the 1.5x growth rule for ji* arrays, with the capacity from eft and the limit
        /// from eex.
        /// </summary>
        internal static unsafe uint eet(std.jq* e, uint _Newsize)
        {
            uint _Capacity;
            uint _Grown;
            uint _Cap = eft(e);
            uint _Max = eex(e);
            if (((uint)_Cap > ((uint)(_Max - (uint)_Cap / 2u)))) _Capacity = _Max;
             else
            {
            _Grown = _Cap + _Cap / 2u;
            if (((uint)_Grown < ((uint)_Newsize))) _Capacity = _Newsize;
             else _Capacity = _Grown;
            }

            return (uint)_Capacity;
        }

        /// <summary>
        /// egj has an empty body, so this destroys nothing.
        /// </summary>
        internal static unsafe void eeu(std.jq* e, ji** _First, ji** _Last)
        {
            egj(_First, _Last, dwh(e));
        }

        /// <summary>
        /// Moves ji* pointers to _Dest via egk and returns its result.
        /// </summary>
        internal static unsafe ji** eew(std.jq* e, ji** _First, ji** _Last, ji** _Dest)
        {
            ji** _Ans = egk(_First, _Last, _Dest, dwh(e));
            return _Ans;
        }

        /// <summary>
        /// Allocates storage for _Count ji* pointers.
        /// </summary>
        internal static unsafe ji** eey(std.jz* e, uint _Count)
        {
            ji** _Result = ((ji**)(dfp(dld(_Count))));
            return _Result;
        }

        /// <summary>
        /// Frees a ji* block of _Count slots.
        /// </summary>
        internal static unsafe void eez(std.jz* e, ji** _Ptr, uint _Count)
        {
            dfi((((void*)_Ptr)), ((uint)((uint)_Count * 4u)));
        }

        /// <summary>
        /// Does the buffer swap for ct* arrays, using dww to destroy and dwx with dwi to free the
        /// old block.
        /// </summary>
        internal static unsafe void efb(std.dn* e, ct** _Newvec, uint _Newsize, uint _Newcapacity)
        {
            ct*** _First;
            std.gd* _this = ((std.gd*)e);
            _First = ((ct***)_this);
            ct*** _Last;
            ct*** _End;
            _Last = ((ct***)((byte*)_this + 4));
            _End = ((ct***)((byte*)_this + 8));
            csv(((std._Container_base0*)_this));
            if ((((*((int*)_First)) != 0u)))
            {
            dww(e, (*((ct***)_First)), (*((ct***)_Last)));
            dwx(dwi(e), (*((ct***)_First)), ((uint)((int)((int)(((int)(*((int*)_End)) - (int)(*((int*)_First))) >> 2)))));
            }

            (*((int*)_First)) = ((int)_Newvec);
            (*((int*)_Last)) = ((int)((byte*)_Newvec + (int)_Newsize * 4));
            (*((int*)_End)) = ((int)((byte*)_Newvec + (int)_Newcapacity * 4));
        }

        /// <summary>
        /// Applies the 1.5x growth rule for ct* arrays, with efw for the capacity and eff for the
        /// limit.
        /// </summary>
        internal static unsafe uint efc(std.dn* e, uint _Newsize)
        {
            uint _Capacity;
            uint _Grown;
            uint _Cap = efw(e);
            uint _Max = eff(e);
            if (((uint)_Cap > ((uint)(_Max - (uint)_Cap / 2u)))) _Capacity = _Max;
             else
            {
            _Grown = _Cap + _Cap / 2u;
            if (((uint)_Grown < ((uint)_Newsize))) _Capacity = _Newsize;
             else _Capacity = _Grown;
            }

            return (uint)_Capacity;
        }

        /// <summary>
        /// Moves ct* pointers to _Dest via egm and returns its result.
        /// </summary>
        internal static unsafe ct** efe(std.dn* e, ct** _First, ct** _Last, ct** _Dest)
        {
            ct** _Ans = egm(_First, _Last, _Dest, dwi(e));
            return _Ans;
        }

        /// <summary>
        /// Allocates storage for _Count ct* pointers.
        /// </summary>
        internal static unsafe ct** efg(std.ff* e, uint _Count)
        {
            ct** _Result = ((ct**)(dfp(dld(_Count))));
            return _Result;
        }

        /// <summary>
        /// Clears an array of 24-byte std.at elements: destroys each element through efz, frees the
        /// storage with a count of (storage end - start)/24, then zeroes all three fields. The
        /// zeroing makes the nonzero-start test skip a second release on a later call. Example:
        /// start 0x2000 and storage end 0x2048 give 72 bytes, so 3 slots are freed as 72 bytes.
        /// </summary>
        internal static unsafe void efl(std.ju* e)
        {
            std.at** _First;
            std.le* _this = ((std.le*)e);
            _First = ((std.at**)_this);
            std.at** _Last;
            std.at** _End;
            _Last = ((std.at**)((byte*)_this + 4));
            _End = ((std.at**)((byte*)_this + 8));
            csv(((std._Container_base0*)_this));
            if ((((*((int*)_First)) != 0u)))
            {
            efz(e, (*((std.at**)_First)), (*((std.at**)_Last)));
            ega(efy(e), (*((std.at**)_First)), ((uint)((int)((int)(((int)(*((int*)_End)) - (int)(*((int*)_First))) / 24)))));
            (*((int*)_First)) = 0;
            (*((int*)_Last)) = 0;
            (*((int*)_End)) = 0;
            }

        }

        /// <summary>
        /// Returns the same address reinterpreted as the allocator type, via ikm; no separate
        /// object is created.
        /// </summary>
        internal static unsafe std.jx* iki(std.jo* e)
        {
            std.jx* _Ans = ikm(((std.kc*)e));
            return _Ans;
        }

        /// <summary>
        /// Moves a jk* range through ege and ignores the returned pointer.
        /// </summary>
        internal static unsafe void efm(std.jo* e, jk** _First, jk** _Last, jk** _Dest, std.ay __unnamed003)
        {
            ege(_First, _Last, _Dest, dwf(e));
        }

        /// <summary>
        /// Returns the capacity in pointer slots: (storage end - start) &gt;&gt; 2. Example: start
        /// 0x1000 and storage end 0x1010 give 16 bytes, so 4 slots.
        /// </summary>
        internal static unsafe uint efn(std.jo* e)
        {
            std.kf* _this = ((std.kf*)e);
            return ((uint)(((int)(((int)(*((int*)((byte*)_this + 8))) - (int)(*((int*)_this)))) >> 2)));
        }

        /// <summary>
        /// Returns a fixed maximum count of 1073741823. Multiplied by 4 bytes this is 4294967292,
        /// which still fits in a uint, so byte sizes for counts up to this limit do not wrap.
        /// </summary>
        internal static unsafe uint efo(std.jx* __unnamed000)
        {
            return 1073741823u;
        }

        /// <summary>
        /// Returns the same address as the jj* allocator view.
        /// </summary>
        internal static unsafe std.jy* ikj(std.jp* e)
        {
            std.jy* _Ans = ikn(((std.kd*)e));
            return _Ans;
        }

        /// <summary>
        /// Moves a jj* range via egh and ignores the result.
        /// </summary>
        internal static unsafe void efp(std.jp* e, jj** _First, jj** _Last, jj** _Dest, std.ay __unnamed003)
        {
            egh(_First, _Last, _Dest, dwg(e));
        }

        /// <summary>
        /// Returns the capacity of the jj* array in 4-byte slots.
        /// </summary>
        internal static unsafe uint efq(std.jp* e)
        {
            std.kg* _this = ((std.kg*)e);
            return ((uint)(((int)(((int)(*((int*)((byte*)_this + 8))) - (int)(*((int*)_this)))) >> 2)));
        }

        /// <summary>
        /// Returns the same 1073741823 limit for jj* arrays.
        /// </summary>
        internal static unsafe uint efr(std.jy* __unnamed000)
        {
            return 1073741823u;
        }

        /// <summary>
        /// Returns the same address as the ji* allocator view.
        /// </summary>
        internal static unsafe std.jz* ikk(std.jq* e)
        {
            std.jz* _Ans = iko(((std.ke*)e));
            return _Ans;
        }

        /// <summary>
        /// Moves a ji* range via egk and ignores the result.
        /// </summary>
        internal static unsafe void efs(std.jq* e, ji** _First, ji** _Last, ji** _Dest, std.ay __unnamed003)
        {
            egk(_First, _Last, _Dest, dwh(e));
        }

        /// <summary>
        /// Returns the capacity of the ji* array in 4-byte slots.
        /// </summary>
        internal static unsafe uint eft(std.jq* e)
        {
            std.kh* _this = ((std.kh*)e);
            return ((uint)(((int)(((int)(*((int*)((byte*)_this + 8))) - (int)(*((int*)_this)))) >> 2)));
        }

        /// <summary>
        /// Returns the same element limit for ji* arrays.
        /// </summary>
        internal static unsafe uint efu(std.jz* __unnamed000)
        {
            return 1073741823u;
        }

        /// <summary>
        /// Returns the same address as the ct* allocator view.
        /// </summary>
        internal static unsafe std.ff* ikl(std.dn* e)
        {
            std.ff* _Ans = ikp(((std.fl*)e));
            return _Ans;
        }

        /// <summary>
        /// Moves a ct* range via egm and ignores the result.
        /// </summary>
        internal static unsafe void efv(std.dn* e, ct** _First, ct** _Last, ct** _Dest, std.ay __unnamed003)
        {
            egm(_First, _Last, _Dest, dwi(e));
        }

        /// <summary>
        /// Returns the capacity of the ct* array in 4-byte slots.
        /// </summary>
        internal static unsafe uint efw(std.dn* e)
        {
            std.gd* _this = ((std.gd*)e);
            return ((uint)(((int)(((int)(*((int*)((byte*)_this + 8))) - (int)(*((int*)_this)))) >> 2)));
        }

        /// <summary>
        /// Returns the same element limit for ct* arrays.
        /// </summary>
        internal static unsafe uint efx(std.ff* __unnamed000)
        {
            return 1073741823u;
        }

        /// <summary>
        /// Returns e viewed as the std.kx allocator type, via egb.
        /// </summary>
        internal static unsafe std.kx* efy(std.ju* e)
        {
            std.kx* _Ans = egb(((std.ky*)e));
            return _Ans;
        }

        /// <summary>
        /// Runs the cleanup for each std.at in the range from _First to _Last, through ego.
        /// </summary>
        internal static unsafe void efz(std.ju* e, std.at* _First, std.at* _Last)
        {
            ego(_First, _Last, efy(e));
        }

        /// <summary>
        /// Frees _Count*24 bytes; efl passes the capacity, not the used count.
        /// </summary>
        internal static unsafe void ega(std.kx* e, std.at* _Ptr, uint _Count)
        {
            dfi((((void*)_Ptr)), ((uint)((uint)_Count * 24u)));
        }

        /// <summary>
        /// ikm, ikn, iko, ikp, egb and ikr only reinterpret the pointer and return the same
        /// address.
        /// </summary>
        internal static unsafe std.jx* ikm(std.kc* e)
        {
            std.jx* _Ans = ((std.jx*)e);
            return _Ans;
        }

        internal static unsafe std.jy* ikn(std.kd* e)
        {
            std.jy* _Ans = ((std.jy*)e);
            return _Ans;
        }

        internal static unsafe std.jz* iko(std.ke* e)
        {
            std.jz* _Ans = ((std.jz*)e);
            return _Ans;
        }

        internal static unsafe std.ff* ikp(std.fl* e)
        {
            std.ff* _Ans = ((std.ff*)e);
            return _Ans;
        }

        internal static unsafe std.kx* egb(std.ky* e)
        {
            std.kx* _Ans = ((std.kx*)e);
            return _Ans;
        }

        /// <summary>
        /// Builds a copy of i in the slot at the cursor (offset 4) through egq, and only then moves
        /// the cursor forward by 24. This way the span edh later hands to dzf contains only slots
        /// whose construction has finished.
        /// </summary>
        internal static unsafe void egc(std.kt* e, std.au* i)
        {
            egq(((std.jm*)(*((int*)((byte*)e + 8)))), dxq(((std.au*)(*((int*)((byte*)e + 4))))), egp(i));
            (*((int*)((byte*)e + 4))) = ((int)((*((int*)((byte*)e + 4))) + 24));
        }

        /// <summary>
        /// Empty body: a range of jk* pointers needs no per-element cleanup here; egg, egj, eia,
        /// ehz, eif and ehr also have empty bodies.
        /// </summary>
        internal static unsafe void egd(jk** _First, jk** _Last, std.jx* _Al)
        {
        }

        /// <summary>
        /// Reads the pointer held by an iterator; egi, egl, egn and ejc do the same for their
        /// element types.
        /// </summary>
        internal static unsafe jk** egf(jk*** _It)
        {
            return (*((jk***)_It));
        }

        internal static unsafe void egg(jj** _First, jj** _Last, std.jy* _Al)
        {
        }

        internal static unsafe jj** egi(jj*** _It)
        {
            return (*((jj***)_It));
        }

        internal static unsafe void egj(ji** _First, ji** _Last, std.jz* _Al)
        {
        }

        internal static unsafe ji** egl(ji*** _It)
        {
            return (*((ji***)_It));
        }

        internal static unsafe ct** egn(ct*** _It)
        {
            return (*((ct***)_It));
        }

        /// <summary>
        /// Steps through the range 24 bytes at a time, calling egs on each element. The loop stops
        /// only when _First equals _Last exactly, so the distance between them must be a multiple
        /// of 24.
        /// </summary>
        internal static unsafe void ego(std.at* _First, std.at* _Last, std.kx* _Al)
        {
            for (; ((uint)_First != ((uint)_Last)); _First = ((std.at*)((byte*)_First + 24)))
            egs(_Al, egr(_First));
        }

        /// <summary>
        /// Identity helper that returns its argument unchanged.
        /// </summary>
        internal static unsafe std.au* egp(std.au* _Arg)
        {
            return (((std.au*)_Arg));
        }

        internal static unsafe void egq(std.jm* __unnamed000, std.au* _Ptr, std.au* e)
        {
            iir(((std.au*)@new(24u, ((void*)_Ptr))), egp(e));
        }

        internal static unsafe std.at* egr(std.at* _Ptr)
        {
            return (((std.at*)_Ptr));
        }

        /// <summary>
        /// Calls egt with flag 0, so the element's cleanup runs but its own 24 bytes are not
        /// released; the whole block is freed separately by ega.
        /// </summary>
        internal static unsafe void egs(std.kx* __unnamed000, std.at* _Ptr)
        {
            egt(_Ptr, 0u);
        }

        /// <summary>
        /// Runs cxq first, then releases 24 bytes only when bit 0 of A_0 is set.
        /// </summary>
        internal static unsafe void* egt(std.at* e, uint A_0)
        {
            cxq(e);
            if ((((uint)(uint)A_0 & 1u) != 0u))
            {
            delete((((void*)e)), 24u);
            }

            return ((void*)e);
        }

        /// <summary>
        /// Compares _N 16-bit units as unsigned values and returns -1 or 1 at the first difference.
        /// It returns 0 when all units match or when _N is 0. Example: "ab" against "ac" with _N 2
        /// matches on 'a', then 'b' &lt; 'c' gives -1. The order is by code unit, not by culture.
        /// </summary>
        internal static unsafe int wmemcmp(char* _S1, char* _S2, uint _N)
        {
            for (; 0u < (uint)_N; _N--, _S1++, _S2++)
            if ((((uint)(*((ushort*)_S1)) != ((uint)(*((ushort*)_S2))))))
            return (((*((ushort*)_S1)) < (*((ushort*)_S2))) ? -1 : 1);
            return (0);
        }

        /// <summary>
        /// Returns the address of the first unit equal to _C among the first _N, or null if none
        /// matches; with _N 0 it reads nothing.
        /// </summary>
        internal static unsafe char* wmemchr(char* _S, [MarshalAs(UnmanagedType.U2)] char _C, uint _N)
        {
            for (; 0u < (uint)_N; --_N, _S++)
            if ((((uint)(*((ushort*)_S)) == ((uint)_C))))
            return ((char*)_S);
            return ((char*)(0u));
        }

        /// <summary>
        /// egw frees the GCHandle held in the 4-byte object before the optional 4-byte release,
        /// which is controlled by bit 0 of A_0.
        /// </summary>
        internal static unsafe void* egu(MelraLia.MCooperateEvents* e, uint A_0)
        {
            egw(e);
            if ((((uint)(uint)A_0 & 1u) != 0u))
            {
            delete((((void*)e)), 4u);
            }

            return ((void*)e);
        }

        /// <summary>
        /// Allocates a Normal handle whose target is null, so the field is nonzero at once and egw
        /// can free it later; egz fills in the real target.
        /// </summary>
        internal static unsafe MelraLia.MCooperateEvents* egv(MelraLia.MCooperateEvents* e)
        {
            ehb(((lm*)e), null);
            return e;
        }

        internal static unsafe void egw(MelraLia.MCooperateEvents* e)
        {
            eha(((lm*)e));
        }

        /// <summary>
        /// Converts the stored 32-bit value back to a GCHandle and casts its Target to MCooperate.
        /// It returns null while no target is set and throws InvalidCastException if the target is
        /// another type.
        /// </summary>
        [SecuritySafeCritical()]
        internal static unsafe MelraLia.MCooperate egy(lm* e)
        {
            MelraLia.MCooperate _Result;
            _Result = ((MelraLia.MCooperate)((System.Runtime.InteropServices.GCHandle)new System.IntPtr((*((int*)e)))).Target);
            return _Result;
        }

        /// <summary>
        /// Replaces the target inside the existing handle; the handle value stored in the field
        /// does not change.
        /// </summary>
        [SecurityCritical(), System.Diagnostics.DebuggerStepThrough()]
        internal static unsafe lm* egz(lm* e, MelraLia.MCooperate t)
        {
            lm* _Ans;
            System.Runtime.InteropServices.GCHandle _Handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr((*((int*)e)));
            _Handle.Target = t;
            _Ans = e;
            return _Ans;
        }

        /// <summary>
        /// Frees the handle and zeroes the field. A second call would convert zero to a GCHandle,
        /// which throws InvalidOperationException, so each handle must be freed exactly once.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough(), SecurityCritical()]
        internal static unsafe void eha(lm* e)
        {
            ((System.Runtime.InteropServices.GCHandle)new System.IntPtr((*((int*)e)))).Free();
            (*((int*)e)) = 0;
        }

        /// <summary>
        /// GCHandle.Alloc with Normal keeps t alive for the garbage collector until the handle is
        /// freed. The handle's value is stored as a 32-bit int, matching the 4-byte fields used
        /// throughout.
        /// </summary>
        internal static unsafe lm* ehb(lm* e, MelraLia.MCooperate t)
        {
            System.IntPtr _Hnd = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(t, System.Runtime.InteropServices.GCHandleType.Normal)));
            (*((int*)e)) = ((int)_Hnd.ToPointer());
            return e;
        }

        /// <summary>
        /// Returns the raw cn** held by an iterator, via eho.
        /// </summary>
        internal static unsafe cn** ehg(std.cm* e)
        {
            cn** _Ans = eho(((std.df*)e));
            return _Ans;
        }

        /// <summary>
        /// Inequality is the negation of ehm.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool ehh(std.df* e, std.df* _Right)
        {
            return !ehm(e, _Right);
        }

        /// <summary>
        /// Makes i an iterator at the used end (offset 4) of the cn* array, tied to the container
        /// through ehl; ehj does the same at the start (offset 0).
        /// </summary>
        internal static unsafe std.cm* ehi(std.dk* e, std.cm* i)
        {
            std.ga* _this = ((std.ga*)e);
            ehl(i, (*((cn***)((byte*)_this + 4))), ((std._Container_base0*)ehw(_this)));
            std.cm* _Ans = i;
            return _Ans;
        }

        internal static unsafe std.cm* ehj(std.dk* e, std.cm* i)
        {
            std.ga* _this = ((std.ga*)e);
            ehl(i, (*((cn***)_this)), ((std._Container_base0*)ehw(_this)));
            std.cm* _Ans = i;
            return _Ans;
        }

        /// <summary>
        /// Delegates to ehp and returns the same iterator.
        /// </summary>
        internal static unsafe std.cm* ehl(std.cm* e, cn** _Parg, std._Container_base0* _Pvector)
        {
            ehp(((std.df*)e), _Parg, _Pvector);
            return e;
        }

        /// <summary>
        /// ehr has an empty body, so equality reduces to comparing the two held pointers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool ehm(std.df* e, std.df* _Right)
        {
            ehr(e, _Right);
            return (*((cn***)e)) == (*((cn***)_Right));
        }

        /// <summary>
        /// Moves the held pointer forward by one 4-byte slot and returns the same iterator, which
        /// is pre-increment behaviour.
        /// </summary>
        internal static unsafe std.df* ehn(std.df* e)
        {
            (*((int*)e)) = ((int)((*((int*)e)) + 4));
            std.df* _Nextstate = e;
            return _Nextstate;
        }

        internal static unsafe cn** eho(std.df* e)
        {
            cn** _Ans = (*((cn***)e));
            return _Ans;
        }

        /// <summary>
        /// Stores the position first, then links the iterator to _Pvector through csx.
        /// </summary>
        internal static unsafe std.df* ehp(std.df* e, cn** _Parg, std._Container_base0* _Pvector)
        {
            (*((cn***)e)) = _Parg;
            csx(((std._Iterator_base0*)e), ((void*)_Pvector));
            return e;
        }

        internal static unsafe std.fc* ehq(std.dk* e)
        {
            std.fc* _Ans = ehs(((std.fj*)e));
            return _Ans;
        }

        internal static unsafe void ehr(std.df* e, std.df* _Right)
        {
        }

        internal static unsafe std.fc* ehs(std.fj* e)
        {
            std.fc* _Ans = ((std.fc*)e);
            return _Ans;
        }

        /// <summary>
        /// Destroys a cn* range through eia, whose body is empty.
        /// </summary>
        internal static unsafe void eht(std.dk* e, cn** _First, cn** _Last)
        {
            eia(_First, _Last, ehq(e));
        }

        /// <summary>
        /// Frees _Count*4 bytes; eir passes the capacity in slots.
        /// </summary>
        internal static unsafe void ehu(std.fc* e, cn** _Ptr, uint _Count)
        {
            dfi((((void*)_Ptr)), ((uint)((uint)_Count * 4u)));
        }

        internal static unsafe std.ga* ehw(std.ga* _Val)
        {
            return (((std.ga*)_Val));
        }

        /// <summary>
        /// Copies the cn* range to _Dest through eih and returns the end of the written range.
        /// </summary>
        internal static unsafe cn** ehx(cn** _First, cn** _Last, cn** _Dest)
        {
            cn** _Ans = ((cn**)((((void*)((cn**)(void*)eih(_First, _Last, _Dest))))));
            return _Ans;
        }

        internal static unsafe cn** ehy(cn** _Ptr)
        {
            return (((cn**)_Ptr));
        }

        internal static unsafe void ehz(std.fc* __unnamed000, cn** _Ptr)
        {
        }

        internal static unsafe void eia(cn** _First, cn** _Last, std.fc* _Al)
        {
        }

        /// <summary>
        /// Appends the pointer value _Val to the cn* array through eid.
        /// </summary>
        internal static unsafe void eic(std.dk* e, cn** _Val)
        {
            eid(e, eii(_Val));
        }

        /// <summary>
        /// If the used end is still below the storage end, eie writes in place; otherwise eil
        /// inserts at the used end and its return value is discarded.
        /// </summary>
        internal static unsafe void eid(std.dk* e, cn** i)
        {
            cn*** _Last;
            std.ga* _this = ((std.ga*)e);
            _Last = ((cn***)((byte*)_this + 4));
            if ((((*((int*)_Last)) != ((int)(*((int*)((byte*)_this + 8)))))))
            {
            eie(e, eij(i));
            }
             else
            {
            cn** _Unused = eil(e, (*((cn***)_Last)), eij(i));
            }
        }

        /// <summary>
        /// eik writes the value into the slot at the used end before the used end is moved forward
        /// by 4, so the used range never covers an unwritten slot.
        /// </summary>
        internal static unsafe void eie(std.dk* e, cn** i)
        {
            cn*** _Last;
            std.ga* _this = ((std.ga*)e);
            _Last = ((cn***)((byte*)_this + 4));
            eik(ehq(e), ehy((*((cn***)_Last))), eij(i));
            eif(e, (*((cn***)_Last)), (*((cn***)_Last)));
            (*((cn***)_Last)) = ((cn**)((byte*)(*((cn***)_Last)) + 4));
        }

        internal static unsafe void eif(std.dk* e, cn** _First, cn** _Last)
        {
        }

        /// <summary>
        /// Computes the byte count as last minus first, copies it with memmove, and returns _Dest
        /// plus that count. Example: first 0x100 and last 0x10C give 12 bytes (three pointers), and
        /// the result is _Dest+12. An empty range copies nothing and returns _Dest.
        /// </summary>
        internal static unsafe cn** eih(cn** _First, cn** _Last, cn** _Dest)
        {
            uint _Count;
            sbyte* _First1;
            sbyte* _Last1;
            sbyte* __CIdest;
            cn** _Ans;
            _First1 = ((sbyte*)_First);
            _Last1 = ((sbyte*)_Last);
            __CIdest = ((sbyte*)_Dest);
            _Count = ((uint)((int)((int)_Last1 - (int)_First1)));
            memmove((((void*)__CIdest)), (((void*)_First1)), ((uint)_Count));
            _Ans = ((cn**)(__CIdest + (int)_Count));
            return ((cn**)_Ans);
        }

        internal static unsafe cn** eii(cn** _Arg)
        {
            return (((cn**)_Arg));
        }

        internal static unsafe cn** eij(cn** _Arg)
        {
            return (((cn**)_Arg));
        }

        internal static unsafe void eik(std.fc* __unnamed000, cn** _Ptr, cn** e)
        {
            (*((int*)@new(4u, ((void*)_Ptr)))) = ((int)(*((int*)eij(e))));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool ein(ln* e, void* pObj)
        {
            return (pObj == ((void*)((uint)((*((int*)((byte*)e + 4)))))));
        }

        /// <summary>
        /// Does the buffer swap for cn* arrays: eht destroys the old elements, ehu frees the old
        /// capacity, and the three fields are rebuilt from _Newvec.
        /// </summary>
        internal static unsafe void eir(std.dk* e, cn** _Newvec, uint _Newsize, uint _Newcapacity)
        {
            cn*** _First;
            std.ga* _this = ((std.ga*)e);
            _First = ((cn***)_this);
            cn*** _Last;
            cn*** _End;
            _Last = ((cn***)((byte*)_this + 4));
            _End = ((cn***)((byte*)_this + 8));
            csv(((std._Container_base0*)_this));
            if ((((*((int*)_First)) != 0u)))
            {
            eht(e, (*((cn***)_First)), (*((cn***)_Last)));
            ehu(ehq(e), (*((cn***)_First)), ((uint)((int)((int)(((int)(*((int*)_End)) - (int)(*((int*)_First))) >> 2)))));
            }

            (*((int*)_First)) = ((int)_Newvec);
            (*((int*)_Last)) = ((int)((byte*)_Newvec + (int)_Newsize * 4));
            (*((int*)_End)) = ((int)((byte*)_Newvec + (int)_Newcapacity * 4));
        }

        /// <summary>
        /// Applies the 1.5x growth rule for cn* arrays, with eiz for the capacity and eiv for the
        /// limit.
        /// </summary>
        internal static unsafe uint eis(std.dk* e, uint _Newsize)
        {
            uint _Capacity;
            uint _Grown;
            uint _Cap = eiz(e);
            uint _Max = eiv(e);
            if (((uint)_Cap > ((uint)(_Max - (uint)_Cap / 2u)))) _Capacity = _Max;
             else
            {
            _Grown = _Cap + _Cap / 2u;
            if (((uint)_Grown < ((uint)_Newsize))) _Capacity = _Newsize;
             else _Capacity = _Grown;
            }

            return (uint)_Capacity;
        }

        /// <summary>
        /// Moves cn* pointers to _Dest via ejb and returns its result.
        /// </summary>
        internal static unsafe cn** eiu(std.dk* e, cn** _First, cn** _Last, cn** _Dest)
        {
            cn** _Ans = ejb(_First, _Last, _Dest, ehq(e));
            return ((cn**)_Ans);
        }

        /// <summary>
        /// Allocates storage for _Count cn* pointers through dld and dfp.
        /// </summary>
        internal static unsafe cn** eiw(std.fc* e, uint _Count)
        {
            cn** _Result = ((cn**)(dfp(dld(_Count))));
            return _Result;
        }

        internal static unsafe std.fc* ikq(std.dk* e)
        {
            std.fc* _Ans = ikr(((std.fj*)e));
            return _Ans;
        }

        /// <summary>
        /// Moves a cn* range via ejb and ignores the result.
        /// </summary>
        internal static unsafe void eiy(std.dk* e, cn** _First, cn** _Last, cn** _Dest, std.ay __unnamed003)
        {
            ejb(_First, _Last, _Dest, ehq(e));
        }

        /// <summary>
        /// Returns the capacity of the cn* array in 4-byte slots.
        /// </summary>
        internal static unsafe uint eiz(std.dk* e)
        {
            std.ga* _this = ((std.ga*)e);
            return ((uint)(((int)(((int)(*((int*)((byte*)_this + 8))) - (int)(*((int*)_this)))) >> 2)));
        }

        /// <summary>
        /// Returns the 1073741823 limit for cn* arrays.
        /// </summary>
        internal static unsafe uint eja(std.fc* __unnamed000)
        {
            return 1073741823u;
        }

        internal static unsafe std.fc* ikr(std.fj* e)
        {
            std.fc* _Ans = ((std.fc*)e);
            return _Ans;
        }

        internal static unsafe cn** ejc(cn*** _It)
        {
            return (*((cn***)_It));
        }

        /// <summary>
        /// Frees the stored handle via ejf, then releases 4 bytes only when bit 0 of A_0 is set.
        /// </summary>
        internal static unsafe void* ejd(MelraLia.MDynamicBrakeEvents* e, uint A_0)
        {
            ejf(e);
            if ((((uint)(uint)A_0 & 1u) != 0u))
            {
            delete((((void*)e)), 4u);
            }

            return ((void*)e);
        }

        /// <summary>
        /// Allocates a Normal handle with a null target so that ejf can free it later; eji sets the
        /// real target.
        /// </summary>
        internal static unsafe MelraLia.MDynamicBrakeEvents* eje(MelraLia.MDynamicBrakeEvents* e)
        {
            ejk(((lr*)e), null);
            return e;
        }

        internal static unsafe void ejf(MelraLia.MDynamicBrakeEvents* e)
        {
            ejj(((lr*)e));
        }

        /// <summary>
        /// Forwards status to OnStatusChange on the handle's target; if no target has been set, ejh
        /// returns null and the call throws NullReferenceException.
        /// </summary>
        internal static unsafe void ejg(MelraLia.MDynamicBrakeEvents* e, [MarshalAs(UnmanagedType.U1)] bool status)
        {
            ejh(((lr*)e)).OnStatusChange(status);
        }

        /// <summary>
        /// Casts the handle's Target to MDynamicBrake; it returns null if the target is unset.
        /// </summary>
        [SecuritySafeCritical()]
        internal static unsafe MelraLia.MDynamicBrake ejh(lr* e)
        {
            MelraLia.MDynamicBrake _Result;
            _Result = ((MelraLia.MDynamicBrake)((System.Runtime.InteropServices.GCHandle)new System.IntPtr((*((int*)e)))).Target);
            return _Result;
        }

        /// <summary>
        /// Changes the target inside the existing handle without allocating a new one.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough(), SecurityCritical()]
        internal static unsafe lr* eji(lr* e, MelraLia.MDynamicBrake t)
        {
            lr* _Ans;
            System.Runtime.InteropServices.GCHandle _Handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr((*((int*)e)));
            _Handle.Target = t;
            _Ans = e;
            return _Ans;
        }

        /// <summary>
        /// Frees the handle and zeroes the field; freeing again would convert zero, which GCHandle
        /// rejects with an exception.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough(), SecurityCritical()]
        internal static unsafe void ejj(lr* e)
        {
            ((System.Runtime.InteropServices.GCHandle)new System.IntPtr((*((int*)e)))).Free();
            (*((int*)e)) = 0;
        }

        /// <summary>
        /// Allocates a Normal handle for t and stores its value as a 32-bit int.
        /// </summary>
        internal static unsafe lr* ejk(lr* e, MelraLia.MDynamicBrake t)
        {
            System.IntPtr _Hnd = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(t, System.Runtime.InteropServices.GCHandleType.Normal)));
            (*((int*)e)) = ((int)_Hnd.ToPointer());
            return e;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool ejo(ls* e, void* pObj)
        {
            return (pObj == ((void*)((uint)((*((int*)((byte*)e + 4)))))));
        }

        /// <summary>
        /// Zeroes every field through ejs and returns e.
        /// </summary>
        internal static unsafe _EcatAdDaState_* ejr(_EcatAdDaState_* e)
        {
            ejs(e);
            return e;
        }

        /// <summary>
        /// Zeroes 40 bytes field by field: ints at 0 and 4, shorts at 8 and 10, doubles at 12, 20
        /// and 28, and an int at 36. The layout is packed, with doubles starting at 12 and no
        /// padding, and its total of 40 matches the stride used by ejy, ejz and ekc.
        /// </summary>
        internal static unsafe void ejs(_EcatAdDaState_* e)
        {
            (*((int*)e)) = 0;
            (*((int*)((byte*)e + 4))) = 0;
            (*((short*)((byte*)e + 8))) = 0;
            (*((short*)((byte*)e + 10))) = 0;
            (*((double*)((byte*)e + 12))) = 0d;
            (*((double*)((byte*)e + 20))) = 0d;
            (*((double*)((byte*)e + 28))) = 0d;
            (*((int*)((byte*)e + 36))) = 0;
        }

        /// <summary>
        /// Runs eju on e and returns e.
        /// </summary>
        internal static unsafe _EcatSlaveInfo_* ejt(_EcatSlaveInfo_* e)
        {
            eju(e);
            return e;
        }

        /// <summary>
        /// Clears the signed bytes at offsets 1 and 0.
        /// </summary>
        internal static unsafe void ejw(_EcatSlaveManageState_* e)
        {
            (*((sbyte*)((byte*)e + 1))) = 0;
            (*((sbyte*)e)) = 0;
        }

        /// <summary>
        /// Returns start + _Pos*40; for example _Pos 3 gives start+120. There is no range check, so
        /// _Pos must be below ejz(e).
        /// </summary>
        internal static unsafe _EcatAdDaState_* ejy(std.lt* e, uint _Pos)
        {
            _EcatAdDaState_* _Ans;
            std.lw* _this = ((std.lw*)e);
            _Ans = ((_EcatAdDaState_*)((*((int*)_this)) + ((int)((uint)_Pos * 40u))));
            return _Ans;
        }

        /// <summary>
        /// Returns the used count as (used end - start)/40; for example a 200-byte span gives 5
        /// elements.
        /// </summary>
        internal static unsafe uint ejz(std.lt* e)
        {
            std.lw* _this = ((std.lw*)e);
            return ((uint)(((int)(((int)(*((int*)((byte*)_this + 4))) - (int)(*((int*)_this)))) / 40)));
        }

        /// <summary>
        /// Forwards to ekc, which empties and releases the array.
        /// </summary>
        internal static unsafe void eka(std.lt* e)
        {
            ekc(e);
        }

        /// <summary>
        /// Clears the 40-byte-element array: eke destroys the elements, ekf frees the capacity
        /// computed as (storage end - start)/40, and all three fields are then zeroed so a repeated
        /// call finds an empty array.
        /// </summary>
        internal static unsafe void ekc(std.lt* e)
        {
            _EcatAdDaState_** _First;
            std.lw* _this = ((std.lw*)e);
            _First = ((_EcatAdDaState_**)_this);
            _EcatAdDaState_** _Last;
            _EcatAdDaState_** _End;
            _Last = ((_EcatAdDaState_**)((byte*)_this + 4));
            _End = ((_EcatAdDaState_**)((byte*)_this + 8));
            csv(((std._Container_base0*)_this));
            if ((((*((int*)_First)) != 0u)))
            {
            eke(e, (*((_EcatAdDaState_**)_First)), (*((_EcatAdDaState_**)_Last)));
            ekf(ekd(e), (*((_EcatAdDaState_**)_First)), ((uint)((int)((int)(((int)(*((int*)_End)) - (int)(*((int*)_First))) / 40)))));
            (*((int*)_First)) = 0;
            (*((int*)_Last)) = 0;
            (*((int*)_End)) = 0;
            }

        }

        /// <summary>
        /// Returns the allocator view of the 40-byte-element array through ekg.
        /// </summary>
        internal static unsafe std.lu* ekd(std.lt* e)
        {
            std.lu* _Ans = ekg(((std.lv*)e));
            return _Ans;
        }
    }
