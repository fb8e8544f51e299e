/*
 * Represents one EthernetIP slave on the network diagram as a group device that owns child
 * devices, such as an info block, a port and a bus, in _devList. Adding the info block sizes the
 * group's rectangle around it. Scaling, moving and port-index changes are handled by the group
 * first and then passed on to every child. Drawing refreshes the info block's text from the
 * station number, paints a selection highlight, then draws the children and finally the base.
 */
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Collections.Generic;
using System.Drawing;

namespace DralaRa.EthernetIP
{
    public class NetworkEthernetIP : NetWorkDevBase, INetworkCanOpen, INetworkDevice
    {
        private string _edsFilePath;
        public string EdsFilePath { get => _edsFilePath;}
        public override int AttachPortIndex
        {
            get
            {
                return base._nPortIndex;
            }
            set
            {
                // Each child receives the same port index, so the whole group stays attached to
                // one port.
                _nPortIndex = value;
                foreach (INetworkDevice dev in _devList)
                {
                    dev.AttachPortIndex = value;
                }
            }
        }
        private List<INetworkDevice> _devList = new List<INetworkDevice>();
        public NetworkEthernetIP() { }

        public NetworkEthernetIP(BuildDevParamModel buildDevModel)
            : base(new ConfigRect(0, 0, 0, 0), buildDevModel)
        {
            _hwConfigDev = buildDevModel.HwDev;
            _bIsGroupDev = true;
            _busType = DevBusType.DBT_ETHERNETIP;
            _hwCpu = buildDevModel.HwCpu;
            _edsFilePath = buildDevModel.EDSPath;
            _deviceIdentification = buildDevModel.DevIdentification.ObjectClone();
        }

        public override void AddDev(INetworkDevice dev)
        {
            if (dev == null) return;

            _devList.Add(dev);
            // Matches NwDevInfoBlock or any subclass. The group rectangle starts 2 units left of
            // the block, reaches up over the port and connector, and is 4 units wider than a
            // device; with port height 10, connector 20 and device height 40 it is 70 tall.
            if (typeof(NwDevInfoBlock).IsAssignableFrom(dev.GetType()))
            {
                _drawingDevRect = new ConfigRect(dev.DeVRect.X - 2, dev.DeVRect.Y - _ci.NetworkPortSize.Height - _ci.PortConnectorLen,
                       _ci.NetworkDevSize.Width + 4, _ci.PortConnectorLen + _ci.NetworkPortSize.Height + _ci.NetworkDevSize.Height);
                _devRect = _drawingDevRect.ObjectClone();
            }
        }

        public override INetworkDevice GetDevInfoBlock()
        {
            foreach (INetworkDevice dev in _devList)
            {
                // This is an exact type match, so unlike AddDev it does not return a subclass of
                // NwDevInfoBlock; it returns null when no info block has been added.
                if (dev.GetType().Equals(typeof(NwDevInfoBlock)))
                {
                    return dev;
                }
            }
            return null;
        }
        public override void DrawingScaleMappingToNormalSpec()
        {
            base.DrawingScaleMappingToNormalSpec();
            foreach (INetworkDevice dev in _devList)
            {
                dev.DrawingScaleMappingToNormalSpec();
            }
        }
        public override void SetDeviceDrawingScale()
        {
            base.SetDeviceDrawingScale();
            // The loop casts each child to NetWorkDevBase, so every child in _devList has to
            // derive from it or the cast throws.
            foreach (NetWorkDevBase dev in _devList)
            {
                dev.SetDeviceDrawingScale();
            }
        }
        public override void PositionMove(ConfigPoint offsetPt)
        {
            base.PositionMove(offsetPt);

            foreach (NetWorkDevBase nwDev in _devList)
            {
                nwDev.PositionMove(offsetPt);
            }
        }

        public override void Draw(Graphics g)
        {
            // The displayed index is one below the station number, so StationNo 1 gives 0.
            byte stationId = (byte)(StationNo - 1);
            string text= GetDeviceDisplayText() + EthernetIPSlaveHelper.GetEthernetIPSlaveDisplayText(stationId);
            // Draw expects the info block added during building; its text and background flag are
            // set before the children are drawn.
            INetworkDevice deviceInfo = GetDevInfoBlock();
            deviceInfo.SetTextContent(text);

            if (_bSelected)
            {
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(DEV_SEL_COLOR))
                    g.FillRectangle(brush, DrawingDeVRect.X, DrawingDeVRect.Y, DrawingDeVRect.Width, DrawingDeVRect.Heiht);
                deviceInfo.TextBackGroundDrawing = true;

            }
            else
            {
                deviceInfo.TextBackGroundDrawing = false;
            }
            // Children are drawn after the highlight fill so they appear on top of it, and the
            // base draws last.
            foreach (NetWorkDevBase nwDev in _devList)
            {
                nwDev.Draw(g);
            }

            base.Draw(g);
        }
    }
}
