/*
 * Holds shared lookup data for the coordinate calibration and point-data screens. Two singletons
 * list sixteen tool and sixteen user coordinate names along with their calibration method labels,
 * and a static holder keeps copied point items. The name lists are filled in private constructors
 * when each singleton is created during type initialization, and the method label lists are built
 * from translated strings at that same time.
 */
using System.Collections.Generic;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 工具坐标系标定方法
    /// </summary>
    public class ToolCoordCalibration
    {
        /// <summary>
        /// Fills Tools with 'Tool0' to 'Tool15'; the field initializer has already created the list
        /// before this body runs.
        /// </summary>
        private ToolCoordCalibration()
        {
            for (int i = 0; i < 16; ++i)
            {
                Tools.Add("Tool" + i);
            }
        }

        private static readonly ToolCoordCalibration Sington = new ToolCoordCalibration();
        public readonly System.Collections.Generic.List<string> Tools = new List<string>();

        /// <summary>
        /// Builds the point labels a calibration method needs: three numbered points for the
        /// three-point methods, five for the five-point ones, plus base, Z-extension and
        /// X-extension points for the ZX variants. For example, FivePointTcpZx gives 8 labels, and
        /// any method not named here gives an empty list.
        /// </summary>
        public List<string> GetPointName(ToolCoordCalibMethod calibMethod)
        {
            List<string> ret = new List<string>();

            if (calibMethod == ToolCoordCalibMethod.ThreePointTcp || calibMethod == ToolCoordCalibMethod.ThreePointTcpZx)
            {
                for (int i = 0; i < 3; i++)
                {
                    ret.Add(DTO.Core.DTOTools.GTR("点")+(i + 1));
                }

                if (calibMethod == ToolCoordCalibMethod.ThreePointTcpZx)
                {
                    ret.Add(DTO.Core.DTOTools.GTR("基准点"));
                    ret.Add(DTO.Core.DTOTools.GTR("Z延伸点"));
                    ret.Add(DTO.Core.DTOTools.GTR("X延伸点"));
                }
            }

            if (calibMethod == ToolCoordCalibMethod.FivePointTcp || calibMethod == ToolCoordCalibMethod.FivePointTcpZx)
            {
                for (int i = 0; i < 5; i++)
                {
                    ret.Add(DTO.Core.DTOTools.GTR("点")+(i + 1));
                }

                if (calibMethod == ToolCoordCalibMethod.FivePointTcpZx)
                {
                    ret.Add(DTO.Core.DTOTools.GTR("基准点"));
                    ret.Add(DTO.Core.DTOTools.GTR("Z延伸点"));
                    ret.Add(DTO.Core.DTOTools.GTR("X延伸点"));
                }
            }

            return ret;
        }

        public static ToolCoordCalibration Instance()
        {
            return Sington;
        }

        public static readonly List<string> Methods = new List<string> { DTO.Core.DTOTools.GTR("直接法"), DTO.Core.DTOTools.GTR("三点法TCP"), DTO.Core.DTOTools.GTR("五点法TCP"), DTO.Core.DTOTools.GTR("三点法TCP+ZX"), DTO.Core.DTOTools.GTR("五点法TCP+ZX")};
    }

    /// <summary>
    /// 用户坐标系标定方法
    /// </summary>
    public class UserCoordCalibration
    {
        /// <summary>
        /// Fills Users with 'User0' to 'User15'.
        /// </summary>
        private UserCoordCalibration()
        {
            for (int i = 0; i < 16; ++i)
            {
                Users.Add("User" + i);
            }
        }

        private static readonly UserCoordCalibration Sington = new UserCoordCalibration();
        public readonly System.Collections.Generic.List<string> Users = new List<string>();
        

        public static UserCoordCalibration Instance()
        {
            return Sington;
        }

        public static readonly List<string> Methods = new List<string> {DTO.Core.DTOTools.GTR("直接法"), DTO.Core.DTOTools.GTR("三点法"), DTO.Core.DTOTools.GTR("旋转法") };
    }

    /// <summary>
    /// 点数据剪切板
    /// </summary>
    public static class PositionItemsClipboard
    {
        /// <summary>
        /// A single static slot shared by every caller; each assignment to Data replaces the
        /// previously stored list.
        /// </summary>
        private static List<M_PosItemV19> _items;
        /// <summary>
        /// 复制的点数据位置信息，注意：复制的是引用，不是副本
        /// </summary>        
        public static List<M_PosItemV19> Data
        {
            get { return _items; }
            set { _items = value; }
        }

        /// <summary>
        /// 复制的点，是否是空；当原始数据为NULL或COUNT为0，都认为是Empty
        /// </summary>
        /// <returns></returns>
        public static bool IsEmpty()
        {
            if (_items == null) return true;
            if (_items.Count == 0) return true;
            return false;
        }
    }
}
