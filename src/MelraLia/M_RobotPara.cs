/*
 * Holds groups of robot parameters: mechanical and gravity constants, tool load, per-axis torque
 * and load limits, interference regions, collision detection settings, torque learning results and
 * log switches. Each class only allocates and zeroes its own storage. The ValueType arrays hold
 * boxed values that start null, while the double and byte arrays start at 0.
 */
using System;

namespace MelraLia
{
    public class M_COUPLINGPARAMETERS
    {
        /// <summary>
        /// Elements are boxed, so reading one needs an unboxing cast to the exact stored type.
        /// Storing 1.5 and reading (double)arr[0] works, but storing the int 1 and reading
        /// (double)arr[0] throws InvalidCastException.
        /// </summary>
        public ValueType[] dCouplingParameters;

        public M_COUPLINGPARAMETERS()
        {
            // All 16 slots are null until assigned.
            dCouplingParameters = new ValueType[16];
        }
    }

    public class M_COMPENSATIONPARAMETERS
    {
        public ValueType[] dCompensationParameters;

        public M_COMPENSATIONPARAMETERS()
        {
            dCompensationParameters = new ValueType[16];
        }
    }

    public class M_ROBOTMECHFULLPARA
    {
        public double alpha1;
        public double alpha2;
        public double alpha3;
        public double alpha4;
        public double alpha5;
        public double beta2;
        public double d3;
        public double d5;
        public double a4;
        public double a5;
        public double gravAlpha;
        public double gravBeta;
        public double gravGamma;

        /// <summary>
        /// Each of the thirteen doubles starts at 0.
        /// </summary>
        public M_ROBOTMECHFULLPARA()
        {
            alpha1 = 0;
            alpha2 = 0;
            alpha3 = 0;
            alpha4 = 0;
            alpha5 = 0;
            beta2 = 0;
            d3 = 0;
            d5 = 0;
            a4 = 0;
            a5 = 0;
            gravAlpha = 0;
            gravBeta = 0;
            gravGamma = 0;
        }
    }

    public class M_ACTIVETOOLPARA
    {
        public double mass;            //负载质量
        public double loadcoordx;      //负载质心坐标X, 单位：mm
        public double loadcoordy;      //负载质心坐标Y, 单位：mm
        public double loadcoordz;      //负载质心坐标Z, 单位：mm

        public M_ACTIVETOOLPARA()
        {
            mass = 0;
            loadcoordx = 0;
            loadcoordy = 0;
            loadcoordz = 0;
        }
    }

    public class M_AXISTORQUELIMITS
    {
        public ValueType[] arrayAxisTorqueLimits;

        public M_AXISTORQUELIMITS()
        {
            // Eight slots, each null until assigned.
            arrayAxisTorqueLimits = new ValueType[8];
        }
    }

    public class M_AXISAVERAGELOADLIMIT
    {
        public ValueType[] arrayAxisAverageLoadLimits;

        public M_AXISAVERAGELOADLIMIT()
        {
            arrayAxisAverageLoadLimits = new ValueType[8];
        }
    }

    public class M_INTERFERENCEREGION
    {
        public double[] arrayInterferenceRegion;

        public M_INTERFERENCEREGION()
        {
            // 64 doubles, all starting at 0.
            arrayInterferenceRegion = new double[64];
        }
    }

    public class M_COLDETECTPARA
    {
        public byte[] iActive;
        public double[] dDegree;
        public byte iTrigEvent;
        public int i32CollDict;
        public int i32ColliFlag;

        /// <summary>
        /// iActive and dDegree both hold 8 entries indexed 0–7 and are zeroed together with the
        /// three scalar fields.
        /// </summary>
        public M_COLDETECTPARA()
        {
            iTrigEvent = 0;
            i32CollDict = 0;
            i32ColliFlag = 0;

            iActive = new byte[8];
            dDegree = new double[8];

            for (int i = 0; i < 8; ++i)
            {
                iActive[i] = 0;
                dDegree[i] = 0;
            }
        }
    }

    public class M_TorqueRectifyAutoLearnPara
    {
        public short learnSts;//学习结果状态
        public double[] learnRet;//学习结果

        /// <summary>
        /// learnRet holds 8 results, all 0, and learnSts also starts at 0.
        /// </summary>
        public M_TorqueRectifyAutoLearnPara()
        {
            learnSts = 0;
            learnRet = new double[8];
            for (int i = 0; i < 8; i++)
            {
                learnRet[i] = 0;
            }
        }

    }

    public class M_LOGSWITCH_COLLECT
    {
        public M_LOGSWITCH[] debugSwitchCollect;

        public M_LOGSWITCH_COLLECT()
        {
            // Each of the 8 slots gets its own M_LOGSWITCH object, so entries can be used without
            // a null check.
            debugSwitchCollect = new M_LOGSWITCH[8];
            for (int i = 0; i < 8; i++)
            {
                debugSwitchCollect[i] = new M_LOGSWITCH();
            }
        }
    }
}
