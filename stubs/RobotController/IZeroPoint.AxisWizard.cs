// Stand-in for the native zero-point calibration object (IZeroPoint), the members the axis-by-axis
// wizard uses: the developer-mode flag, the run-mode switch (1 teach, 6 zero mode), the axis being
// calibrated, the motion type, the pre-calibration position ("ZeroPointJposPre", index = axis; zero
// when none was set), the collision mode ("ZeroPointCollisionMode", index = axis), the collision
// sensor switch (a switched-on sensor reports connected) and the dowel-check result
// ("ZeroPointDowelCheckStatus", index = axis; 0 = passed).
using System;

namespace FennoRex
{
    public unsafe partial struct IZeroPoint
    {
        private fixed byte _jposPreIsZero[AxisCount];
        private fixed int _collisionMode[AxisCount];
        private fixed byte _sensorOn[AxisCount];

        public int WriteIsDeveloperMode(bool developerMode)
        {
            return VirtualController.Instance.Write("ZeroPointDeveloperMode", developerMode ? 1 : 0);
        }

        /// <summary>Switches the run mode; refused when not connected.</summary>
        public bool TransformMode(int mode)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return false;
            vc.RunMode = mode;
            vc.Raise("RunMode", mode);
            return true;
        }

        public int SwitchModeToHoming() { return TransformMode(6) ? 0 : VirtualController.ErrNotConnected; }

        public bool CheckBoxIsSelected()
        {
            for (int axis = 0; axis < AxisCount; axis++)
                if (GetAxisIsChecked(axis)) return true;
            return false;
        }

        public void SetCalibratingAxisNo(int axis) { _calibratingAxis = axis; }
        /// <summary>The axis the last run, in zero mode, calibrated (the wizard clears its success flag after each motion step).</summary>
        public bool GetIsCalibrated(int axis)
        {
            return _oneAxisRun != 0 && axis == _calibratingAxis && *(short*)(Param(axis) + 6) == StatusOk;
        }
        public void SetMotionType(int type) { _motionType = type; }

        public int ReadJposPreIsZero(byte axis)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            if (!Valid(axis)) return VirtualController.ErrBadIndex;
            fixed (byte* p = _jposPreIsZero) p[axis] = (byte)(vc.Read<double>("ZeroPointJposPre", axis) == 0 ? 1 : 0);
            return 0;
        }

        public bool GetJposPreIsZero(int axis)
        {
            if (!Valid(axis)) return false;
            fixed (byte* p = _jposPreIsZero) return p[axis] != 0;
        }

        public int ReadAxisCollisionMode(byte axis)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            if (!Valid(axis)) return VirtualController.ErrBadIndex;
            fixed (int* p = _collisionMode) p[axis] = vc.Read<int>("ZeroPointCollisionMode", axis);
            return 0;
        }

        public int GetCollisionMode(int axis)
        {
            if (!Valid(axis)) return 0;
            fixed (int* p = _collisionMode) return p[axis];
        }

        public int WriteSwitchSensorStatusCheck(byte axis, bool on)
        {
            if (!Valid(axis)) return VirtualController.ErrBadIndex;
            int res = VirtualController.Instance.Write("ZeroPointSensorSwitch", (int)axis, on ? 1 : 0);
            if (res == 0)
                fixed (byte* p = _sensorOn) p[axis] = (byte)(on ? 1 : 0);
            return res;
        }

        /// <summary>Whether the calibrating axis's collision sensor is switched on.</summary>
        public bool GetSensorConnectionStatus()
        {
            if (!Valid(_calibratingAxis)) return false;
            fixed (byte* p = _sensorOn) return p[_calibratingAxis] != 0;
        }

        public int GetUiStatus(int axis) { return VirtualController.Instance.Read<int>("ZeroPointDowelCheckStatus", axis); }

        /// <summary>The next checked axis after the one being calibrated.</summary>
        public bool IsExistUncalibratedAxis(int* nextAxis)
        {
            for (int axis = _calibratingAxis + 1; axis < AxisCount; axis++)
            {
                if (!GetAxisIsChecked(axis)) continue;
                *nextAxis = axis;
                return true;
            }
            return false;
        }
    }
}
