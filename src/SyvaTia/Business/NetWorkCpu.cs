/*
 * Models a CPU on the network configuration canvas as a group device whose ports, buses and info
 * block live in _devList, and forwards moving, drawing, selection reset and scale mapping to each
 * of them. Its drawing rectangle is derived from the info block when that block is added, and port
 * hit areas are spread evenly along the bottom of that rectangle. For each port index it keeps, in
 * drawing coordinates, the next start point for communication modules and a list of freed
 * positions, plus an int value. Each method here that edits those drawing maps then rebuilds their
 * normal-spec Src copies, and swapping two ports exchanges all three per-port entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyvaTia.Model;
using SyvaTia.IBusiness;

namespace SyvaTia.Business {
    public class NetworkCpu : NetWorkDevBase, INetworkCpu {
        /// <summary>
        /// Child devices owned by this CPU, in insertion order; the order decides which child wins
        /// in GetDevInfoBlock and in the hit tests of BeSelected.
        /// </summary>
        private List<INetworkDevice> _devList = null;
        /// <summary>
        /// Int value per port index. ExchangeSlaveStationCounts moves it together with the port.
        /// </summary>
        Dictionary<int, int> _busStationNum = new Dictionary<int, int>();
        /// <summary>
        /// Next free module start point per port index, in drawing coordinates.
        /// GetCommModuleStartPoint advances it, and _moduleStartPoint is rebuilt from it.
        /// </summary>
        Dictionary<int, ConfigPoint> _drawingModuleStartPoint = new Dictionary<int, ConfigPoint>();

        /// <summary>
        /// Normal-spec copy of _drawingModuleStartPoint. ConvertToNormalStartPoint clears and
        /// refills it, so anything written here through the setter is lost on the next conversion.
        /// </summary>
        Dictionary<int, ConfigPoint> _moduleStartPoint = new Dictionary<int, ConfigPoint>();


        public List<INetworkDevice> DevList {
            get {
                return _devList;
            }
        }

        public Dictionary<int, int> BusStationNum {
            get {
                return _busStationNum;
            }
            set {
                _busStationNum = value;
            }
        }

        public Dictionary<int, ConfigPoint> DrawingModuleStartPoint {
            get {
                return _drawingModuleStartPoint;
            }
            set {
                _drawingModuleStartPoint = value;
            }
        }

        /// <summary>
        /// Freed module positions per port index, in drawing coordinates. GetCommModuleStartPoint
        /// uses one of these before it advances the port's start point.
        /// </summary>
        Dictionary<int, List<ConfigPoint>> _drawingDeletePos = new Dictionary<int, List<ConfigPoint>>();

        public Dictionary<int, List<ConfigPoint>> DrawingDeletePos {
            get {
                return _drawingDeletePos;
            }
            set {
                _drawingDeletePos = value;
            }
        }

        public Dictionary<int, ConfigPoint> SrcModuleStartPoint {
            get {
                return _moduleStartPoint;
            }
            set {
                _moduleStartPoint = value;
            }
        }

        /// <summary>
        /// Normal-spec copy of _drawingDeletePos. ConvertToNormalDeletePoint rebuilds it from
        /// scratch after each edit.
        /// </summary>
        Dictionary<int, List<ConfigPoint>> _deletePos = new Dictionary<int, List<ConfigPoint>>();

        public Dictionary<int, List<ConfigPoint>> SrcDeletePos {
            get {
                return _deletePos;
            }
            set {
                _deletePos = value;
            }
        }

        public NetworkCpu() {
            _devList = new List<INetworkDevice>();
        }

        /// <summary>
        /// Starts with a zero rectangle and passes -1 for both the port index and the port number.
        /// The real rectangle is set later by AddDev, once the info block arrives. Setting
        /// _bIsGroupDev makes selection reset and hit testing recurse into the children.
        /// </summary>
        public NetworkCpu(HdWareDevBase cpu, string sDevType, DeviceIdentification di)
            : base(new ConfigRect(0, 0, 0, 0), sDevType, -1, cpu, -1) {
            _hwConfigDev = cpu;
            _devList = new List<INetworkDevice>();
            _bIsGroupDev = true;
            _deviceIdentification = di;
        }

        /// <summary>
        /// Shifts its own drawing rectangle and every child by the same offset, so ports and buses
        /// keep their places relative to the CPU.
        /// </summary>
        public override void PositionMove(ConfigPoint offsetPt) {
            base.PositionMove(offsetPt);
            foreach (NetWorkDevBase dev in _devList) {
                dev.PositionMove(offsetPt);
            }
        }

        /// <summary>
        /// Paint order: the selection fill goes underneath, then the children are drawn, then the
        /// CPU's own graphic, if any, goes on top.
        /// </summary>
        public override void Draw(Graphics g) {
            if (_bSelected) {
                using (SolidBrush solidBkColor = new SolidBrush(NetWorkDevBase.DEV_SEL_COLOR))
                    g.FillRectangle(solidBkColor, DrawingDeVRect.X, DrawingDeVRect.Y, DrawingDeVRect.Width, DrawingDeVRect.Heiht);
            }
            foreach (NetWorkDevBase dev in _devList) {
                dev.Draw(g);
            }
            base.Draw(g);
        }

        public override void AddDev(INetworkDevice dev) {
            if (dev == null) return;
            _devList.Add(dev);
            // The CPU rectangle is built around the info block's normal-spec rectangle. It starts
            // 2 units to the left and is 4 units wider than the CPU size. Its height adds the port
            // connector length and the port height, so the ports hanging below the block fall
            // inside it.
            if (typeof(NwDevInfoBlock).IsAssignableFrom(dev.GetType())) {
                _drawingDevRect = new ConfigRect(dev.DeVRect.X - 2, dev.DeVRect.Y, _ci.NetworkCpuSize.Width + 4, _ci.NetworkCpuSize.Height + _ci.PortConnectorLen + _ci.NetworkPortSize.Height);
            }
            // The normal rectangle is re-cloned after every add, even when the added device is not
            // an info block.
            if (_drawingDevRect != null) {
                _devRect = _drawingDevRect.ObjectClone();
            }
        }

        public override void ResetDevSelState() {
            if (_bIsGroupDev) {
                foreach (NetWorkDevBase dev in _devList) {
                    dev.ResetDevSelState();
                }
            }
            Selected = false;
        }

        /// <summary>
        /// Children are tested first so that a port or bus lying inside the CPU area wins over the
        /// CPU itself. Only exact NetworkDevPort and NetworkBus types are hit-tested; a click on
        /// any other child falls through to the CPU rectangle. A hit clears every selection before
        /// it marks the new one. Returns null when nothing is hit or the device is not a group.
        /// </summary>
        public override INetworkDevice BeSelected(ConfigPoint pt) {
            NetWorkDevBase selDev = null;
            if (_bIsGroupDev) {
                foreach (NetWorkDevBase dev in _devList) {
                    if (dev.GetType().Equals(typeof(NetworkDevPort)) || dev.GetType().Equals(typeof(NetworkBus))) {

                        if (dev.BeSelected(pt) != null) {
                            ResetDevSelState();
                            dev.Selected = true;
                            selDev = dev;
                            return selDev;
                        }
                    }
                }
                // 选择的是CPU本身
                if (pt.X >= DrawingDeVRect.X && pt.X <= DrawingDeVRect.X + DrawingDeVRect.Width && pt.Y >= DrawingDeVRect.Y && pt.Y <= DrawingDeVRect.Y + DrawingDeVRect.Heiht) {
                    ResetDevSelState();
                    Selected = true;
                    selDev = this;
                    return selDev;
                }
            }
            return selDev;
        }

        /// <summary>
        /// 目前返回第一个控制器管理块
        /// </summary>
        /// <returns></returns>
        public override INetworkDevice GetDevInfoBlock() {
            // The match is on the exact type, so a subclass of NwDevInfoBlock is not returned.
            foreach (INetworkDevice dev in _devList) {
                if (dev.GetType().Equals(typeof(NwDevInfoBlock)))
                    return dev;
            }
            return null;
        }

        /// <summary>
        /// Maps its own rectangle, then every child's, from drawing coordinates back to normal
        /// spec.
        /// </summary>
        public override void DrawingScaleMappingToNormalSpec() {
            base.DrawingScaleMappingToNormalSpec();
            foreach (INetworkDevice dev in _devList) {
                dev.DrawingScaleMappingToNormalSpec();
            }
        }

        /// <summary>
        /// 指定的坐标是否是一个可以连接总线的端口，同时获得吸附的矩形区域
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="suitableRect"></param>
        /// <returns></returns>
        public bool IsPortArea(int nOldIndex, ConfigPoint pt, out Rectangle suitableRect, out int nIndex) {
            bool isPort = false;
            // The port size is converted to drawing scale by putting a scale transform on the
            // shared Graphics and mapping one point from world to page space. With scale 2, a 10x8
            // port becomes 20x16. ResetTransform then leaves the shared Graphics with an identity
            // transform.
            Size size = _ci.NetworkPortSize;
            Graphics g = CommonInterface.GraphicsInstance;
            IGraphicDrawing gDrawing = new GraphicDrawing();
            g.ScaleTransform(gDrawing.NetworkDrawingScale, gDrawing.NetworkDrawingScale);
            Point[] pts = new Point[] { new Point(_ci.NetworkPortSize.Width, _ci.NetworkPortSize.Height) };
            g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, pts);
            size.Width = pts[0].X;
            size.Height = pts[0].Y;
            g.ResetTransform();

            ICpuModule cpu = (ICpuModule)GetRefHwDev();
            // The last two entries of PortUseInfoArray are not counted as bus ports.
            int nPortCount = cpu.PortUseInfoArray.Length - 2;
            Rectangle rect;
            ConfigRect devInfo = GetDevInfoBlock().DrawingDeVRect;
            nIndex = 0;
            suitableRect = new Rectangle(0, 0, 0, 0);
            // Ports sit at equal spacing across the info block width and at the bottom edge of the
            // CPU rectangle. With devInfo.X 100, Width 300 and two ports, the spacing is 300/3 =
            // 100, so port 0 is centred at X 200 and port 1 at X 300. The port at nOldIndex is
            // skipped, so a bus cannot snap back to the port it came from.
            for (int nPort = 0; nPort < nPortCount; nPort++) {
                rect = new Rectangle(devInfo.X + (devInfo.Width / (nPortCount + 1)) * (nPort + 1) - (size.Width / 2), DrawingDeVRect.Y + DrawingDeVRect.Heiht - size.Height, size.Width, size.Height);
                if (pt.X >= rect.X && pt.X <= rect.X + rect.Width && pt.Y >= rect.Y && pt.Y <= rect.Y + rect.Height && nPort != nOldIndex) {
                    suitableRect = rect;
                    nIndex = nPort;
                    return true;
                }
            }
            return isPort;
        }

        /// <summary>
        /// True when any PortUseInfo entry matches all three of bus type, port number and
        /// communication mode. Returns false when no hardware device is attached.
        /// </summary>
        public bool InternalDeviceCreated(DevBusType busType, int nPortNo, CommunicationMode cMode) {
            if (HardwareDev == null) return false;
            ICpuModule cpu = HardwareDev as ICpuModule;
            foreach (PortUseInfo portUseInfo in cpu.PortUseInfoArray) {
                if (portUseInfo._currentBusDes.BusType == busType && portUseInfo._nPortNo == nPortNo && portUseInfo._currentBusDes.CurrentCommMode == cMode)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only buses flagged HorCpuBus are changed. Their drawing end point gets the new X and
        /// keeps its Y, and the bus is then mapped back to normal spec.
        /// </summary>
        public void SetHorBusEndpoint(int nXpoint) {
            foreach (NetWorkDevBase dev in _devList) {
                if (dev.GetType().Equals(typeof(NetworkBus)) && ((NetworkBus)dev).HorCpuBus) {
                    ConfigPoint pnt = ((NetworkBus)dev).BusDrawingEndPnt;
                    ((NetworkBus)dev).BusDrawingEndPnt = new ConfigPoint(nXpoint, pnt.Y);
                    dev.DrawingScaleMappingToNormalSpec();
                }
            }
        }

        /// <summary>
        /// These three button methods pass straight to the info block, cast to NwDevInfoBlock.
        /// </summary>
        public void SwitchToDownButtonState() {
            ((NwDevInfoBlock)GetDevInfoBlock()).SwtichToDownButtonState();
        }

        public void SwitchToUpButtonState() {
            ((NwDevInfoBlock)GetDevInfoBlock()).SwitchToUpButtonState();
        }

        public void RmoveButton() {
            ((NwDevInfoBlock)GetDevInfoBlock()).RmoveButton();
        }

        /// <summary>
        /// 将图形间距的起始点转换成标准标准规格对应的点
        /// </summary>
        public void ConvertToNormalStartPoint() {
            // The map is cleared first so that ports no longer present in the drawing map also
            // disappear from the normal-spec map. A copy of each drawing point is passed to the
            // conversion.
            _moduleStartPoint.Clear();
            foreach (int port in _drawingModuleStartPoint.Keys) {
                ConfigPoint drawingPoint = null;
                _drawingModuleStartPoint.TryGetValue(port, out drawingPoint);
                if (drawingPoint == null) continue;
                ConfigPoint normalPoint = _ci.ConvertToNormalSpec(new ConfigPoint(drawingPoint.X, drawingPoint.Y), ConfigType.CT_NW);
                _moduleStartPoint.Add(port, normalPoint);
            }
        }

        /// <summary>
        /// 获得网络模块的起始点
        /// </summary>
        /// <param name="nPortIndex">端口索引</param>
        /// <returns></returns>
        public ConfigPoint GetCommModuleStartPoint(int nPortIndex) {
            // A freed slot is used before the port's running start point advances. With a start X
            // of 40, a device width of 60 and a horizontal space of 20, the call returns X 40 and
            // stores 120 for the next call. The point returned is the previous object; a new one
            // is stored in its place.
            ICommonInterface ici = new CommonInterface();
            ConfigPoint pnt;
            if (GetFreePos(nPortIndex, out pnt)) {//获得因模块而产生的空闲的位点信息
                DeleteFreePos(nPortIndex, pnt);//找到required的最优空位点后，从freePos列表里删除，
                return pnt;
            } else {
                DrawingModuleStartPoint.TryGetValue(nPortIndex, out pnt);//获得端口起始点
                int nPortStartX = pnt.X;
                DrawingModuleStartPoint.Remove(nPortIndex);
                nPortStartX += _ci.NetworkDevSize.Width + _ci.NetworkDeviceHorSpace;
                DrawingModuleStartPoint.Add(nPortIndex, new ConfigPoint(nPortStartX, pnt.Y));
                ConvertToNormalStartPoint();
                return pnt;
            }
        }

        /// <summary>
        /// 将一个空闲的点位添加到一个链表中
        /// 一旦添加到链表中，下一次获取时优先获取此位置
        /// </summary>
        /// <param name="nPortIndex"></param>
        /// <param name="pt"></param>
        public void AddFreePos(int nPortIndex, ConfigPoint pt) {
            // The same list is appended to and stored again under the port, then the normal-spec
            // copy is rebuilt.
            List<ConfigPoint> freePos;
            _drawingDeletePos.TryGetValue(nPortIndex, out freePos);//获得因模块而产生的空闲的位点信息
            if (freePos == null)
                freePos = new List<ConfigPoint>();
            freePos.Add(pt);
            _drawingDeletePos.Remove(nPortIndex);
            _drawingDeletePos.Add(nPortIndex, freePos);
            ConvertToNormalDeletePoint();
        }

        public void DeleteFreePos(int nPortIndex, ConfigPoint pt) {
            List<ConfigPoint> freePos = new List<ConfigPoint>();
            _drawingDeletePos.TryGetValue(nPortIndex, out freePos);//获得因模块而产生的空闲的位点信息
            _drawingDeletePos.Remove(nPortIndex);
            // Only the first entry that Equals pt is removed; any other equal entries remain.
            for (int i = 0; i < freePos.Count; i++) {
                if (pt.Equals(freePos[i])) {
                    freePos.Remove(freePos[i]);
                    break;
                }
            }
            _drawingDeletePos.Add(nPortIndex, freePos);
            ConvertToNormalDeletePoint();
        }

        /// <summary>
        /// Picks the entry with the smallest X, so slots are reused from left to right; when X
        /// values are equal, the earliest entry is kept. Returns false when the port has no list or
        /// its list is empty.
        /// </summary>
        public bool GetFreePos(int nPortIndex, out ConfigPoint pt) {
            pt = new ConfigPoint();
            List<ConfigPoint> freePos = new List<ConfigPoint>();
            _drawingDeletePos.TryGetValue(nPortIndex, out freePos);//获得因模块而产生的空闲的位点信息
            if (freePos == null) return false;
            if (freePos.Count == 0) {
                pt.X = 0; pt.Y = 0;
                return false;
            }
            ConfigPoint optPnt = freePos[0];
            foreach (ConfigPoint p in freePos) {
                if (p.X < optPnt.X) optPnt = p;
            }
            pt = optPnt;
            return true;
        }

        public void RemoveSpecialFieldBus(DevBusType busType, int nPortIndex) {
            // After each removal the index is reset to -1, so the scan starts over from the front
            // and no entry shifted by the removal is missed.
            for (int i = 0; i < _devList.Count; i++) {
                if (_devList[i].BusType == busType && _devList[i].AttachPortIndex == nPortIndex) {
                    _devList.Remove(_devList[i]);
                    i = -1;
                }
            }
        }

        /// <summary>
        /// A device matches only when both its bus type and its attached port index match.
        /// </summary>
        public bool ContainSpeccialBus(DevBusType busType, int nPortIndex) {
            foreach (INetworkDevice dev in _devList) {
                if (dev.BusType == busType & dev.AttachPortIndex == nPortIndex) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Swaps the freed positions, the module start points and the int values between the two
        /// port indices. Devices in _devList and their AttachPortIndex are not touched here.
        /// </summary>
        public void PortReferenceExchange(int nPortIndexFst, int nPortIndexSec) {
            ExchangeModuleFreePos(nPortIndexFst, nPortIndexSec);
            ExchangeMoudleStartPoint(nPortIndexFst, nPortIndexSec);
            ExchangeSlaveStationCounts(nPortIndexFst, nPortIndexSec);
        }

        public void ExchangeDevicePortIndex(int nOldPortIndex, int nNewPortIndex) {
        }

        // Cursor of GetTheFirstDev/GetNextDev/GetLastDev/GetPrevDev over the CPU's own devices
        // (ports, buses, info block), as in NetworkConfigProj.
        private int _nFindIndex;

        public bool IsCpuPort(INetworkDevice port) {
            // True only for a device of the exact type NetworkDevPort that is also in this CPU's
            // own list.
            return port != null && port.GetType().Equals(typeof(NetworkDevPort)) && _devList.Contains(port);
        }

        /// <summary>
        /// On an empty list this returns null without resetting the cursor.
        /// </summary>
        public INetworkDevice GetTheFirstDev() {
            if (_devList.Count == 0) return null;
            _nFindIndex = 0;
            return _devList[_nFindIndex];
        }

        /// <summary>
        /// Past the end, the cursor is clamped to the last index and null is returned; every
        /// further call also returns null.
        /// </summary>
        public INetworkDevice GetNextDev() {
            _nFindIndex++;
            if (_nFindIndex >= _devList.Count) {
                _nFindIndex = _devList.Count - 1;
                return null;
            }
            return _devList[_nFindIndex];
        }

        /// <summary>
        /// Positions the cursor on the last device for backward iteration. Returns null when the
        /// list is empty.
        /// </summary>
        public INetworkDevice GetLastDev() {
            _nFindIndex = _devList.Count - 1;
            return _nFindIndex < 0 ? null : _devList[_nFindIndex];
        }

        /// <summary>
        /// Before the start, the cursor is clamped to 0 and null is returned.
        /// </summary>
        public INetworkDevice GetPrevDev() {
            _nFindIndex--;
            if (_nFindIndex < 0) {
                _nFindIndex = 0;
                return null;
            }
            return _devList[_nFindIndex];
        }

        /// <summary>
        /// Moves the buses hung on port nOldPortIndex by nHorOffset and attaches them to the port
        /// nIndexOffset places further on (NwDevSelectTool.BusMove).
        /// </summary>
        public void MoveBusPosition(int nOldPortIndex, int nHorOffset, int nIndexOffset) {
            // Only exact NetworkBus devices are moved, and only along X.
            foreach (NetWorkDevBase dev in _devList) {
                if (dev.GetType().Equals(typeof(NetworkBus)) && dev.AttachPortIndex == nOldPortIndex) {
                    dev.PositionMove(new ConfigPoint(nHorOffset, 0));
                    dev.AttachPortIndex = nOldPortIndex + nIndexOffset;
                }
            }
        }

        /// <summary>
        /// True when the point falls on the up/down button drawn at the info block's top-right
        /// corner (15x20, just above the block; see NwDevInfoBlock).
        /// </summary>
        public bool SelectButton(ConfigPoint pt) {
            INetworkDevice block = GetDevInfoBlock();
            // A missing block or a null point means no hit. The comparisons include the edges.
            if (block == null || pt == null) return false;
            ConfigRect r = ((NetWorkDevBase)block).DrawingDeVRect;
            return pt.X >= r.X + r.Width - 15 && pt.X <= r.X + r.Width && pt.Y >= r.Y - 20 && pt.Y <= r.Y;
        }

        /// <summary>
        /// Each list is deep-cloned before the swap, so the Y adjustment below does not change the
        /// point objects in the original lists. Moving from port b to port a shifts Y by (a - b) *
        /// BusVerSapace. For ports 1 and 3 with a spacing of 30, points now under port 1 move by
        /// -60 and points under port 3 move by +60. A port without a list ends up without an entry.
        /// </summary>
        private void ExchangeModuleFreePos(int nPortIndexFst, int nPortIndexSec) {
            List<ConfigPoint> modulePosPortFst = null;
            List<ConfigPoint> modulePosPortSec = null;
            _drawingDeletePos.TryGetValue(nPortIndexFst, out modulePosPortFst);
            _drawingDeletePos.TryGetValue(nPortIndexSec, out modulePosPortSec);
            if (modulePosPortFst == null && modulePosPortSec == null) {
                return;
            }
            List<ConfigPoint> cloneFst = null;
            List<ConfigPoint> cloneSec = null;
            if (modulePosPortFst != null) {
                cloneFst = new List<ConfigPoint>();
                foreach (ConfigPoint pt in modulePosPortFst) {
                    ConfigPoint newPt = pt.ObjectClone();
                    cloneFst.Add(newPt);
                }
            }
            if (modulePosPortSec != null) {
                cloneSec = new List<ConfigPoint>();
                foreach (ConfigPoint pt in modulePosPortSec) {
                    ConfigPoint newPt = pt.ObjectClone();
                    cloneSec.Add(newPt);
                }
            }
            _drawingDeletePos.Remove(nPortIndexFst);
            _drawingDeletePos.Remove(nPortIndexSec);
            if (cloneSec != null)
                _drawingDeletePos.Add(nPortIndexFst, cloneSec);
            if (cloneFst != null)
                _drawingDeletePos.Add(nPortIndexSec, cloneFst);
            List<ConfigPoint> listDrawingPosNew;
            DrawingDeletePos.TryGetValue(nPortIndexFst, out listDrawingPosNew);
            if (listDrawingPosNew != null) {
                for (int pos = 0; pos < listDrawingPosNew.Count; pos++) {
                    listDrawingPosNew[pos].Y += (nPortIndexFst - nPortIndexSec) * _ci.BusVerSapace;
                }
            }
            List<ConfigPoint> listDrawingPosOld;
            DrawingDeletePos.TryGetValue(nPortIndexSec, out listDrawingPosOld);
            if (listDrawingPosOld != null) {
                for (int pos = 0; pos < listDrawingPosOld.Count; pos++) {
                    listDrawingPosOld[pos].Y += (nPortIndexSec-nPortIndexFst) * _ci.BusVerSapace;
                }
            }
            ConvertToNormalDeletePoint();
        }

        /// <summary>
        /// 交换端口的模块起始点
        /// </summary>
        /// <param name="nPortIndexFst">端口1</param>
        /// <param name="nPortIndexSec">端口2</param>
        private void ExchangeMoudleStartPoint(int nPortIndexFst, int nPortIndexSec) {
            // Works like ExchangeModuleFreePos but on single start points. The cloned points are
            // swapped, shifted in Y by the index distance times BusVerSapace, and then converted
            // to normal spec.
            ConfigPoint moduleStrPntFst = null;
            ConfigPoint moduleStrPntSec = null;
            _drawingModuleStartPoint.TryGetValue(nPortIndexFst, out moduleStrPntFst);//交换端口模块起始点
            _drawingModuleStartPoint.TryGetValue(nPortIndexSec, out moduleStrPntSec);
            if (moduleStrPntFst == null && moduleStrPntSec == null) return;
            ConfigPoint cloneFst = null;
            ConfigPoint cloneSec = null;
            if (moduleStrPntFst != null) {
                cloneFst = new ConfigPoint();
                cloneFst = moduleStrPntFst.ObjectClone();
            }
            if (moduleStrPntSec != null) {
                cloneSec = new ConfigPoint();
                cloneSec = moduleStrPntSec.ObjectClone();
            }
            _drawingModuleStartPoint.Remove(nPortIndexFst);
            _drawingModuleStartPoint.Remove(nPortIndexSec);
            if (cloneSec != null)
                _drawingModuleStartPoint.Add(nPortIndexFst, cloneSec);
            if (cloneFst != null)
                _drawingModuleStartPoint.Add(nPortIndexSec, cloneFst);
            ConfigPoint pos;
            DrawingModuleStartPoint.TryGetValue(nPortIndexFst, out pos);
            if (pos != null) {
                pos.Y += (nPortIndexFst-nPortIndexSec) * _ci.BusVerSapace;
            }
            ConfigPoint positionSecond;
            DrawingModuleStartPoint.TryGetValue(nPortIndexSec, out positionSecond);
            if (positionSecond != null) {
                positionSecond.Y += (nPortIndexSec-nPortIndexFst) * _ci.BusVerSapace;
            }
            ConvertToNormalStartPoint();
        }

        /// <summary>
        /// When neither port has a value, nothing changes. Otherwise both entries are rewritten,
        /// and a missing side counts as 0: with port 0 = 5 and no entry for port 2, the result is
        /// port 0 = 0 and port 2 = 5.
        /// </summary>
        private void ExchangeSlaveStationCounts(int nPortIndexFst, int nPortIndexSec) {
            int countFst = 0;
            int countSec = 0;
            bool bGet = _busStationNum.TryGetValue(nPortIndexFst, out countFst);
            bool bGetSec = _busStationNum.TryGetValue(nPortIndexSec, out countSec);
            if (!(bGet || bGetSec)) return;
            if (bGet) {
                _busStationNum.Remove(nPortIndexFst);
            }
            if (bGetSec) {
                _busStationNum.Remove(nPortIndexSec);
            }
            _busStationNum.Add(nPortIndexSec, countFst);
            _busStationNum.Add(nPortIndexFst, countSec);
        }

        /// <summary>
        /// 将绘图空间的删除点转换到标准空间的删除点
        /// </summary>
        private void ConvertToNormalDeletePoint() {
            // Rebuilt from scratch on every call, so the normal-spec map always mirrors the
            // current drawing map port by port.
            _deletePos.Clear();
            foreach (int port in _drawingDeletePos.Keys) {
                _deletePos.Remove(port);
                List<ConfigPoint> posList = new List<ConfigPoint>();
                List<ConfigPoint> drawingPosList = null;
                _drawingDeletePos.TryGetValue(port, out drawingPosList);
                if (drawingPosList == null) continue;
                for (int nPos = 0; nPos < drawingPosList.Count; nPos++) {
                    ConfigPoint normalPoint = _ci.ConvertToNormalSpec(new ConfigPoint(drawingPosList[nPos].X, drawingPosList[nPos].Y), ConfigType.CT_NW);
                    posList.Add(normalPoint);
                }
                _deletePos.Add(port, posList);
            }
        }
    }
}
