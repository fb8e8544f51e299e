using FennoRex;

namespace MelraLia
{
    public partial class MZeroPointCalibrate
    {
        /// <summary>
        /// 读零位参数(清零偏移、空载电流)
        /// </summary>
        public unsafe int ReadZeroParam(ref M_ZeroPointResetParam config)
        {
            ZeroPointResetParam um;
            int nErr = _zeroPoint->ReadZeroParam(&um);
            if (nErr == 0)
                config.FromUm(&um);
            return nErr;
        }

        /// <summary>
        /// 写零位重置参数
        /// </summary>
        public unsafe int WriteResetParam(M_ZeroPointResetParam config)
        {
            ZeroPointResetParam um;
            config.ToUm(&um);
            return _zeroPoint->WriteResetParam(&um);
        }

        /// <summary>
        /// 读当前绝对零点(各轴)
        /// </summary>
        public bool GetAbsZero(ref double[] zeroPos)
        {
            M_AXIS_DBPARAM absZero = new M_AXIS_DBPARAM();
            if (DataSerManage.Inst().MReadAbsZero(ref absZero) != 0)
                return false;
            for (int i = 0; i < zeroPos.Length && i < absZero.dbValue.Length; i++)
                zeroPos[i] = absZero.dbValue[i];
            return true;
        }

        /// <summary>
        /// 应用校准值：校准成功的轴（及逐轴向导已校准的轴），其校准值写为绝对零点
        /// </summary>
        public unsafe bool ApplyValue()
        {
            M_AXIS_DBPARAM absZero = new M_AXIS_DBPARAM();
            if (DataSerManage.Inst().MReadAbsZero(ref absZero) != 0)
                return false;
            for (int i = 0; i < IZeroPoint.AxisCount && i < absZero.dbValue.Length; i++)
            {
                if (_zeroPoint->GetCalibrateIsSuccess(i) || _zeroPoint->GetIsCalibrated(i))
                    absZero.dbValue[i] = _zeroPoint->GetCalibrateValue(i);
            }
            if (DataSerManage.Inst().MWriteAbsZero(absZero) != 0)
                return false;
            _zeroPoint->SetIsApplied(true);
            return true;
        }

        /// <summary>
        /// 是否可保存：至少一个轴校准成功
        /// </summary>
        public unsafe bool CheckSavePermission()
        {
            for (int i = 0; i < IZeroPoint.AxisCount; i++)
            {
                if (_zeroPoint->GetCalibrateIsSuccess(i) || _zeroPoint->GetIsCalibrated(i))
                    return true;
            }
            return false;
        }

        public unsafe int StartCalibrate() { return _zeroPoint->StartCalibrate(); }

        public unsafe void StopCalibrate() { _zeroPoint->StopCalibrate(); }

        public unsafe bool ThreadIsRunning() { return _zeroPoint->ThreadIsRunning(); }

        public unsafe void SetAxisIsChecked(int index, bool isChecked) { _zeroPoint->SetAxisIsChecked(index, isChecked); }

        public unsafe bool GetAxisIsChecked(int index) { return _zeroPoint->GetAxisIsChecked(index); }

        public unsafe bool GetCalibrateIsSuccess(int axisNo) { return _zeroPoint->GetCalibrateIsSuccess(axisNo); }

        public unsafe void SetCalibrateIsSuccess(int axisNo, bool success) { _zeroPoint->SetCalibrateIsSuccess(axisNo, success); }

        /// <summary>
        /// 零点模式下（逐轴向导）最近一次运行已校准的轴（向导在每个运动步骤后清除其成功标志）
        /// </summary>
        public unsafe bool GetIsCalibrated(int axisNo) { return _zeroPoint->GetIsCalibrated(axisNo); }

        /// <summary>
        /// 轴的校准值
        /// </summary>
        public unsafe int GetCalibrateValue(int axisNo) { return _zeroPoint->GetCalibrateValue(axisNo); }

        /// <summary>
        /// 正在校准的轴号
        /// </summary>
        public unsafe int GetCalibratingAxisNo() { return _zeroPoint->GetCalibratingAxisNo(); }

        /// <summary>
        /// 当前运动类型
        /// </summary>
        public unsafe int GetMotionType() { return _zeroPoint->GetMotionType(); }

        public unsafe bool IsApplied() { return _zeroPoint->IsApplied(); }

        /// <summary>
        /// 退出校准
        /// </summary>
        public unsafe bool IsFinished() { return _zeroPoint->IsFinished(); }

        /// <summary>
        /// 重新上报各轴的校准参数
        /// </summary>
        public unsafe void RefreshParameterStruct() { _zeroPoint->RefreshParameterStruct(); }

        /// <summary>
        /// 点位录入；0成功
        /// </summary>
        public unsafe int RecordCurrentPos() { return _zeroPoint->RecordCurrentPos(); }

        /// <summary>
        /// 写零点校准方式(0标准，1高精度，2负载记录)
        /// </summary>
        public unsafe int WriteCalibrateMode(int mode) { return _zeroPoint->WriteCalibrateMode(mode); }

        /// <summary>
        /// 读负载补偿(各轴)
        /// </summary>
        public unsafe int ReadLoadCompensation(ref double[] loadCompensation) { return _zeroPoint->ReadLoadCompensation(loadCompensation); }

        public unsafe int WriteLoadCompensation(double[] loadCompensation) { return _zeroPoint->WriteLoadCompensation(loadCompensation); }

        /// <summary>
        /// 读开发者模式零点参数
        /// </summary>
        public unsafe int ReadKBParam(ref M_ZeroPointParamDeveloper param)
        {
            _ZEROPOINT_PARAMETER_DEVELOPER_ um;
            int nErr = _zeroPoint->ReadKBParam(&um);
            if (nErr == 0)
                param.FromUm(&um);
            return nErr;
        }

        public unsafe int WriteKBParamCalculate() { return _zeroPoint->WriteKBParamCommand("Calculate"); }

        public unsafe int WriteKBParamApply() { return _zeroPoint->WriteKBParamCommand("Apply"); }

        public unsafe int WriteKBParamReset() { return _zeroPoint->WriteKBParamCommand("Reset"); }

        /// <summary>
        /// 定位销检查
        /// </summary>
        public unsafe int DowelCheck() { return _zeroPoint->DowelCheck(true); }

        public unsafe int WriteStopDowelCheck() { return _zeroPoint->DowelCheck(false); }

        /// <summary>
        /// 是否35kg以下机型(校准时J5需转动以便安装定位销)
        /// </summary>
        public unsafe bool ControllerIs35kgType() { return _zeroPoint->ControllerIs35kgType(); }
    }
}
