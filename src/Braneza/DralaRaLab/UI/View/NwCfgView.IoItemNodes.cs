using System;
using System.Collections.Generic;
using System.Linq;
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class NwCfgView
    {
        /// <summary>
        /// 根据预置的I/O项在设备节点下创建子节点
        /// </summary>
        public void CreateDevTreeNodeFormIoItem(INetworkDevice dev, List<NetPresetIoItemModel> ioItemList)
        {
            // The device node is named "<model>_<station>", as AddTreeNode names it.
            NetWorkTreeNode devNode = _netWorkTreeNodes.FirstOrDefault(n => n.Name == dev.DevModel + "_" + dev.StationNo);
            if (devNode == null || ioItemList == null)
                return;
            for (int i = 0; i < ioItemList.Count; i++)
            {
                NetWorkTreeNode newNode = new NetWorkTreeNode
                {
                    ID = Guid.NewGuid(),
                    ParentID = devNode.ID,
                    Name = ioItemList[i].Name,
                    BusMsType = BusMsType.None,
                    Number = i
                };
                _netWorkTreeNodes.Add(newNode);
                addDtRow(newNode);
            }
            updateTree();
        }
    }
}
