/*
 * A user control with four check boxes that turn the CPU's CANopen, DeviceNet, EtherCAT and
 * EtherNet/IP master buses on or off. Init stores the hardware project, and BusSelectionInfoToUI
 * then checks a box for each port the CPU already uses as master. Clicks and the public *Checked,
 * *Unchecked and *SelectedByUI methods all go through BusSelect. BusSelect rewrites the port's bus
 * description, clears the port's old device data, and updates the master tree node and the
 * special-bus list in the network configuration views. The CANopen and DeviceNet boxes exclude
 * each other, and the *SelectedByUI methods marshal onto the context captured in the constructor.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using IDev = SyvaTia.IBusiness;
using Model = SyvaTia.Model;
using Business = SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 主站串口配置类【所有CPU通用】
    /// </summary>
    public partial class CPUConfigurationForm : XtraUserControl
    {
        /// <summary>
        /// CPU device model, set only by Init and only when the project has a CPU module;
        /// AddCurrentBusDev uses it as the DevModel of each master node it adds to the tree.
        /// </summary>
        private string _cpuDevModel;

        // CANopen and DeviceNet masters cannot cofinate!
        private IDev.IHardwareConfigProj _hwProj;
        /// <summary>
        /// Context of the thread that built the control; the *SelectedByUI methods call Send on it,
        /// so a null value would make them throw NullReferenceException.
        /// </summary>
        private SynchronizationContext _syncContext;

        public CPUConfigurationForm()
        {
            InitializeComponent();
            initUI();
            // Captured after InitializeComponent, on the thread that created the controls, so
            // callbacks sent here run where the check boxes may be touched.
            _syncContext = SynchronizationContext.Current;
        }

        private void initUI()
        {
            this.BackColor = Color.Silver;
            this.BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Must run before any BusSelect path, because BusSelect and DeletePreviousDevIfAny read
        /// _hwProj without a null check. If there is no CPU module, _cpuDevModel keeps its earlier
        /// value.
        /// </summary>
        internal void Init(IDev.IHardwareConfigProj hwProj)
        {
            _hwProj = hwProj;

            var cpuDevModule = (IDev.ICpuModule)(_hwProj.GetCpuModule());
            if (cpuDevModule != null)
            {
                _cpuDevModel = cpuDevModule.DevModel;
            }
        }

        /// <summary>
        /// Only ever checks boxes and never unchecks them, so a box left checked from earlier stays
        /// checked. Setting CheckState raises CheckedChanged (style and the CANopen/DeviceNet
        /// exclusion) but not Click, so no BusSelect runs here. For example, a port whose bus is
        /// DBT_ETHERCAT in CM_MASTER mode checks ECAT_MASTER_CHECK, while a port in slave mode
        /// changes nothing.
        /// </summary>
        internal void  BusSelectionInfoToUI()
        {
            IDev.ICpuModule cpuDevModule = null;

            if (null != _hwProj)
            {                
                cpuDevModule = (IDev.ICpuModule)(_hwProj.GetCpuModule());
                if (cpuDevModule == null)
                    return;

                foreach (IDev.PortUseInfo portUseInfo in cpuDevModule.PortUseInfoArray)
                {
                    // Each port matches at most one bus type, so continue only skips the remaining
                    // tests.
                    if (portUseInfo._currentBusDes.BusType == Model.DevBusType.DBT_CANOPEN
                        && portUseInfo._currentBusDes.CurrentCommMode == Model.CommunicationMode.CM_MASTER)
                    {
                        this.CANOPEN_MASTER_CHECK.CheckState = CheckState.Checked;
                        continue;
                    }
                    if (portUseInfo._currentBusDes.BusType == Model.DevBusType.DBT_DEVICENET
                     && portUseInfo._currentBusDes.CurrentCommMode == Model.CommunicationMode.CM_MASTER)
                    {
                        this.DEVICENET_MASTER_CHECK.CheckState = CheckState.Checked;
                        continue;
                    }
                    if (portUseInfo._currentBusDes.BusType == Model.DevBusType.DBT_ETHERCAT
                     && portUseInfo._currentBusDes.CurrentCommMode == Model.CommunicationMode.CM_MASTER)
                    {
                        this.ECAT_MASTER_CHECK.CheckState = CheckState.Checked;
                        continue;
                    }

                    if (portUseInfo._currentBusDes.BusType == Model.DevBusType.DBT_ETHERNETIP
                     && portUseInfo._currentBusDes.CurrentCommMode == Model.CommunicationMode.CM_MASTER)
                    {
                        this.EIP_MASTER_CHECK.CheckState = CheckState.Checked;
                        continue;
                    }
                }
            }



        }

        /// <summary>
        /// Each box is unchecked first, which raises CheckedChanged and restores the black style.
        /// Each bus port 0 is then cleared through BusSelect with DBT_NULL, which deletes its old
        /// device and tree node.
        /// </summary>
        public void SetMasterUnchecked()
        {
            CANOPEN_MASTER_CHECK.CheckState = CheckState.Unchecked;
            BusSelect(Model.CommunicationPortType.CPT_CAN_PORT, 0, Model.DevBusType.DBT_NULL, Model.CommunicationMode.CM_MASTER);

            DEVICENET_MASTER_CHECK.CheckState = CheckState.Unchecked;
            BusSelect(Model.CommunicationPortType.CPT_DEVICENET_PORT, 0, Model.DevBusType.DBT_NULL, Model.CommunicationMode.CM_MASTER);

            ECAT_MASTER_CHECK.CheckState = CheckState.Unchecked;
            BusSelect(Model.CommunicationPortType.CPT_ETHERCAT_NET_PORT, 0, Model.DevBusType.DBT_NULL, Model.CommunicationMode.CM_MASTER);

            EIP_MASTER_CHECK.CheckState = CheckState.Unchecked;
            BusSelect(Model.CommunicationPortType.CPT_ETHERNET_PORT, 0, Model.DevBusType.DBT_NULL, Model.CommunicationMode.CM_MASTER);
        }

        /// <summary>
        /// Steps, in order: find the port by type and number, delete whatever bus device it held,
        /// then either install the new bus or mark the port empty, and finally expand the bus node
        /// in the network form. Exceptions are logged and not rethrown. This includes the one
        /// raised when Init was never called, so callers get no error, and a check box may already
        /// show a state the model did not take.
        /// </summary>
        internal void BusSelect(Model.CommunicationPortType currentPortType, int nPortNo, Model.DevBusType currentBusType, Model.CommunicationMode currentCommMode)
        {
            try
            {
                IDev.ICpuModule hwCpu = (IDev.ICpuModule)(_hwProj.GetCpuModule());

                var oldPortInfo = hwCpu.GetPortInfoByTypeAndNo(currentPortType, nPortNo);
                // A port type or number the CPU does not have leaves the model and the tree
                // untouched.
                if (oldPortInfo == null) return;

                // The old device goes first so the port never carries two bus devices at once;
                // this also removes the master tree node of the previous bus type.
                DeletePreviousDevIfAny(oldPortInfo);

                // Any bus type whose value is non-zero installs a bus; a zero value takes the else
                // branch, which empties the port and hides its network.
                if (currentBusType != 0)
                {
                    AddCurrentBusDev(oldPortInfo, currentBusType, currentCommMode, hwCpu);
                }
                else
                {
                    oldPortInfo._currentBusDes.BusType = Model.DevBusType.DBT_NULL;
                    oldPortInfo._currentBusDes.IsShowNetwork = false;
                }

                NetworkConfigForm networkConfigurationForm = UserControlHelper.FindNetworkConfigForm();
                // Runs for removals too, with the requested bus type and port number.
                expandSpecificBusDeviceNode(networkConfigurationForm, currentBusType, nPortNo);
            }
            catch (Exception ex)
            {
                Business.LogHelper.LogMessage(ex.ToString());
            }

        }

        /// <summary>
        /// Nothing to remove when the port's bus is DBT_NULL. Otherwise it removes the tree master
        /// node, then the special bus (only if the network was shown), and then clears object ids
        /// and station numbers, all keyed by the port's _nIndex.
        /// </summary>
        private void DeletePreviousDevIfAny(IDev.PortUseInfo oldPortInfo)
        {
            if (oldPortInfo._currentBusDes.BusType == Model.DevBusType.DBT_NULL) return;

            var nwCfgView = UserControlHelper.FindNwCfgView();
            if (nwCfgView != null)
            {
                nwCfgView.DeleteMasterNode(oldPortInfo._currentBusDes.BusType);
            }

            if (oldPortInfo._currentBusDes.IsShowNetwork)
            {
                RemoveSpecialBus(oldPortInfo._nIndex);
            }

            _hwProj.ClearDevObjectId(oldPortInfo._nIndex);
            _hwProj.ClearStationNo(oldPortInfo._nIndex);
        }

        /// <summary>
        /// Replaces the port's bus description with ObjectClone of the CPU's description for the
        /// requested bus type and sets the requested comm mode on it. It then adds a master tree
        /// node and, when the network is shown, a special bus. If the CPU has no description for
        /// that bus type it returns at once, and the port is left as DeletePreviousDevIfAny left
        /// it.
        /// </summary>
        private void AddCurrentBusDev
            (IDev.PortUseInfo oldPortInfo, Model.DevBusType currentBusType, Model.CommunicationMode currentCommMode
            , IDev.ICpuModule hwCpu)
        {
            Model.BusDescriptioin busSelected = hwCpu.GetBusDescription(currentBusType);
            if (busSelected == null) return;

            oldPortInfo._currentBusDes = busSelected.ObjectClone();
            oldPortInfo._currentBusDes.CurrentCommMode = currentCommMode;

            IDev.IDevTreeFileParserFactory tmpParserFactory = new Business.DevTreeFileParserFactory();
            IDev.IConfigDevTreeFileParser tmpDevParser = tmpParserFactory.CreateDeviceTreeParser();
            // The parser derives the identification from the comm mode, the CPU identification and
            // the device name already on the cloned description, so that description must carry a
            // DevIdentification.
            oldPortInfo._currentBusDes.DevIdentification = tmpDevParser.GetBusDeviceIdentification
                        (currentCommMode, hwCpu.Identification, oldPortInfo._currentBusDes.DevIdentification.DeviceName);

            // IsShowNetwork rules: CANLINK never shows a network, and neither do slave or null
            // modes; any other bus in master mode does. For example, DBT_ETHERCAT with CM_MASTER
            // gives true, and AddSpecialBus then runs at the end.
            if (currentBusType == Model.DevBusType.DBT_CANLINK)
            {
                oldPortInfo._currentBusDes.IsShowNetwork = false;
            }
            else
            {
                if (oldPortInfo._currentBusDes.CurrentCommMode == Model.CommunicationMode.CM_SALVE ||
                    oldPortInfo._currentBusDes.CurrentCommMode == Model.CommunicationMode.CM_NULL)
                {
                    oldPortInfo._currentBusDes.IsShowNetwork = false;
                }
                else
                {
                    oldPortInfo._currentBusDes.IsShowNetwork = true;
                }
            }

            // For CANLINK the device name from the parser is overwritten with a fixed master or
            // slave name.
            if (oldPortInfo._currentBusDes.BusType == Model.DevBusType.DBT_CANLINK)
            {
                if (oldPortInfo._currentBusDes.CurrentCommMode == Model.CommunicationMode.CM_MASTER)
                {
                    oldPortInfo._currentBusDes.DevIdentification.DeviceName = "CanLink_Master";
                }
                else
                {
                    oldPortInfo._currentBusDes.DevIdentification.DeviceName = "CanLink_Slave";
                }
            }

            var nwCfgView = UserControlHelper.FindNwCfgView();
            // The master node is created with station number 0 and the CPU model stored by Init.
            IDev.INetworkDevice networkDevice = new Business.NetWorkDevBase { DevModel = _cpuDevModel, StationNo = 0 };
            // CANopen_Master is the fallback: any bus type other than DeviceNet, EtherCAT or
            // EtherNet/IP, CANLINK included, gets a CANopen master tree node.
            Model.BusMsType busMs = Model.BusMsType.CANopen_Master;
            if (currentBusType == Model.DevBusType.DBT_DEVICENET)
            {
                busMs = Model.BusMsType.DeviceNet_Master;
            }
            else if (currentBusType == Model.DevBusType.DBT_ETHERCAT)
            {
                busMs = Model.BusMsType.EtherCAT_Master;
            }
            else if (currentBusType == Model.DevBusType.DBT_ETHERNETIP)
            {
                busMs = Model.BusMsType.EthernetIP_Master;
            }

            // If the network view is not found, the tree node is skipped but the port model has
            // already been updated.
            nwCfgView?.AddTreeNode(busMs, networkDevice, DTO.Core.ParameterNodeType.NetWorkConfig);

            if (oldPortInfo._currentBusDes.BusType != Model.DevBusType.DBT_NULL
                    && oldPortInfo._currentBusDes.IsShowNetwork)
            {
                AddSpecialBus(oldPortInfo._nPortNo, oldPortInfo._portType);
            }
        }

        /// <summary>
        /// The special bus is added only when this control's grandparent is of a type that a
        /// NetworkConfigForm can be assigned to. A missing parent or grandparent throws, and
        /// BusSelect catches and logs that.
        /// </summary>
        private void AddSpecialBus(int nPortNo, Model.CommunicationPortType portType)
        {
            NetworkConfigForm networkConfigurationForm = UserControlHelper.FindNetworkConfigForm();

            if (base.Parent.Parent.GetType().IsAssignableFrom(typeof(NetworkConfigForm)))
            {
                if (networkConfigurationForm != null)
                {
                    networkConfigurationForm.AddSpecialBus(nPortNo, portType);
                }
            }
        }

        /// <summary>
        /// Removal is keyed by the port index (_nIndex), whereas AddSpecialBus is keyed by port
        /// number and port type.
        /// </summary>
        private void RemoveSpecialBus(int nPortIndex)
        {
            NetworkConfigForm networkConfigurationForm = UserControlHelper.FindNetworkConfigForm();
            if (networkConfigurationForm != null)
            {
                networkConfigurationForm.RemoveSpecialBus(nPortIndex);
            }
        }

        private void expandSpecificBusDeviceNode
            (NetworkConfigForm networkForm, Model.DevBusType currentBusType, int nPortNo)
        {
            if (networkForm != null)
            {
                networkForm.ExpandSpecificBusDeviceNode(currentBusType, nPortNo);
            }
        }
        
        /// <summary>
        /// Red bold text marks a selected master; a new Font is created on each call.
        /// </summary>
        private void SetCheckBoxCheckedRed(CheckBox checkBox)
        {
            checkBox.ForeColor = System.Drawing.Color.Red;
            Font font = new Font(new FontFamily("宋体"), 10.5f, FontStyle.Bold);
            checkBox.Font = font;
        }
        
        private void SetCheckBoxUncheckBlack(CheckBox checkBox)
        {
            checkBox.ForeColor = System.Drawing.Color.Black;
            Font font = new Font(new FontFamily("宋体"), 10.5f, FontStyle.Regular);
            checkBox.Font = font;
        }

        /// <summary>
        /// Send blocks the caller until CanopenMasterSelected has run on the captured context; the
        /// state object is not read.
        /// </summary>
        public void CanopenSelectedByUI()
        {
            _syncContext.Send(CanopenMasterSelected, new object());
        }

        private void CanopenMasterSelected(object state)
        {
            // Setting Checked raises CheckedChanged, which applies the style, but not Click. The
            // bus therefore has to be applied explicitly on the next line, unless CheckedChanged
            // reverted the box because the DeviceNet master is checked.
            CANOPEN_MASTER_CHECK.Checked = true;
            if (IsCanopenChecked()) CanopenMasterChecked();
        }

        public bool IsCanopenChecked()
        {
            return CANOPEN_MASTER_CHECK.CheckState == CheckState.Checked;
        }

        /// <summary>
        /// Enforces the CANopen/DeviceNet exclusion for every way the box gets checked. Setting
        /// Checked to false raises this handler again in the unchecked state, which applies the
        /// black style before the message is shown.
        /// </summary>
        private void CANOPEN_MASTER_CHECK_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox thisBox = (CheckBox)sender;
            if (thisBox.CheckState == CheckState.Checked)  
            {
                if (IsDeviceNetChecked())
                {
                    thisBox.Checked = false;
                    DevMessageboxHelper.ShowDialogOKTranslated("当前已经配置了DeviceNet主站，无法配置为CANopen主站", MessageBoxIcon.Information);
                    return;
                }

                SetCheckBoxCheckedRed(thisBox);
            }
            else
            {
                SetCheckBoxUncheckBlack(thisBox);
            }
        }


        /// <summary>
        /// By the time Click fires, CheckState already holds the toggled value. If DeviceNet is
        /// checked, CheckedChanged has already reverted the box, so there is nothing to apply.
        /// Unchecking first re-checks the box, which raises CheckedChanged and restores the red
        /// style. Cancelling the dialog therefore leaves the box checked and the bus kept, and only
        /// OK unchecks the box and removes the bus.
        /// </summary>
        private void CANOPEN_MASTER_CHECK_Click(object sender, EventArgs e)
        {
            if (IsDeviceNetChecked()) return;

            CheckBox thisBox = (CheckBox)sender;
            if (thisBox.CheckState == CheckState.Checked)
            {
                SetCheckBoxCheckedRed(thisBox);
                BusSelect(Model.CommunicationPortType.CPT_CAN_PORT,
                   0, Model.DevBusType.DBT_CANOPEN, Model.CommunicationMode.CM_MASTER);
            }
            else
            {
                thisBox.CheckState = CheckState.Checked;
                DialogResult drRes = DevMessageboxHelper.ShowDialogOKCancelTranslated("确定移除CAN口的\"CANOpen主站\"及其网络配置？", MessageBoxIcon.Question);

                if (drRes == DialogResult.OK)
                {
                    SetCheckBoxUncheckBlack(thisBox);
                    thisBox.CheckState = CheckState.Unchecked;
                    BusSelect(Model.CommunicationPortType.CPT_CAN_PORT,
                   0, Model.DevBusType.DBT_NULL, Model.CommunicationMode.CM_MASTER);
                }
            }
        }

        /// <summary>
        /// Applies the CANopen master to CAN port 0 without touching the check box or its style.
        /// </summary>
        public void CanopenMasterChecked()
        {
            BusSelect(Model.CommunicationPortType.CPT_CAN_PORT,
                   0, Model.DevBusType.DBT_CANOPEN, Model.CommunicationMode.CM_MASTER);
        }

        /// <summary>
        /// Unchecking raises CheckedChanged for the black style; BusSelect with DBT_NULL then
        /// removes the device and tree node.
        /// </summary>
        public void SetCANopenUnchecked()
        {
            CANOPEN_MASTER_CHECK.CheckState = CheckState.Unchecked;
            BusSelect(Model.CommunicationPortType.CPT_CAN_PORT,
                 0, Model.DevBusType.DBT_NULL, Model.CommunicationMode.CM_MASTER);
        }
        #region
        public bool IsDeviceNetChecked()
        {
            return DEVICENET_MASTER_CHECK.CheckState == CheckState.Checked;
        }

        /// <summary>
        /// Mirror of the CANopen handler: checking is refused while CANopen is checked.
        /// </summary>
        private void DEVICENET_MASTER_CHECK_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox thisBox = (CheckBox)sender;
            if (thisBox.CheckState == CheckState.Checked)
            {
                if (IsCanopenChecked())
                {
                    thisBox.Checked = false;
                    DevMessageboxHelper.ShowDialogOKTranslated("当前已经配置了CANopen主站，无法配置为DeviceNet主站", MessageBoxIcon.Information);
                    return;
                }

                SetCheckBoxCheckedRed(thisBox);
            }
            else
            {
                SetCheckBoxUncheckBlack(thisBox);
            }
        }

        /// <summary>
        /// Same confirm-before-remove flow as the CANopen click, on the DeviceNet port.
        /// </summary>
        private void DEVICENET_MASTER_CHECK_Click(object sender, EventArgs e)
        {
            if (IsCanopenChecked()) return;

            CheckBox thisBox = (CheckBox)sender;

            if (thisBox.CheckState == CheckState.Checked)
            {
                SetCheckBoxCheckedRed(thisBox);
                BusSelect(Model.CommunicationPortType.CPT_DEVICENET_PORT,
                   0, Model.DevBusType.DBT_DEVICENET, Model.CommunicationMode.CM_MASTER);
            }
            else
            {
                thisBox.CheckState = CheckState.Checked;
                DialogResult drRes = DevMessageboxHelper.ShowDialogOKCancelTranslated("确定移除CAN口的\"DeviceNet主站\"及其网络配置？", MessageBoxIcon.Question);

                if (drRes == DialogResult.OK)
                {
                    SetCheckBoxUncheckBlack(thisBox);
                    thisBox.CheckState = CheckState.Unchecked;
                    BusSelect(Model.CommunicationPortType.CPT_DEVICENET_PORT,
                   0, Model.DevBusType.DBT_NULL, Model.CommunicationMode.CM_MASTER);
                }
            }
        }

        public void DeviceNetMasterChecked()
        {
            BusSelect(Model.CommunicationPortType.CPT_DEVICENET_PORT,
                   0, Model.DevBusType.DBT_DEVICENET, Model.CommunicationMode.CM_MASTER);
        }

        public void DeviceNetSelectedByUI()
        {
            _syncContext.Send(DeviceNetMasterSelected, new object());
        }

        /// <summary>
        /// The check is made again after setting Checked, because CheckedChanged may have reverted
        /// the box when CANopen is active.
        /// </summary>
        private void DeviceNetMasterSelected(object state)
        {
            DEVICENET_MASTER_CHECK.Checked = true;
            if (IsDeviceNetChecked()) DeviceNetMasterChecked();
        }

        public void SetDeviceNetUnchecked()
        {
            DEVICENET_MASTER_CHECK.CheckState = CheckState.Unchecked;
            BusSelect(Model.CommunicationPortType.CPT_DEVICENET_PORT,
                  0, Model.DevBusType.DBT_NULL, Model.CommunicationMode.CM_MASTER);
        }
        #endregion
        #region
        public bool IsEtherCATChecked()
        {
            return ECAT_MASTER_CHECK.CheckState == CheckState.Checked;
        }

        /// <summary>
        /// EtherCAT has no exclusion rule, so this handler only sets the style.
        /// </summary>
        private void ECAT_MASTER_CHECK_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox thisBox = (CheckBox)sender;

            if (thisBox.CheckState == CheckState.Checked)
            {
                SetCheckBoxCheckedRed(thisBox);
            }
            else
            {
                SetCheckBoxUncheckBlack(thisBox);
            }
        }

        /// <summary>
        /// Same confirm-before-remove flow as the CAN clicks, without an exclusion test.
        /// </summary>
        private void ECAT_MASTER_CHECK_Click(object sender, EventArgs e)
        {
            CheckBox thisBox = (CheckBox)sender;

            if (thisBox.CheckState == CheckState.Checked)
            {
                SetCheckBoxCheckedRed(thisBox);
                BusSelect(Model.CommunicationPortType.CPT_ETHERCAT_NET_PORT,
                   0, Model.DevBusType.DBT_ETHERCAT, Model.CommunicationMode.CM_MASTER);
            }
            else
            {
                thisBox.CheckState = CheckState.Checked;
                DialogResult drRes = DevMessageboxHelper.ShowDialogOKCancelTranslated("确定移除\"ECAT主站\"及其网络配置？", MessageBoxIcon.Question);

                if (drRes == DialogResult.OK)
                {
                    SetCheckBoxUncheckBlack(thisBox);
                    thisBox.CheckState = CheckState.Unchecked;
                    BusSelect(Model.CommunicationPortType.CPT_ETHERCAT_NET_PORT,
                   0, Model.DevBusType.DBT_NULL, Model.CommunicationMode.CM_MASTER);
                }
            }
        }

        public void EtherCATSelectedByUI()
        {
            _syncContext.Send(EtherCATMasterSelected, new object());
        }

        /// <summary>
        /// BusSelect runs unconditionally, since nothing can revert the EtherCAT box.
        /// </summary>
        private void EtherCATMasterSelected(object state)
        {
            ECAT_MASTER_CHECK.Checked = true;
            EtherCATMasterChecked();
        }

        public void EtherCATMasterChecked()
        {
            BusSelect(Model.CommunicationPortType.CPT_ETHERCAT_NET_PORT,
                   0, Model.DevBusType.DBT_ETHERCAT, Model.CommunicationMode.CM_MASTER);
        }

        #endregion

        #region EtherNet/IP

        public bool IsEthernetIPChecked()
        {
            return EIP_MASTER_CHECK.CheckState == CheckState.Checked;
        }

        /// <summary>
        /// No CheckedChanged handler is attached to this box, so the red or black style is set only
        /// here. Checks made from code, in BusSelectionInfoToUI or EthernetIPMasterSelected, leave
        /// the style unchanged.
        /// </summary>
        private void EIP_MASTER_CHECK_Click(object sender, EventArgs e)
        {
            CheckBox thisBox = (CheckBox)sender;
            if (thisBox.CheckState == CheckState.Checked)
            {
                SetCheckBoxCheckedRed(thisBox);
                BusSelect(Model.CommunicationPortType.CPT_ETHERNET_PORT,
                   0, Model.DevBusType.DBT_ETHERNETIP, Model.CommunicationMode.CM_MASTER);
            }
            else
            {
                thisBox.CheckState = CheckState.Checked;
                DialogResult drRes = DevMessageboxHelper.ShowDialogOKCancelTranslated("确定移除\"EIP主站\"及其网络配置？", MessageBoxIcon.Question);

                if (drRes == DialogResult.OK)
                {
                    SetCheckBoxUncheckBlack(thisBox);
                    thisBox.CheckState = CheckState.Unchecked;
                    BusSelect(Model.CommunicationPortType.CPT_ETHERNET_PORT,
                   0, Model.DevBusType.DBT_NULL, Model.CommunicationMode.CM_MASTER);
                }
            }
        }

        /// <summary>
        /// Unlike the other *SelectedByUI methods, this one can also deselect: the boxed bool goes
        /// to the callback as its state.
        /// </summary>
        public void EthernetIPSelectedByUI(bool check)
        {
            _syncContext.Send(EthernetIPMasterSelected, check);
        }

        /// <summary>
        /// The state sets both the box and the bus: true installs the EtherNet/IP master on
        /// Ethernet port 0, and false clears it with DBT_NULL. No confirmation dialog is shown.
        /// </summary>
        private void EthernetIPMasterSelected(object state)
        {
            EIP_MASTER_CHECK.Checked = Convert.ToBoolean(state);
            if(Convert.ToBoolean(state))
                BusSelect(Model.CommunicationPortType.CPT_ETHERNET_PORT,
                   0, Model.DevBusType.DBT_ETHERNETIP, Model.CommunicationMode.CM_MASTER);
            else
                BusSelect(Model.CommunicationPortType.CPT_ETHERNET_PORT,
                   0, Model.DevBusType.DBT_NULL, Model.CommunicationMode.CM_MASTER);
        }



        #endregion

    }
}
