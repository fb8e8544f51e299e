using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace DralaRa.DeviceNet
{
    /// <summary>
    /// Settings of the DeviceNet master (node ID and baud rate), kept in
    /// GlobalDeviceNet.DeviceNetMaster, which the saved DeviceNet document takes as its Master.
    /// </summary>
    public partial class DeviceNetMasterPage : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The DeviceNet bit rates in bit/s, written as the master's baudrate text ("500000").
        /// </summary>
        private static readonly List<string> BaudRates = new List<string> { "125000", "250000", "500000" };

        public DeviceNetMasterPage(string name)
        {
            InitializeComponent();
            this.Name = name;

            // The master's default node ID is 0, below the slaves' range.
            spinEditNodeID.Properties.MinValue = 0;
            spinEditNodeID.Properties.MaxValue = ConstantDN.NodeIdMax;
            UIHelper.InitComboBox(comboBaudrate, BaudRates);

            DeviceNetMaster master = GlobalDeviceNet.DeviceNetMaster;
            if (master != null)
            {
                spinEditNodeID.Value = master.nodeID;
                comboBaudrate.EditValue = master.baudrate;
            }
            simpleBtnConfirm.Click += simpleBtnConfirm_Click;
        }

        private void simpleBtnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                int nodeId = (int)spinEditNodeID.Value;
                if (GlobalDeviceNet.IsNodeIDHasConflicting(nodeId))
                {
                    var message = string.Format(DTOTools.GTR("节点{0}已被其他从站占用，请重新输入节点ID"), nodeId);
                    MessageBoxHelper.ShowDialogOK(message, MessageBoxIcon.Warning);
                    return;
                }
                if (GlobalDeviceNet.DeviceNetMaster == null)
                    GlobalDeviceNet.DeviceNetMaster = new DeviceNetMaster();
                GlobalDeviceNet.DeviceNetMaster.nodeID = nodeId;
                GlobalDeviceNet.DeviceNetMaster.baudrate = comboBaudrate.Text;
                FieldBusLogger.PrintTranslatedMessage("主站设置修改成功！");
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }
    }
}
