/*
 * Reads and writes the tool coordinate frame for one controller through the base class's parameter
 * handling. Both directions address the same kinematics parameter item under the operation group
 * and pass CoordIndex to select the frame. Reading sends a standard read command and then fetches
 * the data; writing stores the data and then sends a standard write command. Saving marks every
 * held coordinate record as saved.
 */
using System.Collections.Generic;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 工具坐标系
    /// </summary>
    public class ToolCoordParam : UserCoordParam
    {
        public ToolCoordParam(Controller controller)
            : base(controller)
        {
            Controller = controller;
            // Set after the base constructor runs, so this value replaces whatever the base set.
            CalibPointNum = 8;
        }

        protected override bool ReadParameter()
        {
            // With no connection nothing is read, and the call still reports success.
            if (!Controller.IsConnected()) return true;

            string controllerCode = Command.GetItemPathCode(Controller.PathCode,
                (uint)MelraLia.EnumGroupType.GRP_ID_Operation);
            string groupCode = Command.GetItemPathCode(controllerCode,
                (uint)MelraLia.EnumGroupType.GRP_ID_KinematicsSolution);
            string itemCode = Command.GetItemPathCode(groupCode,
                (uint)MelraLia.EnumItemType.ITEM_KinematicsSolution_Parameter);

            object data = new object();
            ParametersGroup g = new ParametersGroup()
            {
                ParameterId = (uint)MelraLia.EnumParameterId.PRM_ID_ToolCoord,
                ObjExtParameters = CoordIndex
            };

            // The read command is issued before GetData fetches the value for frame CoordIndex.
            // The single result is wrapped in a list for FillParameterCollect.
            Command.SendCommand(itemCode, (uint)MelraLia.EnumCommandIndex.CMD_IDX_StandReadParam, g);
            Command.GetData(itemCode,
                 (uint)MelraLia.EnumParameterId.PRM_ID_ToolCoord,
                ref data, CoordIndex);
            FillParameterCollect(new List<object> { data });

            return true;
        }

        protected override bool WriteParameter()
        {
            string controllerCode = Command.GetItemPathCode(Controller.PathCode,
                (uint)MelraLia.EnumGroupType.GRP_ID_Operation);
            string groupCode = Command.GetItemPathCode(controllerCode,
                (uint)MelraLia.EnumGroupType.GRP_ID_KinematicsSolution);
            string itemCode = Command.GetItemPathCode(groupCode,
                (uint)MelraLia.EnumItemType.ITEM_KinematicsSolution_Parameter);

            // Only the first coordinate record is written. A nonzero SetData result returns false
            // before any write command is sent; otherwise the result is true only when the write
            // command returns 0.
            if (Command.SetData(itemCode,
                (uint)MelraLia.EnumParameterId.PRM_ID_ToolCoord, CoordParams[0].GetCoordParam()) != 0)
            {
                return false;
            }
            return Command.SendCommand(itemCode,
                (uint)MelraLia.EnumCommandIndex.CMD_IDX_StandWriteParam,
                new ParametersGroup()
                {
                    ParameterId = (uint)MelraLia.EnumParameterId.PRM_ID_ToolCoord,
                    ObjExtParameters = CoordIndex
                }) == 0;
        }

        /// <summary>
        /// Marks each coordinate record held in CoordParams as saved.
        /// </summary>
        protected override void SetSaved()
        {
            foreach (CoordParam i in CoordParams)
            {
                i.SetSaved();
            }
        }

        /// <summary>
        /// Empty override, so tool frames make no authority changes.
        /// </summary>
        public override void UpdateAuthority()
        { }
    }
}
