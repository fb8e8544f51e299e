/*
 * Holds two encoder points, a resolution ratio and a filter flag. FromUm and ToUm mirror an
 * unmanaged EncoderCfg through a pointer, and From copies from another instance. The constructor
 * builds both points, so every method can index Points[0] and Points[1] without null checks.
 * Initialize resets the points and restores ratio 1 with filtering on, matching the constructor.
 */
using System;

namespace MelraLia
{
    public class M_EncoderCfg
    {
        public unsafe void FromUm(EncoderCfg* um)
        {
            for (int i = 0; i < 2; i++)
            {
                Points[i].FromUm(&um->Points[i]);
            }

            EncoderResolutionRatio = um->EncoderResolutionRatio;
            // Any nonzero byte reads as true. ToUm writes back 1 or 0, so a round trip normalizes
            // the flag.
            EncoderFilt = (um->EncoderFilt != 0);
        }

        public void From(M_EncoderCfg data)
        {
            for (int i = 0; i < 2; i++)
            {
                Points[i].From(data.Points[i]);
            }
            EncoderResolutionRatio = data.EncoderResolutionRatio;
            EncoderFilt = data.EncoderFilt;
        }

        public unsafe void ToUm(EncoderCfg* um)
        {
            for (int i = 0; i < 2; i++)
            {
                Points[i].ToUm(&um->Points[i]);
            }

            um->EncoderResolutionRatio = EncoderResolutionRatio;
            um->EncoderFilt = (byte)(EncoderFilt ? 1 : 0);
        }

        public void Initialize()
        {
            for (int i = 0; i < 2; i++)
            {
                Points[i].Initialize();
            }

            EncoderResolutionRatio = 1;
            EncoderFilt = true;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public M_EncoderCfg()
        {
            Points = new M_EncoderPoint[2];
            for (int i = 0; i < 2; i++)
            {
                Points[i] = new M_EncoderPoint();
            }
            EncoderResolutionRatio = 1.0;
            EncoderFilt = true;
        }
        //成员变量
        #region 数据定义
        public M_EncoderPoint[] Points;//编码器点
        public double EncoderResolutionRatio;
        public Boolean EncoderFilt;         //编码器滤波使能
        #endregion
    }
}
