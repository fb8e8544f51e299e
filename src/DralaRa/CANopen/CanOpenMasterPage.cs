using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using SyvaTia.Business;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace DralaRa.CANopen
{
    /// <summary>
    /// Settings of the CANopen master (node ID and baud rate), kept in GlobalCANopen.CanOpenMaster,
    /// which the saved CANopen document takes as its Master.
    /// </summary>
    public partial class CanOpenMasterPage : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The CANopen bit rates in bit/s, written as the master's baudrate text ("500000").
        /// </summary>
        private static readonly List<string> BaudRates = new List<string>
        {
            "10000", "20000", "50000", "125000", "250000", "500000", "800000", "1000000"
        };

        public CanOpenMasterPage(string name)
        {
            InitializeComponent();
            this.Name = name;

            spinEditNodeID.Properties.MinValue = 1;
            spinEditNodeID.Properties.MaxValue = 127;
            comboBaudrate.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBaudrate.Properties.Items.AddRange(BaudRates);

            CANopenMaster master = GlobalCANopen.CanOpenMaster;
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
                // The master may not take a node ID that a slave of this network uses.
                if (GlobalCANopen.SlavesCANopenNodeIDs.Contains(nodeId))
                {
                    var message = string.Format(DTOTools.GTR("节点{0}已被其他从站占用，请重新输入节点ID"), nodeId);
                    MessageBoxHelper.ShowDialogOK(message, MessageBoxIcon.Warning);
                    return;
                }
                if (GlobalCANopen.CanOpenMaster == null)
                    GlobalCANopen.CanOpenMaster = new CANopenMaster();
                GlobalCANopen.CanOpenMaster.nodeID = nodeId;
                GlobalCANopen.CanOpenMaster.baudrate = comboBaudrate.Text;
                FieldBusLogger.PrintTranslatedMessage("主站设置修改成功！");
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }
    }
}
