using System;

namespace MelraLia
{
    /// <summary>
    /// 零点修复标定点：一个中间点的关节位置
    /// </summary>
    public class M_ZeroPointRepairPosData
    {
        public double[] f64JPos = new double[8];

        public M_ZeroPointRepairPosData Copy()
        {
            M_ZeroPointRepairPosData copy = new M_ZeroPointRepairPosData();
            Array.Copy(f64JPos, copy.f64JPos, Math.Min(f64JPos.Length, copy.f64JPos.Length));
            return copy;
        }
    }

    /// <summary>
    /// 零点修复标定输入：中间点（最多15个）、减速比与当前绝对零点
    /// </summary>
    public class M_ZeroPointRepairCalibItem
    {
        public M_ZeroPointRepairPosData[] stZeroPointRepairPosData = new M_ZeroPointRepairPosData[15];
        public double[] f64Ratio = new double[6];
        public double[] f64ZeroPulse = new double[6];
        public UInt16 iPosDataNum;

        public M_ZeroPointRepairCalibItem()
        {
            for (int i = 0; i < stZeroPointRepairPosData.Length; i++)
                stZeroPointRepairPosData[i] = new M_ZeroPointRepairPosData();
        }
    }

    /// <summary>
    /// 零点修复标定结果：成功标志（0成功，其余为错误码）、标定后零点脉冲、零点变化量、工具参数与各点误差
    /// </summary>
    public class M_ZeroPointRepairCalibResult
    {
        public double f64SuccessFlag;
        public double[] f64ZeroPulse = new double[6];
        public double[] f64dZero = new double[6];
        public double[] f64ToolPara = new double[6];
        public double[] f64Err = new double[14];
        public double f64ErrAve;
        public double f64ErrMax;
    }
}
