/*
 * Fetches the CURRENTPOS data item from the workstation node that pathCode selects, through
 * Command.GetData, and checks which type came back.
 */
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.Common
{
    public class RobotPositionReader
    {
        public static MelraLia.M_Position ReadCurrentPositionFor(string pathCode)
        {
            var node = WorkstationNodeQueryer.GetNodeBy(pathCode, WorkstationNodeId.经验值系统变量);
            object pos = new object();
            Command.GetData(node, DataId.CURRENTPOS, ref pos);
            // Returns null unless the fetched data is an M_AXIS_DBPARAM.
            if (!(pos is MelraLia.M_AXIS_DBPARAM))
            {
                return null;
            }

            return new MelraLia.M_Position();
        }


        public static MelraLia.M_JPos ReadCurrentJPosFor(string pathCode)
        {
            var node = WorkstationNodeQueryer.GetNodeBy(pathCode, WorkstationNodeId.经验值系统变量);
            object jpos = new object();
            Command.GetData(node, DataId.CURRENTPOS, ref jpos);
            // Returns null unless the fetched data is an M_JPos, so callers must handle null.
            var posJ = jpos as MelraLia.M_JPos;
            if (posJ == null)
            {
                return null;
            }

            return posJ;
        }

    }
}
