using System;
using FennoRex;

namespace MelraLia
{
    /// <summary>
    /// The listener helpers the wrappers call on the native sub-objects' listener slots (in the
    /// original, native functions compiled into this assembly). A slot is the event member at the
    /// given byte offset of the native object.
    /// </summary>
    internal static unsafe class NativeMethods
    {
        internal static void SetListener(byte* slot, void* events)
        {
            ((NativeEvent*)slot)->Register(events);
        }

        internal static void UnsetBoolListener(byte* slot, void* events) { ((NativeEvent*)slot)->Unregister(events); }
        internal static void UnsetUInt16Listener(byte* slot, void* events) { ((NativeEvent*)slot)->Unregister(events); }
        internal static void UnsetDataListener(byte* slot, void* events) { ((NativeEvent*)slot)->Unregister(events); }
        internal static void UnsetIdentifyStatusListener(byte* slot, void* events) { ((NativeEvent*)slot)->Unregister(events); }
        internal static void UnsetCalibErrorListener(byte* slot, void* events) { ((NativeEvent*)slot)->Unregister(events); }
        internal static void UnsetMoveStepGradeListener(byte* slot, void* events) { ((NativeEvent*)slot)->Unregister(events); }
        internal static void UnsetPosFormatListener(byte* slot, void* events) { ((NativeEvent*)slot)->Unregister(events); }
        internal static void UnsetRunModeListener(byte* slot, void* events) { ((NativeEvent*)slot)->Unregister(events); }

        internal static void releaseMDynamicBrakeEvents(MDynamicBrakeEvents* e) { e->DeletingDestructor(1u); }
        internal static void releaseMEmergencyEvents(MEmergencyEvents* e) { e->DeletingDestructor(1u); }
        internal static void releaseMEnableEvents(MEnableEvents* e) { e->DeletingDestructor(1u); }
        internal static void releaseMLoadEvents(MLoadEvents* e) { e->DeletingDestructor(1u); }
        internal static void releaseMMechLockEvents(MMechLockEvents* e) { e->DeletingDestructor(1u); }
        internal static void releaseMMoveStepEvents(MMoveStepEvents* e) { e->DeletingDestructor(1u); }
        internal static void releaseMPositionEvents(MPositionEvents* e) { e->DeletingDestructor(1u); }
        internal static void releaseMRunModeEvents(MRunModeEvents* e) { e->DeletingDestructor(1u); }
        internal static void releaseMSpeedEvents(MSpeedEvents* e) { e->DeletingDestructor(1u); }
        internal static void releaseMToolEvents(MToolEvents* e) { e->DeletingDestructor(1u); }
        internal static void releaseMWobjEvents(MWobjEvents* e) { e->DeletingDestructor(1u); }
    }

    /// <summary>
    /// 工具标定误差 (the payload of MTool.ToolCalibErr for the older calibration methods).
    /// </summary>
    public class MToolCalibError
    {
        public double dMax;
        public double dAve;
        public double dMin;
    }

    /// <summary>
    /// 工具标定误差 with the point score (the payload of MTool.ToolCalibErr for the newer methods).
    /// </summary>
    public class MToolCalibErrorInfo
    {
        public double dMax;
        public double dAve;
        public double dMin;
        public double dScore;
    }
}
