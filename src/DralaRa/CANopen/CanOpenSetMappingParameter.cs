using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;
using SyvaTia.Model;

namespace DralaRa.CANopen
{
    /// <summary>
    /// Moves the I/O mapping of one PDO to another start byte: the PDO's bytes (its length in bits
    /// / 8) go from the chosen start on, as OutB for an RPDO and InB for a TPDO. A range outside
    /// the mapping area or on bytes used elsewhere is refused; otherwise the page's callback gets
    /// the new range and the one it replaces.
    /// </summary>
    public class CanOpenSetMappingParameter : DevExpress.XtraEditors.XtraForm
    {
        private readonly IOMappingSettingModel _settingModel;
        private readonly Action<IOMappingUpdateModel> _updateModel;
        private readonly string _mappingType;
        private readonly int _byteCount;
        private NumericUpDown spinEditStartAddress;
        private Label labelRange;
        private Button btnConfirm;
        private Button btnCancel;

        public CanOpenSetMappingParameter(IOMappingSettingModel settingModel, Action<IOMappingUpdateModel> updateModel)
        {
            _settingModel = settingModel;
            _updateModel = updateModel;
            _mappingType = settingModel.pdoType == PdoType.RPDO ? "OutB" : "InB";
            _byteCount = settingModel.dataLength / GlobalData.BYTE_LENTH;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            spinEditStartAddress = new NumericUpDown { Name = "spinEditStartAddress", Dock = DockStyle.Top, Minimum = 0, Maximum = 65535, Value = _settingModel.startAddr };
            labelRange = new Label { Name = "labelRange", Dock = DockStyle.Top, AutoSize = true };
            labelRange.Text = _mappingType + " (" + ComConst.StartAddrIOMapping + " - " + ComConst.EndAddrIOMapping + ")";
            btnConfirm = new Button { Name = "btnConfirm", Text = DTOTools.GTR("确定"), Dock = DockStyle.Right };
            btnConfirm.Click += btnConfirm_Click;
            btnCancel = new Button { Name = "btnCancel", Text = DTOTools.GTR("取消"), Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(btnConfirm);
            buttons.Controls.Add(btnCancel);
            Controls.Add(spinEditStartAddress);
            Controls.Add(labelRange);
            Controls.Add(buttons);
            AcceptButton = btnConfirm;
            CancelButton = btnCancel;
            Text = DTOTools.GTR("映射参数设置") + " " + _settingModel.mappingName;
            Size = new System.Drawing.Size(360, 150);
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = false;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            int startAddr = (int)spinEditStartAddress.Value;
            int endAddr = startAddr + _byteCount - 1;
            if (startAddr < ComConst.StartAddrIOMapping || endAddr > ComConst.EndAddrIOMapping)
            {
                MessageBoxHelper.ShowDialogOK(DTOTools.GTR("地址超出范围:") + ComConst.StartAddrIOMapping + "~" + ComConst.EndAddrIOMapping, MessageBoxIcon.Exclamation);
                spinEditStartAddress.Value = _settingModel.startAddr;
                return;
            }
            // The PDO's own bytes may be reused; any other used byte on its side is a clash.
            List<int> used = _settingModel.pdoType == PdoType.RPDO ? GlobalData.IOUsedOutByte : GlobalData.IOUsedInByte;
            int oldStart = _settingModel.startAddr;
            if (Enumerable.Range(startAddr, _byteCount).Any(i => (i < oldStart || i >= oldStart + _byteCount) && used.Contains(i)))
            {
                spinEditStartAddress.Value = _settingModel.startAddr;
                MessageBoxHelper.ShowDialogOK(DTOTools.GTR("映射地址已被占用"), MessageBoxIcon.Exclamation);
                return;
            }
            _updateModel?.Invoke(new IOMappingUpdateModel
            {
                rowIndex = _settingModel.rowIndex,
                mappingType = _mappingType,
                startAddr = startAddr,
                num = _byteCount,
                lengthAll = _settingModel.dataLength,
                pdoType = _settingModel.pdoType,
                isUpdate = true,
                StartAddOld = oldStart,
            });
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
