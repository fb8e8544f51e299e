internal partial class Module1
{
    /// <summary>
    /// Forwards the EncoderPoint range [_First, _Last) and _Dest to ger, along with the allocator
    /// that czg takes from this vector, and returns ger's pointer unchanged. gdr, gdy and gid have
    /// the same shape for double, CaliPoint and ATL.be elements.
    /// </summary>
    internal static unsafe EncoderPoint* gdk(std.ca* self, EncoderPoint* _First, EncoderPoint* _Last, EncoderPoint* _Dest) {
        EncoderPoint* result = ger(_First, _Last, _Dest, czg(self));
        return result;
    }
    internal static unsafe std.ec* gdm(std.ec* self) { return self; }
    /// <summary>
    /// Installs a new buffer in a vector of doubles. The vector has three 4-byte pointer slots:
    /// offset 0 holds first, 4 holds last and 8 holds the end of capacity. Any current buffer is
    /// released before the slots are pointed into _Newvec. For example, _Newsize 3 and _Newcapacity
    /// 5 put last 24 bytes and end 40 bytes past _Newvec, so _Newsize must not exceed _Newcapacity.
    /// </summary>
    internal static unsafe void gdo(std.cb* self, double* _Newvec, uint _Newsize, uint _Newcapacity) {
        std.fs* data = (std.fs*)self;
        double** first = (double**)data;
        double** last = (double**)((byte*)data + 4);
        double** end = (double**)((byte*)data + 8);
        // The container base hook runs before any slot is read or changed.
        csv((std._Container_base0*)data);
        // A null first pointer marks a vector that never allocated, so there is nothing to hand
        // back.
        if (*first != null) {
            // Old elements go to dbu. The old block goes to dbv with its capacity in elements,
            // which is the byte span from first to end shifted right by 3 because a double is 8
            // bytes; 80 bytes gives 10.
            dbu(self, *first, *last);
            dbv(czi(self), *first, (uint)(((byte*)*end - (byte*)*first) >> 3));
        }
        *first = _Newvec;
        *last = (double*)((byte*)_Newvec + _Newsize * 8);
        *end = (double*)((byte*)_Newvec + _Newcapacity * 8);
    }
    /// <summary>
    /// Picks the capacity for a reallocation that must hold _Newsize doubles. It normally grows by
    /// half, never returns less than _Newsize, and never goes above the ceiling from gds.
    /// </summary>
    internal static unsafe uint gdp(std.cb* self, uint _Newsize) {
        uint result;
        uint capacity = gei(self);
        uint grown;
        uint maxSize = gds(self);
        // This test compares against maxSize - capacity/2 so that capacity + capacity/2 is never
        // computed when it could exceed maxSize or wrap the uint. In that case the result is
        // clamped to maxSize.
        if (capacity > maxSize - capacity / 2u) {
            result = maxSize;
        } else {
            // Capacity 10 gives grown 15: a request for 12 returns 15 and a request for 20 returns
            // 20. Capacity 0 gives grown 0, so the first growth returns _Newsize.
            grown = capacity + capacity / 2u;
            if (grown < _Newsize) {
                result = _Newsize;
            } else {
                result = grown;
            }
        }
        return result;
    }
    internal static unsafe double* gdr(std.cb* self, double* _First, double* _Last, double* _Dest) {
        double* result = ges(_First, _Last, _Dest, czi(self));
        return result;
    }
    internal static unsafe std.ed* gdt(std.ed* self) { return self; }
    /// <summary>
    /// Same buffer swap as gdo for CaliPoint vectors, where each element is 16 bytes. The released
    /// capacity is the byte span shifted right by 4, and the new last and end lie _Newsize*16 and
    /// _Newcapacity*16 bytes past _Newvec.
    /// </summary>
    internal static unsafe void gdv(std.cc* self, CaliPoint* _Newvec, uint _Newsize, uint _Newcapacity) {
        std.ft* data = (std.ft*)self;
        CaliPoint** first = (CaliPoint**)data;
        CaliPoint** last = (CaliPoint**)((byte*)data + 4);
        CaliPoint** end = (CaliPoint**)((byte*)data + 8);
        csv((std._Container_base0*)data);
        if (*first != null) {
            dbx(self, *first, *last);
            dby(czk(self), *first, (uint)(((byte*)*end - (byte*)*first) >> 4));
        }
        *first = _Newvec;
        *last = (CaliPoint*)((byte*)_Newvec + _Newsize * 16);
        *end = (CaliPoint*)((byte*)_Newvec + _Newcapacity * 16);
    }
    /// <summary>
    /// Same half-step growth rule as gdp, using gel for the current CaliPoint capacity and gdz for
    /// the ceiling.
    /// </summary>
    internal static unsafe uint gdw(std.cc* self, uint _Newsize) {
        uint result;
        uint capacity = gel(self);
        uint grown;
        uint maxSize = gdz(self);
        if (capacity > maxSize - capacity / 2u) {
            result = maxSize;
        } else {
            grown = capacity + capacity / 2u;
            if (grown < _Newsize) {
                result = _Newsize;
            } else {
                result = grown;
            }
        }
        return result;
    }
    internal static unsafe CaliPoint* gdy(std.cc* self, CaliPoint* _First, CaliPoint* _Last, CaliPoint* _Dest) {
        CaliPoint* result = geu(_First, _Last, _Dest, czk(self));
        return result;
    }
    internal static unsafe std.ee* gea(std.ee* self) { return self; }
    /// <summary>
    /// Gets the allocator of a ConvCoorCfg vector through ilo, which only reinterprets the same
    /// address.
    /// </summary>
    internal static unsafe std.eb* iln(std.bz* self) {
        std.eb* result = ilo((std.es*)self);
        return result;
    }
    /// <summary>
    /// The tag argument is never read; the call always goes to geo with the allocator from gbv.
    /// gee, geh, gek and gih do the same for their own element types.
    /// </summary>
    internal static unsafe void geb(std.bz* self, ConvCoorCfg* _First, ConvCoorCfg* _Last, ConvCoorCfg* _Dest, std.ay tag) { geo(_First, _Last, _Dest, gbv(self)); }
    internal static unsafe uint gec(std.bz* self) {
        std.gj* data = (std.gj*)self;
        // ConvCoorCfg elements are 1096 bytes, not a power of two, so the byte span is divided
        // rather than shifted; a span of 10960 bytes yields 10.
        uint capacity = (uint)((*(int*)((byte*)data + 8) - *(int*)data) / 1096);
        return capacity;
    }
    internal static unsafe uint ged(std.eb* allocator) {
        // Fixed ceiling on element count. 3918765 × 1096 = 4294966440, which still fits in a uint,
        // so geq's byte-size multiply cannot wrap for any count it accepts.
        uint maxSize = 3918765u;
        return maxSize;
    }
    internal static unsafe void gee(std.ca* self, EncoderPoint* _First, EncoderPoint* _Last, EncoderPoint* _Dest, std.ay tag) { ger(_First, _Last, _Dest, czg(self)); }
    internal static unsafe uint gef(std.ca* self) {
        std.fr* data = (std.fr*)self;
        // Subtraction binds tighter than the shift, so this is (end − first) >> 5: the byte span
        // over the 32-byte EncoderPoint size.
        uint capacity = (uint)(*(int*)((byte*)data + 8) - *(int*)data >> 5);
        return capacity;
    }
    internal static unsafe uint geg(std.ec* allocator) {
        // 134217727 × 32 = 4294967264, which fits in a uint, so byte sizes for this count stay in
        // range.
        uint maxSize = 134217727u;
        return maxSize;
    }
    internal static unsafe void geh(std.cb* self, double* _First, double* _Last, double* _Dest, std.ay tag) { ges(_First, _Last, _Dest, czi(self)); }
    internal static unsafe uint gei(std.cb* self) {
        std.fs* data = (std.fs*)self;
        // Byte span over 8, the size of a double.
        uint capacity = (uint)(*(int*)((byte*)data + 8) - *(int*)data >> 3);
        return capacity;
    }
    internal static unsafe uint gej(std.ed* allocator) {
        // 536870911 × 8 = 4294967288, which fits in a uint.
        uint maxSize = 536870911u;
        return maxSize;
    }
    internal static unsafe void gek(std.cc* self, CaliPoint* _First, CaliPoint* _Last, CaliPoint* _Dest, std.ay tag) { geu(_First, _Last, _Dest, czk(self)); }
    internal static unsafe uint gel(std.cc* self) {
        std.ft* data = (std.ft*)self;
        // Byte span over 16, the CaliPoint size.
        uint capacity = (uint)(*(int*)((byte*)data + 8) - *(int*)data >> 4);
        return capacity;
    }
    internal static unsafe uint gem(std.ee* allocator) {
        // 268435455 × 16 = 4294967280, which fits in a uint.
        uint maxSize = 268435455u;
        return maxSize;
    }
    internal static unsafe std.eb* ilo(std.es* self) {
        std.eb* result = (std.eb*)self;
        return result;
    }
    /// <summary>
    /// Passing flags 0 to gev runs only the gbc step on the element; its 1096 bytes are not freed
    /// here.
    /// </summary>
    internal static unsafe void gen(std.eb* allocator, ConvCoorCfg* _Ptr) { gev(_Ptr, 0u); }
    internal static unsafe ConvCoorCfg* gep(ConvCoorCfg** _It) {
        ConvCoorCfg* result = *_It;
        return result;
    }
    /// <summary>
    /// Converts an element count into a byte count for ConvCoorCfg storage.
    /// </summary>
    internal static uint geq(uint _Count) {
        uint size;
        // Counts above the ged ceiling go to csr before the multiply. A count of 2 returns 2192.
        if (_Count > 3918765u) {
            csr();
        }
        size = _Count * 1096u;
        return size;
    }
    /// <summary>
    /// Tears down one ConvCoorCfg. gbc always runs, and bit 0 of flags decides whether the 1096
    /// bytes are also freed with delete. The pointer is returned either way, so callers must not
    /// dereference it after a call with bit 0 set. gfy, gfz, ggn, ghb, gio and gjs follow the same
    /// pattern with 4 bytes.
    /// </summary>
    internal static unsafe void* gev(ConvCoorCfg* self, uint flags) {
        gbc(self);
        if ((flags & 1u) != 0u) {
            delete(self, 1096u);
        }
        void* result = self;
        return result;
    }
    /// <summary>
    /// std.gv is a construction guard with three 4-byte slots: 0 holds the start of a range, 4 the
    /// next free position and 8 the allocator. Copying slot 4 into slot 0 marks every element built
    /// so far as kept, so a later gey covers an empty range. The returned pointer is the end of the
    /// built range.
    /// </summary>
    internal static unsafe ConvCoorCfg* gex(std.gv* self) {
        *(int*)self = *(int*)((byte*)self + 4);
        ConvCoorCfg* result = *(ConvCoorCfg**)((byte*)self + 4);
        return result;
    }
    /// <summary>
    /// Passes the guarded range from slot 0 to slot 4, and the allocator in slot 8, to gcw. After
    /// gex both ends are equal, so the range is empty.
    /// </summary>
    internal static unsafe void gey(std.gv* self) { gcw(*(ConvCoorCfg**)self, *(ConvCoorCfg**)((byte*)self + 4), *(std.eb**)((byte*)self + 8)); }
    /// <summary>
    /// Starts a guard with both range ends at _Dest, so nothing is covered until gfb builds an
    /// element.
    /// </summary>
    internal static unsafe std.gv* gez(std.gv* self, ConvCoorCfg* _Dest, std.eb* _Al_) {
        *(ConvCoorCfg**)self = _Dest;
        *(ConvCoorCfg**)((byte*)self + 4) = _Dest;
        *(std.eb**)((byte*)self + 8) = _Al_;
        return self;
    }
    internal static unsafe ConvCoorCfg* gfa(ConvCoorCfg* _Arg) {
        ConvCoorCfg* result = _Arg;
        return result;
    }
    /// <summary>
    /// Builds one ConvCoorCfg from value at the guard's next free position through gfh, then
    /// advances that position by 1096 bytes. The advance comes after construction, so if gfh
    /// throws, slot 4 still excludes the unfinished element.
    /// </summary>
    internal static unsafe void gfb(std.gv* self, ConvCoorCfg* value) {
        gfh(*(std.eb**)((byte*)self + 8), gcf(*(ConvCoorCfg**)((byte*)self + 4)), gfg(value));
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 1096;
    }
    internal static unsafe EncoderPoint* gfc(EncoderPoint* _Arg) {
        EncoderPoint* result = _Arg;
        return result;
    }
    /// <summary>
    /// Same step as gfb for EncoderPoint: build through gfj at slot 4, then advance 32 bytes.
    /// </summary>
    internal static unsafe void gfd(std.gw* self, EncoderPoint* value) {
        gfj(*(std.ec**)((byte*)self + 8), dec(*(EncoderPoint**)((byte*)self + 4)), gfi(value));
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 32;
    }
    internal static unsafe CaliPoint* gfe(CaliPoint* _Arg) {
        CaliPoint* result = _Arg;
        return result;
    }
    /// <summary>
    /// Same step for CaliPoint, advancing 16 bytes after gfl builds the element.
    /// </summary>
    internal static unsafe void gff(std.gx* self, CaliPoint* value) {
        gfl(*(std.ee**)((byte*)self + 8), dee(*(CaliPoint**)((byte*)self + 4)), gfk(value));
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 16;
    }
    internal static unsafe ConvCoorCfg* gfg(ConvCoorCfg* _Arg) {
        ConvCoorCfg* result = _Arg;
        return result;
    }
    internal static unsafe void gfh(std.eb* allocator, ConvCoorCfg* _Ptr, ConvCoorCfg* value) { ijt((ConvCoorCfg*)@new(1096u, _Ptr), gfg(value)); }
    internal static unsafe EncoderPoint* gfi(EncoderPoint* _Arg) {
        EncoderPoint* result = _Arg;
        return result;
    }
    internal static unsafe CaliPoint* gfk(CaliPoint* _Arg) {
        CaliPoint* result = _Arg;
        return result;
    }
    /// <summary>
    /// Reinterprets both ObjectCaliCfg objects as double vectors for ijz, so the object must begin
    /// with that vector's layout. It returns self so calls can be chained.
    /// </summary>
    internal static unsafe ObjectCaliCfg* ijv(ObjectCaliCfg* self, ObjectCaliCfg* other) {
        ijz((std.cb*)self, (std.cb*)other);
        return self;
    }
    internal static unsafe std.ec* gfm(std.ec* _Arg) {
        std.ec* result = _Arg;
        return result;
    }
    /// <summary>
    /// Exchange: stores the pointer read from *_New_val into *_Val and returns the pointer held
    /// there before. gfq and gft do the same for double and CaliPoint.
    /// </summary>
    internal static unsafe EncoderPoint* gfn(EncoderPoint** _Val, void** _New_val) {
        EncoderPoint* result;
        EncoderPoint* old = *_Val;
        *_Val = (EncoderPoint*)*_New_val;
        result = old;
        return result;
    }
    /// <summary>
    /// Builds a vector's pointer triple from the values behind first, last and end. The allocator
    /// _Val1 is only passed to dni and is not stored, and the tag only selects this overload. gfr
    /// and gfu do the same for double and CaliPoint.
    /// </summary>
    internal static unsafe std.et* gfo(std.et* self, std._One_then_variadic_args_t tag, std.ec* _Val1, EncoderPoint** first, EncoderPoint** last, EncoderPoint** end) {
        dni(_Val1);
        dhl((std.fr*)self, *gfv(first), *gfv(last), *gfv(end));
        return self;
    }
    internal static unsafe std.ed* gfp(std.ed* _Arg) {
        std.ed* result = _Arg;
        return result;
    }
    internal static unsafe double* gfq(double** _Val, void** _New_val) {
        double* result;
        double* old = *_Val;
        *_Val = (double*)*_New_val;
        result = old;
        return result;
    }
    internal static unsafe std.eu* gfr(std.eu* self, std._One_then_variadic_args_t tag, std.ed* _Val1, double** first, double** last, double** end) {
        dnl(_Val1);
        dho((std.fs*)self, *gfw(first), *gfw(last), *gfw(end));
        return self;
    }
    internal static unsafe std.ee* gfs(std.ee* _Arg) {
        std.ee* result = _Arg;
        return result;
    }
    internal static unsafe CaliPoint* gft(CaliPoint** _Val, void** _New_val) {
        CaliPoint* result;
        CaliPoint* old = *_Val;
        *_Val = (CaliPoint*)*_New_val;
        result = old;
        return result;
    }
    internal static unsafe std.ev* gfu(std.ev* self, std._One_then_variadic_args_t tag, std.ee* _Val1, CaliPoint** first, CaliPoint** last, CaliPoint** end) {
        dnn(_Val1);
        dhr((std.ft*)self, *gfx(first), *gfx(last), *gfx(end));
        return self;
    }
    /// <summary>
    /// Writes the triple into slots 0, 4 and 8 without checking their order. The capacity readers
    /// such as gef subtract first from end, so the triple is expected in the order first ≤ last ≤
    /// end.
    /// </summary>
    internal static unsafe std.fr* dhl(std.fr* self, EncoderPoint* _First, EncoderPoint* _Last, EncoderPoint* _End) {
        *(EncoderPoint**)self = _First;
        *(EncoderPoint**)((byte*)self + 4) = _Last;
        *(EncoderPoint**)((byte*)self + 8) = _End;
        return self;
    }
    internal static unsafe std.fs* dho(std.fs* self, double* _First, double* _Last, double* _End) {
        *(double**)self = _First;
        *(double**)((byte*)self + 4) = _Last;
        *(double**)((byte*)self + 8) = _End;
        return self;
    }
    internal static unsafe std.ft* dhr(std.ft* self, CaliPoint* _First, CaliPoint* _Last, CaliPoint* _End) {
        *(CaliPoint**)self = _First;
        *(CaliPoint**)((byte*)self + 4) = _Last;
        *(CaliPoint**)((byte*)self + 8) = _End;
        return self;
    }
    internal static unsafe EncoderPoint** gfv(EncoderPoint** _Arg) {
        EncoderPoint** result = _Arg;
        return result;
    }
    internal static unsafe double** gfw(double** _Arg) {
        double** result = _Arg;
        return result;
    }
    internal static unsafe CaliPoint** gfx(CaliPoint** _Arg) {
        CaliPoint** result = _Arg;
        return result;
    }
    /// <summary>
    /// Runs hfu on the Crc32 object, and frees its 4 bytes only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* gfy(FensaDexUtil.Crc32* self, uint flags) {
        hfu(self);
        if ((flags & 1u) != 0u) {
            delete(self, 4u);
        }
        void* result = self;
        return result;
    }
    /// <summary>
    /// Same teardown for the 4-byte event wrapper whose only slot holds a GCHandle value; ggb frees
    /// the handle before any delete.
    /// </summary>
    internal static unsafe void* gfz(MelraLia.MEnableEvents* self, uint flags) {
        ggb(self);
        if ((flags & 1u) != 0u) {
            delete(self, 4u);
        }
        void* result = self;
        return result;
    }
    /// <summary>
    /// Allocates a GCHandle with a null target and stores it in the wrapper's slot. gge must set an
    /// MEnable target before ggc has an object to forward to.
    /// </summary>
    internal static unsafe MelraLia.MEnableEvents* gga(MelraLia.MEnableEvents* self) {
        ggg((tf*)self, null);
        return self;
    }
    internal static unsafe void ggb(MelraLia.MEnableEvents* self) { ggf((tf*)self); }
    /// <summary>
    /// Resolves the MEnable object from the stored handle and calls its OnStatusChange with status,
    /// which is marshaled as a one-byte bool.
    /// </summary>
    internal static unsafe void ggc(MelraLia.MEnableEvents* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool status) { ggd((tf*)self).OnStatusChange(status); }
    /// <summary>
    /// Rebuilds the GCHandle from the 32-bit value in the first 4 bytes of self and casts its
    /// target. Converting a zero value, as ggf leaves behind, throws InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe MelraLia.MEnable ggd(tf* self) {
        MelraLia.MEnable target;
        System.IntPtr pointer = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        target = (MelraLia.MEnable)handle.Target;
        return target;
    }
    /// <summary>
    /// Replaces the target of the existing handle in place, so the slot value stays the same and no
    /// new handle is allocated.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe tf* gge(tf* self, MelraLia.MEnable t) {
        tf* result;
        System.IntPtr pointer = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = t;
        result = self;
        return result;
    }
    /// <summary>
    /// Frees the handle and zeroes the slot. A second call would then convert zero to a handle and
    /// throw.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ggf(tf* self) {
        System.IntPtr pointer = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }
    /// <summary>
    /// Allocates a strong GCHandle for t and writes its value into the 4-byte slot through an int
    /// cast. A handle already in the slot is overwritten, not freed.
    /// </summary>
    internal static unsafe tf* ggg(tf* self, MelraLia.MEnable t) {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = (int)pointer.ToPointer();
        return self;
    }
    /// <summary>
    /// True when pObj equals the address held in the 4 bytes at offset 4 of self; ggy does the same
    /// for tj.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ggk(tg* self, void* pObj) {
        bool result = pObj == (void*)(uint)(*(int*)((byte*)self + 4));
        return result;
    }
    /// <summary>
    /// Same handle-backed wrapper pattern for MEmergency: ggo allocates the handle with a null
    /// target, ggs sets it, ggq forwards OnStatusChange, ggt frees the handle and ggn tears down.
    /// </summary>
    internal static unsafe void* ggn(MelraLia.MEmergencyEvents* self, uint flags) {
        ggp(self);
        if ((flags & 1u) != 0u) {
            delete(self, 4u);
        }
        void* result = self;
        return result;
    }
    internal static unsafe MelraLia.MEmergencyEvents* ggo(MelraLia.MEmergencyEvents* self) {
        ggu((ti*)self, null);
        return self;
    }
    internal static unsafe void ggp(MelraLia.MEmergencyEvents* self) { ggt((ti*)self); }
    internal static unsafe void ggq(MelraLia.MEmergencyEvents* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool status) { ggr((ti*)self).OnStatusChange(status); }
    [System.Security.SecuritySafeCritical]
    internal static unsafe MelraLia.MEmergency ggr(ti* self) {
        MelraLia.MEmergency target;
        System.IntPtr pointer = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        target = (MelraLia.MEmergency)handle.Target;
        return target;
    }
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ti* ggs(ti* self, MelraLia.MEmergency t) {
        ti* result;
        System.IntPtr pointer = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = t;
        result = self;
        return result;
    }
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ggt(ti* self) {
        System.IntPtr pointer = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }
    internal static unsafe ti* ggu(ti* self, MelraLia.MEmergency t) {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = (int)pointer.ToPointer();
        return self;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ggy(tj* self, void* pObj) {
        bool result = pObj == (void*)(uint)(*(int*)((byte*)self + 4));
        return result;
    }
    internal static unsafe void* ghb(FennoRex.FTPHelper* self, uint flags) {
        hgn(self);
        if ((flags & 1u) != 0u) {
            delete(self, 4u);
        }
        void* result = self;
        return result;
    }
    /// <summary>
    /// Returns the address of element _Pos in a vector of 4-byte ATL.be elements, computed as first
    /// + 4 × _Pos. There is no bounds check, so _Pos 3 gives first + 12 whatever the size is.
    /// </summary>
    internal static unsafe ATL.be* ghd(std.tl* self, uint _Pos) {
        ATL.be* result;
        std.tp* data = (std.tp*)self;
        result = (ATL.be*)((byte*)*(ATL.be**)data + _Pos * 4u);
        return result;
    }
    /// <summary>
    /// Element count, computed as (last − first) &gt;&gt; 2.
    /// </summary>
    internal static unsafe uint ghe(std.tl* self) {
        std.tp* data = (std.tp*)self;
        uint size = (uint)(*(int*)((byte*)data + 4) - *(int*)data >> 2);
        return size;
    }
    internal static unsafe void ghf(std.tl* self, ATL.be* _Val) { ghg(self, ghr(_Val)); }
    /// <summary>
    /// When last differs from end there is spare capacity, so ghh builds in place. Otherwise ghv
    /// gets the current end position to insert with reallocation.
    /// </summary>
    internal static unsafe void ghg(std.tl* self, ATL.be* value) {
        std.tp* data = (std.tp*)self;
        ATL.be** last = (ATL.be**)((byte*)data + 4);
        if (*last != *(ATL.be**)((byte*)data + 8)) {
            ghh(self, ghs(value));
        } else {
            ghv(self, *last, ghs(value));
        }
    }
    /// <summary>
    /// Constructs the new element at last through ghu and calls ghm, whose body is empty. Only then
    /// does it move last forward 4 bytes, so the size grows after construction succeeds.
    /// </summary>
    internal static unsafe void ghh(std.tl* self, ATL.be* value) {
        std.tp* data = (std.tp*)self;
        ATL.be** last = (ATL.be**)((byte*)data + 4);
        ghu(ghl(self), ght(*last), ghs(value));
        ghm(self, *last, *last);
        *last = (ATL.be*)((byte*)*last + 4);
    }
    internal static unsafe void ghi(std.tl* self) { ghn(self); }
    internal static unsafe FennoRex.Controller* ghk(tm* self) {
        FennoRex.Controller* result = *(FennoRex.Controller**)((byte*)self + 4);
        return result;
    }
    internal static unsafe std.tn* ghl(std.tl* self) {
        std.tn* result = gho((std.to*)self);
        return result;
    }
    internal static unsafe void ghm(std.tl* self, ATL.be* _First, ATL.be* _Last) {
    }
    /// <summary>
    /// Releases the buffer and clears all three slots, returning to the all-zero state that ghy
    /// writes. A vector that never allocated is left untouched.
    /// </summary>
    internal static unsafe void ghn(std.tl* self) {
        std.tp* data = (std.tp*)self;
        ATL.be** first = (ATL.be**)data;
        ATL.be** last = (ATL.be**)((byte*)data + 4);
        ATL.be** end = (ATL.be**)((byte*)data + 8);
        csv((std._Container_base0*)data);
        if (*first != null) {
            ghp(self, *first, *last);
            // The capacity handed back is the byte span over 4.
            ghq(ghl(self), *first, (uint)(((byte*)*end - (byte*)*first) >> 2));
            *first = null;
            *last = null;
            *end = null;
        }
    }
    internal static unsafe std.tn* gho(std.to* self) {
        std.tn* result = (std.tn*)self;
        return result;
    }
    internal static unsafe void ghp(std.tl* self, ATL.be* _First, ATL.be* _Last) { ghx(_First, _Last, ghl(self)); }
    /// <summary>
    /// Frees through dfi with the byte size, count × 4.
    /// </summary>
    internal static unsafe void ghq(std.tn* self, ATL.be* _Ptr, uint _Count) {
        dfi(_Ptr, _Count << 2);
    }
    internal static unsafe ATL.be* ghr(ATL.be* _Arg) {
        ATL.be* result = _Arg;
        return result;
    }
    internal static unsafe ATL.be* ghs(ATL.be* _Arg) {
        ATL.be* result = _Arg;
        return result;
    }
    internal static unsafe ATL.be* ght(ATL.be* _Ptr) {
        ATL.be* result = _Ptr;
        return result;
    }
    internal static unsafe void ghu(std.tn* allocator, ATL.be* _Ptr, ATL.be* value) { hbt((ATL.be*)@new(4u, _Ptr), ghs(value)); }
    /// <summary>
    /// Default construction: gig returns the allocator part unchanged, then ghy zeroes the three
    /// pointer slots, giving an empty vector with no buffer.
    /// </summary>
    internal static unsafe std.to* ghw(std.to* self, std._Zero_then_variadic_args_t tag) {
        gig((std.tn*)self);
        ghy((std.tp*)self);
        return self;
    }
    /// <summary>
    /// Calls gik on each 4-byte element from _First up to _Last. gik passes flags 0 to gio, so hbu
    /// runs per element and nothing is freed. An empty range does nothing.
    /// </summary>
    internal static unsafe void ghx(ATL.be* _First, ATL.be* _Last, std.tn* _Al) {
        for (; (byte*)_First != (byte*)_Last; _First = (ATL.be*)((byte*)_First + 4)) {
            gik(_Al, ght(_First));
        }
    }
    internal static unsafe std.tp* ghy(std.tp* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// Same buffer swap as gdo for ATL.be, with 4-byte elements and a shift of 2.
    /// </summary>
    internal static unsafe void gia(std.tl* self, ATL.be* _Newvec, uint _Newsize, uint _Newcapacity) {
        std.tp* data = (std.tp*)self;
        ATL.be** first = (ATL.be**)data;
        ATL.be** last = (ATL.be**)((byte*)data + 4);
        ATL.be** end = (ATL.be**)((byte*)data + 8);
        csv((std._Container_base0*)data);
        if (*first != null) {
            ghp(self, *first, *last);
            ghq(ghl(self), *first, (uint)(((byte*)*end - (byte*)*first) >> 2));
        }
        *first = _Newvec;
        *last = (ATL.be*)((byte*)_Newvec + _Newsize * 4);
        *end = (ATL.be*)((byte*)_Newvec + _Newcapacity * 4);
    }
    /// <summary>
    /// Same growth rule as gdp, using gii for capacity and gie for the ceiling.
    /// </summary>
    internal static unsafe uint gib(std.tl* self, uint _Newsize) {
        uint result;
        uint capacity = gii(self);
        uint grown;
        uint maxSize = gie(self);
        if (capacity > maxSize - capacity / 2u) {
            result = maxSize;
        } else {
            grown = capacity + capacity / 2u;
            if (grown < _Newsize) {
                result = _Newsize;
            } else {
                result = grown;
            }
        }
        return result;
    }
    internal static unsafe ATL.be* gid(std.tl* self, ATL.be* _First, ATL.be* _Last, ATL.be* _Dest) {
        ATL.be* result = gil(_First, _Last, _Dest, ghl(self));
        return result;
    }
    /// <summary>
    /// Requests storage for _Count elements: dld turns the count into a size, and dfp's result is
    /// cast to the element pointer.
    /// </summary>
    internal static unsafe ATL.be* gif(std.tn* self, uint _Count) {
        ATL.be* result = (ATL.be*)dfp(dld(_Count));
        return result;
    }
    internal static unsafe std.tn* gig(std.tn* self) { return self; }
    internal static unsafe std.tn* ilp(std.tl* self) {
        std.tn* result = ilq((std.to*)self);
        return result;
    }
    internal static unsafe void gih(std.tl* self, ATL.be* _First, ATL.be* _Last, ATL.be* _Dest, std.ax tag) { gin(_First, _Last, _Dest, ghl(self)); }
    internal static unsafe uint gii(std.tl* self) {
        std.tp* data = (std.tp*)self;
        uint capacity = (uint)(*(int*)((byte*)data + 8) - *(int*)data >> 2);
        return capacity;
    }
    internal static unsafe uint gij(std.tn* allocator) {
        // 1073741823 × 4 = 4294967292, which fits in a uint.
        uint maxSize = 1073741823u;
        return maxSize;
    }
    internal static unsafe std.tn* ilq(std.to* self) {
        std.tn* result = (std.tn*)self;
        return result;
    }
    internal static unsafe void gik(std.tn* allocator, ATL.be* _Ptr) { gio(_Ptr, 0u); }
    internal static unsafe ATL.be* gim(ATL.be** _It) {
        ATL.be* result = *_It;
        return result;
    }
    internal static unsafe void* gio(ATL.be* self, uint flags) {
        hbu(self);
        if ((flags & 1u) != 0u) {
            delete(self, 4u);
        }
        void* result = self;
        return result;
    }
    /// <summary>
    /// Same guard protocol as std.gv, for ATL.be. giq keeps the built elements by copying slot 4
    /// into slot 0, gir passes the range from slot 0 to slot 4 to ghx, and gis starts both ends at
    /// _Dest.
    /// </summary>
    internal static unsafe ATL.be* giq(std.tq* self) {
        *(int*)self = *(int*)((byte*)self + 4);
        ATL.be* result = *(ATL.be**)((byte*)self + 4);
        return result;
    }
    internal static unsafe void gir(std.tq* self) { ghx(*(ATL.be**)self, *(ATL.be**)((byte*)self + 4), *(std.tn**)((byte*)self + 8)); }
    internal static unsafe std.tq* gis(std.tq* self, ATL.be* _Dest, std.tn* _Al_) {
        *(ATL.be**)self = _Dest;
        *(ATL.be**)((byte*)self + 4) = _Dest;
        *(std.tn**)((byte*)self + 8) = _Al_;
        return self;
    }
    /// <summary>
    /// git and giu both build at slot 4 through hbt and advance 4 bytes; they differ only in the
    /// pass-through helpers they call.
    /// </summary>
    internal static unsafe void git(std.tq* self, ATL.be* value) {
        ghu(*(std.tn**)((byte*)self + 8), ght(*(ATL.be**)((byte*)self + 4)), ghs(value));
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
    }
    internal static unsafe void giu(std.tq* self, ATL.be* value) {
        giw(*(std.tn**)((byte*)self + 8), ght(*(ATL.be**)((byte*)self + 4)), giv(value));
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
    }
    internal static unsafe ATL.be* giv(ATL.be* _Arg) {
        ATL.be* result = _Arg;
        return result;
    }
    internal static unsafe void giw(std.tn* allocator, ATL.be* _Ptr, ATL.be* value) { hbt((ATL.be*)@new(4u, _Ptr), giv(value)); }
    /// <summary>
    /// Reads the CGlobalParameter pointer from the 4 bytes at offset 4.
    /// </summary>
    internal static unsafe CGlobalParameter* gix(tr* self) {
        CGlobalParameter* result = *(CGlobalParameter**)((byte*)self + 4);
        return result;
    }
    /// <summary>
    /// Treats the transform as a tagPosture: faj runs first, then giz applies fak to the same
    /// object.
    /// </summary>
    internal static unsafe _RELATIVE_TRANSFORMAT_* giy(_RELATIVE_TRANSFORMAT_* self) {
        faj((tagPosture*)self);
        giz(self);
        return self;
    }
    internal static unsafe void giz(_RELATIVE_TRANSFORMAT_* self) { fak((tagPosture*)self); }
    internal static unsafe _EXT_AXIS_PARAM_* gjc(_EXT_AXIS_PARAM_* self) {
        gjd(self);
        return self;
    }
    /// <summary>
    /// Writes fixed defaults at hard-coded byte offsets from 0 to 58, mixing 2-byte shorts with
    /// 4-byte floats and ints packed without padding. Any change to the field order or sizes of
    /// _EXT_AXIS_PARAM_ must be mirrored here.
    /// </summary>
    internal static unsafe void gjd(_EXT_AXIS_PARAM_* self) {
        *(short*)self = 1;
        *(short*)((byte*)self + 2) = 8;
        *(short*)((byte*)self + 4) = 0;
        *(short*)((byte*)self + 6) = 1;
        *(float*)((byte*)self + 8) = 30f;
        *(int*)((byte*)self + 12) = 0;
        *(float*)((byte*)self + 16) = 180f;
        *(float*)((byte*)self + 20) = -180f;
        *(float*)((byte*)self + 24) = 10f;
        *(float*)((byte*)self + 28) = 100f;
        *(float*)((byte*)self + 32) = 100f;
        *(float*)((byte*)self + 36) = 10000f;
        *(float*)((byte*)self + 40) = 10000f;
        *(int*)((byte*)self + 44) = 3145728;
        *(int*)((byte*)self + 48) = 10000;
        *(short*)((byte*)self + 52) = 20;
        *(short*)((byte*)self + 54) = 300;
        *(short*)((byte*)self + 56) = 100;
    }
    /// <summary>
    /// The parameter block is embedded at byte 19 of the item, so it gets its defaults from gjc
    /// before gjf handles the item.
    /// </summary>
    internal static unsafe _EXT_AXIS_PARAM_ITEM_* gje(_EXT_AXIS_PARAM_ITEM_* self) {
        gjc((_EXT_AXIS_PARAM_*)((byte*)self + 19));
        gjf(self);
        return self;
    }
    internal static unsafe _IND_AXIS_PARAM_* gjg(_IND_AXIS_PARAM_* self) {
        gjh(self);
        return self;
    }
    /// <summary>
    /// Defaults for _IND_AXIS_PARAM_. The doubles start at offset 2, so the struct is packed and
    /// these writes are unaligned.
    /// </summary>
    internal static unsafe void gjh(_IND_AXIS_PARAM_* self) {
        *(short*)self = 0;
        *(double*)((byte*)self + 2) = -100d;
        *(double*)((byte*)self + 10) = 100d;
        *(short*)((byte*)self + 18) = 5;
        *(int*)((byte*)self + 20) = 20;
        *(int*)((byte*)self + 24) = 10000;
    }
    /// <summary>
    /// The embedded block at offset 24 gets its defaults before gjj runs.
    /// </summary>
    internal static unsafe _IND_AXIS_PARAM_ITEM_* gji(_IND_AXIS_PARAM_ITEM_* self) {
        gjg((_IND_AXIS_PARAM_*)((byte*)self + 24));
        gjj(self);
        return self;
    }
    /// <summary>
    /// Clears five single bytes and initializes three arrays laid back to back. 7 units of 334
    /// bytes from offset 1 end at 2339, 6 items of 77 bytes from 2340 end at 2802, and 7 items of
    /// 52 bytes from 2803 end at 3167, so each cleared byte sits right after the array before it.
    /// Items go through gjf and gjj rather than gje and gji, so the gjd and gjh defaults are not
    /// written here.
    /// </summary>
    internal static unsafe void gjl(_MECH_UNITS_CFG_DATA_* self) {
        *(sbyte*)self = 0;
        *(sbyte*)((byte*)self + 2339) = 0;
        *(sbyte*)((byte*)self + 2802) = 0;
        *(sbyte*)((byte*)self + 3167) = 0;
        *(sbyte*)((byte*)self + 3168) = 0;
        for (int unit = 0; unit < 7; unit++) {
            gjb((_MECH_UNIT_*)((byte*)self + 1 + unit * 334));
        }
        for (int extAxis = 0; extAxis < 6; extAxis++) {
            gjf((_EXT_AXIS_PARAM_ITEM_*)((byte*)self + 2340 + extAxis * 77));
        }
        for (int indAxis = 0; indAxis < 7; indAxis++) {
            gjj((_IND_AXIS_PARAM_ITEM_*)((byte*)self + 2803 + indAxis * 52));
        }
    }
    /// <summary>
    /// Clears the leading byte, then runs feq on 9 positions of 112 bytes each from offset 1,
    /// covering bytes 1 to 1008.
    /// </summary>
    internal static unsafe void gjn(_MECH_UNITS_CALIB_METHOD_DATA_ITEM_* self) {
        *(sbyte*)self = 0;
        for (int index = 0; index < 9; index++) {
            feq((tagRobPos*)((byte*)self + 1 + index * 112));
        }
    }
    /// <summary>
    /// Runs gjp on 6 items of 2038 bytes each, 12228 bytes in all from offset 0.
    /// </summary>
    internal static unsafe void gjr(_MECH_UNITS_CALIB_DATA_* self) {
        for (int index = 0; index < 6; index++) {
            gjp((_MECH_UNITS_CALIB_DATA_ITEM_*)((byte*)self + index * 2038));
        }
    }
    internal static unsafe void* gjs(MelraLia.MMechUnitManageEvents* self, uint flags) {
        gju(self);
        if ((flags & 1u) != 0u) {
            delete(self, 4u);
        }
        void* result = self;
        return result;
    }
    /// <summary>
    /// Starts the handle-backed wrapper for MMechUnitManageEvents through gka with a null target;
    /// gju releases it through gjz.
    /// </summary>
    internal static unsafe MelraLia.MMechUnitManageEvents* gjt(MelraLia.MMechUnitManageEvents* self) {
        gka((tu*)self, null);
        return self;
    }
    internal static unsafe void gju(MelraLia.MMechUnitManageEvents* self) { gjz((tu*)self); }
}
