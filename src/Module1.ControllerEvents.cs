/*
 * Bridges native controller callbacks into managed code, along with helpers that work on raw
 * 32-bit memory layouts. A native events object keeps a GCHandle in its first word. dpg allocates
 * that handle with no target, dqu can point it at a MelraLia.MController, and the dpi to dpr
 * callbacks fetch the controller through dqt and call its matching On handler. dph and dpe free
 * the handle. The other helpers treat contiguous buffers as three words (first, last, end) at
 * offsets 0, 4 and 8: they derive counts from byte differences, append in place, and release
 * storage by zeroing all three words.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
  /// <summary>
  /// Has no managed body; the runtime binds it to unmanaged code. dpe calls it with a size of 4 to
  /// release an events object.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void delete(void* p0, uint p1);

  internal static unsafe void dnu(
    std.dx* __unnamed000,
    CustomActionItem* _Ptr,
    CustomActionItem* e)
  {
    // @new ignores the 136 it is given and returns _Ptr, so the caller must supply storage at
    // _Ptr.
    ctp((CustomActionItem*) @new(136U, (void*) _Ptr), dnt(e));
  }

  /// <summary>
  /// Identity pass-through: the result is always the same pointer as _Arg. doh, dnx, doj, doa, dol,
  /// don, dop and dof follow the same pattern.
  /// </summary>
  internal static unsafe CustomActionFinishItem* dnv(CustomActionFinishItem* _Arg)
  {
    CustomActionFinishItem* customActionFinishItemPtr = _Arg;
    return customActionFinishItemPtr;
  }

  /// <summary>
  /// Same in-place construction pattern as dnu, for finish items: ctj runs on _Ptr's storage with
  /// e.
  /// </summary>
  internal static unsafe void dnw(
    std.dy* __unnamed000,
    CustomActionFinishItem* _Ptr,
    CustomActionFinishItem* e)
  {
    ctj((CustomActionFinishItem*) @new(48U, (void*) _Ptr), dnv(e));
  }

  internal static unsafe CustomActionExecItem* dnx(CustomActionExecItem* _Arg)
  {
    CustomActionExecItem* customActionExecItemPtr = _Arg;
    return customActionExecItemPtr;
  }

  /// <summary>
  /// Appends one exec item at the cursor held at e+4, passing the value at e+8 as well. The cursor
  /// then moves on by 44 bytes, so the next call writes just past this item: a cursor at 1000
  /// becomes 1044.
  /// </summary>
  internal static unsafe void dnz(std.gt* e, CustomActionExecItem* i)
  {
    // The cursor is read before it is advanced, so dok receives the address of the slot being
    // filled.
    dok(*(int*) ((IntPtr) e + 8), dds(*(int*) ((IntPtr) e + 4)), doj(i));
    *(int*) ((IntPtr) e + 4) = *(int*) ((IntPtr) e + 4) + 44;
  }

  internal static unsafe CustomActionFinishIoItem* doa(CustomActionFinishIoItem* _Arg)
  {
    CustomActionFinishIoItem* actionFinishIoItemPtr = _Arg;
    return actionFinishIoItemPtr;
  }

  /// <summary>
  /// Same append pattern as dnz; each entry takes 12 bytes, so a cursor at 200 becomes 212.
  /// </summary>
  internal static unsafe void doc(std.gu* e, CustomActionFinishIoItem* i)
  {
    dom(*(int*) ((IntPtr) e + 8), ddy(*(int*) ((IntPtr) e + 4)), dol(i));
    *(int*) ((IntPtr) e + 4) = *(int*) ((IntPtr) e + 4) + 12;
  }

  /// <summary>
  /// Same append pattern with 32-byte entries; three calls from a cursor at 0 leave it at 96.
  /// </summary>
  internal static unsafe void dod(std.gw* e, EncoderPoint* i)
  {
    doo(*(int*) ((IntPtr) e + 8), dec(*(int*) ((IntPtr) e + 4)), don(i));
    *(int*) ((IntPtr) e + 4) = *(int*) ((IntPtr) e + 4) + 32;
  }

  /// <summary>
  /// Same append pattern with 16-byte entries.
  /// </summary>
  internal static unsafe void doe(std.gx* e, CaliPoint* i)
  {
    doq(*(int*) ((IntPtr) e + 8), dee(*(int*) ((IntPtr) e + 4)), dop(i));
    *(int*) ((IntPtr) e + 4) = *(int*) ((IntPtr) e + 4) + 16;
  }

  internal static unsafe CustomActionItem* dof(CustomActionItem* _Arg)
  {
    CustomActionItem* customActionItemPtr = _Arg;
    return customActionItemPtr;
  }

  internal static unsafe void dog(
    std.dx* __unnamed000,
    CustomActionItem* _Ptr,
    CustomActionItem* e)
  {
    ctp((CustomActionItem*) @new(136U, (void*) _Ptr), dof(e));
  }

  internal static unsafe CustomActionFinishItem* doh(CustomActionFinishItem* _Arg)
  {
    CustomActionFinishItem* customActionFinishItemPtr = _Arg;
    return customActionFinishItemPtr;
  }

  internal static unsafe void doi(
    std.dy* __unnamed000,
    CustomActionFinishItem* _Ptr,
    CustomActionFinishItem* e)
  {
    ctj((CustomActionFinishItem*) @new(48U, (void*) _Ptr), doh(e));
  }

  internal static unsafe CustomActionExecItem* doj(CustomActionExecItem* _Arg)
  {
    CustomActionExecItem* customActionExecItemPtr = _Arg;
    return customActionExecItemPtr;
  }

  internal static unsafe CustomActionFinishIoItem* dol(CustomActionFinishIoItem* _Arg)
  {
    CustomActionFinishIoItem* actionFinishIoItemPtr = _Arg;
    return actionFinishIoItemPtr;
  }

  internal static unsafe EncoderPoint* don(EncoderPoint* _Arg)
  {
    EncoderPoint* encoderPointPtr = _Arg;
    return encoderPointPtr;
  }

  internal static unsafe CaliPoint* dop(CaliPoint* _Arg)
  {
    CaliPoint* caliPointPtr = _Arg;
    return caliPointPtr;
  }

  /// <summary>
  /// Placement form: it allocates nothing and returns _Where unchanged, which is why the size
  /// argument has no effect.
  /// </summary>
  internal static unsafe void* @new(uint _Size, void* _Where) => _Where;

  internal static unsafe void delete(void* A_0, void* A_1, g.__clr_placement_new_t A_2)
  {
  }

  internal static unsafe void* @new(
    uint __unnamed000,
    void* _Where,
    g.__clr_placement_new_t __unnamed002)
  {
    void* voidPtr = _Where;
    return voidPtr;
  }

  internal static unsafe void dor(std._Container_base0* e, std._Container_base0* A_0)
  {
  }

  /// <summary>
  /// Copies exactly _count UTF-16 chars starting at _src into a new managed string. A count above
  /// int.MaxValue is rejected before the narrowing cast, because the cast would otherwise turn it
  /// negative.
  /// </summary>
  internal static unsafe string dot(char* _src, uint _count)
  {
    if (_count > (uint) int.MaxValue)
      throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
    return new string(_src, 0, (int) _count);
  }

  /// <summary>
  /// Uses the char pointer from cxk and the length word at offset 16 (read by dry) as the two
  /// inputs to dot.
  /// </summary>
  internal static unsafe string dov(std.au* _from_obj)
  {
    return dot(cxk(_from_obj), dry(_from_obj));
  }

  /// <summary>
  /// Zero-initialising constructor chain: doy goes to doz, then drp, which writes 0 to the first
  /// word. dpb, dpc and dra do the same for the other iterator types.
  /// </summary>
  internal static unsafe std.iu* doy(std.iu* e)
  {
    doz((std.ar*) e);
    return e;
  }

  internal static unsafe std.ar* doz(std.ar* e)
  {
    drp((std.du*) e);
    return e;
  }

  internal static unsafe std.iv* dpb(std.iv* e)
  {
    dpc((std.iw*) e);
    return e;
  }

  internal static unsafe std.iw* dpc(std.iw* e)
  {
    dra((std.jb*) e);
    return e;
  }

  /// <summary>
  /// Destructor entry point. It first frees the GCHandle through dph. Only when bit 0 of A_0 is set
  /// is the memory itself released through delete with size 4, so A_0 = 1 destroys and frees, while
  /// A_0 = 0 only destroys. The same address is returned either way.
  /// </summary>
  internal static unsafe void* dpe(MelraLia.MControllerEvents* e, uint A_0)
  {
    dph(e);
    if (((int) A_0 & 1) != 0)
      delete((void*) e, 4U);
    return (void*) e;
  }

  /// <summary>
  /// Constructor: it allocates a GCHandle whose target is null, so later steps can retarget it
  /// through dqu rather than allocate again. This must run before any callback reaches dqt.
  /// </summary>
  internal static unsafe MelraLia.MControllerEvents* dpg(
    MelraLia.MControllerEvents* e)
  {
    dqw((ja*) e, (MelraLia.MController) null);
    return e;
  }

  /// <summary>
  /// Frees the handle and zeroes the slot; after this, dqt can no longer be used on e.
  /// </summary>
  internal static unsafe void dph(MelraLia.MControllerEvents* e) => dqv((ja*) e);

  /// <summary>
  /// Each callback from here to dpr resolves the managed controller through the GCHandle in e and
  /// forwards its argument to the matching handler unchanged, apart from enum casts.
  /// </summary>
  internal static unsafe void dpi(
    MelraLia.MControllerEvents* e,
    [MarshalAs(UnmanagedType.U1)] bool nothing)
  {
    dqt((ja*) e).OnInitDataRefresh(nothing);
  }

  internal static unsafe void dpj(
    MelraLia.MControllerEvents* e,
    FennoRex.ControllerRunStatus runStatus)
  {
    // The native run status is cast directly to the managed enum, so both enums must share the
    // same underlying values.
    dqt((ja*) e).OnRunStatusChange((MelraLia.MControllerRunStatus) runStatus);
  }

  internal static unsafe void dpk(MelraLia.MControllerEvents* e, int warningId)
  {
    dqt((ja*) e).OnWarningIdChange(warningId);
  }

  internal static unsafe void dpl(MelraLia.MControllerEvents* e, int errorId)
  {
    dqt((ja*) e).OnErrorIdChange(errorId);
  }

  internal static unsafe void dpm(
    MelraLia.MControllerEvents* e,
    [MarshalAs(UnmanagedType.U1)] bool nothing)
  {
    dqt((ja*) e).OnModuleCommStateChange(nothing);
  }

  internal static unsafe void dpn(
    MelraLia.MControllerEvents* e,
    FennoRex.ToolWobjMatchStatus status)
  {
    // The status is narrowed to a byte before the cast, so only its low 8 bits reach the managed
    // enum.
    dqt((ja*) e).OnToolWobjMatchStatusChange(
      (MelraLia.M_ToolWobjMatchStatus) (byte) status);
  }

  internal static unsafe void dpo(
    MelraLia.MControllerEvents* e,
    [MarshalAs(UnmanagedType.U1)] bool nothing)
  {
    dqt((ja*) e).OnMechUnitStatusChange(nothing);
  }

  internal static unsafe void dpp(MelraLia.MControllerEvents* e, int data)
  {
    dqt((ja*) e).OnRealDataUpdate(data);
  }

  internal static unsafe void dpq(MelraLia.MControllerEvents* e, byte data)
  {
    dqt((ja*) e).OnSafeDoorStateChange(data);
  }

  internal static unsafe void dpr(MelraLia.MControllerEvents* e, int upperState)
  {
    dqt((ja*) e).OnSystemDegradeProgressRefresh(upperState);
  }

  /// <summary>
  /// Indexes a buffer of 12-byte elements: the result is the first word plus _Pos*12, with no
  /// bounds check. For _Pos 3 and a first word of 400, the result is 412.
  /// </summary>
  internal static unsafe std.ih* dpw(std.ii* e, uint _Pos)
  {
    std.kj* kjPtr = (std.kj*) e;
    return (std.ih*) (*(int*) kjPtr + (int) (_Pos * 12U));
  }

  /// <summary>
  /// Element count is (last - first) / 12; for words 400 and 436 that gives 3.
  /// </summary>
  internal static unsafe uint dpx(std.ii* e)
  {
    std.kj* kjPtr = (std.kj*) e;
    return (uint) ((*(int*) ((IntPtr) kjPtr + 4) - *(int*) kjPtr) / 12);
  }

  internal static unsafe std.ih* dpy(std.ii* e) => (std.ih*) *(int*) ((IntPtr) e + 4);

  internal static unsafe std.ih* dpz(std.ii* e) => (std.ih*) *(int*) e;

  /// <summary>
  /// Grows capacity only when _Newcapacity exceeds the current capacity from dtg; otherwise nothing
  /// changes. A request beyond the bound from dth triggers dte before dti reallocates.
  /// </summary>
  internal static unsafe void dqa(std.ii* e, uint _Newcapacity)
  {
    if (_Newcapacity <= dtg(e))
      return;
    if (_Newcapacity > dth(e))
      dte();
    dti(e, _Newcapacity);
  }

  internal static unsafe void dqb(std.ii* e, std.ih* _Val) => dqc(e, dxj(_Val));

  /// <summary>
  /// Append: when last (offset 4) differs from end (offset 8), there is spare room and dqd
  /// constructs in place; otherwise dxn receives the current last pointer.
  /// </summary>
  internal static unsafe void dqc(std.ii* e, std.ih* i)
  {
    std.kj* kjPtr = (std.kj*) e;
    std.ih** ihPtr2 = (std.ih**) ((IntPtr) kjPtr + 4);
    if (*(int*) ihPtr2 != *(int*) ((IntPtr) kjPtr + 8))
      dqd(e, dxk(i));
    else
      dxn(e, *ihPtr2, dxk(i));
  }

  /// <summary>
  /// Constructs the new element at the last pointer, then advances last by one 12-byte element. dtd
  /// is empty, so it has no effect between these two steps.
  /// </summary>
  internal static unsafe void dqd(std.ii* e, std.ih* i)
  {
    std.kj* kjPtr = (std.kj*) e;
    std.ih** ihPtr2 = (std.ih**) ((IntPtr) kjPtr + 4);
    dxm(dtc(e), dxl(*ihPtr2), dxk(i));
    dtd(e, *ihPtr2, *ihPtr2);
    *(int*) ihPtr2 = *(int*) ihPtr2 + 12;
  }

  internal static unsafe void dqe(std.ii* e) => dtf(e);

  /// <summary>
  /// Same indexing as dpw but over 24-byte elements; ikb is an identical copy.
  /// </summary>
  internal static unsafe std.au* dqg(std.ih* e, uint _Pos)
  {
    std.kk* kkPtr = (std.kk*) e;
    return (std.au*) (*(int*) kkPtr + (int) (_Pos * 24U));
  }

  internal static unsafe std.au* ikb(std.ih* e, uint _Pos)
  {
    std.kk* kkPtr = (std.kk*) e;
    return (std.au*) (*(int*) kkPtr + (int) (_Pos * 24U));
  }

  /// <summary>
  /// Element count is (last - first) / 24; a 72-byte span gives 3.
  /// </summary>
  internal static unsafe uint dqh(std.ih* e)
  {
    std.kk* kkPtr = (std.kk*) e;
    return (uint) ((*(int*) ((IntPtr) kkPtr + 4) - *(int*) kkPtr) / 24);
  }

  internal static unsafe void dqi(std.ih* e, std.au* _Val) => dqj(e, _Val);

  /// <summary>
  /// Same append logic as dqc for 24-byte elements: dqk when room is left, dxs otherwise.
  /// </summary>
  internal static unsafe void dqj(std.ih* e, std.au* i)
  {
    std.kk* kkPtr = (std.kk*) e;
    std.au** auPtr2 = (std.au**) ((IntPtr) kkPtr + 4);
    if (*(int*) auPtr2 != *(int*) ((IntPtr) kkPtr + 8))
      dqk(e, dxp(i));
    else
      dxs(e, *auPtr2, dxp(i));
  }

  internal static unsafe void dqk(std.ih* e, std.au* i)
  {
    std.kk* kkPtr = (std.kk*) e;
    std.au** auPtr2 = (std.au**) ((IntPtr) kkPtr + 4);
    // After constructing at the last pointer, last grows by 24 bytes.
    dxr(dtj(e), dxq(*auPtr2), dxp(i));
    dtk(e, *auPtr2, *auPtr2);
    *(int*) auPtr2 = *(int*) auPtr2 + 24;
  }

  internal static unsafe void dql(std.ih* e) => dtl(e);

  internal static unsafe void dqn(std.iz* e) => dtm(e);

  internal static unsafe std.cb* dqp(std.iy* e, uint _Pos)
  {
    std.km* kmPtr = (std.km*) e;
    return (std.cb*) (*(int*) kmPtr + (int) (_Pos * 12U));
  }

  internal static unsafe uint dqq(std.iy* e)
  {
    std.km* kmPtr = (std.km*) e;
    return (uint) ((*(int*) ((IntPtr) kmPtr + 4) - *(int*) kmPtr) / 12);
  }

  internal static unsafe void dqr(std.iy* e) => dtn(e);

  /// <summary>
  /// Reads the first word of e as a GCHandle and returns its target. Converting a zero handle
  /// throws InvalidOperationException, so this must not run after dqv.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe MelraLia.MController dqt(ja* e)
  {
    return (MelraLia.MController) ((GCHandle) new IntPtr(*(int*) e)).Target;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe ja* dqu(ja* e, MelraLia.MController t)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) e);
    object obj = (object) t;
    gcHandle.Target = obj;
    return e;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void dqv(ja* e)
  {
    ((GCHandle) new IntPtr(*(int*) e)).Free();
    *(int*) e = 0;
  }

  /// <summary>
  /// Allocates a Normal GCHandle, which keeps t from being collected until it is freed, and stores
  /// the handle value as a 32-bit word in e.
  /// </summary>
  internal static unsafe ja* dqw(ja* e, MelraLia.MController t)
  {
    *(int*) e = (int) GCHandle.ToIntPtr(GCHandle.Alloc((object) t)).ToPointer();
    return e;
  }

  internal static unsafe std.hb* dqy(std.iv* e) => dtb(dto(e));

  /// <summary>
  /// Iterators compare unequal when their first words, the node pointers, differ.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dqz(std.iw* e, std.iw* _Right) => !dtp(e, _Right);

  internal static unsafe std.jb* dra(std.jb* e)
  {
    *(int*) e = 0;
    return e;
  }

  internal static unsafe std.gi* drc(std.iu* e) => dta(dtr(e));

  /// <summary>
  /// Indexes 4-byte pointer slots: first + _Pos*4.
  /// </summary>
  internal static unsafe FennoRex.IMechUnit** drd(std.ix* e, uint _Pos)
  {
    std.kn* knPtr = (std.kn*) e;
    return (FennoRex.IMechUnit**) (*(int*) knPtr + (int) (_Pos * 4U));
  }

  /// <summary>
  /// Count of 4-byte slots via a right shift by 2; a 16-byte span gives 4.
  /// </summary>
  internal static unsafe uint dre(std.ix* e)
  {
    std.kn* knPtr = (std.kn*) e;
    return (uint) (*(int*) ((IntPtr) knPtr + 4) - *(int*) knPtr >> 2);
  }

  internal static unsafe void drf(std.ix* e) => dtt(e);

  /// <summary>
  /// Reads the word at offset 4 of the block returned by dug; drq reads the same offset from duj's
  /// block.
  /// </summary>
  internal static unsafe uint drl(std.bs* e) => (uint) *(int*) ((IntPtr) dug(e) + 4);

  /// <summary>
  /// Builds an iterator whose node is the first word of the block returned by ike, registered
  /// against that block.
  /// </summary>
  internal static unsafe std.iv* drm(std.bs* e, std.iv* i)
  {
    std.dq* dqPtr = ike(e);
    dpb(i, (std.dr*) *(int*) dqPtr, dqPtr);
    return i;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dro(std.ar* e, std.ar* _Right) => !duh(e, _Right);

  internal static unsafe std.du* drp(std.du* e)
  {
    *(int*) e = 0;
    return e;
  }

  internal static unsafe uint drq(std.bt* e) => (uint) *(int*) ((IntPtr) duj(e) + 4);

  internal static unsafe std.iu* drr(std.bt* e, std.iu* i)
  {
    std.cx* cxPtr = ikf(e);
    doy(i, (std.cw*) *(int*) cxPtr, cxPtr);
    return i;
  }

  /// <summary>
  /// Counts 8-byte elements: (last - first) &gt;&gt; 3, so a 24-byte span gives 3.
  /// </summary>
  internal static unsafe uint drt(std.cb* e)
  {
    std.fs* fsPtr = (std.fs*) e;
    return (uint) (*(int*) ((IntPtr) fsPtr + 4) - *(int*) fsPtr >> 3);
  }

  /// <summary>
  /// Passes each object's data pointer and its length word at offset 16, plus _Off, on to dyd.
  /// </summary>
  internal static unsafe uint drv(std.au* e, std.au* _Right, uint _Off)
  {
    return dyd(dag((std.da*) e), *(uint*) ((IntPtr) e + 16), _Off, dag((std.da*) _Right), *(uint*) ((IntPtr) _Right + 16));
  }

  /// <summary>
  /// Empty exactly when the length word at offset 16 is 0.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool drw(std.au* e) => drx(e) == 0U;

  internal static unsafe uint drx(std.au* e) => (uint) *(int*) ((IntPtr) e + 16);

  internal static unsafe uint dry(std.au* e) => (uint) *(int*) ((IntPtr) e + 16);

  /// <summary>
  /// Points at the last char: data + (length - 1) * 2. A length of 3 gives data + 4 bytes. The
  /// length must be at least 1.
  /// </summary>
  internal static unsafe char* drz(std.au* e)
  {
    return (char*) ((IntPtr) ijd((std.da*) e) + (*(int*) ((IntPtr) e + 16) - 1) * 2);
  }

  /// <summary>
  /// Shortens by one char through duk. The length must be nonzero, since 0 - 1 would wrap to
  /// uint.MaxValue.
  /// </summary>
  internal static unsafe void dsa(std.au* e)
  {
    uint _Newlen = *(uint*) ((IntPtr) e + 16);
    duk(e, _Newlen - 1U);
  }

  /// <summary>
  /// Points one char past the end: data + length * 2, so a length of 3 gives data + 6 bytes.
  /// </summary>
  internal static unsafe char* dsb(std.au* e)
  {
    return (char*) ((IntPtr) ijd((std.da*) e) + *(int*) ((IntPtr) e + 16) * 2);
  }

  internal static unsafe char* dsc(std.au* e) => ijd((std.da*) e);

  /// <summary>
  /// Shrinks to _Newsize through dun, or grows by the difference filled with _Ch through duo. Going
  /// from 5 to 8 calls duo with 3; a request equal to the current size takes the dun path.
  /// </summary>
  internal static unsafe void dse(std.at* e, uint _Newsize, sbyte _Ch)
  {
    uint _Mysize = dsf(e);
    if (_Newsize <= _Mysize)
      dun(e, _Newsize);
    else
      duo(e, _Newsize - _Mysize, _Ch);
  }

  internal static unsafe uint dsf(std.at* e) => (uint) *(int*) ((IntPtr) e + 16);

  /// <summary>
  /// Three-argument overloads chain down to dra or drp, which store the node pointer and register
  /// the iterator with its container through csx.
  /// </summary>
  internal static unsafe std.iv* dpb(
    std.iv* e,
    std.dr* A_0,
    std.dq* A_1)
  {
    dpc((std.iw*) e, A_0, A_1);
    return e;
  }

  internal static unsafe std.ar* doz(
    std.ar* e,
    std.cw* A_0,
    std.cx* A_1)
  {
    drp((std.du*) e, A_0, A_1);
    return e;
  }

  internal static unsafe std.iu* doy(
    std.iu* e,
    std.cw* A_0,
    std.cx* A_1)
  {
    doz((std.ar*) e, A_0, A_1);
    return e;
  }

  internal static unsafe std.iw* dpc(
    std.iw* e,
    std.dr* A_0,
    std.dq* A_1)
  {
    dra((std.jb*) e, A_0, A_1);
    return e;
  }

  internal static unsafe ct** dsm(std.cs* e) => duw((std.dd*) e);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dsn(std.dd* e, std.dd* _Right) => !duu(e, _Right);

  internal static unsafe ji** dsq(std.jh* e) => dva((std.it*) e);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dsr(std.it* e, std.it* _Right) => !duy(e, _Right);

  internal static unsafe jj** dsu(std.jg* e) => dve((std.ir*) e);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dsv(std.ir* e, std.ir* _Right) => !dvc(e, _Right);

  internal static unsafe jk** dsy(std.jf* e) => dvi((std.iq*) e);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dsz(std.iq* e, std.iq* _Right) => !dvg(e, _Right);

  internal static unsafe std.gi* dta(std.gi* _Val) => dyf(_Val);

  internal static unsafe std.hb* dtb(std.hb* _Val) => dyg(_Val);

  internal static unsafe std.jl* dtc(std.ii* e) => dvk((std.jr*) e);

  internal static unsafe void dtd(std.ii* e, std.ih* _First, std.ih* _Last)
  {
  }

  /// <summary>
  /// Releases the buffer of 12-byte elements. When the first word is already 0 it stops after csv,
  /// so a second call does nothing. Otherwise dvm runs over [first, last) and dvq frees (end -
  /// first) / 12 elements of capacity before all three words are zeroed.
  /// </summary>
  internal static unsafe void dtf(std.ii* e)
  {
    std.kj* kjPtr = (std.kj*) e;
    std.ih** ihPtr2 = (std.ih**) kjPtr;
    std.ih** ihPtr3 = (std.ih**) ((IntPtr) kjPtr + 4);
    std.ih** ihPtr4 = (std.ih**) ((IntPtr) kjPtr + 8);
    csv((std._Container_base0*) kjPtr);
    if (*(int*) ihPtr2 == 0)
      return;
    dvm(e, *ihPtr2, *ihPtr3);
    dvq(dtc(e), *ihPtr2, (uint) ((*(int*) ihPtr4 - *(int*) ihPtr2) / 12));
    *(int*) ihPtr2 = 0;
    *(int*) ihPtr3 = 0;
    *(int*) ihPtr4 = 0;
  }

  internal static unsafe uint dtg(std.ii* e)
  {
    std.kj* kjPtr = (std.kj*) e;
    return (uint) ((*(int*) ((IntPtr) kjPtr + 8) - *(int*) kjPtr) / 12);
  }

  internal static unsafe std.jm* dtj(std.ih* e) => dvr((std.js*) e);

  internal static unsafe void dtk(std.ih* e, std.au* _First, std.au* _Last)
  {
  }

  /// <summary>
  /// Same teardown for 24-byte elements: dvs runs over the used range, then dvt frees capacity
  /// computed from end - first.
  /// </summary>
  internal static unsafe void dtl(std.ih* e)
  {
    std.kk* kkPtr = (std.kk*) e;
    std.au** auPtr2 = (std.au**) kkPtr;
    std.au** auPtr3 = (std.au**) ((IntPtr) kkPtr + 4);
    std.au** auPtr4 = (std.au**) ((IntPtr) kkPtr + 8);
    csv((std._Container_base0*) kkPtr);
    if (*(int*) auPtr2 == 0)
      return;
    dvs(e, *auPtr2, *auPtr3);
    dvt(dtj(e), *auPtr2, (uint) ((*(int*) auPtr4 - *(int*) auPtr2) / 24));
    *(int*) auPtr2 = 0;
    *(int*) auPtr3 = 0;
    *(int*) auPtr4 = 0;
  }

  /// <summary>
  /// Same teardown for the 12-byte elements reached through dvu, using dvv and dvw.
  /// </summary>
  internal static unsafe void dtm(std.iz* e)
  {
    std.kl* klPtr = (std.kl*) e;
    std.ju** juPtr2 = (std.ju**) klPtr;
    std.ju** juPtr3 = (std.ju**) ((IntPtr) klPtr + 4);
    std.ju** juPtr4 = (std.ju**) ((IntPtr) klPtr + 8);
    csv((std._Container_base0*) klPtr);
    if (*(int*) juPtr2 == 0)
      return;
    dvv(e, *juPtr2, *juPtr3);
    dvw(dvu(e), *juPtr2, (uint) ((*(int*) juPtr4 - *(int*) juPtr2) / 12));
    *(int*) juPtr2 = 0;
    *(int*) juPtr3 = 0;
    *(int*) juPtr4 = 0;
  }

  /// <summary>
  /// Same teardown for 12-byte elements using dvy and dvz.
  /// </summary>
  internal static unsafe void dtn(std.iy* e)
  {
    std.km* kmPtr = (std.km*) e;
    std.cb** cbPtr2 = (std.cb**) kmPtr;
    std.cb** cbPtr3 = (std.cb**) ((IntPtr) kmPtr + 4);
    std.cb** cbPtr4 = (std.cb**) ((IntPtr) kmPtr + 8);
    csv((std._Container_base0*) kmPtr);
    if (*(int*) cbPtr2 == 0)
      return;
    dvy(e, *cbPtr2, *cbPtr3);
    dvz(dvx(e), *cbPtr2, (uint) ((*(int*) cbPtr4 - *(int*) cbPtr2) / 12));
    *(int*) cbPtr2 = 0;
    *(int*) cbPtr3 = 0;
    *(int*) cbPtr4 = 0;
  }

  internal static unsafe std.hb* dto(std.iv* e) => dwa((std.iw*) e);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dtp(std.iw* e, std.iw* _Right) => *(int*) e == *(int*) _Right;

  internal static unsafe std.iw* dtq(std.iw* e)
  {
    dwb((std.jb*) e);
    return e;
  }

  internal static unsafe std.jb* dra(
    std.jb* e,
    std.dr* _Pnode,
    std.dq* _Plist)
  {
    *(int*) e = (int) _Pnode;
    csx((std._Iterator_base0*) e, (void*) _Plist);
    return e;
  }

  internal static unsafe std.gi* dtr(std.iu* e) => dwj((std.ar*) e);

  internal static unsafe std.jn* dts(std.ix* e) => dwc((std.jw*) e);

  /// <summary>
  /// Same teardown for 4-byte pointer slots; the capacity count is (end - first) &gt;&gt; 2.
  /// </summary>
  internal static unsafe void dtt(std.ix* e)
  {
    std.kn* knPtr = (std.kn*) e;
    FennoRex.IMechUnit*** imechUnitPtrPtrPtr2 = (FennoRex.IMechUnit***) knPtr;
    FennoRex.IMechUnit*** imechUnitPtrPtrPtr3 = (FennoRex.IMechUnit***) ((IntPtr) knPtr + 4);
    FennoRex.IMechUnit*** imechUnitPtrPtrPtr4 = (FennoRex.IMechUnit***) ((IntPtr) knPtr + 8);
    csv((std._Container_base0*) knPtr);
    if (*(int*) imechUnitPtrPtrPtr2 == 0)
      return;
    dwd(e, *imechUnitPtrPtrPtr2, *imechUnitPtrPtrPtr3);
    dwe(dts(e), *imechUnitPtrPtrPtr2, (uint) (*(int*) imechUnitPtrPtrPtr4 - *(int*) imechUnitPtrPtrPtr2 >> 2));
    *(int*) imechUnitPtrPtrPtr2 = 0;
    *(int*) imechUnitPtrPtrPtr3 = 0;
    *(int*) imechUnitPtrPtrPtr4 = 0;
  }

  /// <summary>
  /// Returns in i an iterator at the last word (offset 4), registered with the container from dyh.
  /// dtv does the same from the first word, so the pair spans the used range.
  /// </summary>
  internal static unsafe std.jf* dtu(std.jo* e, std.jf* i)
  {
    std.kf* kfPtr = (std.kf*) e;
    duq(i, (jk**) *(int*) ((IntPtr) kfPtr + 4), (std._Container_base0*) dyh(kfPtr));
    return i;
  }

  internal static unsafe std.jf* dtv(std.jo* e, std.jf* i)
  {
    std.kf* kfPtr = (std.kf*) e;
    duq(i, (jk**) *(int*) kfPtr, (std._Container_base0*) dyh(kfPtr));
    return i;
  }

  /// <summary>
  /// Iterator at the last word; dty builds the matching one from the first word.
  /// </summary>
  internal static unsafe std.jg* dtx(std.jp* e, std.jg* i)
  {
    std.kg* kgPtr = (std.kg*) e;
    dur(i, (jj**) *(int*) ((IntPtr) kgPtr + 4), (std._Container_base0*) dyl(kgPtr));
    return i;
  }

  internal static unsafe std.jg* dty(std.jp* e, std.jg* i)
  {
    std.kg* kgPtr = (std.kg*) e;
    dur(i, (jj**) *(int*) kgPtr, (std._Container_base0*) dyl(kgPtr));
    return i;
  }

  /// <summary>
  /// Iterator at the last word; dub builds the matching one from the first word.
  /// </summary>
  internal static unsafe std.jh* dua(std.jq* e, std.jh* i)
  {
    std.kh* khPtr = (std.kh*) e;
    dus(i, (ji**) *(int*) ((IntPtr) khPtr + 4), (std._Container_base0*) dyp(khPtr));
    return i;
  }

  internal static unsafe std.jh* dub(std.jq* e, std.jh* i)
  {
    std.kh* khPtr = (std.kh*) e;
    dus(i, (ji**) *(int*) khPtr, (std._Container_base0*) dyp(khPtr));
    return i;
  }

  /// <summary>
  /// Iterator at the last word; due builds the matching one from the first word.
  /// </summary>
  internal static unsafe std.cs* dud(std.dn* e, std.cs* i)
  {
    std.gd* gdPtr = (std.gd*) e;
    dut(i, (ct**) *(int*) ((IntPtr) gdPtr + 4), (std._Container_base0*) dyt(gdPtr));
    return i;
  }

  internal static unsafe std.cs* due(std.dn* e, std.cs* i)
  {
    std.gd* gdPtr = (std.gd*) e;
    dut(i, (ct**) *(int*) gdPtr, (std._Container_base0*) dyt(gdPtr));
    return i;
  }

  internal static unsafe std.dq* dug(std.bs* e) => dyx((std.dq*) e);

  internal static unsafe std.dq* ike(std.bs* e) => dyy((std.dq*) e);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool duh(std.ar* e, std.ar* _Right) => *(int*) e == *(int*) _Right;

  internal static unsafe std.ar* dui(std.ar* e)
  {
    dwk((std.du*) e);
    return e;
  }

  internal static unsafe std.du* drp(
    std.du* e,
    std.cw* _Pnode,
    std.cx* _Plist)
  {
    *(int*) e = (int) _Pnode;
    csx((std._Iterator_base0*) e, (void*) _Plist);
    return e;
  }

  internal static unsafe std.cx* duj(std.bt* e) => dyz((std.cx*) e);

  internal static unsafe std.cx* ikf(std.bt* e) => dza((std.cx*) e);

  /// <summary>
  /// Runs czy on e and returns i without touching it.
  /// </summary>
  internal static unsafe std.ej* dul(std.au* e, std.ej* i)
  {
    czy(e);
    return i;
  }

  internal static unsafe std.jf* duq(
    std.jf* e,
    jk** A_0,
    std._Container_base0* A_1)
  {
    dvj((std.iq*) e, A_0, A_1);
    return e;
  }

  internal static unsafe std.jg* dur(
    std.jg* e,
    jj** A_0,
    std._Container_base0* A_1)
  {
    dvf((std.ir*) e, A_0, A_1);
    return e;
  }

  internal static unsafe std.jh* dus(
    std.jh* e,
    ji** A_0,
    std._Container_base0* A_1)
  {
    dvb((std.it*) e, A_0, A_1);
    return e;
  }

  internal static unsafe std.cs* dut(
    std.cs* e,
    ct** A_0,
    std._Container_base0* A_1)
  {
    dux((std.dd*) e, A_0, A_1);
    return e;
  }

  /// <summary>
  /// Calls dwl with both iterators before comparing their first words; duy and dvc follow the same
  /// order with dwm and dwn.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool duu(std.dd* e, std.dd* _Right)
  {
    dwl(e, _Right);
    return *(int*) e == *(int*) _Right;
  }

  /// <summary>
  /// Advances by one 4-byte pointer slot; duz and dvd do the same.
  /// </summary>
  internal static unsafe std.dd* duv(std.dd* e)
  {
    *(int*) e += 4;
    return e;
  }

  internal static unsafe ct** duw(std.dd* e) => (ct**) *(int*) e;

  /// <summary>
  /// Stores the slot pointer, then registers the iterator with _Pvector through csx.
  /// </summary>
  internal static unsafe std.dd* dux(
    std.dd* e,
    ct** _Parg,
    std._Container_base0* _Pvector)
  {
    *(int*) e = (int) _Parg;
    csx((std._Iterator_base0*) e, (void*) _Pvector);
    return e;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool duy(std.it* e, std.it* _Right)
  {
    dwm(e, _Right);
    return *(int*) e == *(int*) _Right;
  }

  internal static unsafe std.it* duz(std.it* e)
  {
    *(int*) e += 4;
    return e;
  }

  internal static unsafe ji** dva(std.it* e) => (ji**) *(int*) e;

  internal static unsafe std.it* dvb(
    std.it* e,
    ji** _Parg,
    std._Container_base0* _Pvector)
  {
    *(int*) e = (int) _Parg;
    csx((std._Iterator_base0*) e, (void*) _Pvector);
    return e;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dvc(std.ir* e, std.ir* _Right)
  {
    dwn(e, _Right);
    return *(int*) e == *(int*) _Right;
  }

  internal static unsafe std.ir* dvd(std.ir* e)
  {
    *(int*) e += 4;
    return e;
  }

  internal static unsafe jj** dve(std.ir* e) => (jj**) *(int*) e;

  internal static unsafe std.ir* dvf(
    std.ir* e,
    jj** _Parg,
    std._Container_base0* _Pvector)
  {
    *(int*) e = (int) _Parg;
    csx((std._Iterator_base0*) e, (void*) _Pvector);
    return e;
  }
}
