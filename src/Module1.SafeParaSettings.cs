internal partial class Module1
    {
        /// <summary>
        /// Binds the C runtime memmove with the cdecl convention. fda uses it to copy element
        /// blocks, and memmove allows the source and destination ranges to overlap.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("msvcrt.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
        internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
        internal static extern unsafe void delete(void* p0, uint p1);
        /// <summary>
        /// Zeroes a 7-byte _MaintenanceTime_: a 16-bit value at offset 0 and single bytes at
        /// offsets 2 through 6. fag relies on this 7-byte size when it steps through six of them.
        /// </summary>
        internal static unsafe void fae(_MaintenanceTime_* e)
        {
            *(short*)e = 0;
            *(sbyte*)((nint)e + 2) = 0;
            *(sbyte*)((nint)e + 3) = 0;
            *(sbyte*)((nint)e + 4) = 0;
            *(sbyte*)((nint)e + 5) = 0;
            *(sbyte*)((nint)e + 6) = 0;
            return;
        }
        /// <summary>
        /// Clears the record with fae and hands back the same pointer so the call can be chained.
        /// </summary>
        internal static unsafe _MaintenanceTime_* faf(_MaintenanceTime_* e)
        {
            fae(e);
            return e;
        }
        /// <summary>
        /// Resets a _MaintenanceData_ at fixed byte offsets with no padding: a byte at 0, a 16-bit
        /// value at 1, then six slots. Each slot has a byte (3+i), an int set to 1 rather than 0
        /// (9+i*4), two doubles (33+i*8 and 81+i*8) and a 7-byte time (129+i*7). For i = 5 the last
        /// time starts at 164, so the record spans 171 bytes.
        /// </summary>
        internal static unsafe void fag(_MaintenanceData_* e)
        {
            *(sbyte*)e = 0;
            *(short*)((nint)e + 1) = 0;
            var i = 0;
            while (i < 6)
            {
                *(sbyte*)((nint)e + 3 + i) = 0;
                *(int*)((nint)e + 9 + i * 4) = 1;
                *(double*)((nint)e + 33 + i * 8) = 0;
                *(double*)((nint)e + 81 + i * 8) = 0;
                fae((_MaintenanceTime_*)((nint)e + 129 + i * 7));
                i++;
            }
        }
        /// <summary>
        /// Reads the 32-bit value stored at offset 4 and reinterprets it directly as an IrLog
        /// pointer. Nothing is dereferenced, so a zero there yields a null pointer.
        /// </summary>
        internal static unsafe FensaDexLog.IrLog* fai(oq* e)
        {
            var i = *(int*)((nint)e + 4);
            return (FensaDexLog.IrLog*)i;
        }
        /// <summary>
        /// Clears the six doubles of a tagPosture with fak and returns the same pointer for
        /// chaining.
        /// </summary>
        internal static unsafe tagPosture* faj(tagPosture* e)
        {
            fak(e);
            return e;
        }
        /// <summary>
        /// A tagPosture is six consecutive doubles, 48 bytes. That is why the structures below
        /// place the next field 48 bytes after a posture.
        /// </summary>
        internal static unsafe void fak(tagPosture* e)
        {
            var i = 0;
            while (i < 6)
            {
                *(double*)((nint)e + i * 8) = 0;
                i++;
            }
            return;
        }
        /// <summary>
        /// Initialises a _ToolData_ in two passes. faj and eqk first set up the posture at offset 1
        /// and the _Load_Para at offset 49 (1 + 48), then fam writes the default values. The same
        /// pointer is returned.
        /// </summary>
        internal static unsafe _ToolData_* fal(_ToolData_* e)
        {
            faj((tagPosture*)((nint)e + 1));
            eqk((_Load_Para*)((nint)e + 49));
            fam(e);
            return e;
        }
        /// <summary>
        /// Default state for a _ToolData_: the leading byte is set to 1, the posture at offset 1 is
        /// zeroed, and the load block at offset 49 is passed to eql.
        /// </summary>
        internal static unsafe void fam(_ToolData_* e)
        {
            *(sbyte*)e = 1;
            fak((tagPosture*)((nint)e + 1));
            eql((_Load_Para*)((nint)e + 49));
            return;
        }
        /// <summary>
        /// Prepares the two postures at offsets 20 and 68 (20 + 48, so they sit back to back)
        /// before fao runs on the whole record.
        /// </summary>
        internal static unsafe _WobjData_* fan(_WobjData_* e)
        {
            faj((tagPosture*)((nint)e + 20));
            faj((tagPosture*)((nint)e + 68));
            fao(e);
            return e;
        }
        /// <summary>
        /// This and the INTERFER_* wrappers below share one pattern: run the matching reset routine
        /// on the record and return the same pointer so it can be used as an expression.
        /// </summary>
        internal static unsafe INTERFER_ZONE* fap(INTERFER_ZONE* e)
        {
            faq(e);
            return e;
        }
        internal static unsafe INTERFER_MTCP_BOX* far(INTERFER_MTCP_BOX* e)
        {
            fas(e);
            return e;
        }
        internal static unsafe INTERFER_BALL_BOX* fat(INTERFER_BALL_BOX* e)
        {
            fau(e);
            return e;
        }
        internal static unsafe INTERFER_TOOL_BOX* fav(INTERFER_TOOL_BOX* e)
        {
            faw(e);
            return e;
        }
        /// <summary>
        /// Sets up the three nested boxes at offsets 36, 52 and 68, 16 bytes apart, before fay
        /// handles the enclosing INTERFER_TOOL. Nested parts come before the outer reset, the same
        /// order fal and fan use.
        /// </summary>
        internal static unsafe INTERFER_TOOL* fax(INTERFER_TOOL* e)
        {
            far((INTERFER_MTCP_BOX*)((nint)e + 36));
            fat((INTERFER_BALL_BOX*)((nint)e + 52));
            fav((INTERFER_TOOL_BOX*)((nint)e + 68));
            fay(e);
            return e;
        }
        internal static unsafe INTERFER_ZONE_WOBJPARAM* fba(INTERFER_ZONE_WOBJPARAM* e)
        {
            fbb(e);
            return e;
        }
        internal static unsafe INTERFER_ZONE_MTCPTOOLPARAM* fbc(INTERFER_ZONE_MTCPTOOLPARAM* e)
        {
            fbd(e);
            return e;
        }
        /// <summary>
        /// Zeroes a STOPCONF laid out as four 32-bit ints at offsets 0, 4, 8 and 12, followed by
        /// two bytes at 16 and 17.
        /// </summary>
        internal static unsafe STOPCONF* fbe(STOPCONF* e)
        {
            *(int*)e = 0;
            *(int*)((nint)e + 4) = 0;
            *(int*)((nint)e + 8) = 0;
            *(int*)((nint)e + 12) = 0;
            *(sbyte*)((nint)e + 16) = 0;
            *(sbyte*)((nint)e + 17) = 0;
            return e;
        }
        /// <summary>
        /// SAFELOWSPEED is packed: two bytes at offsets 0 and 1, then a double starting unaligned
        /// at offset 2, ten bytes in all. All three fields are cleared.
        /// </summary>
        internal static unsafe SAFELOWSPEED* fbf(SAFELOWSPEED* e)
        {
            *(sbyte*)e = 0;
            *(sbyte*)((nint)e + 1) = 0;
            *(double*)((nint)e + 2) = 0;
            return e;
        }
        internal static unsafe IO* fbg(IO* e)
        {
            *(sbyte*)e = 0;
            *(sbyte*)((nint)e + 1) = 0;
            *(sbyte*)((nint)e + 2) = 0;
            return e;
        }
        /// <summary>
        /// Same packed layout as SAFELOWSPEED: two bytes, then a double at offset 2, all reset to
        /// zero.
        /// </summary>
        internal static unsafe CVEL* fbj(CVEL* e)
        {
            *(sbyte*)e = 0;
            *(sbyte*)((nint)e + 1) = 0;
            *(double*)((nint)e + 2) = 0;
            return e;
        }
        /// <summary>
        /// Tears the event sink down through fbm, which frees its GC handle. It then releases the
        /// 4-byte native block only when bit 0 of A_0 is set; with the bit clear the memory stays
        /// with the caller. Either way the original pointer is returned.
        /// </summary>
        internal static unsafe void* fbk(MelraLia.MSafeParaSettingMgrEvents* e, uint A_0)
        {
            fbm(e);
            if ((A_0 & 1) != 0)
            {
                delete(e, 4);
            }
            return e;
        }
        /// <summary>
        /// Builds the sink by allocating a GC handle with a null target into its first 4 bytes. The
        /// manager must be attached through fbq before fbn or fbo run, since fbp returns whatever
        /// target the handle holds.
        /// </summary>
        internal static unsafe MelraLia.MSafeParaSettingMgrEvents* fbl(MelraLia.MSafeParaSettingMgrEvents* e)
        {
            fbs((ow*)e, null);
            return e;
        }
        internal static unsafe void fbm(MelraLia.MSafeParaSettingMgrEvents* e)
        {
            fbr((ow*)e);
        }
        /// <summary>
        /// Forwards a safe-IO change to the managed object that fbp resolves from the handle stored
        /// in the sink.
        /// </summary>
        internal static unsafe void fbn(MelraLia.MSafeParaSettingMgrEvents* e, SAFEIO safeIO)
        {
            fbp((ow*)e).OnSafeIOStatusChanged(safeIO);
        }
        /// <summary>
        /// Forwards a reset-status value in the same way as fbn.
        /// </summary>
        internal static unsafe void fbo(MelraLia.MSafeParaSettingMgrEvents* e, int resetStatus)
        {
            fbp((ow*)e).OnSafeResetStatusChanged(resetStatus);
        }
        /// <summary>
        /// Turns the 32-bit value at the start of the native object back into a GCHandle and
        /// returns its target cast to MSafeParaSettingMgr. Once fbr has zeroed the slot, there is
        /// no live handle for this conversion to use.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static unsafe MelraLia.MSafeParaSettingMgr fbp(ow* e)
        {
            nint n = new System.IntPtr(*(int*)e);
            System.Runtime.InteropServices.GCHandle s = (System.Runtime.InteropServices.GCHandle)(n);
            return (MelraLia.MSafeParaSettingMgr)s.Target;
        }
        /// <summary>
        /// Replaces the target of the existing handle in place. The stored handle value stays the
        /// same, so the native object needs no update.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
        internal static unsafe ow* fbq(ow* e, MelraLia.MSafeParaSettingMgr t)
        {
            nint n = new System.IntPtr(*(int*)e);
            System.Runtime.InteropServices.GCHandle s = (System.Runtime.InteropServices.GCHandle)(n);
            s.Target = t;
            return e;
        }
        /// <summary>
        /// Frees the GC handle, then zeroes the slot so the native object no longer holds the value
        /// of a released handle. Call it once per handle allocated by fbs.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
        internal static unsafe void fbr(ow* e)
        {
            nint n = new System.IntPtr(*(int*)e);
            System.Runtime.InteropServices.GCHandle s = (System.Runtime.InteropServices.GCHandle)(n);
            s.Free();
            *(int*)e = 0;
        }
        /// <summary>
        /// Allocates a normal, strong GC handle, which keeps the target alive while the native
        /// object holds it. The handle's value is stored in the first 4 bytes.
        /// </summary>
        internal static unsafe ow* fbs(ow* e, MelraLia.MSafeParaSettingMgr t)
        {
            var n = System.Runtime.InteropServices.GCHandle.Alloc(t);
            var s = (System.IntPtr)(n);
            *(int*)e = (int)s.ToPointer();
            return e;
        }
        internal static unsafe cj** fbx(std.ci* e)
        {
            var i = fcf((std.dh*)e);
            return i;
        }
        /// <summary>
        /// Iterator inequality: the negation of fcd's comparison of the two stored positions.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool fby(std.dh* e, std.dh* _Right)
        {
            return !fcd(e, _Right);
        }
        /// <summary>
        /// Builds an iterator at the vector's end. As fdo shows, the container keeps its start at
        /// offset 0, its end at offset 4 and its capacity end at offset 8, so this reads offset 4;
        /// fca reads offset 0 for the start.
        /// </summary>
        internal static unsafe std.ci* fbz(std.di* e, std.ci* i)
        {
            var n = (std.fy*)e;
            fcc(i, (cj**)*(int*)((nint)n + 4), (std._Container_base0*)fco(n));
            return i;
        }
        internal static unsafe std.ci* fca(std.di* e, std.ci* i)
        {
            var n = (std.fy*)e;
            fcc(i, (cj**)*(int*)n, (std._Container_base0*)fco(n));
            return i;
        }
        /// <summary>
        /// Initialises iterator e through fcg and returns it, so fbz and fca can fill the caller's
        /// storage and return it in one expression.
        /// </summary>
        internal static unsafe std.ci* fcc(std.ci* e, cj** A_0, std._Container_base0* A_1)
        {
            fcg((std.dh*)e, A_0, A_1);
            return e;
        }
        /// <summary>
        /// Runs fci, whose body is empty, then compares the two stored positions as 32-bit values.
        /// Equal addresses mean equal iterators.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool fcd(std.dh* e, std.dh* _Right)
        {
            fci(e, _Right);
            return *(int*)e == *(int*)_Right;
        }
        /// <summary>
        /// Advances the iterator by one 4-byte element.
        /// </summary>
        internal static unsafe std.dh* fce(std.dh* e)
        {
            *(int*)e += 4;
            return e;
        }
        internal static unsafe cj** fcf(std.dh* e)
        {
            var i = (cj**)*(int*)e;
            return i;
        }
        /// <summary>
        /// Stores the position first, then lets csx record the owning container.
        /// </summary>
        internal static unsafe std.dh* fcg(std.dh* e, cj** _Parg, std._Container_base0* _Pvector)
        {
            *(int*)e = (int)_Parg;
            csx((std._Iterator_base0*)e, _Pvector);
            return e;
        }
        /// <summary>
        /// Reinterprets the container itself as its allocator through fcj; no separate allocator
        /// field is read.
        /// </summary>
        internal static unsafe std.fa* fch(std.di* e)
        {
            var i = fcj((std.fh*)e);
            return i;
        }
        internal static unsafe void fci(std.dh* e, std.dh* _Right)
        {
            return;
        }
        internal static unsafe std.fa* fcj(std.fh* e)
        {
            var i = (std.fa*)e;
            return (std.fa*)i;
        }
        /// <summary>
        /// Hands the range and allocator to fcs, whose body is empty, so this step changes nothing.
        /// </summary>
        internal static unsafe void fck(std.di* e, cj** _First, cj** _Last)
        {
            fcs(_First, _Last, fch(e));
        }
        /// <summary>
        /// Releases a buffer of _Count 4-byte elements by passing the byte size to dfi; a capacity
        /// of 6 gives 24 bytes.
        /// </summary>
        internal static unsafe void fcl(std.fa* e, cj** _Ptr, uint _Count)
        {
            dfi(_Ptr, _Count * 4);
        }
        /// <summary>
        /// Returns its argument unchanged; fcq, fdb, fdc, fhk, fhl, fhr, fhv and fht are the same
        /// kind of pass-through.
        /// </summary>
        internal static unsafe std.fy* fco(std.fy* _Val)
        {
            var e = _Val;
            return e;
        }
        /// <summary>
        /// Copies [_First, _Last) to _Dest through fda and returns the position just past the last
        /// copied element.
        /// </summary>
        internal static unsafe cj** fcp(cj** _First, cj** _Last, cj** _Dest)
        {
            var e = fda(_First, _Last, _Dest);
            return e;
        }
        internal static unsafe cj** fcq(cj** _Ptr)
        {
            var e = _Ptr;
            return (cj**)e;
        }
        /// <summary>
        /// Does nothing; fcs, fcx, fci, fgj, fgz, fha and fhu are also empty.
        /// </summary>
        internal static unsafe void fcr(std.fa* __unnamed000, cj** _Ptr)
        {
            return;
        }
        internal static unsafe void fcs(cj** _First, cj** _Last, std.fa* _Al)
        {
            return;
        }
        /// <summary>
        /// Appends a value: fdb passes it through unchanged and fcv does the work.
        /// </summary>
        internal static unsafe void fcu(std.di* e, cj** _Val)
        {
            fcv(e, fdb(_Val));
        }
        /// <summary>
        /// If the end pointer at offset 4 differs from the capacity end at offset 8, there is room
        /// and fcw writes in place. Otherwise fde receives the end position and the value.
        /// </summary>
        internal static unsafe void fcv(std.di* e, cj** i)
        {
            var n = (std.fy*)e;
            cj*** s;
            s = (cj***)((nint)n + 4);
            if (*(int*)s != *(int*)((nint)n + 8))
            {
                fcw(e, fdc(i));
            }
            else
            {
                var t = fde(e, (cj**)*(int*)s, fdc(i));
            }
        }
        /// <summary>
        /// Writes the new element into the slot at the current end through fdd, then calls fcx.
        /// Only after that does the end pointer move forward by 4, so the size grows only once the
        /// slot is filled.
        /// </summary>
        internal static unsafe void fcw(std.di* e, cj** i)
        {
            var n = (std.fy*)e;
            cj*** s;
            s = (cj***)((nint)n + 4);
            fdd(fch(e), fcq((cj**)*(int*)s), fdc(i));
            fcx(e, (cj**)*(int*)s, (cj**)*(int*)s);
            *(int*)s += 4;
        }
        internal static unsafe void fcx(std.di* e, cj** _First, cj** _Last)
        {
            return;
        }
        /// <summary>
        /// The length is the byte distance between the two pointers. Pointers twelve bytes apart
        /// copy three 4-byte elements and return _Dest + 12; an empty range copies nothing and
        /// returns _Dest.
        /// </summary>
        internal static unsafe cj** fda(cj** _First, cj** _Last, cj** _Dest)
        {
            var e = (uint)((sbyte*)_Last - (sbyte*)_First);
            var n = (sbyte*)_First;
            var t = (sbyte*)_Dest;
            memmove(t, n, e);
            var @as = t + e;
            return (cj**)@as;
        }
        internal static unsafe cj** fdb(cj** _Arg)
        {
            var e = _Arg;
            return e;
        }
        internal static unsafe cj** fdc(cj** _Arg)
        {
            var e = _Arg;
            return e;
        }
        internal static unsafe void fdd(std.fa* __unnamed000, cj** _Ptr, cj** e)
        {
            *(int*)@new(4, _Ptr) = *(int*)fdc(e);
        }
        /// <summary>
        /// Tests whether pObj equals the 32-bit value at offset 4, zero-extended through uint
        /// before the comparison. fdk and fel do the same for their types.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool fdh(oy* e, void* pObj)
        {
            return (nint)pObj == (nint)(uint)*(int*)((nint)e + 4);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool fdk(ox* e, void* pObj)
        {
            return (nint)pObj == (nint)(uint)*(int*)((nint)e + 4);
        }
        /// <summary>
        /// Swaps in a new buffer. After csv, a non-null old start has its range passed to fck and
        /// its memory released through fcl, sized by the old capacity ((capacity end − start)
        /// &gt;&gt; 2). Then the three pointers are set: with _Newsize 3 and _Newcapacity 6, the
        /// end lands 12 bytes and the capacity end 24 bytes past _Newvec.
        /// </summary>
        internal static unsafe void fdo(std.di* e, cj** _Newvec, uint _Newsize, uint _Newcapacity)
        {
            var i = (std.fy*)e;
            cj*** s;
            s = (cj***)i;
            cj*** t;
            t = (cj***)((nint)i + 4);
            cj*** @as;
            @as = (cj***)((nint)i + 8);
            csv((std._Container_base0*)i);
            if (*(int*)s != 0)
            {
                fck(e, (cj**)*(int*)s, (cj**)*(int*)t);
                fcl(fch(e), (cj**)*(int*)s, (uint)(*(int*)@as - *(int*)s >> 2));
            }
            *(int*)s = (int)_Newvec;
            *(int*)t = (int)((nint)_Newvec + (int)_Newsize * 4);
            *(int*)@as = (int)((nint)_Newvec + (int)_Newcapacity * 4);
        }
        /// <summary>
        /// Picks a new capacity from the current one (n, from fdw) and the value s from fds. If n
        /// exceeds s − n/2, s is used; otherwise n grows by half, raised to _Newsize if still
        /// short. Capacity 4 asked for 5 gives 6. Capacity 1 asked for 2 gives 2, since 1 + 0 falls
        /// short. Capacity 0 asked for 1 gives 1.
        /// </summary>
        internal static unsafe uint fdp(std.di* e, uint _Newsize)
        {
            uint i;
            var n = fdw(e);
            var s = fds(e);
            var t = n;
            var @as = n / 2;
            if (t > s - @as) i = s;
            else
            {
                var @at = n + n / 2;
                if (@at < _Newsize) i = _Newsize;
                else i = n + n / 2;
            }
            return i;
        }
        /// <summary>
        /// Copies the range to _Dest through fdy with this container's allocator. fdv makes the
        /// same call but ignores its tag argument and discards the result.
        /// </summary>
        internal static unsafe cj** fdr(std.di* e, cj** _First, cj** _Last, cj** _Dest)
        {
            var i = fdy(_First, _Last, _Dest, fch(e));
            return i;
        }
        /// <summary>
        /// Takes the byte size from dld(_Count) and the memory from dfp, and types the result as an
        /// element pointer.
        /// </summary>
        internal static unsafe cj** fdt(std.fa* e, uint _Count)
        {
            var i = dfp(dld(_Count));
            return (cj**)i;
        }
        internal static unsafe std.fa* ikz(std.di* e)
        {
            var i = ila((std.fh*)e);
            return i;
        }
        internal static unsafe void fdv(std.di* e, cj** _First, cj** _Last, cj** _Dest, std.ay __unnamed003)
        {
            fdy(_First, _Last, _Dest, fch(e));
        }
        /// <summary>
        /// Capacity in elements: the bytes from start (offset 0) to capacity end (offset 8),
        /// shifted right by 2; 24 bytes gives 6.
        /// </summary>
        internal static unsafe uint fdw(std.di* e)
        {
            var i = (std.fy*)e;
            cj*** s;
            var t = (cj***)i;
            s = (cj***)((nint)i + 8);
            var @as = (uint)(*(int*)s - *(int*)t >> 2);
            return @as;
        }
        /// <summary>
        /// Returns the same constant whatever allocator is passed.
        /// </summary>
        internal static unsafe uint fdx(std.fa* A_0)
        {
            return 1073741823;
        }
        internal static unsafe std.fa* ila(std.fh* e)
        {
            var i = (std.fa*)e;
            return i;
        }
        internal static unsafe cj** fdz(cj*** _It)
        {
            var e = (cj**)*(int*)_It;
            return e;
        }
        /// <summary>
        /// The MSingAreaHandle sink repeats the pattern of fbk: teardown frees the GC handle, and
        /// the 4-byte block is released only when bit 0 of A_0 is set.
        /// </summary>
        internal static unsafe void* fea(MelraLia.MSingAreaHandleEvents* e, uint A_0)
        {
            fec(e);
            if ((A_0 & 1) != 0)
            {
                delete(e, 4);
            }
            return e;
        }
        /// <summary>
        /// Allocates a handle with a null target; fef must attach the MSingAreaHandle before fed
        /// forwards a status change.
        /// </summary>
        internal static unsafe MelraLia.MSingAreaHandleEvents* feb(MelraLia.MSingAreaHandleEvents* e)
        {
            feh((pi*)e, null);
            return e;
        }
        internal static unsafe void fec(MelraLia.MSingAreaHandleEvents* e)
        {
            feg((pi*)e);
        }
        internal static unsafe void fed(MelraLia.MSingAreaHandleEvents* e, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool status)
        {
            fee((pi*)e).OnStatusChange(status);
        }
        /// <summary>
        /// Resolves the handle value at the start of the sink back to its MSingAreaHandle.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static unsafe MelraLia.MSingAreaHandle fee(pi* e)
        {
            nint n = new System.IntPtr(*(int*)e);
            System.Runtime.InteropServices.GCHandle s = (System.Runtime.InteropServices.GCHandle)(n);
            return (MelraLia.MSingAreaHandle)s.Target;
        }
        [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
        internal static unsafe pi* fef(pi* e, MelraLia.MSingAreaHandle t)
        {
            nint n = new System.IntPtr(*(int*)e);
            System.Runtime.InteropServices.GCHandle s = (System.Runtime.InteropServices.GCHandle)(n);
            s.Target = t;
            return e;
        }
        /// <summary>
        /// Frees the handle and zeroes the slot, so the sink holds no stale handle value.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
        internal static unsafe void feg(pi* e)
        {
            nint n = new System.IntPtr(*(int*)e);
            System.Runtime.InteropServices.GCHandle s = (System.Runtime.InteropServices.GCHandle)(n);
            s.Free();
            *(int*)e = 0;
        }
        /// <summary>
        /// A strong GC handle keeps the MSingAreaHandle alive while the sink stores it.
        /// </summary>
        internal static unsafe pi* feh(pi* e, MelraLia.MSingAreaHandle t)
        {
            var n = System.Runtime.InteropServices.GCHandle.Alloc(t);
            var s = (System.IntPtr)(n);
            *(int*)e = (int)s.ToPointer();
            return e;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool fel(pj* e, void* pObj)
        {
            return (nint)pObj == (nint)(uint)*(int*)((nint)e + 4);
        }
        internal static unsafe tagRobPos* fep(tagRobPos* e)
        {
            feq(e);
            return e;
        }
        /// <summary>
        /// tagRobPos spans 112 bytes: six doubles at 0–47, four ints at 48–63 and six more doubles
        /// at 64–111. One loop clears both double groups and a second clears the ints.
        /// </summary>
        internal static unsafe void feq(tagRobPos* e)
        {
            var i = 0;
            while (i < 6)
            {
                *(double*)((nint)e + i * 8) = 0;
                *(double*)((nint)e + 64 + i * 8) = 0;
                i++;
            }
            var n = 0;
            while (n < 4)
            {
                *(int*)((nint)e + 48 + n * 4) = 0;
                n++;
            }
            return;
        }
        /// <summary>
        /// A _CsCalibPoints_ is a 32-bit value at offset 0 followed by six 112-byte tagRobPos
        /// records at 4 + i·112. It ends at 4 + 6·112 = 676 bytes, the element stride ffq and fgk
        /// use.
        /// </summary>
        internal static unsafe void fes(_CsCalibPoints_* e)
        {
            *(int*)e = 0;
            var i = 0;
            while (i < 6)
            {
                feq((tagRobPos*)((nint)e + 4 + i * 112));
                i++;
            }
        }
        /// <summary>
        /// Same teardown rule for the MTool sink: free the handle, then release the 4-byte block
        /// only when bit 0 of A_0 is set.
        /// </summary>
        internal static unsafe void* fev(MelraLia.MToolEvents* e, uint A_0)
        {
            fey(e);
            if ((A_0 & 1) != 0)
            {
                delete(e, 4);
            }
            return e;
        }
        /// <summary>
        /// Allocates a handle with a null target; fff must attach the MTool before fez, ffa or ffd
        /// forward anything.
        /// </summary>
        internal static unsafe MelraLia.MToolEvents* fex(MelraLia.MToolEvents* e)
        {
            ffh((pr*)e, null);
            return e;
        }
        internal static unsafe void fey(MelraLia.MToolEvents* e)
        {
            ffg((pr*)e);
        }
        internal static unsafe void fez(MelraLia.MToolEvents* e, ushort currentId)
        {
            ffe((pr*)e).OnCurrentIdChange(currentId);
        }
        /// <summary>
        /// Passes its ushort argument unchanged to OnToolDataChange.
        /// </summary>
        internal static unsafe void ffa(MelraLia.MToolEvents* e, ushort wobjId)
        {
            ffe((pr*)e).OnToolDataChange(wobjId);
        }
        internal static unsafe void ffd(MelraLia.MToolEvents* e, int index)
        {
            ffe((pr*)e).OnIdentifyStatusChange(index);
        }
        /// <summary>
        /// Resolves the handle value at the start of the sink back to its MTool.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static unsafe MelraLia.MTool ffe(pr* e)
        {
            nint n = new System.IntPtr(*(int*)e);
            System.Runtime.InteropServices.GCHandle s = (System.Runtime.InteropServices.GCHandle)(n);
            return (MelraLia.MTool)s.Target;
        }
        [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
        internal static unsafe pr* fff(pr* e, MelraLia.MTool t)
        {
            nint n = new System.IntPtr(*(int*)e);
            System.Runtime.InteropServices.GCHandle s = (System.Runtime.InteropServices.GCHandle)(n);
            s.Target = t;
            return e;
        }
        /// <summary>
        /// Frees the MTool handle and zeroes the slot.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical]
        internal static unsafe void ffg(pr* e)
        {
            nint n = new System.IntPtr(*(int*)e);
            System.Runtime.InteropServices.GCHandle s = (System.Runtime.InteropServices.GCHandle)(n);
            s.Free();
            *(int*)e = 0;
        }
        internal static unsafe pr* ffh(pr* e, MelraLia.MTool t)
        {
            var n = System.Runtime.InteropServices.GCHandle.Alloc(t);
            var s = (System.IntPtr)(n);
            *(int*)e = (int)s.ToPointer();
            return e;
        }
        /// <summary>
        /// Element at index _Pos, with elements 24 bytes apart from the start pointer; index 2 is
        /// 48 bytes in. The index is not compared with anything here, so callers keep it below
        /// ffj's count.
        /// </summary>
        internal static unsafe std.at* ffi(std.ju* e, uint _Pos)
        {
            var i = (std.le*)e;
            std.at* n;
            n = (std.at*)(*(int*)i + (int)(_Pos * 24));
            return n;
        }
        /// <summary>
        /// Element count: the bytes from start (offset 0) to end (offset 4), divided by 24; 72
        /// bytes gives 3.
        /// </summary>
        internal static unsafe uint ffj(std.ju* e)
        {
            var i = (std.le*)e;
            var n = (uint)((*(int*)((nint)i + 4) - *(int*)i) / 24);
            return n;
        }
        /// <summary>
        /// After csv, the current range goes to czr and the end is set back to the start. The size
        /// becomes zero while the buffer and capacity end stay.
        /// </summary>
        internal static unsafe void ffn(std.ce* e)
        {
            var i = (std.fv*)e;
            _CsCalibPoints_** s;
            _CsCalibPoints_** n;
            s = (_CsCalibPoints_**)i;
            n = (_CsCalibPoints_**)((nint)i + 4);
            csv((std._Container_base0*)i);
            czr(e, (_CsCalibPoints_*)*(int*)s, (_CsCalibPoints_*)*(int*)n);
            *(int*)n = *(int*)s;
            return;
        }
        internal static unsafe void ffo(std.ce* e, _CsCalibPoints_* _Val)
        {
            ffp(e, _Val);
        }
        /// <summary>
        /// Same append rule as fcv for 676-byte elements. Room left means ffq writes at the end;
        /// otherwise fhn receives the end position and the value.
        /// </summary>
        internal static unsafe void ffp(std.ce* e, _CsCalibPoints_* i)
        {
            var n = (std.fv*)e;
            _CsCalibPoints_** t;
            t = (_CsCalibPoints_**)((nint)n + 4);
            if (*(int*)t != *(int*)((nint)n + 8))
            {
                ffq(e, fhk(i));
            }
            else
            {
                var s = fhn(e, (_CsCalibPoints_*)*(int*)t, fhk(i));
            }
        }
        /// <summary>
        /// fhm fills the slot at the current end from i and fgj follows. Only then does the end
        /// advance by one 676-byte element.
        /// </summary>
        internal static unsafe void ffq(std.ce* e, _CsCalibPoints_* i)
        {
            var n = (std.fv*)e;
            _CsCalibPoints_** t;
            t = (_CsCalibPoints_**)((nint)n + 4);
            fhm(czp(e), fhl((_CsCalibPoints_*)*(int*)t), fhk(i));
            fgj(e, (_CsCalibPoints_*)*(int*)t, (_CsCalibPoints_*)*(int*)t);
            *(int*)t = *(int*)t + 676;
        }
        /// <summary>
        /// Does nothing when the first 32-bit value is zero; otherwise passes that value to czq.
        /// </summary>
        internal static unsafe void ffu(std.pw* e)
        {
            if (*(int*)e != 0)
            {
                czq(*(int*)e);
            }
        }
        internal static unsafe px** ffx(std.pv* e)
        {
            var i = fgq((std.pq*)e);
            return i;
        }
        /// <summary>
        /// True when the two iterators hold different positions; fgc does the same through fgs.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool ffy(std.pq* e, std.pq* _Right)
        {
            return !fgo(e, _Right);
        }
        internal static unsafe py** fgb(std.pu* e)
        {
            var i = fgu((std.pp*)e);
            return i;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool fgc(std.pp* e, std.pp* _Right)
        {
            return !fgs(e, _Right);
        }
        /// <summary>
        /// Iterator at the container's end (offset 4); fge uses the start at offset 0, and fgg and
        /// fgh follow the same offsets for their types.
        /// </summary>
        internal static unsafe std.pu* fgd(std.pz* e, std.pu* i)
        {
            var n = (std.qf*)e;
            fgm(i, (py**)*(int*)((nint)n + 4), (std._Container_base0*)fhr(n));
            return i;
        }
        internal static unsafe std.pu* fge(std.pz* e, std.pu* i)
        {
            var n = (std.qf*)e;
            fgm(i, (py**)*(int*)n, (std._Container_base0*)fhr(n));
            return i;
        }
        internal static unsafe std.pv* fgg(std.qa* e, std.pv* i)
        {
            var n = (std.qg*)e;
            fgn(i, (px**)*(int*)((nint)n + 4), (std._Container_base0*)fhv(n));
            return i;
        }
        internal static unsafe std.pv* fgh(std.qa* e, std.pv* i)
        {
            var n = (std.qg*)e;
            fgn(i, (px**)*(int*)n, (std._Container_base0*)fhv(n));
            return i;
        }
        internal static unsafe std.eg* ija(std.ce* e)
        {
            var i = ijo((std.ex*)e);
            return i;
        }
        internal static unsafe void fgj(std.ce* e, _CsCalibPoints_* _First, _CsCalibPoints_* _Last)
        {
            return;
        }
        /// <summary>
        /// Allocates room for _Newcapacity 676-byte elements through fgy and points both start and
        /// end at it, so the vector is empty. The capacity end is _Newcapacity·676 bytes further
        /// on; 2 gives 1352.
        /// </summary>
        internal static unsafe void fgk(std.ce* e, uint _Newcapacity)
        {
            var i = (std.fv*)e;
            _CsCalibPoints_** s;
            _CsCalibPoints_** n;
            _CsCalibPoints_** t;
            t = (_CsCalibPoints_**)i;
            n = (_CsCalibPoints_**)((nint)i + 4);
            s = (_CsCalibPoints_**)((nint)i + 8);
            var @as = fgy(czp(e), _Newcapacity);
            *(int*)t = (int)@as;
            *(int*)n = (int)@as;
            *(int*)s = (int)((nint)@as + (int)_Newcapacity * 676);
        }
        /// <summary>
        /// Returns e unchanged; _Al is not read.
        /// </summary>
        internal static unsafe std.eg* fgl(std.eg* e, std.eg* _Al)
        {
            var i = e;
            return i;
        }
        internal static unsafe std.pu* fgm(std.pu* e, py** A_0, std._Container_base0* A_1)
        {
            fgv((std.pp*)e, A_0, A_1);
            return e;
        }
        internal static unsafe std.pv* fgn(std.pv* e, px** A_0, std._Container_base0* A_1)
        {
            fgr((std.pq*)e, A_0, A_1);
            return e;
        }
        /// <summary>
        /// Calls the empty fgz, then compares the stored positions; fgs does the same for its
        /// iterator type.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool fgo(std.pq* e, std.pq* _Right)
        {
            fgz(e, _Right);
            return *(int*)e == *(int*)_Right;
        }
        /// <summary>
        /// Advances by one 4-byte element; fgt does the same for its type.
        /// </summary>
        internal static unsafe std.pq* fgp(std.pq* e)
        {
            *(int*)e += 4;
            return e;
        }
        internal static unsafe px** fgq(std.pq* e)
        {
            var i = (px**)*(int*)e;
            return i;
        }
        /// <summary>
        /// Stores the position, then registers the container through csx, as fcg does.
        /// </summary>
        internal static unsafe std.pq* fgr(std.pq* e, px** _Parg, std._Container_base0* _Pvector)
        {
            *(int*)e = (int)_Parg;
            csx((std._Iterator_base0*)e, _Pvector);
            return e;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool fgs(std.pp* e, std.pp* _Right)
        {
            fha(e, _Right);
            return *(int*)e == *(int*)_Right;
        }
        internal static unsafe std.pp* fgt(std.pp* e)
        {
            *(int*)e += 4;
            return e;
        }
        internal static unsafe py** fgu(std.pp* e)
        {
            var i = (py**)*(int*)e;
            return i;
        }
        internal static unsafe std.pp* fgv(std.pp* e, py** _Parg, std._Container_base0* _Pvector)
        {
            *(int*)e = (int)_Parg;
            csx((std._Iterator_base0*)e, _Pvector);
            return e;
        }
        internal static unsafe std.qb* fgw(std.pz* e)
        {
            var i = fhb((std.qd*)e);
            return i;
        }
        internal static unsafe std.qc* fgx(std.qa* e)
        {
            var i = fhc((std.qe*)e);
            return i;
        }
        internal static unsafe std.eg* ijo(std.ex* e)
        {
            var i = (std.eg*)e;
            return (std.eg*)i;
        }
        /// <summary>
        /// Takes the byte size from fhz(_Count) and the memory from dfp, and types the result as a
        /// _CsCalibPoints_ pointer.
        /// </summary>
        internal static unsafe _CsCalibPoints_* fgy(std.eg* e, uint _Count)
        {
            var i = dfp(fhz(_Count));
            return (_CsCalibPoints_*)i;
        }
        internal static unsafe void fgz(std.pq* e, std.pq* _Right)
        {
            return;
        }
        internal static unsafe void fha(std.pp* e, std.pp* _Right)
        {
            return;
        }
        internal static unsafe std.qb* fhb(std.qd* e)
        {
            var i = (std.qb*)e;
            return (std.qb*)i;
        }
        internal static unsafe std.qc* fhc(std.qe* e)
        {
            var i = (std.qc*)e;
            return (std.qc*)i;
        }
        internal static unsafe std.kx* fhh(std.kx* _Arg)
        {
            var e = _Arg;
            return e;
        }
        /// <summary>
        /// Exchange: writes the value at _New_val into _Val and returns what _Val held before.
        /// </summary>
        internal static unsafe std.at* fhi(std.at** _Val, void** _New_val)
        {
            std.at* i;
            var n = *(int*)_Val;
            *(int*)_Val = *(int*)_New_val;
            i = (std.at*)(n);
            return (std.at*)i;
        }
        /// <summary>
        /// Runs fja on _Val1, then passes fic the three values read through fjb from i, n and s, in
        /// that order.
        /// </summary>
        internal static unsafe std.ky* fhj(std.ky* e, std._One_then_variadic_args_t __unnamed000, std.kx* _Val1, std.at** i, std.at** n, std.at** s)
        {
            fja(_Val1);
            fic((std.le*)e, *(int*)fjb(i), *(int*)fjb(n), *(int*)fjb(s));
            return e;
        }
        internal static unsafe _CsCalibPoints_* fhk(_CsCalibPoints_* _Arg)
        {
            var e = _Arg;
            return (_CsCalibPoints_*)e;
        }
        internal static unsafe _CsCalibPoints_* fhl(_CsCalibPoints_* _Ptr)
        {
            var e = _Ptr;
            return e;
        }
        /// <summary>
        /// Runs fjc on the allocator argument, then fij on the storage; fhq follows the same order
        /// with fiq.
        /// </summary>
        internal static unsafe std.ex* fho(std.ex* e, std._One_then_variadic_args_t __unnamed000, std.eg* _Val1)
        {
            fjc(_Val1);
            fij((std.fv*)e);
            return e;
        }
        /// <summary>
        /// Copies the range to _Dest through fjd with the allocator from czp.
        /// </summary>
        internal static unsafe _CsCalibPoints_* fhp(std.ce* e, _CsCalibPoints_* _First, _CsCalibPoints_* _Last, _CsCalibPoints_* _Dest)
        {
            var i = fjd(_First, _Last, _Dest, czp(e));
            return i;
        }
        internal static unsafe std.ex* fhq(std.ex* e, std._Zero_then_variadic_args_t A_0)
        {
            fiq((std.eg*)e);
            fij((std.fv*)e);
            return e;
        }
        internal static unsafe std.qf* fhr(std.qf* _Val)
        {
            var e = _Val;
            return (std.qf*)e;
        }
        /// <summary>
        /// Forwards to fjf and returns its result; fhw does the same through fjh.
        /// </summary>
        internal static unsafe py** fhs(py** _First, py** _Last, py** _Dest)
        {
            var e = fjf(_First, _Last, _Dest);
            return e;
        }
        internal static unsafe py** fht(py** _Ptr)
        {
            var e = _Ptr;
            return e;
        }
        internal static unsafe void fhu(std.qb* __unnamed000, py** _Ptr)
        {
            return;
        }
        internal static unsafe std.qg* fhv(std.qg* _Val)
        {
            var e = _Val;
            return (std.qg*)e;
        }
        internal static unsafe px** fhw(px** _First, px** _Last, px** _Dest)
        {
            var e = fjh(_First, _Last, _Dest);
            return e;
        }
    }
