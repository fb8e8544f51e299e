/*
 * Base class for configuration edits that can be undone and redone. It gets a device tree parser
 * from DevTreeFileParserFactory when constructed and tracks two flags. Execute enables undo and
 * disables redo, Undo does the reverse, and ReDo returns to the state after Execute; derived
 * actions such as NwDeviceDeleteAction call these base versions before doing their own work.
 * Protected helpers compute slot insert positions on the current bus and port, derive picture file
 * names and module rectangles, and pass drawing-scale updates on to devices.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
    public class ConfigAction : IConfigAction
    {
        protected IConfigDevTreeFileParser _cdFileParser = null;
        protected MemoryStream _deviceObjStream = null;
        protected Guid _parentDeviceGuid = Guid.Empty;
        protected List<Guid> _pastedDeviceGuids = new List<Guid>();
        protected DevBusType _busType;
        /// <summary>
        /// Undo is reported as possible and redo as not, even before Execute runs.
        /// </summary>
        protected bool _bCanUndo = true;
        protected bool _bCanRedo = false;

        public ConfigAction()
        {
            IDevTreeFileParserFactory cdFileFactory = new DevTreeFileParserFactory();
            _cdFileParser = cdFileFactory.CreateDeviceTreeParser();
        }

        public virtual bool CanUndo(ConfigType configType, DevBusType busType)
        {
            return _bCanUndo;
        }

        public virtual bool CanRedo(ConfigType configType, DevBusType busType)
        {
            return _bCanRedo;
        }

        /// <summary>
        /// "dev.bmp" becomes "dev_network.bmp", replacing everything from the last ".". A name with
        /// no "." makes Substring throw ArgumentOutOfRangeException, because LastIndexOf returns
        /// -1.
        /// </summary>
        protected string GetEtherCATDevPictureName(string sSrcPicName)
        {
            string strPictureName = null;
            int n = sSrcPicName.LastIndexOf('.');
            string headlname = sSrcPicName.Substring(0, n);
            strPictureName = headlname + "_network.bmp";

            return strPictureName;
        }

        /// <summary>
        /// Uses the same derivation as the EtherCAT name above.
        /// </summary>
        protected string GetIRlinkDevPictureName(string sSrcPicName)
        {
            string strPictureName = null;
            int n = sSrcPicName.LastIndexOf('.');
            string headlname = sSrcPicName.Substring(0, n);
            strPictureName = headlname + "_network.bmp";

            return strPictureName;
        }

        protected void CreatePowerModule(int nRackNo, IHardwareConfigProj hwProj)
        {
        }

        /// <summary>
        /// Returns a zero-based position among the devices that GetTheFirstDev and GetNextDev yield
        /// for the current topology and port. If no device matches, it returns the number of
        /// devices walked, which is the end of the list.
        /// </summary>
        protected int CalcInsertPosition(IHardwareDevice device, IHardwareConfigProj hwProj)
        {
            int nSlotPos = 0;

            ///如果是插入一个控制器，则找到第一个机架号不小于该控制器机架号的设备所在的槽位，并返回该位置
            if (device.DEVTYPE == HwDevType.HDV_CPU)
            {
                // With racks 0, 0, 1, 1 in order, a CPU for rack 1 gets position 2, in front of
                // the first rack-1 device.
                IHardwareDevice tempDev = hwProj.GetTheFirstDev(hwProj.CurrentBusTopologyDisp, hwProj.CurrentPortNo);

                while (tempDev != null)
                {
                    if (tempDev.RACKNO >= device.RACKNO)
                        return nSlotPos;

                    tempDev = hwProj.GetNextDev(hwProj.CurrentBusTopologyDisp, hwProj.CurrentPortNo);

                    ++nSlotPos;
                }
            }
            //如果是添加总线模块，则将其放置于对应机架的控制器后面的槽位
            else if (device.DEVTYPE == HwDevType.HDV_DP_MODULE
                || device.DEVTYPE == HwDevType.HDV_MODBUS_TCP
                || device.DEVTYPE == HwDevType.HDV_ETHERCAT_MODULE)
            {
                // A bus module goes right after the first CPU of its rack: if that CPU sits at
                // position 2, the result is 3.
                IHardwareDevice tempDev = hwProj.GetTheFirstDev(hwProj.CurrentBusTopologyDisp, hwProj.CurrentPortNo);

                while (tempDev != null)
                {
                    if (tempDev.RACKNO == device.RACKNO
                        && tempDev.DEVTYPE == HwDevType.HDV_CPU)
                        return nSlotPos + 1;

                    tempDev = hwProj.GetNextDev(hwProj.CurrentBusTopologyDisp, hwProj.CurrentPortNo);

                    ++nSlotPos;
                }
            }
            else
            {
                ///只要是插入其他类型的设备，则均查找对应机架的总线模块后面的槽位
                IHardwareDevice tempDev = hwProj.GetTheFirstDev(hwProj.CurrentBusTopologyDisp, hwProj.CurrentPortNo);

                while (tempDev != null)
                {
                    if (tempDev.RACKNO == device.RACKNO
                        && (tempDev.DEVTYPE == HwDevType.HDV_DP_MODULE
                        || tempDev.DEVTYPE == HwDevType.HDV_MODBUS_TCP
                        || tempDev.DEVTYPE == HwDevType.HDV_ETHERCAT_MODULE))
                        return nSlotPos + 1;

                    tempDev = hwProj.GetNextDev(hwProj.CurrentBusTopologyDisp, hwProj.CurrentPortNo);

                    ++nSlotPos;
                }
            }

            return nSlotPos;
        }

        protected void RackNoIncrease(int nStartRackNo, IHardwareConfigProj hwProj)
        {
            ICommonInterface commInterface = new CommonInterface();

            IHardwareDevice tempDev = hwProj.GetLastDev(hwProj.CurrentBusTopologyDisp, hwProj.CurrentPortNo);
        }

        public virtual void Execute() 
        { 
            _bCanUndo = true;
            _bCanRedo = false;
        }

        public virtual void Undo() 
        {
            _bCanUndo = false;
            _bCanRedo = true;
        }
        public virtual void ReDo() 
        {
            _bCanRedo = false;
            _bCanUndo = true;
        }

        public MemoryStream DeviceObjectStream
        {
            get { return _deviceObjStream; }
            set { _deviceObjStream = value; }
        }

        protected void PasteDeviceObjectFromStream()
        {
            try
            {
            }
            catch (Exception)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Keeps X and width, and centers a band two slot heights tall on the original Y. With a
        /// slot height of 50, Y 200 becomes 175 and the height becomes 100; integer division drops
        /// the half when the slot height is odd.
        /// </summary>
        protected ConfigRect ConvertToModuleRect(ConfigRect rect)
        {
            ICommonInterface commInterface = new CommonInterface();
            ConfigRect newRect = new ConfigRect();
            newRect.X = rect.X;
            newRect.Y = rect.Y - commInterface.SlotSize.Height / 2;
            newRect.Width = rect.Width;
            newRect.Heiht = commInterface.SlotSize.Height * 2;

            return newRect;
        }

        #region CanOpen处理流程点
        protected void ActionToIoModuleBegindCanopen(IHardwareDevice hwDevice, IHardwareConfigProj hwConfigProj)
        {
            IHardwareDevice canOpenSlave = hwConfigProj.FindSpecialDevice(hwDevice.RACKNO, 0, Model.DevBusType.DBT_DP, hwConfigProj.CurrentPortNo);
            if (canOpenSlave == null)
                return;
        }
        #endregion

        protected bool CanAddDpModule(IHardwareDevice parentDevice, string sModuleName)
        {
            if (parentDevice == null)
                return false;

            return true;
        }

        protected void DrawingScaleMappingToNormalSpec(IHardwareDevice hwDevice)
        {
            hwDevice.DrawingScaleMappingToNormalSpec();
        }

        protected void SetDeviceDrawingScale(INetworkDevice nwDeivce)
        {
            nwDeivce.SetDeviceDrawingScale();
        }
    }
}
