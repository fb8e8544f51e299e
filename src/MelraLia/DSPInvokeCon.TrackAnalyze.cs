using System.Collections.Generic;

namespace MelraLia
{
    public partial class DSPInvokeCon
    {
        /// <summary>
        /// 解析控制器轨迹文件: 标签(分组,参数名)、各参数数据与采样时间
        /// </summary>
        public int TrackInfoAnalyzeCLR(string filePath, string config, ref List<List<string>> s_res, ref List<List<double>> d_res, ref double sampleTime)
        {
            return FennoRex.DspTrack.TrackInfoAnalyze(filePath, s_res, d_res, ref sampleTime);
        }
    }
}
