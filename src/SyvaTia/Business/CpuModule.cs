/*
 * Models a CPU module placed at a rack and slot. The constructor deep-copies the electrical
 * interface, bus description and device identification arrays it is given. It wraps a picture in a
 * graphic group for drawing and builds one port-use record per physical port; each record starts
 * with no bus assigned. Lookups search those records by running index or by port number and type,
 * or search the bus table by bus type or device name. GetUnusedMinPortIndex can swap indices
 * between records, and ObjectClone rebuilds through the main constructor before copying the
 * per-port state across.
 */
using System;
using SyvaTia.IBusiness;
using Newtonsoft.Json;
using SyvaTia.Business.Properties;
using SyvaTia.Model;
using Newtonsoft.Json.Linq;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;


namespace SyvaTia.Business
{
    public class CpuModule : HdWareDevBase,ICpuModule
    {
        /// <summary>
        /// Filled from the constructor argument by cloning each element. Its per-interface port
        /// counts fix the length of the port-use array through TotalPortNum.
        /// </summary>
        public ElectricInterface[] _electricInterfaceArray;
        public BusDescriptioin[] _busDesArray;
        public DeviceIdentification[] _deviceIdentificationArray;
        /// <summary>
        /// Holds one record per physical port, in interface order. Each record's _nIndex starts
        /// equal to its array position, but GetUnusedMinPortIndex can swap it, so searches match on
        /// _nIndex rather than indexing the array directly.
        /// </summary>
        PortUseInfo[] _puiArray;


        public ElectricInterface[] ElectricInterFaceArray
        {
            get { return _electricInterfaceArray; }
            set { _electricInterfaceArray = value; }
        }

        public BusDescriptioin[] BusDescriptionArray
        {
            get { return _busDesArray; }
            set { _busDesArray = value; }
        }
        public DeviceIdentification[] DeviceIdentificatioinArray
        {
            get { return _deviceIdentificationArray; }
            set { _deviceIdentificationArray = value; }
        }
        public PortUseInfo[] PortUseInfoArray
        {
            get { return _puiArray; }
            set { _puiArray = value; }
        }

        /// <summary>
        /// Leaves every array null, so the properties must be assigned before any lookup runs.
        /// </summary>
        public CpuModule()
        {

        }

        /// <summary>
        /// Each of eiArray, busDesArray and diArray is read for its Length, so none may be null.
        /// pos is cloned twice so the picture and the group hold separate rectangles.
        /// </summary>
        public CpuModule(int nRackNo, int nSlotNo, ConfigRect pos,
                             string sDevModel, string sDeviceDescription, string sPictureName,
                             DeviceIdentification di, ElectricInterface[] eiArray, BusDescriptioin[] busDesArray,
                             DeviceIdentification[] diArray):
                             base(nRackNo,nSlotNo, sDevModel,HwDevType.HDV_CPU, sDeviceDescription, sPictureName, di)
        {
            IPictureFactory pf = new PictureFactory();
            IGraphicDrawing picture = pf.CreatePicture(sPictureName, pos.ObjectClone());

            IGraphicGroupFactory ggf = new GraphicGroupFactory();
            // The picture is added as a child of the group, so drawing, scaling or moving the
            // group carries the picture with it.
            this._graphic = ggf.CreateGraphicGroup(pos.ObjectClone());
            ((IGraphicGroup)_graphic).AddGraphic(picture);

            // The element copies keep later changes to the caller's objects from reaching this
            // module.
            this._electricInterfaceArray = new ElectricInterface[eiArray.Length];
            for (int i = 0; i < eiArray.Length; i++)
            {
                this._electricInterfaceArray[i] = eiArray[i].ObjectClone();
            }
            
            this._busDesArray = new BusDescriptioin[busDesArray.Length];
            for (int i = 0; i < busDesArray.Length; i++)
            {
                this._busDesArray[i] = busDesArray[i].ObjectClone();
            }

            this._deviceIdentificationArray = new DeviceIdentification[diArray.Length];
            for (int i = 0; i < diArray.Length; i++)
            {
                this._deviceIdentificationArray[i]=diArray[i].ObjectClone();
            }

            // TotalPortNum reads _electricInterfaceArray, so this sizing must come after the copy
            // above.
            this.PortUseInfoArray=new PortUseInfo[TotalPortNum];

            // Take two interfaces with 2 and 3 ports: records get running indices 0 to 4, while i
            // runs 0,1 and then 0,1,2. The interface type is what tells port 0 of each apart.
            int nPortIndex = 0;
            foreach (ElectricInterface ei in _electricInterfaceArray)
            {
                for (int i = 0; i < ei.nTotalInterfaceNum; i++)
                {
                    // Every port starts unused and with no bus assigned (DevBusType.DBT_NULL).
                    BusDescriptioin bd = new BusDescriptioin(DevBusType.DBT_NULL, ei.interfaceType);
                    // The second argument is false for every new port. The record's port number is
                    // i, its position within its own interface.
                    PortUseInfo pui = new PortUseInfo(nPortIndex, false, bd,i, ei.interfaceType);
                    this._puiArray[nPortIndex] = pui;
                    nPortIndex++;
                }
            }
            
        }
        public void EnableSystemFunctionality(string sName, bool bEnable)
        {
            throw new NotImplementedException();
        }

        public int GetSupportedBusPortNum(DevBusType busType)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Matches on the swappable _nIndex. Only the first matching record's bus description is
        /// cleared in place, and nothing happens when no record has that index.
        /// </summary>
        public void ResetSpecialPortUserInfo(int nPortIndex)
        {
            foreach (PortUseInfo pui in _puiArray)
            {
                if (pui._nIndex == nPortIndex)
                {
                    pui._currentBusDes.BusType = DevBusType.DBT_NULL;
                    pui._currentBusDes.CurrentCommMode = CommunicationMode.CM_NULL;
                    break;
                }
            }
        }
        /// <summary>
        /// Sums the port counts over all interfaces: 2 and 3 give 5, and no interfaces give 0.
        /// </summary>
        private int TotalPortNum
        {
            get
            {
                int nTotal = 0;
                for(int i=0;i<_electricInterfaceArray.Length;i++)
                {
                    nTotal += this._electricInterfaceArray[i].nTotalInterfaceNum;
                }

                return nTotal;
            }
        }
        public void ResetPortUserInfo()
        {
           throw new NotImplementedException();
        }

        public bool SupportSpecialBus(DevBusType busType)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the stored instance itself, so changes by the caller alter this module's table.
        /// Returns null when no entry has that bus type.
        /// </summary>
        public BusDescriptioin GetBusDescription(DevBusType busType)
        {
            foreach (BusDescriptioin bd in _busDesArray)
            {
                if (busType == bd.BusType)
                {
                    return bd;
                }
            }
            return null;
        }

        /// <summary>
        /// First entry whose DevIdentification.DeviceName equals sBusName by string ==; null when
        /// none does.
        /// </summary>
        public BusDescriptioin GetBusDescriptionByName(string sBusName)
        {
            foreach (BusDescriptioin bd in _busDesArray)
            {
                if (sBusName == bd.DevIdentification.DeviceName)
                {
                    return bd;
                }
            }
            return null;
        }

        /// <summary>
        /// nPortNo plays no part in the search. Matching is by name only, and DevBusType.DBT_NULL is
        /// returned when the name is absent.
        /// </summary>
        public DevBusType GetBusTypeByName(string sBusName, int nPortNo)
        {
            foreach (BusDescriptioin bd in _busDesArray)
            {
                // Instance Equals on the stored name: a null sBusName just fails to match, while a
                // null stored DeviceName would throw.
                if (bd.DevIdentification.DeviceName.Equals(sBusName))
                {
                    return bd.BusType;
                }
            }
            return DevBusType.DBT_NULL;
        }

        public override void AddDeviceConfigurationData()
        {
        }


        /// <summary>
        /// Finds the record for this port number and type and starts from its index. It then looks
        /// for a record with a lower index that has no bus or has IsShowNetwork false, keeping the
        /// lowest such index found, and swaps the two indices. Example: the target has index 3,
        /// index 1 has no bus and index 0 shows a network. The target becomes 1 and the former
        /// index-1 record becomes 3.
        /// </summary>
        public int GetUnusedMinPortIndex(int nPortNo,CommunicationPortType portType)
        {
            // Returned as is when no record matches, so a missing port also yields 0.
            int nRet = 0;
            PortUseInfo portInfo = GetPortInfoByTypeAndNo(portType, nPortNo);
            if (portInfo == null)
            {
                return nRet;

            }
            nRet = portInfo._nIndex;
            int nFindIndex = -1;

            // The target itself never qualifies, since the comparison is strict and nRet starts at
            // its own index.
            for (int i=0;i<_puiArray.Length;i++)
            {
                if ((_puiArray[i]._currentBusDes.BusType == DevBusType.DBT_NULL && _puiArray[i]._nIndex < nRet)||
                    (_puiArray[i]._currentBusDes.IsShowNetwork == false && _puiArray[i]._nIndex < nRet))
                {

                    nFindIndex = i;
                    nRet = _puiArray[i]._nIndex;

                }
            }

            // No lower candidate was found, so the target keeps its own index.
            if (nFindIndex == -1)
            {
                return nRet;
            }

            // Locates the target record again by port number and type, the same first match used
            // above, and swaps its index with the candidate's.
            for (int val = 0; val < _puiArray.Length; val++)
            {
                if (_puiArray[val]._nPortNo == nPortNo && _puiArray[val]._portType == portType)//查找出该端口的info在集合中的索引值，与得到的未使用的最小索引值对换
                {
                    _puiArray[nFindIndex]._nIndex = _puiArray[val]._nIndex;
                    _puiArray[val]._nIndex = nRet;
                    break;
                }
            }
            return nRet;
        }

        /// <summary>
        /// nPortNo is the position within one interface, so the type is needed to pick between
        /// interfaces. Returns the first match, or null.
        /// </summary>
        public PortUseInfo GetPortInfoByTypeAndNo(CommunicationPortType portType,int nPortNo)
        {
            foreach (PortUseInfo pui in _puiArray)
            {
                if (pui._nPortNo == nPortNo && pui._portType==portType)
                {
                    return pui;
                }
            }
           return null ;

        }

        /// <summary>
        /// The constructor re-clones the arrays and the rectangle and creates fresh port records.
        /// The loop then copies each record's index and bus description by position, which works
        /// because both modules share the same interface counts. sDevModel goes in as null and is
        /// set afterwards, and _graphic is replaced with a clone of this module's graphic.
        /// </summary>
        public  override IHardwareDevice ObjectClone()
        {
            CpuModule bModule = new CpuModule(this.RACKNO,SLOTNO,this._graphic.SrcPos,
                null, this._sDeviceDescription, this._sPictureName, _deviceIdentification,
                _electricInterfaceArray, _busDesArray, _deviceIdentificationArray);
            bModule._bSelected = this._bSelected;
            for (int i = 0; i < this._puiArray.Length; i++)
            {
                bModule._puiArray[i]._nIndex = this._puiArray[i]._nIndex;
                bModule._puiArray[i]._currentBusDes = this._puiArray[i]._currentBusDes.ObjectClone();
            }
            bModule._graphic = this._graphic.ObjectClone();
            bModule._sDevModel = this._sDevModel;
            return bModule;
        }

        public bool SelectButton(ConfigPoint pt)
        {
            throw new NotImplementedException();
        }

        public void SwtichToDownButtonState(System.Drawing.Graphics g)
        {
            throw new NotImplementedException();
        }
        public void SwitchToUpButtonState(System.Drawing.Graphics g)
        {
            throw new NotImplementedException();
        }
        
        public void RmoveButton()
        {
            throw new NotImplementedException();
        }

        public void SetBusCommunicationMode(DevBusType busType, CommunicationMode cm)
        {
            throw new NotImplementedException();
        }

        public bool GetSpecialPortUseState(DevBusType busType)
        {
            throw new NotImplementedException();
        }

        public DevBusType[] GetSupportBusBuyInterface(CommunicationPortType commPort)
        {
            throw new NotImplementedException();
        }

        public DevBusType GetSelectBusType(int nPortNo, CommunicationPortType portType)
        {
            throw new NotImplementedException();
        }

        public bool BusIsSelected(DevBusType busType)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the live bus description of the record holding that index, or null.
        /// </summary>
        public BusDescriptioin GetBusDesByPortIndex(int nPortIndex)
        {
            foreach (PortUseInfo pui in _puiArray)
            {
                if (pui._nIndex == nPortIndex)
                {
                    return pui._currentBusDes;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns -1 when no record has that port number and type.
        /// </summary>
        public int GetPortIndex(int nPortNo, CommunicationPortType portType)
        {
            foreach (PortUseInfo pui in _puiArray)
            {
                if (pui._nPortNo == nPortNo && portType == pui._portType)
                {
                    
                    return pui._nIndex;
                }
            }

            return -1;
        }

        public PortUseInfo GetPortInfoByPortIndex(int nIndex)
        {
            foreach (PortUseInfo pui in _puiArray)
            {
                if (pui._nIndex == nIndex)
                {
                    return pui;
                }
            }

            return null;
        }
    }
}
