/*
 * Lets the user move the start byte address of an EtherCAT I/O mapping, either for a whole PDO or
 * for a single PDO entry, depending on what _settingModel.pdoObj holds. The constructor copies the
 * mapping's index, type, total bit length and current byte address into _pdoInfo and fills
 * read-only fields with the address range. The spin editor's change handler recomputes the shown
 * start and end addresses. The OK handler checks the new range against ComConst limits and against
 * the input or output byte lists in GlobalData, then reports the result through the _updateModel
 * callback before closing.
 */
using DevExpress.XtraEditors.Mask;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;
using SyvaTia.Model;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DralaRa.EtherCAT
{
    public partial class EtherCATSetMappingParameter : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 本地设置model
        /// </summary>
        private EtherCATIOMappingSetting _settingModel;
        /// <summary>
        /// 本地设置更新事件
        /// </summary>
        private Action<EtherCATIOMappingUpdate> _updateModel;
        /// <summary>
        /// Working copy of the mapping being edited. Its startAddr keeps the address the form
        /// opened with; it is used to reset the spin editor after a rejected choice and is sent
        /// back as startAddrOld.
        /// </summary>
        private EtherCATIOMappingInfo _pdoInfo;

        /// <summary>
        /// Both fields must be assigned before initDataAndUI runs, because it reads _settingModel
        /// immediately.
        /// </summary>
        public EtherCATSetMappingParameter(EtherCATIOMappingSetting settingModel, Action<EtherCATIOMappingUpdate> updateModel)
        {
            InitializeComponent();
            this._settingModel = settingModel;
            this._updateModel = updateModel;
            this.initDataAndUI();
        }
        private void initDataAndUI()
        {
            try
            {
                if (_pdoInfo == null)
                {
                    _pdoInfo = new EtherCATIOMappingInfo();
                }
                EcatEntryInfo entryInfo;
                var pdo = _settingModel.pdoObj as Pdo;
                if (pdo != null)
                {
                    // The PDO index arrives as a hex string with a "#x" prefix, so "#x1A00" is
                    // stripped to "1A00" and parsed in base 16.
                    _pdoInfo.index = Convert.ToUInt16(pdo.index.value.Replace("#x", ""), 16);
                    // A subIndex of -1 marks a whole-PDO mapping rather than a single entry, and
                    // it is passed on unchanged in the update callback.
                    _pdoInfo.subIndex = -1;
                    _pdoInfo.type = (byte)pdo.type;

                    foreach (var item in pdo.entries)
                    {
                        // The PDO's mapped length is the sum of its entries' bit lengths, so three
                        // entries of 16, 16 and 32 bits give 64.
                        _pdoInfo.bitLen = _pdoInfo.bitLen + item.bitlen;
                    }
                    //确定起始地址
                    ushort entryIndex = Convert.ToUInt16(pdo.entries[0].index.value.Replace("#x", ""), 16);
                    // The start address comes from the first entry only. An empty entries list
                    // makes this indexing throw, which the catch below logs, and the rest of the
                    // setup is skipped.
                    byte entrySubIndex = (byte)pdo.entries[0].subindex;
                    // If the first entry has no matching record in pdosInfo, startAddr keeps its
                    // default value.
                    entryInfo = _settingModel.pdosInfo.FirstOrDefault(item => item.u16Index == entryIndex && item.u8SubIndex == entrySubIndex);
                    if (entryInfo != null)
                    {
                        // i16MemAddr is divided by BYTE_LENTH to get the byte-unit address that
                        // every other field on this form uses.
                        _pdoInfo.startAddr = entryInfo.i16MemAddr / GlobalData.BYTE_LENTH;
                    }
                }
                else
                {
                    entryInfo = _settingModel.pdoObj as EcatEntryInfo;
                    if (entryInfo != null)
                    {
                        this._pdoInfo.index = entryInfo.u16Index;
                        this._pdoInfo.subIndex = entryInfo.u8SubIndex;
                        this._pdoInfo.type = entryInfo.u8PdoType;
                        this._pdoInfo.bitLen = entryInfo.u8BitLength;
                        this._pdoInfo.startAddr = entryInfo.i16MemAddr / GlobalData.BYTE_LENTH;
                    }
                    else
                    {
                        // When pdoObj is neither a Pdo nor an EcatEntryInfo, the method returns
                        // before any UI setup, so the form opens with empty combos.
                        return;
                    }
                }

                this.ShowIcon = false;
                // 最大和最小放大部件
                this.MinimizeBox = false;
                this.MaximizeBox = false;

                //子设备名称+从站地址
                this.Text = this.Text + this._settingModel.title;

                this.textMappingLength.ReadOnly = true;
                this.textStartAddress.ReadOnly = true;
                this.textEndAddress.ReadOnly = true;
                this.textMappingNum.ReadOnly = true;

                // The only item in this combo is the prefix that is added in front of the address
                // texts: "InB" for TXPDO mappings and "OutB" otherwise.
                this.comboVariable.Properties.Items.Add(this._pdoInfo.type == GlobalEtherCAT.TXPDO ? "InB" : "OutB");
                this.comboVariable.SelectedIndex = 0;
                this.comboTypeInfo.Properties.Items.Add(DTOTools.GTR("8位整数"));
                this.comboTypeInfo.SelectedIndex = 0;

                this.spinEditStartAddress.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.spinEditStartAddress.Properties.Mask.MaskType = MaskType.RegEx;
                // The mask accepts at most four digits. Whether the value is in range is checked
                // only when OK is clicked.
                this.spinEditStartAddress.Properties.Mask.EditMask = @"\d{0,4}";
                // This must come after comboVariable is given its item, because assigning Value
                // can raise EditValueChanged, whose handler reads comboVariable.EditValue.
                this.spinEditStartAddress.Value = this._pdoInfo.startAddr;

                this.textMappingLength.Text = this._pdoInfo.bitLen.ToString();
                this.labelAddressRange.Text = "(" + ComConst.StartAddrIOMapping + " - " + ComConst.EndAddrIOMapping + ")";

                this.textStartAddress.Text = this.comboVariable.EditValue.ToString() + this._pdoInfo.startAddr;
                // The end address is inclusive. With a start of 10 and a bitLen of four times
                // BYTE_LENTH, the PDO spans 4 bytes, so the end is 10 + 4 - 1 = 13.
                this.textEndAddress.Text = this.comboVariable.EditValue.ToString() + (this._pdoInfo.startAddr + this._pdoInfo.bitLen / GlobalData.BYTE_LENTH - 1);
                this.textMappingNum.Text = (this._pdoInfo.bitLen / GlobalData.BYTE_LENTH).ToString();
            }
            catch (Exception ex)
            {
                // Failures are only logged; the form stays usable, with whatever setup had
                // finished.
                LogHelper.LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Recomputes the displayed start and end with the same formula as initDataAndUI, but from
        /// the spin value the user is editing.
        /// </summary>
        private void spinEditStartAddress_EditValueChanged(object sender, EventArgs e)
        {
            this.textStartAddress.Text = this.comboVariable.EditValue.ToString() + this.spinEditStartAddress.Value;

            var pdoLength = _pdoInfo.bitLen / GlobalData.BYTE_LENTH;
            this.textEndAddress.Text = this.comboVariable.EditValue.ToString() + (this.spinEditStartAddress.Value + pdoLength - 1);
        }

        //自定义校验位置
        private void btnConfirm_Click(object sender, System.EventArgs e)
        {
            // The decimal spin value is cast to int, so any fractional part is dropped.
            int startAddr = (int)this.spinEditStartAddress.Value;
            int endAddr = startAddr + _pdoInfo.bitLen / GlobalData.BYTE_LENTH - 1;

            // Both limits are inclusive. If the range is rejected, the spin editor goes back to
            // the original address and the form stays open.
            if (startAddr < ComConst.StartAddrIOMapping || endAddr > ComConst.EndAddrIOMapping)
            {
                MessageBoxHelper.ShowDialogOK(DTOTools.GTR("地址超出范围:") + ComConst.StartAddrIOMapping + "~" + ComConst.EndAddrIOMapping, MessageBoxIcon.Exclamation);
                this.spinEditStartAddress.Value = this._pdoInfo.startAddr;
                return;
            }
            // isOccupy means a target byte is already used by another mapping. isUpdate means the
            // start address differs from the current one.
            bool isOccupy = false, isUpdate = false;

            //遍历对应的实体变量
            var pdo = _settingModel.pdoObj as Pdo;
            if (pdo != null && _settingModel.pdosInfo != null)
            {
                var ParaList = new List<EcatEntryInfo>();
                foreach (var item in pdo.entries)
                {
                    // This accepts both "16#" and "#x" prefixes by rewriting them to "0x", which
                    // Convert.ToUInt16 accepts in base 16.
                    int entryIndex = Convert.ToUInt16(item.index.value.Replace("16#", "0x").Replace("#x", "0x"), 16);
                    int entrySubIndex = item.subindex;
                    var entryInfo = _settingModel.pdosInfo.FirstOrDefault(a => a.u16Index == entryIndex && a.u8SubIndex == entrySubIndex);
                    if (entryInfo == null) { continue; }

                    ParaList.Add(entryInfo);
                    int motorStartAdress = entryInfo.i16MemAddr / GlobalData.BYTE_LENTH;
                    // isUpdate is set if the first matched entry's current byte address differs from the
                    // chosen start. Entries with no match in pdosInfo are ignored for this test
                    // and for the overlap test.
                    if (ParaList.Count == 1 && startAddr != motorStartAdress)
                    {
                        isUpdate = true;
                    }
                }

                // Checks each byte of the new inclusive range. Bytes that fall inside one of this
                // PDO's own current entries are skipped, so a shift can overlap the mapping's old
                // position. For example, an entry at bytes 10–11 moved to start 11 checks only
                // byte 12 against the used list.
                for (int i = startAddr; i <= endAddr; i++)
                {
                    if (!ParaList.Any(a => i >= a.i16MemAddr / GlobalData.BYTE_LENTH && i < (a.i16MemAddr + a.u8BitLength) / GlobalData.BYTE_LENTH))
                    {
                        if (_pdoInfo.type == GlobalEtherCAT.TXPDO)
                        {
                            // Input mappings (TXPDO) are checked against IOUsedInByte; all other
                            // mappings are checked against IOUsedOutByte.
                            if (GlobalData.IOUsedInByte.Exists(item => item == i))
                            {
                                isOccupy = true;
                                break;
                            }
                        }
                        else
                        {
                            if (GlobalData.IOUsedOutByte.Exists(item => item == i))
                            {
                                isOccupy = true;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                var entryInfo = _settingModel.pdoObj as EcatEntryInfo;
                if (entryInfo != null)
                {
                    int i = startAddr;
                    // Here the length comes from the entry itself. This matches _pdoInfo.bitLen,
                    // which was set from the same entry.
                    for (; i < startAddr + entryInfo.u8BitLength / GlobalData.BYTE_LENTH; i++)
                    {
                        // Skips bytes the entry already occupies. The upper bound is exclusive, as
                        // in the PDO branch.
                        if (i >= entryInfo.i16MemAddr / GlobalData.BYTE_LENTH &&
                                          i < (entryInfo.i16MemAddr + entryInfo.u8BitLength) / GlobalData.BYTE_LENTH)
                        {
                            continue;
                        }

                        if (_pdoInfo.type == GlobalEtherCAT.TXPDO)
                        {
                            if (GlobalData.IOUsedInByte.Exists(item => item == i))
                            {
                                isOccupy = true;
                                break;
                            }
                        }
                        else
                        {
                            if (GlobalData.IOUsedOutByte.Exists(item => item == i))
                            {
                                isOccupy = true;
                                break;
                            }
                        }
                    }

                    int motorStartAdress = entryInfo.i16MemAddr / GlobalData.BYTE_LENTH;
                    if (startAddr != motorStartAdress)
                    {
                        isUpdate = true;
                    }
                }
                else
                {
                    // Without a recognised pdoObj, clicking OK does nothing and the form stays
                    // open.
                    return;
                }

            }

            if (isOccupy)
            {
                // On a conflict, the start address is reset before the warning is shown, and the
                // user can choose again.
                this.spinEditStartAddress.Value = this._pdoInfo.startAddr;
                MessageBoxHelper.ShowDialogOK(DTOTools.GTR("映射地址已被占用"), MessageBoxIcon.Exclamation);
            }
            else
            {
                if (_updateModel != null)
                {
                    // The callback is made even when isUpdate is false, and the receiver decides
                    // whether to act. length is in bytes, and startAddrOld is the address the form
                    // opened with.
                    _updateModel(new EtherCATIOMappingUpdate
                    {
                        isUpdate = isUpdate,
                        rowIndex = _settingModel.rowIndex,
                        startAddr = Convert.ToInt32(this.spinEditStartAddress.Value),
                        pdoIndex = _pdoInfo.index,
                        pdoSubIndex = _pdoInfo.subIndex,
                        length = _pdoInfo.bitLen / GlobalData.BYTE_LENTH,
                        pdoType = _pdoInfo.type,
                        startAddrOld = _pdoInfo.startAddr
                    });
                }
                // The form closes only after a range has passed both checks.
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling _updateModel, so nothing is reported back to the caller.
            this.Close();
        }
    }
}
