using System;

namespace MelraLia
{
    public unsafe partial class MZeroPointRepair
    {
        /// <summary>
        /// 零点修复是否对管理员可见(否则仅厂家可用)
        /// </summary>
        public bool MZeroPointRepairCanVisible()
        {
            if (_zeroPoint == null) return false;
            return _zeroPoint->CanVisible();
        }

        /// <summary>
        /// 下发零点修复标定计算(中间点、减速比、当前绝对零点)，计算结果由MReadZeroPointRepairCalib读取
        /// </summary>
        public bool MZeroPointRepairCalib(ref M_ZeroPointRepairCalibItem calibItem)
        {
            if (_zeroPoint == null || calibItem == null) return false;
            int count = Math.Min((int)calibItem.iPosDataNum, calibItem.stZeroPointRepairPosData.Length);
            double[][] points = new double[count][];
            for (int i = 0; i < count; i++)
                points[i] = (double[])calibItem.stZeroPointRepairPosData[i].f64JPos.Clone();
            return _zeroPoint->Calibrate(points, (double[])calibItem.f64Ratio.Clone(), (double[])calibItem.f64ZeroPulse.Clone());
        }

        /// <summary>
        /// 读取零点修复标定结果；isFinished为1表示计算完成
        /// </summary>
        public bool MReadZeroPointRepairCalib(ref M_ZeroPointRepairCalibResult calibResult, ref byte isFinished)
        {
            if (_zeroPoint == null) return false;
            object[] values;
            byte finished;
            if (!_zeroPoint->ReadResult(out values, out finished)) return false;
            isFinished = finished;
            M_ZeroPointRepairCalibResult result = new M_ZeroPointRepairCalibResult();
            result.f64SuccessFlag = Convert.ToDouble(values[0]);
            Copy(values[1], result.f64ZeroPulse);
            Copy(values[2], result.f64dZero);
            Copy(values[3], result.f64ToolPara);
            Copy(values[4], result.f64Err);
            result.f64ErrAve = values[5] == null ? 0.0 : Convert.ToDouble(values[5]);
            result.f64ErrMax = values[6] == null ? 0.0 : Convert.ToDouble(values[6]);
            calibResult = result;
            return true;
        }

        private static void Copy(object source, double[] target)
        {
            double[] values = source as double[];
            if (values == null) return;
            Array.Copy(values, target, Math.Min(values.Length, target.Length));
        }
    }
}
