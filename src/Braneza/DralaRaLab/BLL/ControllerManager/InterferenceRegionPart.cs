/*
 * Holds one interference region's seven parameters for editing and sends writes back through the
 * owning InterferenceRegionParam, which stores them in the region chosen by its last GetParamAt
 * call. RecordPoint fills one point's X/Y/Z from the robot's current position in the base frame,
 * and ClearData zeroes both points. Neither method writes to the controller.
 */
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 干涉区设定参数的其中一个干涉区
    /// </summary>
    public class InterferenceRegionPart : ParameterCollection
    {
        private InterferenceRegionParam _totalParam;

        public InterferenceRegionPart(InterferenceRegionParam totalParam)
        {
            this._totalParam = totalParam;
        }

        protected override bool WriteParameter()
        {
            // Delegates to the owner, which copies this list into its current region and writes
            // all eight regions.
            return this._totalParam.WritePartParam(this.ParameterList);
        }

        /// <summary>
        /// 记录当前位置到指定点
        /// </summary>
        /// <param name="pointNo">点索引号（0：点1，1：点2）</param>
        public void RecordPoint(int pointNo)
        {
            MelraLia.M_RobPos pos = new MelraLia.M_RobPos();
            var controller = MelraLia.MController.GetInstance();
            ushort toolId = controller.GetTool().GetCurrentId();
            MelraLia.M_ToolData info = new MelraLia.M_ToolData();
            if (!controller.GetTool().GetToolParam(toolId, ref info))
            {
                Logger.PrintTranslatedMessage("获取当前工具数据失败，读取当前位置失败");
                return;
            }
            // The current tool id is kept only when its data reports RobHold; otherwise 0 is used.
            toolId = info.RobHold ? toolId : (ushort)0;
            MelraLia.M_ReadCurPosState readState = MelraLia.M_ReadCurPosState.READ_POS_OK;

            bool bSuccess = controller.GetPosition().GetCurPos(toolId, MelraLia.M_ReferObj.ReferBase, ref readState, ref pos, true);
            // The read fails on a false return, an error state or a state left at its default
            // value.
            if (!(bSuccess && readState != MelraLia.M_ReadCurPosState.READ_POS_ERR) || readState == default(MelraLia.M_ReadCurPosState))
            {
                Logger.PrintTranslatedMessage("读取当前位置失败");
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    // pointNo 0 fills indexes 1 to 3 and pointNo 1 fills indexes 4 to 6 from the
                    // first three RPosData values.
                    this.ParameterList[3 * pointNo + i + 1].Value = pos.RPosData[i];
                }
            }
        }

        /// <summary>
        /// 清除两个点的坐标数据
        /// </summary>
        public void ClearData()
        {
            // Indexes 1 to 6 are the two points; the active flag at index 0 is left as it is.
            for (int i = 0; i < 6; i++)
            {
                this.ParameterList[i + 1].Value = 0d;
            }
        }
    }
}
