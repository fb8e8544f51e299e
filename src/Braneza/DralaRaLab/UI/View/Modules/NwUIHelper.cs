/*
 * Reads the station number of the slave device behind a tree list's focused node, and returns -1
 * when nothing is focused or the node's "Tag" value is not a SlaveDeviceCustomInfo.
 */
using Braneza.DralaRaLab.UI.View;
using Braneza.DralaRaLab.UI.Presenter;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using Braneza.DralaRaLab.DTO.Core;
using DevExpress.XtraTreeList.Nodes;
using System.Data;
using Braneza.DralaRaLab.DTO;
using SyvaTia.Model;
using DralaRa.Util;

namespace Braneza.DralaRaLab.UI.View.Modules
{
    public class NwUIHelper
    {
        /// <summary>
        /// 获取设备节点Id
        /// </summary>

        public static int GetNodeIdByTreeList(TreeList treeList)
        {
            var node = treeList.FocusedNode;
            if (node == null)
                return -1;

            // The node's "Tag" column value holds the device info object.
            var tag = node.GetValue("Tag");

            if (tag == null)
                return -1;

            if (tag is SlaveDeviceCustomInfo slaveInfo)
            {
                // The station number is returned as stored, without any range check.
                return slaveInfo.StationNo;
            }

            // Any other non-null tag type also gives -1.
            return -1;
        }
    }
}
