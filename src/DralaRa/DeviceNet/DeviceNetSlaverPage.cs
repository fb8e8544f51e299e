/*
 * Edits one DeviceNet slave: its node ID, poll rate, and the byte offset and length of its input
 * and output mapping, plus read-only device details. The constructor and each reselection of the
 * slave tab run initSlaver, which reads the slave's entry from GlobalDeviceNet by the current node
 * ID and fills the editors. Each accepted edit is written back into GlobalDeviceNet under
 * _curNodeId. A node ID change also renames the page and notifies the owner through the callback
 * given to SetAction. Mapping edits are checked against bytes already used in GlobalData and
 * reverted when they clash or overrun the mapping window.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyvaTia.Business;
using Braneza.DralaRaLab.DTO.Core;

namespace DralaRa.DeviceNet
{
    public partial class DeviceNetSlaverPage : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// _curNodeId is the node ID under which this page reads and writes GlobalDeviceNet
        /// entries. _newNodeId is the last in-range value taken from spinEditNodeID, and it is
        /// applied only by the confirm button.
        /// </summary>
        private int _curNodeId = 0;
        private int _newNodeId = 0;

        /// <summary>
        /// These hold the text of the last accepted mapping for each editor. They serve three
        /// purposes: the baseline for "unchanged" checks, the value restored after a rejected edit,
        /// and the range that isDataValid treats as this slave's own bytes.
        /// </summary>
        private string _originalInAddr;
        private string _originalInSize;
        private string _originalOutAddr;
        private string _originalOutSize;

        /// <summary>
        /// True while initSlaver resets and loads the mapping editors; change handlers skip
        /// validation then.
        /// </summary>
        private bool _isLoading = false;

        /// <summary>
        /// This is the slave record passed in by the caller. Its StationNo is overwritten when a
        /// new node ID is confirmed.
        /// </summary>
        private SlaveDeviceCustomInfo _slaveDevice = null;
        public DeviceNetSlaverPage(string name, SlaveDeviceCustomInfo slaveDevice)
        {
            InitializeComponent();
            // With no slave record, the controls are built but left unloaded and the page keeps
            // its designer name.
            if (slaveDevice is null)
            {
                LogHelper.LogTranslatedError("DeviceNet从站初始化失败");
                return;
            }
            else
            {
                _slaveDevice = slaveDevice;
            }
            this.Name = name;
            initUI();
            initSlaver();

        }

        /// <summary>
        /// This is an optional owner callback, invoked as (old ID, new ID, old page name, new page
        /// name, device type). It is invoked only if set.
        /// </summary>
        private Action<int,int,string,string, HwDevType> _updateNodeId;
        public void SetAction(Action<int, int, string, string, HwDevType> updateNodeId)
        {
            _updateNodeId = updateNodeId;
        }

        private void initUI()
        {
            groupBox1.Focus();
            spinEditNodeID.Properties.MaxValue = ConstantDN.NodeIdMax;
            spinEditNodeID.Properties.MinValue = ConstantDN.NodeIdMin;
            spinEditNodeID.Properties.Mask.MaskType = MaskType.RegEx;
            // The mask allows at most two digits. The range itself is enforced by
            // MinValue/MaxValue and by spinEditNodeID_EditValueChanged.
            spinEditNodeID.Properties.Mask.EditMask = @"\d{0,2}";
            xtraTabControlSlaver.PaintStyleName = "PropertyView";
            tabSlaver.Appearance.Header.Font = new System.Drawing.Font(tabSlaver.Appearance.Header.Font,
                                                                          System.Drawing.FontStyle.Bold);
        }

        private void xtraTabControlSlaver_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                // The header is switched to regular or bold by building a new Font from the old
                // one, so the style travels with the selected page.
                if (e.PrevPage.Appearance.Header.Font.Bold)
                {
                    e.PrevPage.Appearance.Header.Font = new System.Drawing.Font(e.PrevPage.Appearance.Header.Font,
                                                                       System.Drawing.FontStyle.Regular);
                }
                e.Page.Appearance.Header.Font = new System.Drawing.Font(e.Page.Appearance.Header.Font,
                                                                        System.Drawing.FontStyle.Bold);

                // Reselecting the slave tab reloads everything from global data, which also resets
                // the mapping baselines. Any exception here is only logged.
                if (e.Page == tabSlaver )
                {
                    initSlaver();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }

        private void initSlaver()
        {
            simpleBtnConfirm.Enabled = false;
            // _curNodeId must be set before EditValue: setting EditValue raises
            // spinEditNodeID_EditValueChanged, and equal IDs there keep the confirm button
            // disabled.
            _curNodeId = _slaveDevice.StationNo;
            spinEditNodeID.EditValue = _slaveDevice.StationNo;
            labelAddressRange.Text = DTOTools.GTR("注：映射开始地址范围[832,1087]，过程数据长度范围[0,256]");
            initDeviceInfo();
            // Only the first GlobalDeviceNet entry whose nodeID matches is used. If it is missing,
            // or lacks Input or Output, the editors keep the defaults set below: address at
            // StartAddrIOMapping, size 0, and poll rate 10.
            var devInfo = GlobalDeviceNet.DeviceNetSlaveInfos.FirstOrDefault(p => p.nodeID == _curNodeId);
            string inAddrVaule = string.Empty;
            string outAddrValue = string.Empty;
            string inDataSize = string.Empty;
            string outDataSize = string.Empty;
            if (devInfo != null && devInfo.Input!=null && devInfo.Output!=null)
            {
                inAddrVaule = devInfo.Input.Offset.ToString();
                outAddrValue = devInfo.Output.Offset.ToString();
                inDataSize = devInfo.Input.Size.ToString();
                outDataSize = devInfo.Output.Size.ToString();
            }
            textCommType.Enabled = false;
            textCommType.Text = "Poll";

            //轮询率
            textPollRate.Text = "10";
            textPollRate.Properties.Mask.MaskType = MaskType.RegEx;
            // The mask accepts only even numbers without leading zeros, such as 0, 4, 10 or 126.
            // It rejects 7 or 06.
            textPollRate.Properties.Mask.EditMask = @"([1-9]\d*)?[02468]";
            textPollRate.Properties.Mask.PlaceHolder = ' ';

            List<string> dataType = new List<string>() { "InB" };
            UIHelper.InitComboBox(comboBoxIn, dataType, false);

            List<string> OutdataType = new List<string>() { "OutB" };
            UIHelper.InitComboBox(comboBoxOut, OutdataType, false);

            // The flag must be raised before initAddress and initDataSize, because their Value
            // assignments, and the Text assignments from devInfo, raise the EditValueChanged
            // handlers.
            _isLoading = true;
            initAddress(spinEditInStartAddr);
            initAddress(spinEditOutStartAddr);

            initDataSize(spinEditInSize);
            initDataSize(spinEditOutSize);

            if (devInfo != null && inAddrVaule != string.Empty &&
                outAddrValue != string.Empty 
                && inDataSize != null && outDataSize != string.Empty)
            {
                textPollRate.Text = devInfo.Erp.ToString();
                spinEditInStartAddr.Text = inAddrVaule;
                spinEditOutStartAddr.Text = outAddrValue;
                spinEditInSize.Text = inDataSize;
                spinEditOutSize.Text = outDataSize;
            }

            // These snapshots are taken after the stored values are loaded, so the first user edit
            // is compared against what GlobalDeviceNet holds.
            _originalInAddr = spinEditInStartAddr.Text;
            _originalInSize = spinEditInSize.Text;
            _originalOutAddr = spinEditOutStartAddr.Text;
            _originalOutSize = spinEditOutSize.Text;
            _isLoading = false;
        }

        private void initAddress(SpinEdit spinEdit)
        {
            spinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            spinEdit.Properties.Mask.MaskType = MaskType.RegEx;
            spinEdit.Properties.Mask.EditMask = @"\d{0,4}";

            // The start address is limited to the mapping window, and the editor is reset to the
            // window's first byte until initSlaver overwrites it.
            spinEdit.Properties.MinValue = (decimal)ComConst.StartAddrIOMapping;
            spinEdit.Properties.MaxValue = (decimal)ComConst.EndAddrIOMapping;
            spinEdit.Value = (decimal)ComConst.StartAddrIOMapping;
        }
        private void initDataSize(SpinEdit spinEdit)
        {
            spinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            spinEdit.Properties.Mask.MaskType = MaskType.RegEx;
            spinEdit.Properties.Mask.EditMask = @"0|([1-9][0-9]{0,3})";

            spinEdit.Properties.MinValue = 0;
            // The largest size is the whole window length, End − Start + 1. Whether offset plus
            // size still fits is checked separately in isInDataValid and isOutDataValid.
            spinEdit.Properties.MaxValue = (decimal) (ComConst.EndAddrIOMapping - ComConst.StartAddrIOMapping + 1);
            spinEdit.Value = 0;
        }

        private void initDeviceInfo()
        {
            string productName = _slaveDevice.DeviceName;
            // Details come from the first GlobalData record with the same DeviceName. If there is
            // none, the labels keep their designer text.
            var deviceInfo = GlobalData.SlaveDeviceCustomInfos
                .Where(d => d.DeviceName == productName).FirstOrDefault();
            if (deviceInfo != null)
            {
                labelName.Text = deviceInfo.DeviceName;

                labelVendorName.Text = deviceInfo.VendorName;
                labelDesc.Text = deviceInfo.Description;
                labelVendCode.Text =deviceInfo.VendorCode.ToString();
                labelProdType.Text = deviceInfo.ProdType.ToString();
                labelProdCode.Text = deviceInfo.ProductCode.ToString();
            }
        }

        private void spinEditNodeID_EditValueChanged(object sender, EventArgs e)
        {
            decimal newAddrVaule = spinEditNodeID.Value;
            // An out-of-range value is clamped to the nearer bound and a warning is shown. Setting
            // Value re-enters this handler with an in-range value, which then updates _newNodeId
            // and the button.
            if (newAddrVaule < ConstantDN.NodeIdMin || newAddrVaule > ConstantDN.NodeIdMax)
            {
                spinEditNodeID.Value = Convert.ToDecimal(newAddrVaule < ConstantDN.NodeIdMin ? ConstantDN.NodeIdMin : ConstantDN.NodeIdMax);
                var message = string.Format(DTOTools.GTR("请输入一个{0}到{1}之间的整数"), ConstantDN.NodeIdMin, ConstantDN.NodeIdMax);
                MessageBoxHelper.ShowDialogOK(message, MessageBoxIcon.Warning);
            }
            else
            {
                _newNodeId = Convert.ToInt32(spinEditNodeID.Value);
                if (_newNodeId != _curNodeId)
                {
                    simpleBtnConfirm.Enabled = true;
                }
                else
                {
                    simpleBtnConfirm.Enabled = false;
                }
            }

        }

        private void simpleBtnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // Node ID uniqueness is checked against the other slaves' IDs and against the
                // master's ID. On a clash, the editor is reset to the stored StationNo.
                if (_curNodeId == _newNodeId) return;

                if (GlobalDeviceNet.SlavesDeviceNetNodeIDs.Contains(_newNodeId))
                {
                    Logger.LogMessage(String.Join(",", GlobalDeviceNet.SlavesDeviceNetNodeIDs));
                    var message = string.Format(DTOTools.GTR("节点{0}已被其他从站占用，请重新输入节点ID"), _newNodeId);
                    MessageBoxHelper.ShowDialogOK(message, MessageBoxIcon.Warning);
                    spinEditNodeID.Value = _slaveDevice.StationNo;
                    return;
                }
                if (_newNodeId == GlobalDeviceNet.DeviceNetMaster.nodeID)
                {
                    var message = string.Format(DTOTools.GTR("节点{0}已被主站占用，请重新输入节点ID"), _newNodeId);
                    MessageBoxHelper.ShowDialogOK(message, MessageBoxIcon.Warning);
                    spinEditNodeID.Value = _slaveDevice.StationNo;
                    return;
                }

                var oldName = this.Name;

                // The text after the last underscore is replaced by the new ID, so "Slave_5" with
                // ID 12 becomes "Slave_12". A name without an underscore gives index −1 and
                // becomes just "12".
                int index = oldName.LastIndexOf('_');
                string newName = Name.Substring(0, index + 1) + _newNodeId.ToString();
                this.Name = newName;
                if (_slaveDevice != null) _slaveDevice.StationNo = _newNodeId;

                // The callback and UpdateGlobalData both need the old ID to find existing entries,
                // so _curNodeId is advanced only after both have run.
                _updateNodeId?.Invoke(_curNodeId, _newNodeId,oldName,newName, HwDevType.HDV_DEVICENET_MODULE);
                FieldBusLogger.PrintTranslatedMessage("从站节点修改成功！");
                UpdateGlobalData(_curNodeId, _newNodeId);
                _curNodeId = _newNodeId;
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }
        private void UpdateGlobalData(int curNodeId, int newNodeId)
        {
            GlobalDeviceNet.UpdateSlavesDeviceNetNodeIDs(curNodeId, newNodeId);
            GlobalDeviceNet.UpdateDeviceNetSlaveInfoByNodeID(curNodeId, newNodeId);
        }

        private void textPollRate_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = DTOTools.GTR("请输入偶数");
        }

        private void textPollRate_Leave(object sender, EventArgs e)
        {
            // The poll rate is stored each time the editor loses focus. Text that does not parse
            // as an int, such as an empty field, stores nothing.
            var message = textPollRate.Text;
            int i = 0;
            if (int.TryParse(message, out i))
            {
                GlobalDeviceNet.UpdateDeviceNetSlaveInfoByErp(_curNodeId, i);
            }
        }

        

        private bool isDataValid(int offSet, int dataSize, GlobalDeviceNet.DeviceNetIOType ioType)
        {
            bool isCover = false;
            int originalAddrInt = 0;
            int originalSizeInt = 0;
            if (ioType == GlobalDeviceNet.DeviceNetIOType.DeviceNetIn)
            {
                originalAddrInt = System.Convert.ToInt32(_originalInAddr);
                originalSizeInt = System.Convert.ToInt32(_originalInSize);
            }
            else
            {
                originalAddrInt = System.Convert.ToInt32(_originalOutAddr);
                originalSizeInt = System.Convert.ToInt32(_originalOutSize);
            }

            // The loop checks each byte of the proposed range, skipping bytes inside the slave's
            // own last accepted range. For example, with a baseline of 832 and size 4 (bytes
            // 832–835), a new offset of 834 and size 4 checks only 836 and 837 against the
            // used-byte list. A size of 0 checks nothing and passes.
            for (int i = offSet; i < offSet + dataSize; i++)
            {
                if (i >= originalAddrInt && i <= originalSizeInt + originalAddrInt - 1)
                    continue;
                if (ioType == GlobalDeviceNet.DeviceNetIOType.DeviceNetIn)
                {
                    if (GlobalData.IOUsedInByte.Exists(item => item == i))
                    {
                        isCover = true;
                        break;
                    }
                }
                else
                {
                    if (GlobalData.IOUsedOutByte.Exists(item => item == i))
                    {
                        isCover = true;
                        break;
                    }
                }
            }

            if (isCover)
            {
                MessageBoxHelper.ShowDialogOKTranslated("映射地址已被占用", MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                // On success, the baseline moves to the accepted values. Later edits compare
                // against them, and the caller then writes them to GlobalDeviceNet.
                if (ioType == GlobalDeviceNet.DeviceNetIOType.DeviceNetIn)
                {
                    _originalInAddr = System.Convert.ToString(offSet);
                    _originalInSize = System.Convert.ToString(dataSize);
                }
                else
                {
                    _originalOutAddr = System.Convert.ToString(offSet);
                    _originalOutSize = System.Convert.ToString(dataSize);
                }
                return true;
            }
        }

        private void spinEditIn_EditValueChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;
            var nowValue = spinEditInStartAddr.Text;
            // Equal text means no change. This also stops the re-entry caused when a rejected edit
            // restores the baseline text.
            if (nowValue == _originalInAddr) return;
            if (!isInDataValid())
            {
                spinEditInStartAddr.Text = _originalInAddr;
            }
        }

        private void spinEditInSize_EditValueChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;
            var nowValue = spinEditInSize.Text;
            if (nowValue == _originalInSize) return;
            if (!isInDataValid())
            {
                spinEditInSize.Text = _originalInSize;
            }
        }

        private bool isInDataValid()
        {
            int offSet = (int)spinEditInStartAddr.Value;
            int dataSize = (int)spinEditInSize.Value;
            // The range's last byte is offset + size − 1, so it must not pass EndAddrIOMapping.
            // For example, offset End − 1 with size 2 ends exactly at End and passes, but size 3
            // fails.
            if (offSet + dataSize > ComConst.EndAddrIOMapping + 1)
            {
                MessageBoxHelper.ShowDialogOKTranslated("DeviceNet从站I/O地址总长度超限，请重新调整", MessageBoxIcon.Warning);
                return false;
            }

            if (!isDataValid(offSet, dataSize, GlobalDeviceNet.DeviceNetIOType.DeviceNetIn))
                return false;

            // GlobalDeviceNet is updated only after both the window check and the overlap check
            // pass.
            GlobalDeviceNet.UpdateDeviceNetSlaveInfoByInput(_curNodeId,offSet, dataSize);
            return true;
        }


        private void spinEditOutStartAddr_Enter(object sender, EventArgs e)
        {
            _originalOutAddr = spinEditOutStartAddr.Text;
        }

        private void spinEditOutSize_Enter(object sender, EventArgs e)
        {
            _originalOutSize = spinEditOutSize.Text;
        }

        private void spinEditOut_EditValueChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;
            var nowValue = spinEditOutStartAddr.Text;
            // This mirrors the input handler, using the output baseline and isOutDataValid.
            if (nowValue == _originalOutAddr) return;
            if (!isOutDataValid())
            {
                spinEditOutStartAddr.Text = _originalOutAddr;
            }
        }

        private void spinEditOutSize_EditValueChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;
            var nowValue = spinEditOutSize.Text;
            if (nowValue == _originalOutSize) return;
            if (!isOutDataValid())
            {
                spinEditOutSize.Text = _originalOutSize;
            }
        }

        private bool isOutDataValid()
        {
            int offSet = (int)spinEditOutStartAddr.Value;
            int dataSize = (int)spinEditOutSize.Value;
            if (offSet + dataSize > ComConst.EndAddrIOMapping + 1)
            {
                MessageBoxHelper.ShowDialogOKTranslated("DeviceNet从站I/O地址总长度超限，请重新调整", MessageBoxIcon.Warning);
                return false;
            }
            // This is the same overlap check as for input, but against GlobalData.IOUsedOutByte
            // and the output baseline.
            if (!isDataValid(offSet, dataSize, GlobalDeviceNet.DeviceNetIOType.DeviceNetOut))
                return false;

            GlobalDeviceNet.UpdateDeviceNetSlaveInfoByOutput(_curNodeId, offSet, dataSize);
            return true;
        }
    }
}
