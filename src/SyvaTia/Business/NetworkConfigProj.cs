/*
 * Holds the ordered list of all devices on the network configuration page and serves the drawing
 * surface's requests on it. These cover adding and deleting, hit testing and selection, drawing
 * with scroll offsets, stepping through the list and copying a device to the clipboard. The first
 * CPU device found in the list acts as the hub. Adding a non-CPU device bumps its per-port station
 * count, deleting one hands its position back to it, and drawing first stretches its horizontal
 * bus to the widest device. Deletion also calls the mediator from InitMediator, so InitMediator
 * must run before any delete. A shared cursor index links GetTheFirstDev, GetNextDev, GetLastDev
 * and GetPrevDev.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyvaTia.Business
{
    /// <summary>
    /// 网络配置工程类
    /// </summary>
    public partial class NetworkConfigProj : INetworkConfigProj
    {
        #region  字段

        /// <summary>
        /// 公共接口类
        /// </summary>
        private ICommonInterface _ci;

        /// <summary>
        /// 中介对象
        /// </summary>
        private IProjectMediator _mediator;


        /// <summary>
        /// 网络配置设备的显示区域高度
        /// </summary>
        public const int DrawingPanelHeight = 1500;

        /// <summary>
        /// 网络配置设备列表
        /// </summary>
        private List<INetworkDevice> _netConfigDevList = new List<INetworkDevice>();

        /// <summary>
        /// 设备查找时候的当前索引号
        /// </summary>
        private int _nFindIndex = 0;

        #endregion

        #region  构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public NetworkConfigProj()
        {
            _ci = new CommonInterface();
        }

        public void InitMediator(IProjectMediator mediator)
        {
            _mediator = mediator;
        }

        #endregion

        #region  公共函数

        /// <summary>
        /// 获取设备的最大坐标，用户Tab的切换后，显示设备列表中所有设备
        /// </summary>
        /// <returns></returns>
        public Size GetMaxDevCoordinate()
        {
            // Returns the bottom-right extent of all devices plus margins; an empty list gives 0
            // by 0.
            Size size = new Size(0, 0);

            foreach (INetworkDevice dev in _netConfigDevList)
            {
                // The comparison uses the raw right edge, but the stored width adds
                // NetworkDeviceHorSpace, so a later device widens the result only if its edge
                // passes the padded value. A device at X 100 with width 80 sets the width to 180
                // plus the spacing. Heights get a margin of 10 the same way.
                if (size.Width < dev.DrawingDeVRect.X + dev.DrawingDeVRect.Width)
                { size.Width = dev.DrawingDeVRect.X + dev.DrawingDeVRect.Width + _ci.NetworkDeviceHorSpace; }
                if (size.Height < dev.DrawingDeVRect.Y + dev.DrawingDeVRect.Heiht)
                { size.Height = dev.DrawingDeVRect.Y + dev.DrawingDeVRect.Heiht + 10; }
            }

            return size;
        }

        /// <summary>
        /// 根据设备量的最大个数判断设备对应CPU的水平总线的长度
        /// </summary>
        private void UpdateCpuHorBusLen()
        {
            // Uses the padded width from GetMaxDevCoordinate, so the bus end includes the
            // horizontal spacing.
            int nMaxDeviceLen = GetMaxDevCoordinate().Width;
            INetworkDevice networkDev = null;
            foreach (INetworkDevice dev in _netConfigDevList)
            {
                if (dev is INetworkCpu)
                { networkDev = dev; break; }
            }

            //获取网络设备的最大坐标，如果大于等于默认设置的水平长度，则更新配置禁止的显示宽度
            if (nMaxDeviceLen > _ci.BusHorLen)
            {
                // The bus changes only when the widest device passes the default BusHorLen, and
                // only the first CPU in the list is updated.
                if (networkDev != null)
                {
                    INetworkCpu dev = networkDev as INetworkCpu;
                    if (dev != null)
                    {
                        dev.SetHorBusEndpoint(nMaxDeviceLen);
                    }
                }
            }
        }

        /// <summary>
        /// 保存网络配置信息
        /// </summary>
        public void SaveNetWorkConfiguratioin()
        {}

        /// <summary>
        /// 向工程中添加设备
        /// </summary>
        /// <param name="dev"></param>
        public void AddDev(INetworkDevice dev)
        {
            _netConfigDevList.Add(dev);
            // For the CPU itself GetInterface returns its interface and the count is skipped. For
            // any other device it returns null, IsAssignableFrom(null) is false, and the station
            // count for its attach port goes up by one.
            if (!typeof(INetworkCpu).IsAssignableFrom(dev.GetType().GetInterface("INetworkCpu")))
            { IncreaseSpecialBusStationNum(dev.AttachPortIndex); }
        }

        /// <summary>
        /// 增加对应号位端口上的站模块的个数
        /// </summary>
        private void IncreaseSpecialBusStationNum(int nPortIndex)
        {
            // Expects a CPU device to be in the list already, since its BusStationNum dictionary
            // holds the count per port index.
            INetworkCpu dev = (INetworkCpu)GetNwCpuModule();
            int nValue = 0;
            // A port seen for the first time starts at 1; otherwise the entry is replaced by its
            // value plus one, so three devices on port 2 leave BusStationNum[2] at 3.
            if (!dev.BusStationNum.TryGetValue(nPortIndex, out nValue))
            {
                nValue = 1;
                dev.BusStationNum.Add(nPortIndex, nValue);
            }
            else
            {
                nValue++;
                dev.BusStationNum.Remove(nPortIndex);
                dev.BusStationNum.Add(nPortIndex, nValue);
            }
        }

        /// <summary>
        /// 从工程中查找为选中的设备列表，并把当前后面的设备清除选中状态，以便切换中介类选择的设备
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public INetworkDevice SelectOneDev(ConfigPoint pt)
        {
            // Every device is hit-tested. When several contain pt, the last one in list order is
            // returned, and each hit clears the selection of all other devices. With no hit,
            // nothing is cleared and null comes back.
            INetworkDevice dev = null;
            foreach (INetworkDevice netD in _netConfigDevList)
            {
                if (netD.BeSelected(pt) != null)
                {
                    dev = netD.BeSelected(pt);

                    //如果有选中的设备，则将其他的设备清除选中状态
                    foreach (INetworkDevice netd in _netConfigDevList)
                    {
                        if (!netd.Equals(netD))
                        { netd.ResetDevSelState(); }
                    }
                }
            }
            return dev;
        }

        /// <summary>
        /// 从设备列表中获取选择的设备
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public INetworkDevice GetSelectedDev(ConfigPoint pt)
        {
            // Unlike SelectOneDev, this returns the first hit in list order and leaves selection
            // states untouched.
            foreach (INetworkDevice netD in _netConfigDevList)
            {
                if (netD.BeSelected(pt) != null)
                { return netD.BeSelected(pt); }
            }

            return null;
        }

        /// <summary>
        /// 获取当前选择的设备
        /// </summary>
        /// <returns></returns>
        public INetworkDevice GetCurSelectedDevice()
        {
            // Returns the first device whose Selected flag is set, or null when none is selected.
            foreach (INetworkDevice netD in _netConfigDevList)
            {
                if (netD.Selected)
                { return netD; }
            }

            return null;
        }

        /// <summary>
        /// When isMaster is true, name and stationNo are ignored and every CPU device is selected.
        /// Otherwise a device is selected only if both its model and station number match. All
        /// other devices are reset, so several matches stay selected together.
        /// </summary>
        public void SetDeviceSelected(string name, int stationNo, bool isMaster = false)
        {
            foreach (INetworkDevice item in _netConfigDevList)
            {
                if (isMaster)
                {
                    if (item is INetworkCpu)
                    {
                        item.Selected = true;
                    }
                    else
                    {
                        item.ResetDevSelState();
                    }
                }
                else
                {
                    if (item.DevModel == name && item.StationNo == stationNo)
                    {
                        item.Selected = true;
                    }
                    else
                    {
                        item.ResetDevSelState();
                    }
                }

            }
        }

        /// <summary>
        /// 更新整个工程的设备
        /// </summary>
        public void UpdateAllDev(Graphics g, int nPanelWidth, int nHorScrollPos, int nVerScrollPos)
        {
            // Stretches the CPU bus before drawing so the bus reaches the widest device.
            UpdateCpuHorBusLen();

            foreach (INetworkDevice dev in _netConfigDevList)
            {
                // The CPU is drawn at any scroll position; only the other devices go through the
                // visibility test.
                if (typeof(INetworkCpu).IsAssignableFrom(dev.GetType()))
                {
                    // Devices are shifted by the negative scroll offset only for the draw call and
                    // shifted back at once, so their stored coordinates stay in page space for hit
                    // testing and layout.
                    dev.PositionMove(new ConfigPoint(-nHorScrollPos, -nVerScrollPos));
                    dev.Draw(g);
                    dev.PositionMove(new ConfigPoint(nHorScrollPos, nVerScrollPos));
                }
                else
                {
                    // A non-CPU device is drawn only if its left edge lands inside the visible
                    // width after scrolling. X 500 with scroll 300 and panel width 400 puts the
                    // edge at 200, so it is drawn; X 250 gives -50, so it is skipped.
                    if (dev.DrawingDeVRect.X - nHorScrollPos >= 0 && (dev.DrawingDeVRect.X - nHorScrollPos) <= nPanelWidth)
                    {
                        dev.PositionMove(new ConfigPoint(-nHorScrollPos, -nVerScrollPos));
                        dev.Draw(g);
                        dev.PositionMove(new ConfigPoint(nHorScrollPos, nVerScrollPos));
                    }
                }
            }
        }

        /// <summary>
        /// 更新工程配置界面上的某个设备
        /// </summary>
        /// <param name="g"></param>
        /// <param name="selDevice"></param>
        public void UpdateOneDev(Graphics g, int nPanelWidth, int nHorScrollPos, int nVerScrollPos, INetworkDevice selDevice)
        {
            // Same visibility rule and temporary shift as UpdateAllDev, applied to the one device
            // passed in; the CPU bus length is updated first in case the layout grew.
            UpdateCpuHorBusLen();

            //绘制设备
            if ((selDevice.DrawingDeVRect.X - nHorScrollPos) >= 0 && (selDevice.DrawingDeVRect.X - nHorScrollPos) <= nPanelWidth)
            {
                selDevice.PositionMove(new ConfigPoint(-nHorScrollPos, -nVerScrollPos));
                selDevice.Draw(g);
                selDevice.PositionMove(new ConfigPoint(nHorScrollPos, nVerScrollPos));
            }
        }

        /// <summary>
        /// 移除所有的设备
        /// </summary>
        public void RemoveAllDev()
        {
            // Only the list is cleared; unlike DeleteOneDev, nothing is reported to the mediator
            // or the CPU.
            if(_netConfigDevList != null)
            { _netConfigDevList.Clear(); }
        }

        /// <summary>
        /// 获取设备列表中的第一个可用元素
        /// </summary>
        /// <returns></returns>
        public INetworkDevice GetTheFirstDev()
        {
            if (_netConfigDevList.Count == 0)
            { return null; }            
            else
            {
                // Resets the shared cursor to the start so GetNextDev continues from here; an
                // empty list leaves the cursor as it was.
                _nFindIndex = 0;
                return _netConfigDevList[_nFindIndex];
            }
        }

        /// <summary>
        /// 获取下一个设备，在此之前，必须有首次调用GetTheFirstDev()，进行
        /// 设备列表的索引初始化成第一个设备的索引号，如果没有下个设备了，则
        /// 返回Null
        /// </summary>
        /// <returns></returns>
        public INetworkDevice GetNextDev()
        {
            // At the end the cursor is held at the last index and null is returned, so repeated
            // calls keep returning null while GetPrevDev can still walk back. Adding or removing
            // devices between calls changes what the cursor points to.
            _nFindIndex++;
            if (_nFindIndex >= _netConfigDevList.Count)
            {
                _nFindIndex = _netConfigDevList.Count - 1;
                return null;
            }
            else
            { return _netConfigDevList[_nFindIndex]; }
        }

        /// <summary>
        /// 获取设备列表中最有一个可用元素，
        /// 获取完后，会自动设置索引号，可以接着
        /// 调用GetPrevDev()
        /// </summary>
        /// <returns></returns>
        public INetworkDevice GetLastDev()
        {
            // An empty list gives null, as GetTheFirstDev does.
            if (_netConfigDevList.Count == 0)
            { return null; }
            // Puts the cursor on the last index so GetPrevDev walks backward from here.
            _nFindIndex = _netConfigDevList.Count - 1;
            return _netConfigDevList[_nFindIndex];
        }

        /// <summary>
        /// 获取设备列表中的上一个元素
        /// </summary>
        /// <returns></returns>
        public INetworkDevice GetPrevDev()
        {
            // Past the start the cursor is clamped to 0 and null is returned, mirroring
            // GetNextDev.
            _nFindIndex--;
            if (_nFindIndex < 0)
            {
                _nFindIndex = 0;
                return null;
            }
            else
            { return _netConfigDevList[_nFindIndex]; }
        }

        /// <summary>
        /// 获取网络通信模块
        /// </summary>
        /// <returns></returns>
        public INetworkDevice GetNwCpuModule()
        {
            // Returns the first device implementing INetworkCpu, or null; callers in this class
            // cast the result to INetworkCpu directly.
            foreach (INetworkDevice dev in _netConfigDevList)
            {
                if (typeof(INetworkCpu).IsAssignableFrom(dev.GetType().GetInterface("INetworkCpu")))
                { return dev; }
            }

            return null;
        }

        /// <summary>
        /// 更新设备的站号
        /// </summary>
        /// <param name="curStationNo"></param>
        /// <param name="newStationNo"></param>
        public void UpdateDevStationNo(int curStationNo, int newStationNo, DevBusType devBusType)
        {
            if (_netConfigDevList != null)
            {
                foreach (INetworkDevice dev in _netConfigDevList)
                {
                    // Only devices on the given bus type change, so equal station numbers on
                    // different buses stay apart; every matching device is renumbered, not just
                    // the first.
                    if (dev.StationNo == curStationNo && dev.BusType == devBusType)
                    { dev.StationNo = newStationNo; }
                }
            }
        }

        /// <summary>
        /// 获取系统中的网络器件的集合
        /// </summary>
        /// <returns></returns>
        public List<INetworkDevice> GetNetworkDevices()
        {
            // Returns the live list, not a copy, so callers that add or remove items change this
            // project's contents and what the cursor points to.
            if (_netConfigDevList == null)
            { return null; }
            else
            { return _netConfigDevList; }
        }

        /// <summary>
        /// 交换设备在不同位置上的接口索引
        /// </summary>
        /// <param name="nOldPortIndex"></param>
        /// <param name="nNewPortIndex"></param>
        public void ExchangeDevicePortIndex(int nOldPortIndex, int nNewPortIndex)
        {
            // The CPU swaps its own per-port data first; the attached devices are then swapped in
            // three passes.
            INetworkCpu networkCpu = (INetworkCpu)GetNwCpuModule();
            networkCpu.ExchangeDevicePortIndex(nOldPortIndex, nNewPortIndex);

            // The swap goes through a temporary index so the two groups do not merge. With old 1
            // and new 2, devices on 1 move to 9999, devices on 2 move to 1, then devices on 9999
            // move to 2. This relies on no device already having 9999 as its attach index.
            int nTempIndex = 9999;
            foreach (INetworkDevice dev in _netConfigDevList)
            {
                if (!typeof(INetworkCpu).IsAssignableFrom(dev.GetType()))
                {
                    //将原来的位置上的端口上的设备的索引更新成新的索引号
                    if (dev.AttachPortIndex == nOldPortIndex)
                    { dev.AttachPortIndex = nTempIndex; }
                }
            }

            foreach (INetworkDevice dev in _netConfigDevList)
            {
                //将新的位置上的端口上的设备的索引更新成老的所以号
                if (!typeof(INetworkCpu).IsAssignableFrom(dev.GetType()))
                {
                    if (dev.AttachPortIndex == nNewPortIndex)
                    { dev.AttachPortIndex = nOldPortIndex; }
                }
            }
            foreach (INetworkDevice dev in _netConfigDevList)
            {
                if (!typeof(INetworkCpu).IsAssignableFrom(dev.GetType()))
                {                    
                    //将新的位置上的端口上的设备的索引更新成老的所以号
                    if (dev.AttachPortIndex == nTempIndex)
                    { dev.AttachPortIndex = nNewPortIndex; }
                }
            }
        }

        /// <summary>
        /// 设置设备的绘制比例
        /// </summary>
        public void SetDeviceDrawingScale()
        {
            foreach (INetworkDevice dev in _netConfigDevList)
            {
                dev.SetDeviceDrawingScale();
            }
        }

        /// <summary>
        /// 通过唯一编号，在系统中查找相应的设备
        /// </summary>
        /// <param name="devGuid"></param>
        /// <returns></returns>
        public INetworkDevice FindSpecialDevice(Guid devGuid)
        {
            if (devGuid.Equals(Guid.Empty))
            { return null; }
            else
            {
                // Matches on the device identification Guid and returns the first device found, or
                // null.
                foreach (INetworkDevice dev in _netConfigDevList)
                {
                    if (dev.DevIdentification.DevGuid.Equals(devGuid))
                    {
                        return dev;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 创建设备的粘贴内存数据流
        /// </summary>
        public void CreatePasteFileStream()
        {
            INetworkDevice devSelected = GetCurSelectedDevice();
            // Nothing is copied when no device is selected or the selected one is the CPU.
            if (devSelected == null || devSelected.HardwareDev.DEVTYPE == HwDevType.HDV_CPU)
            { return; }
            try
            {
                DeviceCopiedInformation devCopiedInfo = new DeviceCopiedInformation();
                devCopiedInfo.ConifgDeviceType = ConfigType.CT_NW;
                // Maps the bus type to the hardware type of the device to paste. Bus types without
                // a case leave DeviceType at whatever DeviceCopiedInformation holds by default.
                switch (devSelected.BusType)
                {
                    case DevBusType.DBT_CANOPEN:
                        devCopiedInfo.DeviceType = HwDevType.HDV_CANOPEN_MODULE; break;
                    case DevBusType.DBT_DP:
                        devCopiedInfo.DeviceType = HwDevType.HDV_DP_MODULE; break;
                    case DevBusType.DBT_MODBUS:
                        devCopiedInfo.DeviceType = HwDevType.HDV_MODBUS_MODULE; break;
                    case DevBusType.DBT_MODBUS_TCP:
                        devCopiedInfo.DeviceType = HwDevType.HDV_MODBUS_TCP; break;
                    case DevBusType.DBT_ETHERCAT:
                        devCopiedInfo.DeviceType = HwDevType.HDV_ETHERCAT_MODULE; break;
                    case DevBusType.DBT_FREE_PROTOCOL:
                        devCopiedInfo.DeviceType = HwDevType.HDV_FREE_PROTOCOL; break;
                    case DevBusType.DBT_IRLINK:
                        devCopiedInfo.DeviceType = HwDevType.HDV_IRLINK_MODULE; break;
                }
                devCopiedInfo.ParentDeviceType = HwDevType.HDV_CPU;
                devCopiedInfo.IsEmptyRack = false;
                // The format is named after the IDeviceCopiedInformation interface's full name, so
                // pasting code must look it up by that name. The false arguments turn off
                // auto-conversion and keep the data from staying on the clipboard after the
                // application exits.
                DataFormats.Format newFormat2 = DataFormats.GetFormat(typeof(IDeviceCopiedInformation).FullName);

                IDataObject data = new DataObject();
                data.SetData(newFormat2.Name, false, devCopiedInfo);
                Clipboard.SetDataObject(data, false);
            }
            catch (Exception ex)
            {
                // Any failure while building or placing the clipboard data ends the method without
                // copying anything.
                string sErr = ex.Message;
            }
        }

        /// <summary>
        /// 绘制一个特殊的项目设备，并绘制到当前图形上，通常是在界面上选择器件后，
        /// 显示一个反白功能
        /// </summary>
        /// <param name="device"></param>
        /// <param name="g"></param>
        public void DrawSpecialDevice(INetworkDevice device, Graphics g)
        {
            // Draws the device only if it is in this list, at its stored coordinates with no
            // scroll offset applied.
            foreach (INetworkDevice dev in _netConfigDevList)
            {
                if (dev.Equals(device))
                {
                    dev.Draw(g);
                    break;
                }
            }
        }

        /// <summary>
        /// 删除项目中的某个设备
        /// </summary>
        /// <param name="delDev"></param>
        public void DeleteOneDev(INetworkDevice delDev)
        {
            // Bus and port devices belong to the drawing built around the CPU and are never
            // deleted through this method.
            if (typeof(INetworkBus).IsAssignableFrom(delDev.GetType().GetInterface("INetworkBus")) ||
                typeof(INetworkPort).IsAssignableFrom(delDev.GetType().GetInterface("INetworkPort")))
            { return; }

            //获取设备左上角的位置坐标
            ConfigPoint pt = new ConfigPoint();
            INetworkCpu networkCpu = (INetworkCpu)GetNwCpuModule();
            // The info block's top-left corner is given back to the CPU as a free position on the
            // same port. This requires GetDevInfoBlock to return a device.
            pt.X = delDev.GetDevInfoBlock().DrawingDeVRect.X;
            pt.Y = delDev.GetDevInfoBlock().DrawingDeVRect.Y;

            foreach (INetworkDevice curDev in _netConfigDevList)
            {
                if (curDev.Equals(delDev))
                {
                    networkCpu.AddFreePos(delDev.AttachPortIndex, pt);
                    break;
                }
            }

            //实际的删除在路局余项目中已经删除的结构中
            for (int i = 0; i < _netConfigDevList.Count; i++)
            {
                // Compares references here, where the loop above used Equals, and stops at the
                // first match.
                if (_netConfigDevList[i] == delDev)
                {
                    //增加canOpen的特殊判断，当站号为重复为，删除canopen是不用去刷新站号
                    if (!(typeof(INetworkDp).IsAssignableFrom(_netConfigDevList[i].GetType()) || typeof(INetworkCanOpen).IsAssignableFrom(_netConfigDevList[i].GetType())))
                    {
                        // Station numbers are released through the mediator for every type except
                        // DP and CANopen, whose station numbers may repeat. The object id is
                        // released for all types. Both calls read the item's fields, so they must
                        // come before it leaves the list.
                        _mediator.RemoveStationNo(_netConfigDevList[i].AttachPortIndex, _netConfigDevList[i].StationNo);
                    }
                    _mediator.RemoveDeviceObjectId(_netConfigDevList[i].AttachPortIndex, _netConfigDevList[i].DeviceObjectId);
                    _netConfigDevList.Remove(_netConfigDevList[i]);
                    break;
                }
            }
        }

        /// <summary>
        /// 工程中所有的设备重置选中状态
        /// </summary>
        public void ResetDevSelState()
        {
            foreach (INetworkDevice dev in _netConfigDevList)
            { dev.ResetDevSelState(); }
        }

        /// <summary>
        /// 刷新显示
        /// </summary>
        public void RefreshNwTopology()
        {
            // Does nothing until InitMediator has been called.
            if (_mediator != null)
            { _mediator.RefreshNwTopology(); }
        }

        /// <summary>
        /// 删除一个特殊的总线
        /// </summary>
        public void RemoveSpecialFieldBus(DevBusType busType, int nPortIndex)
        {
            // Walks the list with the shared cursor and restarts from the first device after each
            // deletion, because removal shifts the indexes; N matching devices mean up to N+1
            // passes.
            INetworkDevice dev = GetTheFirstDev();
            while (dev != null)
            {
                // Because of the restarts, the CPU's RemoveSpecialFieldBus is called once per
                // pass, while each matching attached device is deleted once through DeleteOneDev.
                if (typeof(INetworkCpu).IsAssignableFrom(dev.GetType().GetInterface("INetworkCpu")))
                {
                    ((INetworkCpu)dev).RemoveSpecialFieldBus(busType, nPortIndex);
                }
                else
                {
                    if (dev.BusType == busType && dev.AttachPortIndex == nPortIndex)
                    {
                        DeleteOneDev(dev);
                        dev = GetTheFirstDev();
                        continue;
                    }
                }
                //移动到下一个设备，继续查找
                dev = GetNextDev();
            }
        }
        /// <summary>
        /// 查找当前工程中是否有相同类型的总线设备
        /// </summary>
        /// <param name="busType"></param>
        /// <returns></returns>
        public bool FindSpecialBusTypeDev(DevBusType busType)
        {
            // True as soon as any device in the list, the CPU included, has this bus type.
            foreach (INetworkDevice dev in _netConfigDevList)
            {
                if (dev.BusType == busType)
                { return true; }
            }
            return false;
        }
        #endregion

        #region 待确认的函数
        /// <summary>
        /// 配置工程的显示高度变化，目前出现了滚动条需要实时更新状态
        /// </summary>
        int INetworkConfigProj.DrawPanelHeiht
        {
            get
            {
                // Fixed height, independent of how many devices the list holds.
                return DrawingPanelHeight;
            }
        }
        #endregion

        /// <summary>
        /// 设置当前工程中选中设备的状态
        /// </summary>
        /// <param name="status"></param>
        public void SetDevStatus(int status)
        {
            // Every selected device gets the status, which can be more than one after
            // SetDeviceSelected.
            foreach (INetworkDevice item in _netConfigDevList)
            {
                if (item.Selected)
                    item.DevStatus = status;
            }
        }
    }
}
