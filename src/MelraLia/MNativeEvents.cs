using System;
using System.Runtime.InteropServices;
using FennoRex;

namespace MelraLia
{
    // The native sink objects the wrappers register on the controller's event members (in the
    // original, native classes compiled into this assembly that hold a handle to their wrapper).
    // Each holds the handler its wrapper gives it: the event's name and value come in, the wrapper's
    // On... method goes out.
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MCooperateEvents
    {
        public NativeSink Sink;

        public static MCooperateEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MCooperateEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MCooperateEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MCoordEvents
    {
        public NativeSink Sink;

        public static MCoordEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MCoordEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MCoordEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MDynamicBrakeEvents
    {
        public NativeSink Sink;

        public static MDynamicBrakeEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MDynamicBrakeEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MDynamicBrakeEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MEmergencyEvents
    {
        public NativeSink Sink;

        public static MEmergencyEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MEmergencyEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MEmergencyEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MEnableEvents
    {
        public NativeSink Sink;

        public static MEnableEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MEnableEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MEnableEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MFollowCraftEvents
    {
        public NativeSink Sink;

        public static MFollowCraftEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MFollowCraftEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MFollowCraftEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MLoadEvents
    {
        public NativeSink Sink;

        public static MLoadEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MLoadEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MLoadEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MMechLockEvents
    {
        public NativeSink Sink;

        public static MMechLockEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MMechLockEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MMechLockEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MMechUnitManageEvents
    {
        public NativeSink Sink;

        public static MMechUnitManageEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MMechUnitManageEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MMechUnitManageEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MMotionEvents
    {
        public NativeSink Sink;

        public static MMotionEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MMotionEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MMotionEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MMoveStepEvents
    {
        public NativeSink Sink;

        public static MMoveStepEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MMoveStepEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MMoveStepEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MPositionEvents
    {
        public NativeSink Sink;

        public static MPositionEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MPositionEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MPositionEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MRobPointFileEvents
    {
        public NativeSink Sink;

        public static MRobPointFileEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MRobPointFileEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MRobPointFileEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MRobotControllerEventsEvents
    {
        public NativeSink Sink;

        public static MRobotControllerEventsEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MRobotControllerEventsEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MRobotControllerEventsEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MRunModeEvents
    {
        public NativeSink Sink;

        public static MRunModeEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MRunModeEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MRunModeEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MSafeParaSettingMgrEvents
    {
        public NativeSink Sink;

        public static MSafeParaSettingMgrEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MSafeParaSettingMgrEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MSafeParaSettingMgrEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MSingAreaHandleEvents
    {
        public NativeSink Sink;

        public static MSingAreaHandleEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MSingAreaHandleEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MSingAreaHandleEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MSpeedEvents
    {
        public NativeSink Sink;

        public static MSpeedEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MSpeedEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MSpeedEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MToolEvents
    {
        public NativeSink Sink;

        public static MToolEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MToolEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MToolEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MWarmUpMachineEvents
    {
        public NativeSink Sink;

        public static MWarmUpMachineEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MWarmUpMachineEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MWarmUpMachineEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MWobjEvents
    {
        public NativeSink Sink;

        public static MWobjEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MWobjEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MWobjEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MZeroPointCalibrateHandleEvents
    {
        public NativeSink Sink;

        public static MZeroPointCalibrateHandleEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MZeroPointCalibrateHandleEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MZeroPointCalibrateHandleEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MControllerEvents
    {
        public NativeSink Sink;

        public static MControllerEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<MControllerEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (MControllerEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct LogEvents
    {
        public NativeSink Sink;

        public static LogEvents* Create(Action<string, object> handler)
        {
            var p = NativeHeap.New<LogEvents>();
            NativeSink.Init(&p->Sink, handler);
            return p;
        }

        /// <summary>Frees the handler; flags bit 0 frees the sink's memory too.</summary>
        public void DeletingDestructor(uint flags)
        {
            fixed (LogEvents* self = &this)
            {
                NativeSink.Free(&self->Sink);
                if ((flags & 1) != 0) NativeHeap.Delete(self);
            }
        }

        public void Release()
        {
            DeletingDestructor(1u);
        }
    }

}
