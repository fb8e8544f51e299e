/*
 * Native-layout helpers for a partial Module1 that handle raw memory through 32-bit slots.
 * Growable arrays of CustomActionItem, CustomActionFinishItem, CustomActionExecItem and
 * CustomActionFinishIoItem are each kept as three pointer words: first at offset 0, last at 4 and
 * end of capacity at 8. They are read through one-word iterators, appended to in place while
 * capacity lasts, and cleared or released through paired helpers. Other helpers index config
 * arrays by fixed strides and wait on or release a Win32 mutex handle. A GCHandle word stored
 * inside native message-box event structs links them to a managed MCmdMessageBox, so cuv must run
 * before cus, cut or cur, and cuu ends that link.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using MelraLia;

internal partial class Module1
{
    /// <summary>
    /// Returns int.MaxValue every time and reads no state.
    /// </summary>
    internal static int csh()
    {
        int value = int.MaxValue;
        return value;
    }

    /// <summary>
    /// csq casts to bad_alloc and calls this method, which casts to the exception base, so both
    /// exception kinds end in csj.
    /// </summary>
    internal static unsafe void csn(std.bad_alloc* exception)
    {
        csj((std.exception*)exception);
    }

    internal static unsafe void csq(std.bad_array_new_length* exception)
    {
        csn((std.bad_alloc*)exception);
    }

    internal static unsafe void* css(uint bytes)
    {
        void* result = (void*)@new(bytes);
        return result;
    }

    /// <summary>
    /// Works on a block whose stored pointer sits past a 4-byte slot that holds the address of the
    /// real allocation. The requested size grows by 35. The real address is read from the word just
    /// before the block, and the stored pointer is replaced by it. Example: stored pointer 0x1020
    /// with 0x1008 in the slot gives offset 24, which passes the check, so ptr becomes 0x1008.
    /// </summary>
    internal static unsafe void cst(void** ptr, uint* bytes)
    {
        *(int*)bytes = *(int*)bytes + 35;
        uint* block = (uint*)*(int*)ptr;
        uint actualBlock = (uint)(*(int*)((byte*)block - 4));
        uint offset = (uint)(*(int*)ptr) - actualBlock;
        // The gap between the two addresses must lie between 4 and 35. That is the slot size up to
        // the 35 padding bytes added above, and any other gap ends in
        // _invalid_parameter_noinfo_noreturn.
        if (offset < 4u || offset > 35u)
        {
            _invalid_parameter_noinfo_noreturn();
        }
        *(int*)ptr = (int)actualBlock;
    }

    internal static uint csu(uint length)
    {
        uint result = length;
        return result;
    }

    /// <summary>
    /// csv, csw, csx and csz have empty bodies, so every container and iterator bookkeeping call
    /// routed through them records nothing. csy only returns the proxy it was given.
    /// </summary>
    internal static unsafe void csv(std._Container_base0* container)
    {
    }

    internal static unsafe void csw(std._Container_base0* container, std._Fake_allocator* allocator)
    {
    }

    internal static unsafe void csx(std._Iterator_base0* iterator, void* parent)
    {
    }

    internal static unsafe std._Fake_proxy_ptr_impl* csy(std._Fake_proxy_ptr_impl* proxy, std._Fake_allocator* allocator, std._Container_base0* container)
    {
        return proxy;
    }

    internal static unsafe void csz(std._Fake_proxy_ptr_impl* proxy)
    {
    }

    /// <summary>
    /// 阻塞当前线程，直到获得互斥锁，或者到达等待的最长时限
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ctb(IrSsMutex* mutex, int nTimeOuts)
    {
        bool result;
        // A timeout of 0 means wait forever: uint.MaxValue is the Win32 infinite wait. In that
        // case the result is true whatever the wait returns.
        if (nTimeOuts == 0)
        {
            WaitForSingleObject(*(int*)mutex, uint.MaxValue);
            result = true;
        }
        else
        {
            // 258 is the Win32 wait-timeout result. Any other return from WaitForSingleObject is
            // reported as acquired.
            result = (WaitForSingleObject(*(int*)mutex, (uint)nTimeOuts) != 258) ? true : false;
        }

        return result;
    }

    /// <summary>
    /// 释放锁，通知其他线程可以使用了
    /// </summary>
    internal static unsafe void ctc(IrSsMutex* mutex)
    {
        // Releases the handle word at offset 0 of the mutex. A Win32 mutex can only be released by
        // the thread that owns it, so this should follow a successful ctb on the same thread.
        ReleaseMutex(*(int*)mutex);
    }

    /// <summary>
    /// Frees the EncoderPoint array at the start of the config through cwx and then czh. ctf does
    /// the same for the double array through cwz, and ctg passes the config on to ctd as a
    /// VisionCfg.
    /// </summary>
    internal static unsafe void cte(EncoderCfg* config)
    {
        cwx((std.ca*)config);
    }

    internal static unsafe void ctf(ObjectCaliCfg* config)
    {
        cwz((std.cb*)config);
    }

    internal static unsafe void ctg(DetectCfg* config)
    {
        ctd((VisionCfg*)config);
    }

    /// <summary>
    /// Initialises the item in place through cti and returns the same pointer, so the call can be
    /// used where a constructed object is expected.
    /// </summary>
    internal static unsafe CustomActionFinishIoItem* cth(CustomActionFinishIoItem* item)
    {
        cti(item);
        return item;
    }

    /// <summary>
    /// Sets the three 32-bit fields of the 12-byte item to 0, 0 and 1. The same 12-byte stride is
    /// used by cza and cws.
    /// </summary>
    internal static unsafe void cti(CustomActionFinishIoItem* item)
    {
        *(int*)item = 0;
        *(int*)((byte*)item + 4) = 0;
        *(int*)((byte*)item + 8) = 1;
    }

    internal static unsafe CustomActionExecItem* ctl(CustomActionExecItem* item)
    {
        ctm(item);
        return item;
    }

    /// <summary>
    /// Initialises the safe-space struct in place through cto and returns the same pointer.
    /// </summary>
    internal static unsafe CustomActionSafeSpace* ctn(CustomActionSafeSpace* space)
    {
        cto(space);
        return space;
    }

    /// <summary>
    /// Clears the one-byte flag at offset 0, the three doubles at 8, 16 and 24, and the float at
    /// 32. Bytes 1 to 7 are padding and are left untouched.
    /// </summary>
    internal static unsafe void cto(CustomActionSafeSpace* space)
    {
        *(sbyte*)space = 0;
        *(double*)((byte*)space + 8) = 0.0;
        *(double*)((byte*)space + 16) = 0.0;
        *(double*)((byte*)space + 24) = 0.0;
        *(float*)((byte*)space + 32) = 0;
    }

    /// <summary>
    /// Copies eight doubles (64 bytes) from other into target one element at a time and returns
    /// target, so it can be chained like an assignment.
    /// </summary>
    internal static unsafe tagAxisDbParam* ctt(tagAxisDbParam* target, tagAxisDbParam* other)
    {
        int index = 0;
        while (index < 8)
        {
            *(double*)((byte*)target + index * 8) = *(double*)((byte*)other + index * 8);
            index = index + 1;
        }

        return target;
    }

    internal static unsafe _LINE_NUM_OPERATION_STU* ctv(_LINE_NUM_OPERATION_STU* operation)
    {
        // The start-line sub-structure begins at byte 2 and is initialised first. Only then are
        // the two leading one-byte fields zeroed.
        ctu((_SET_START_LINE_STU*)((byte*)operation + 2));
        *(sbyte*)operation = 0;
        *(sbyte*)((byte*)operation + 1) = 0;
        return operation;
    }

    internal static unsafe void ctz(_LoadUserData_* data)
    {
        // The user-install-parameter array lives at byte 4 of the data, and cxj passes it to czw
        // for release.
        cxj((std.cg*)((byte*)data + 4));
    }

    /// <summary>
    /// cue, cug, cui and cul are default iterator constructors: each nulls the stored element
    /// pointer through cwm, cvu, cvs or cvk and returns the same iterator.
    /// </summary>
    internal static unsafe std.bg* cue(std.bg* iterator)
    {
        cwm((std.an*)iterator);
        return iterator;
    }

    internal static unsafe std.bh* cug(std.bh* iterator)
    {
        cvu((std.ao*)iterator);
        return iterator;
    }

    internal static unsafe std.bi* cui(std.bi* iterator)
    {
        cvs((std.ap*)iterator);
        return iterator;
    }

    internal static unsafe void cuk(CustomActionFinishItem* item)
    {
        // The CustomActionFinishIoItem array lives at byte 36 of the 48-byte finish item, and cwt
        // frees it through cze.
        cwt((std.bx*)((byte*)item + 36));
    }

    internal static unsafe std.bj* cul(std.bj* iterator)
    {
        cvk((std.aq*)iterator);
        return iterator;
    }

    /// <summary>
    /// Releases the managed handle through cuq. When bit 0 of flags is set, it also frees the
    /// 4-byte struct. The pointer is returned either way, so callers must not use it after a
    /// freeing call.
    /// </summary>
    internal static unsafe void* cuo(MCmdMessageBoxEvents* events, uint flags)
    {
        cuq(events);
        if ((flags & 1) != 0)
        {
            delete((void*)events, 4u);
        }
        void* result = (void*)events;
        return result;
    }

    internal static unsafe MCmdMessageBoxEvents* cup(MCmdMessageBoxEvents* events)
    {
        // Allocates a GCHandle whose target is null; cut can attach the managed message box later.
        cuv((bk*)events, null);
        return events;
    }

    internal static unsafe void cuq(MCmdMessageBoxEvents* events)
    {
        cuu((bk*)events);
    }

    internal static unsafe void cur(MCmdMessageBoxEvents* events, int status)
    {
        // Resolves the managed message box from the stored handle and forwards the status to it.
        // The handle must still be live, meaning cuv has run and cuu has not.
        MCmdMessageBox mCmdMessageBox = cus((bk*)events);
        mCmdMessageBox.OnCmdMessageBoxStatusChanged(status);
    }

    [SecuritySafeCritical]
    internal static unsafe MCmdMessageBox cus(bk* root)
    {
        MCmdMessageBox result;
        // The first word of the struct is a GCHandle turned into an integer. Converting it back
        // and reading Target gives the managed object without pinning it.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gCHandle = (GCHandle)value;
        result = (MCmdMessageBox)gCHandle.Target;
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bk* cut(bk* root, MCmdMessageBox messageBox)
    {
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gCHandle = (GCHandle)value;
        // Replaces the target of the existing handle, so every native holder of the same word sees
        // the new message box.
        gCHandle.Target = messageBox;
        bk* result = root;
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void cuu(bk* root)
    {
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gCHandle = (GCHandle)value;
        // The handle is freed before the slot is zeroed. A zero slot marks the struct as unlinked,
        // and it needs a new cuv before cus or cut can be used again.
        gCHandle.Free();
        *(int*)root = 0;
    }

    internal static unsafe bk* cuv(bk* root, MCmdMessageBox messageBox)
    {
        // GCHandle.Alloc makes a normal handle that keeps messageBox alive until cuu frees it. Its
        // address is cut to 32 bits to fit the slot.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(messageBox);
        *(int*)root = (int)intPtr.ToPointer();
        return root;
    }

    /// <summary>
    /// cux, cuz, cvb and cvd each dereference an iterator by returning the element pointer it
    /// holds, with no bounds check.
    /// </summary>
    internal static unsafe CustomActionItem* cux(std.bj* iterator)
    {
        CustomActionItem* result = cyh((std.aq*)iterator);
        return result;
    }

    internal static unsafe CustomActionFinishItem* cuz(std.bi* iterator)
    {
        CustomActionFinishItem* result = cyn((std.ap*)iterator);
        return result;
    }

    internal static unsafe CustomActionExecItem* cvb(std.bh* iterator)
    {
        CustomActionExecItem* result = cyq((std.ao*)iterator);
        return result;
    }

    internal static unsafe CustomActionFinishIoItem* cvd(std.bg* iterator)
    {
        CustomActionFinishIoItem* result = czb((std.an*)iterator);
        return result;
    }

    internal static unsafe sbyte* cve(msclr.interop.details.bf* buffer)
    {
        // Hands the buffer's pointer to the caller and zeroes the slot, so ownership moves out and
        // a later cvg on this buffer gets zero.
        sbyte* result = (sbyte*)*(int*)buffer;
        *(int*)buffer = 0;
        return result;
    }

    internal static unsafe sbyte* cvf(msclr.interop.details.bf* buffer)
    {
        // Reads the pointer without giving up ownership; the buffer still frees it through cvg.
        sbyte* result = (sbyte*)*(int*)buffer;
        return result;
    }

    internal static unsafe void cvg(msclr.interop.details.bf* buffer)
    {
        hbv(*(int*)buffer);
    }

    internal static unsafe msclr.interop.details.bf* cvh(msclr.interop.details.bf* buffer, uint size)
    {
        // The memory from hbp is recorded in the buffer's single slot, and any pointer already
        // there is overwritten rather than released.
        sbyte* memory = (sbyte*)hbp(size);
        *(int*)buffer = (int)memory;
        return buffer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cvj(std.aq* left, std.aq* right)
    {
        // Inequality is the negation of cyf. cvr, cvt and cwl do the same through cyl, cyo and cyz
        // for the other three iterator kinds.
        return (!cyf(left, right)) ? true : false;
    }

    /// <summary>
    /// Nulls the iterator; cvs, cvu and cwm do the same for the other element types.
    /// </summary>
    internal static unsafe std.aq* cvk(std.aq* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal static unsafe std.bj* cvl(std.bu* vector, std.bj* iterator)
    {
        std.fn* ptr = (std.fn*)vector;
        // Builds the end iterator from the last pointer at byte 4. cvm below builds the begin
        // iterator from the first pointer at byte 0.
        cul(iterator, (CustomActionItem*)*(int*)((byte*)ptr + 4), (std._Container_base0*)ddf(ptr));
        std.bj* result = iterator;
        return result;
    }

    internal static unsafe std.bj* cvm(std.bu* vector, std.bj* iterator)
    {
        std.fn* ptr = (std.fn*)vector;
        cul(iterator, (CustomActionItem*)*(int*)ptr, (std._Container_base0*)ddf(ptr));
        std.bj* result = iterator;
        return result;
    }

    internal static unsafe void cvn(std.bu* vector)
    {
        std.fn* ptr = (std.fn*)vector;
        CustomActionItem** first = (CustomActionItem**)ptr;
        CustomActionItem** last = (CustomActionItem**)((byte*)ptr + 4);
        csv((std._Container_base0*)ptr);
        // Hands the live range [first, last) and the allocator from cyi to cyk, then sets last
        // back to first. The array ends up empty but keeps its capacity and the end pointer.
        cyk(vector, *first, *last);
        *last = *first;
    }

    internal static unsafe void cvo(std.bu* vector, CustomActionItem* value)
    {
        // cvo simply forwards to cvp, so both append the same way.
        cvp(vector, value);
    }

    internal static unsafe void cvp(std.bu* vector, CustomActionItem* value)
    {
        std.fn* ptr = (std.fn*)vector;
        CustomActionItem** last = (CustomActionItem**)((byte*)ptr + 4);
        // last differing from end means at least one spare slot, so the element is built in place.
        // When they are equal the array is full, and ddj takes the value together with the current
        // last position.
        if (*(int*)last != *(int*)((byte*)ptr + 8))
        {
            cvq(vector, ddg(value));
        }
        else
        {
            ddj(vector, *last, ddg(value));
        }
    }

    internal static unsafe void cvq(std.bu* vector, CustomActionItem* value)
    {
        std.fn* ptr = (std.fn*)vector;
        CustomActionItem** last = (CustomActionItem**)((byte*)ptr + 4);
        // Uses the allocator from cyi to construct the value at the address ddh gives for last,
        // then calls cyj, which is empty. Then it advances last by one 136-byte element; for
        // example, 0x2000 becomes 0x2088.
        ddi(cyi(vector), ddh(*last), ddg(value));
        cyj(vector, *last, *last);
        *last = (CustomActionItem*)((byte*)*last + 136);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cvr(std.ap* left, std.ap* right)
    {
        return (!cyl(left, right)) ? true : false;
    }

    internal static unsafe std.ap* cvs(std.ap* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cvt(std.ao* left, std.ao* right)
    {
        return (!cyo(left, right)) ? true : false;
    }

    internal static unsafe std.ao* cvu(std.ao* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Same begin and end pattern for the 48-byte CustomActionFinishItem array, using ddk for the
    /// container argument.
    /// </summary>
    internal static unsafe std.bi* cvv(std.bv* vector, std.bi* iterator)
    {
        std.fo* ptr = (std.fo*)vector;
        cui(iterator, (CustomActionFinishItem*)*(int*)((byte*)ptr + 4), (std._Container_base0*)ddk(ptr));
        std.bi* result = iterator;
        return result;
    }

    internal static unsafe std.bi* cvw(std.bv* vector, std.bi* iterator)
    {
        std.fo* ptr = (std.fo*)vector;
        cui(iterator, (CustomActionFinishItem*)*(int*)ptr, (std._Container_base0*)ddk(ptr));
        std.bi* result = iterator;
        return result;
    }

    internal static unsafe void cvx(std.bv* vector)
    {
        std.fo* ptr = (std.fo*)vector;
        CustomActionFinishItem** first = (CustomActionFinishItem**)ptr;
        CustomActionFinishItem** last = (CustomActionFinishItem**)((byte*)ptr + 4);
        csv((std._Container_base0*)ptr);
        // Releases the live elements through cyu and then resets last to first, keeping the
        // allocated capacity.
        cyu(vector, *first, *last);
        *last = *first;
    }

    internal static unsafe void cvy(std.bv* vector, CustomActionFinishItem* value)
    {
        cvz(vector, value);
    }

    internal static unsafe void cvz(std.bv* vector, CustomActionFinishItem* value)
    {
        std.fo* ptr = (std.fo*)vector;
        CustomActionFinishItem** last = (CustomActionFinishItem**)((byte*)ptr + 4);
        // A spare slot exists when last differs from end; a full array goes to ddo with the
        // insertion position.
        if (*(int*)last != *(int*)((byte*)ptr + 8))
        {
            cwa(vector, ddl(value));
        }
        else
        {
            ddo(vector, *last, ddl(value));
        }
    }

    internal static unsafe void cwa(std.bv* vector, CustomActionFinishItem* value)
    {
        std.fo* ptr = (std.fo*)vector;
        CustomActionFinishItem** last = (CustomActionFinishItem**)((byte*)ptr + 4);
        // Constructs at last and then moves last 48 bytes forward. For example, 0x3000 becomes
        // 0x3030.
        ddn(cyr(vector), ddm(*last), ddl(value));
        cys(vector, *last, *last);
        *last = (CustomActionFinishItem*)((byte*)*last + 48);
    }

    internal static unsafe void cwb(std.bv* vector)
    {
        cyt(vector);
    }

    /// <summary>
    /// Same begin and end pattern for the 44-byte CustomActionExecItem array, with ddq as the
    /// container argument.
    /// </summary>
    internal static unsafe std.bh* cwd(std.bw* vector, std.bh* iterator)
    {
        std.fp* ptr = (std.fp*)vector;
        cug(iterator, (CustomActionExecItem*)*(int*)((byte*)ptr + 4), (std._Container_base0*)ddq(ptr));
        std.bh* result = iterator;
        return result;
    }

    internal static unsafe std.bh* cwe(std.bw* vector, std.bh* iterator)
    {
        std.fp* ptr = (std.fp*)vector;
        cug(iterator, (CustomActionExecItem*)*(int*)ptr, (std._Container_base0*)ddq(ptr));
        std.bh* result = iterator;
        return result;
    }

    internal static unsafe void cwf(std.bw* vector)
    {
        std.fp* ptr = (std.fp*)vector;
        CustomActionExecItem** first = (CustomActionExecItem**)ptr;
        CustomActionExecItem** last = (CustomActionExecItem**)((byte*)ptr + 4);
        csv((std._Container_base0*)ptr);
        // Releases [first, last) through cyy and empties the array without freeing its storage.
        cyy(vector, *first, *last);
        *last = *first;
    }

    internal static unsafe void cwg(std.bw* vector, CustomActionExecItem* value)
    {
        cwh(vector, value);
    }

    internal static unsafe void cwh(std.bw* vector, CustomActionExecItem* value)
    {
        std.fp* ptr = (std.fp*)vector;
        CustomActionExecItem** last = (CustomActionExecItem**)((byte*)ptr + 4);
        // Appends in place when last is not at end; otherwise hands off to ddu with the current
        // last.
        if (*(int*)last != *(int*)((byte*)ptr + 8))
        {
            cwi(vector, ddr(value));
        }
        else
        {
            ddu(vector, *last, ddr(value));
        }
    }

    internal static unsafe void cwi(std.bw* vector, CustomActionExecItem* value)
    {
        std.fp* ptr = (std.fp*)vector;
        CustomActionExecItem** last = (CustomActionExecItem**)((byte*)ptr + 4);
        // Constructs the value at last and advances last by 44 bytes. For example, 0x4000 becomes
        // 0x402C.
        ddt(cyv(vector), dds(*last), ddr(value));
        cyw(vector, *last, *last);
        *last = (CustomActionExecItem*)((byte*)*last + 44);
    }

    internal static unsafe void cwj(std.bw* vector)
    {
        cyx(vector);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cwl(std.an* left, std.an* right)
    {
        return (!cyz(left, right)) ? true : false;
    }

    internal static unsafe std.an* cwm(std.an* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Same begin and end pattern for the 12-byte CustomActionFinishIoItem array, using ddw.
    /// </summary>
    internal static unsafe std.bg* cwn(std.bx* vector, std.bg* iterator)
    {
        std.fq* ptr = (std.fq*)vector;
        cue(iterator, (CustomActionFinishIoItem*)*(int*)((byte*)ptr + 4), (std._Container_base0*)ddw(ptr));
        std.bg* result = iterator;
        return result;
    }

    internal static unsafe std.bg* cwo(std.bx* vector, std.bg* iterator)
    {
        std.fq* ptr = (std.fq*)vector;
        cue(iterator, (CustomActionFinishIoItem*)*(int*)ptr, (std._Container_base0*)ddw(ptr));
        std.bg* result = iterator;
        return result;
    }

    internal static unsafe void cwp(std.bx* vector)
    {
        std.fq* ptr = (std.fq*)vector;
        CustomActionFinishIoItem** first = (CustomActionFinishIoItem**)ptr;
        CustomActionFinishIoItem** last = (CustomActionFinishIoItem**)((byte*)ptr + 4);
        csv((std._Container_base0*)ptr);
        // Releases [first, last) through czf, then sets last to first.
        czf(vector, *first, *last);
        *last = *first;
    }

    internal static unsafe void cwq(std.bx* vector, CustomActionFinishIoItem* value)
    {
        cwr(vector, value);
    }

    internal static unsafe void cwr(std.bx* vector, CustomActionFinishIoItem* value)
    {
        std.fq* ptr = (std.fq*)vector;
        CustomActionFinishIoItem** last = (CustomActionFinishIoItem**)((byte*)ptr + 4);
        // Appends in place while last is not at end; a full array goes to dea.
        if (*(int*)last != *(int*)((byte*)ptr + 8))
        {
            cws(vector, ddx(value));
        }
        else
        {
            dea(vector, *last, ddx(value));
        }
    }

    internal static unsafe void cws(std.bx* vector, CustomActionFinishIoItem* value)
    {
        std.fq* ptr = (std.fq*)vector;
        CustomActionFinishIoItem** last = (CustomActionFinishIoItem**)((byte*)ptr + 4);
        // Constructs at last and advances it by one 12-byte item. For example, 0x5000 becomes
        // 0x500C.
        ddz(czc(vector), ddy(*last), ddx(value));
        czd(vector, *last, *last);
        *last = (CustomActionFinishIoItem*)((byte*)*last + 12);
    }

    internal static unsafe void cwt(std.bx* vector)
    {
        cze(vector);
    }

    /// <summary>
    /// Indexes from the first-element word by pos times the 1096-byte stride. For example, pos 3
    /// lands 3288 bytes past the base. pos is not checked against the size and the multiplication
    /// wraps in uint, so callers must keep it below the element count.
    /// </summary>
    internal static unsafe ConvCoorCfg* cwv(std.bz* vector, uint pos)
    {
        ConvCoorCfg* result = (ConvCoorCfg*)(*(int*)vector + (int)(pos * 1096u));
        return result;
    }

    internal static unsafe EncoderPoint* cww(std.ca* vector, uint pos)
    {
        // Stride is 32 bytes, so pos 2 is 64 bytes past the base. czh uses the same size when it
        // divides by shifting right 5.
        EncoderPoint* result = (EncoderPoint*)(*(int*)vector + (int)(pos * 32u));
        return result;
    }

    internal static unsafe void cwx(std.ca* vector)
    {
        czh(vector);
    }

    internal static unsafe double* cwy(std.cb* vector, uint pos)
    {
        double* result = (double*)(*(int*)vector + (int)(pos * 8u));
        return result;
    }

    internal static unsafe void cwz(std.cb* vector)
    {
        czj(vector);
    }

    internal static unsafe CaliPoint* cxa(std.cc* vector, uint pos)
    {
        // The remaining accessors follow the same unchecked pattern: 16 bytes for CaliPoint, 116
        // for _WobjData_, 676 for _CsCalibPoints_, 129 for _ToolData_ and 120 for
        // _UserInstallParam_.
        CaliPoint* result = (CaliPoint*)(*(int*)vector + (int)(pos * 16u));
        return result;
    }

    internal static unsafe void cxb(std.cc* vector)
    {
        czl(vector);
    }

    internal static unsafe _WobjData_* cxc(std.cd* vector, uint pos)
    {
        _WobjData_* result = (_WobjData_*)(*(int*)vector + (int)(pos * 116u));
        return result;
    }

    internal static unsafe void cxd(std.cd* vector)
    {
        czn(vector);
    }

    internal static unsafe _CsCalibPoints_* cxe(std.ce* vector, uint pos)
    {
        _CsCalibPoints_* result = (_CsCalibPoints_*)(*(int*)vector + (int)(pos * 676u));
        return result;
    }

    internal static unsafe void cxf(std.ce* vector)
    {
        czq(vector);
    }

    internal static unsafe _ToolData_* cxg(std.cf* vector, uint pos)
    {
        _ToolData_* result = (_ToolData_*)(*(int*)vector + (int)(pos * 129u));
        return result;
    }

    internal static unsafe void cxh(std.cf* vector)
    {
        czt(vector);
    }

    internal static unsafe _UserInstallParam_* cxi(std.cg* vector, uint pos)
    {
        _UserInstallParam_* result = (_UserInstallParam_*)(*(int*)vector + (int)(pos * 120u));
        return result;
    }

    internal static unsafe void cxj(std.cg* vector)
    {
        czw(vector);
    }

    internal static unsafe char* cxk(std.au* text)
    {
        char* result = dag((std.da*)text);
        return result;
    }

    internal static unsafe uint cxn(std.at* text)
    {
        // Reads the 32-bit word at byte 16 of the string object unchanged.
        uint result = (uint)(*(int*)((byte*)text + 16));
        return result;
    }

    internal static unsafe sbyte* cxo(std.at* text)
    {
        sbyte* result = dar((std.db*)text);
        return result;
    }

    internal static unsafe sbyte* cxp(std.at* text, uint offset)
    {
        // Adds offset to the character pointer from ijf without checking it against the length.
        sbyte* result = (sbyte*)((byte*)ijf((std.db*)text) + (int)offset);
        return result;
    }

    /// <summary>
    /// These overloads point the iterator at item and pass the container to csx. Because csx is
    /// empty, only the pointer is stored.
    /// </summary>
    internal static unsafe std.bj* cul(std.bj* iterator, CustomActionItem* item, std._Container_base0* container)
    {
        cvk((std.aq*)iterator, item, container);
        return iterator;
    }

    internal static unsafe std.bi* cui(std.bi* iterator, CustomActionFinishItem* item, std._Container_base0* container)
    {
        cvs((std.ap*)iterator, item, container);
        return iterator;
    }

    internal static unsafe std.bh* cug(std.bh* iterator, CustomActionExecItem* item, std._Container_base0* container)
    {
        cvu((std.ao*)iterator, item, container);
        return iterator;
    }

    internal static unsafe std.bg* cue(std.bg* iterator, CustomActionFinishIoItem* item, std._Container_base0* container)
    {
        cwm((std.an*)iterator, item, container);
        return iterator;
    }

    /// <summary>
    /// cxu and cxv pass through cxw and cxx to the _Bxty part of the string, handled by daf or daq.
    /// </summary>
    internal static unsafe void cxu(std.cy* text)
    {
        cxw((std.da*)text);
    }

    internal static unsafe void cxv(std.cz* text)
    {
        cxx((std.db*)text);
    }

    internal static unsafe void cxw(std.da* text)
    {
        daf((std.da._Bxty*)text);
    }

    internal static unsafe void cxx(std.db* text)
    {
        daq((std.db._Bxty*)text);
    }

    internal static unsafe cr** cya(std.cq* iterator)
    {
        cr** result = dba((std.aw*)iterator);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cyb(std.aw* left, std.aw* right)
    {
        return (!dax(left, right)) ? true : false;
    }

    internal static unsafe std.cq* cyc(std.dm* vector, std.cq* iterator)
    {
        std.gc* ptr = (std.gc*)vector;
        // End iterator from the word at byte 4; cyd builds the begin iterator from the word at
        // byte 0, both through daw.
        daw(iterator, *(int*)((byte*)ptr + 4), (std._Container_base0*)den(ptr));
        std.cq* result = iterator;
        return result;
    }

    internal static unsafe std.cq* cyd(std.dm* vector, std.cq* iterator)
    {
        std.gc* ptr = (std.gc*)vector;
        daw(iterator, *(int*)ptr, (std._Container_base0*)den(ptr));
        std.cq* result = iterator;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cyf(std.aq* left, std.aq* right)
    {
        // dbe is called before the two stored pointers are compared. Equality holds only when both
        // point at the same element address.
        dbe(left, right);
        return (*(int*)left == *(int*)right) ? true : false;
    }

    internal static unsafe std.aq* cyg(std.aq* iterator)
    {
        *(int*)iterator = *(int*)iterator + 136;
        return iterator;
    }

    internal static unsafe CustomActionItem* cyh(std.aq* iterator)
    {
        CustomActionItem* result = (CustomActionItem*)*(int*)iterator;
        return result;
    }

    internal static unsafe std.aq* cvk(std.aq* iterator, CustomActionItem* item, std._Container_base0* container)
    {
        *(int*)iterator = (int)item;
        csx((std._Iterator_base0*)iterator, (void*)container);
        return iterator;
    }

    internal static unsafe std.dx* cyi(std.bu* vector)
    {
        std.dx* result = dbf((std.eo*)vector);
        return result;
    }

    /// <summary>
    /// cyj, cys, cyw and czd are empty, so the calls made after each in-place construction do
    /// nothing.
    /// </summary>
    internal static unsafe void cyj(std.bu* vector, CustomActionItem* first, CustomActionItem* last)
    {
    }

    internal static unsafe void cyk(std.bu* vector, CustomActionItem* first, CustomActionItem* last)
    {
        // Destroys [first, last) with the allocator from cyi through der; the pointers are left
        // for the caller to reset.
        der(first, last, cyi(vector));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cyl(std.ap* left, std.ap* right)
    {
        dbh(left, right);
        return (*(int*)left == *(int*)right) ? true : false;
    }

    internal static unsafe std.ap* cym(std.ap* iterator)
    {
        *(int*)iterator = *(int*)iterator + 48;
        return iterator;
    }

    internal static unsafe CustomActionFinishItem* cyn(std.ap* iterator)
    {
        CustomActionFinishItem* result = (CustomActionFinishItem*)*(int*)iterator;
        return result;
    }

    internal static unsafe std.ap* cvs(std.ap* iterator, CustomActionFinishItem* item, std._Container_base0* container)
    {
        *(int*)iterator = (int)item;
        csx((std._Iterator_base0*)iterator, (void*)container);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cyo(std.ao* left, std.ao* right)
    {
        dbi(left, right);
        return (*(int*)left == *(int*)right) ? true : false;
    }

    internal static unsafe std.ao* cyp(std.ao* iterator)
    {
        *(int*)iterator = *(int*)iterator + 44;
        return iterator;
    }

    internal static unsafe CustomActionExecItem* cyq(std.ao* iterator)
    {
        CustomActionExecItem* result = (CustomActionExecItem*)*(int*)iterator;
        return result;
    }

    internal static unsafe std.ao* cvu(std.ao* iterator, CustomActionExecItem* item, std._Container_base0* container)
    {
        *(int*)iterator = (int)item;
        csx((std._Iterator_base0*)iterator, (void*)container);
        return iterator;
    }

    internal static unsafe std.dy* cyr(std.bv* vector)
    {
        std.dy* result = dbj((std.ep*)vector);
        return result;
    }

    internal static unsafe void cys(std.bv* vector, CustomActionFinishItem* first, CustomActionFinishItem* last)
    {
    }

    internal static unsafe void cyt(std.bv* vector)
    {
        std.fo* ptr = (std.fo*)vector;
        CustomActionFinishItem** first = (CustomActionFinishItem**)ptr;
        CustomActionFinishItem** last = (CustomActionFinishItem**)((byte*)ptr + 4);
        CustomActionFinishItem** end = (CustomActionFinishItem**)((byte*)ptr + 8);
        csv((std._Container_base0*)ptr);
        // A null first means the array never allocated, so nothing is freed. Nulling all three
        // pointers afterwards makes a second call do nothing.
        if (*first != null)
        {
            cyu(vector, *first, *last);
            // Capacity in elements is the byte span to end divided by 48. For example, end minus
            // first equal to 480 gives 10, which dbk receives along with the base pointer.
            dbk(cyr(vector), *first, (uint)(((int)*end - (int)*first) / 48));
            *first = null;
            *last = null;
            *end = null;
        }
    }

    internal static unsafe void cyu(std.bv* vector, CustomActionFinishItem* first, CustomActionFinishItem* last)
    {
        des(first, last, cyr(vector));
    }

    internal static unsafe std.dz* cyv(std.bw* vector)
    {
        std.dz* result = dbl((std.eq*)vector);
        return result;
    }

    internal static unsafe void cyw(std.bw* vector, CustomActionExecItem* first, CustomActionExecItem* last)
    {
    }

    internal static unsafe void cyx(std.bw* vector)
    {
        std.fp* ptr = (std.fp*)vector;
        CustomActionExecItem** first = (CustomActionExecItem**)ptr;
        CustomActionExecItem** last = (CustomActionExecItem**)((byte*)ptr + 4);
        CustomActionExecItem** end = (CustomActionExecItem**)((byte*)ptr + 8);
        csv((std._Container_base0*)ptr);
        if (*first != null)
        {
            cyy(vector, *first, *last);
            // The span is divided by 44 here. For example, 440 bytes of capacity gives 11 elements
            // for dbm.
            dbm(cyv(vector), *first, (uint)(((int)*end - (int)*first) / 44));
            *first = null;
            *last = null;
            *end = null;
        }
    }

    internal static unsafe void cyy(std.bw* vector, CustomActionExecItem* first, CustomActionExecItem* last)
    {
        det(first, last, cyv(vector));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cyz(std.an* left, std.an* right)
    {
        dbn(left, right);
        return (*(int*)left == *(int*)right) ? true : false;
    }

    internal static unsafe std.an* cza(std.an* iterator)
    {
        *(int*)iterator = *(int*)iterator + 12;
        return iterator;
    }

    internal static unsafe CustomActionFinishIoItem* czb(std.an* iterator)
    {
        CustomActionFinishIoItem* result = (CustomActionFinishIoItem*)*(int*)iterator;
        return result;
    }

    internal static unsafe std.an* cwm(std.an* iterator, CustomActionFinishIoItem* item, std._Container_base0* container)
    {
        *(int*)iterator = (int)item;
        csx((std._Iterator_base0*)iterator, (void*)container);
        return iterator;
    }

    internal static unsafe std.ea* czc(std.bx* vector)
    {
        std.ea* result = dbo((std.er*)vector);
        return result;
    }

    internal static unsafe void czd(std.bx* vector, CustomActionFinishIoItem* first, CustomActionFinishIoItem* last)
    {
    }

    internal static unsafe void cze(std.bx* vector)
    {
        std.fq* ptr = (std.fq*)vector;
        CustomActionFinishIoItem** first = (CustomActionFinishIoItem**)ptr;
        CustomActionFinishIoItem** last = (CustomActionFinishIoItem**)((byte*)ptr + 4);
        CustomActionFinishIoItem** end = (CustomActionFinishIoItem**)((byte*)ptr + 8);
        csv((std._Container_base0*)ptr);
        if (*first != null)
        {
            czf(vector, *first, *last);
            // The span is divided by the 12-byte item size. For example, 96 bytes gives 8 elements
            // for dbp.
            dbp(czc(vector), *first, (uint)(((int)*end - (int)*first) / 12));
            *first = null;
            *last = null;
            *end = null;
        }
    }

    internal static unsafe void czf(std.bx* vector, CustomActionFinishIoItem* first, CustomActionFinishIoItem* last)
    {
        deu(first, last, czc(vector));
    }

    internal static unsafe std.ec* czg(std.ca* vector)
    {
        std.ec* result = dbq((std.et*)vector);
        return result;
    }

    internal static unsafe void czh(std.ca* vector)
    {
        std.fr* ptr = (std.fr*)vector;
        EncoderPoint** first = (EncoderPoint**)ptr;
        EncoderPoint** last = (EncoderPoint**)((byte*)ptr + 4);
        EncoderPoint** end = (EncoderPoint**)((byte*)ptr + 8);
        csv((std._Container_base0*)ptr);
        if (*first != null)
        {
            dbr(vector, *first, *last);
            // Shifting right by 5 divides by the 32-byte EncoderPoint size. For example, 256 bytes
            // gives 8 elements.
            dbs(czg(vector), *first, (uint)((int)*end - (int)*first >> 5));
            *first = null;
            *last = null;
            *end = null;
        }
    }

    /// <summary>
    /// Returns the allocator object that dbt gives for the double array, as czg does for the
    /// EncoderPoint array.
    /// </summary>
    internal static unsafe std.ed* czi(std.cb* vector)
    {
        std.ed* result = dbt((std.eu*)vector);
        return result;
    }
}
