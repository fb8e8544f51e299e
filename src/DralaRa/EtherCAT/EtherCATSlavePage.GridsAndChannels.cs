/*
 * Fills three grids from the current slave and keeps channel settings in sync with its CoE init
 * commands. The grids are SDO init commands, PDO objects with their entries, and the IO mapping of
 * entries to process-image bytes. Per-channel editors (enable, transform mode, filter, other
 * flags, error output state, preset output value) are found by name, and the trailing digit of
 * each name is the channel index. Each edit updates one of the shared arrays
 * u8TransformModeDataGroup, u8FilterParamDataGroup, u8OtherParamDataGroup, u8OutputStateDataGroup
 * or u16OutputValueDataGroup, then rewrites the data of the init command whose comment holds the
 * matching keyword. Handlers do nothing while isInit is set.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;
using SyvaTia.Model;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DralaRa.EtherCAT
{
    /// <summary>
    /// 类名：EtherCATSlavePage 
    /// 类属性：EtherCAT从站参数类面板
    /// 类功能：用于处理EtherCAT总线参数信息
    /// </summary>
    public partial class EtherCATSlavePage : UserControl
    {
        /// <summary>
        /// 刷新SDO数据
        /// </summary>
        private void refreshSdoData()
        {
            // The table is created lazily and its columns are added only once, so later refreshes
            // keep the schema and only replace rows.
            if (dtSDO == null)
            {
                dtSDO = new DataTable();
            }
            if (dtSDO.Columns.Count == 0)
            {
                dtSDO.Clear();
                dtSDO.Columns.Add(ROW_NO);
                dtSDO.Columns.Add(INDEX_NAME);
                dtSDO.Columns.Add(DESCRIPTION_NAME);
                dtSDO.Columns.Add(SET_VALUE);
                dtSDO.Columns.Add(BIT_LENGTH);
                UIHelper.GridviewSetting(gridViewSDO);
            }
            // Rows are rebuilt from scratch on every refresh, so the grid always mirrors the
            // current init command list.
            dtSDO.Rows.Clear();
            int row = 1;
            // Each init command gives one row, and its comment keyword picks which channel array
            // the displayed value is built from.
            foreach (var initcmd in this._curSlave.coe.initcmds)
            {
                string value = string.Empty;
                // Loops counting down put channel 3 as the most significant byte. For transform
                // bytes {0x81,0,0,0} the grid reads "00000081", while updateTransformMode stores
                // "81000000" with channel 0 first.
                if (initcmd.comment.Contains("transform"))
                {
                    for (int i = 3; i >= 0; i--)
                    {
                        value += u8TransformModeDataGroup[i].ToString("X").PadLeft(2, '0');
                    }
                }
                else if (initcmd.comment.Contains("filter"))
                {
                    for (int i = 3; i >= 0; i--)
                    {
                        value += u8FilterParamDataGroup[i].ToString("X").PadLeft(2, '0');
                    }
                }
                else if (initcmd.comment.Contains("other"))
                {
                    // Each byte of the other-parameter group is written as 4 binary digits, giving
                    // 16 bits with channel group 0 first; the two 8-bit halves are then swapped
                    // and read back as 4 hex digits.
                    for (int i = 0; i < 4; i++)
                    {
                        value += Convert.ToString(u8OtherParamDataGroup[i], 2).PadLeft(4, '0');
                    }
                    // Example: groups {1,2,4,8} give "0001001001001000"; after the swap this is
                    // "0100100000010010", which displays as "4812".
                    value = value.Substring(8, 8) + value.Substring(0, 8);
                    value = Convert.ToInt32(value, 2).ToString("X").PadLeft(4, '0');
                }
                else if (initcmd.comment.Contains("configure"))
                {
                    value = initcmd.data;
                }
                else if (initcmd.comment.Contains("output state"))
                {
                    for (int i = 3; i >= 0; i--)
                    {
                        value += u8OutputStateDataGroup[i].ToString("X").PadLeft(2, '0');
                    }
                }
                else if (initcmd.comment.Contains("output value"))
                {
                    // Four 16-bit values written from channel 3 down give 16 hex digits (ch3 ch2
                    // ch1 ch0). A comment containing "0" takes the last 8 (ch1 ch0); any other
                    // comment takes the first 8 (ch3 ch2).
                    for (int i = 3; i >= 0; i--)
                    {
                        value += u16OutputValueDataGroup[i].ToString("X").PadLeft(4, '0');
                    }
                    if (initcmd.comment.Contains("0"))
                    {
                        value = value.Substring(8, 8);
                    }
                    else
                    {
                        value = value.Substring(0, 8);
                    }
                }

                // temp is the pad width: one digit per bit in binary, one digit per 4 bits in hex,
                // and 0 (no padding) for any other base.
                int temp = 0;
                if (currentBaseType == (int)IBaseType.BIN)
                {
                    temp = initcmd.bitlen;
                }
                else if (currentBaseType == (int)IBaseType.HEX)
                {
                    temp = initcmd.bitlen / 4;
                }
                // Whatever branch ran, value is a hex string here. It is parsed once and then
                // re-rendered in the base currently selected for display.
                Int64 val = Convert.ToInt64(value, 16);
                // currentBaseType is passed straight in as the radix, so the IBaseType members
                // used here must equal 2, 8, 10 or 16 for Convert.ToString to accept them.
                if (currentBaseType != (int)IBaseType.HEX) value = Convert.ToString(val, currentBaseType);
                // Non-decimal values are zero-padded to the bit length before the helper adds the
                // base prefix. For example, a 32-bit value in hex becomes 8 digits.
                if (currentBaseType != (int)IBaseType.DEC) value = EtherCATHelper.BaseConversion(currentBaseType, value.PadLeft(temp, '0'), EtherCATHelper.EOperatePrefix.ADDPrefix);
                // The index column uses the 16# notation with hex index and decimal subindex, for
                // example 16#8000:1.
                dtSDO.Rows.Add(row, $"16#{initcmd.index.ToString("X")}:{initcmd.subindex}", initcmd.comment, value, initcmd.bitlen);
                row++;
            }
            gridControlSDO.DataSource = dtSDO;
            UIHelper.GridviewSetting(gridViewSDO);
        }

        /// <summary>
        /// 刷新PDO数据
        /// </summary>
        private void refreshPdoData()
        {
            // Same lazy table setup as the SDO grid; columns are added only when the table has
            // none.
            if (dtPDO == null)
            {
                dtPDO = new DataTable();
            }
            if (dtPDO.Columns.Count == 0)
            {
                dtPDO.Clear();
                dtPDO.Columns.Add(IO);
                dtPDO.Columns.Add(DESCRIPTION_NAME);
                dtPDO.Columns.Add(INDEX_NAME);
                dtPDO.Columns.Add(LENGTH);
                dtPDO.Columns.Add(FLAG);
                dtPDO.Columns.Add(SM);
                UIHelper.GridviewSetting(gridViewPDO);
            }
            // One row is added per PDO, followed by one row per entry of that PDO.
            dtPDO.Rows.Clear();
            foreach (Pdo item in this._curSlave.pdos)
            {
                // A null PDO or null entry ends the whole refresh at that point, so the DataSource
                // assignment below is skipped for that call.
                if (item == null)
                {
                    return;
                }
                // TXPDO objects are shown as inputs and all other PDO types as outputs. The header
                // row uses the INPUT/OUTPUT constants that gridView_CustomDrawCell checks to bold
                // a row.
                string type = item.type == GlobalEtherCAT.TXPDO ? INPUT : OUTPUT;
                // Both 0x and #x index spellings are shown as 16#. The flag column joins F (fixed)
                // and M (mandatory), so a fixed mandatory PDO shows "FM".
                dtPDO.Rows.Add(type, item.name, item.index.value.Replace("0x", "16#").Replace("#x", "16#"), item.BitLength, (item.Fixed ? "F" : "") + (item.mandatory ? "M" : ""), item.sm);
                foreach (Entry entry in item.entries)
                {
                    if (entry == null)
                    {
                        return;
                    }
                    // Entry rows use lowercase "input"/"output" text, leave the flag and SM
                    // columns empty, and add the subindex after a colon.
                    dtPDO.Rows.Add(item.type == GlobalEtherCAT.TXPDO ? "input" : "output", entry.name, entry.index.value.Replace("#x", "16#") + ":" + entry.subindex.ToString(), entry.bitlen, string.Empty, string.Empty);
                }
            }
            gridControlPDO.DataSource = dtPDO;
            UIHelper.GridviewSetting(gridViewPDO);
        }

        /// <summary>
        /// 刷新映射数据
        /// </summary>
        private void refreshIOMapping()
        {
            // Lazy table setup as in the other grids.
            if (dtIO == null)
            {
                dtIO = new DataTable();
            }
            if (dtIO.Columns.Count == 0)
            {
                dtIO.Clear();
                dtIO.Columns.Add(IO);
                dtIO.Columns.Add(VARIABLE);
                dtIO.Columns.Add(MAPPING);
                dtIO.Columns.Add(INDEX_NAME);
                dtIO.Columns.Add(BIT_LENGTH);
                dtIO.Columns.Add(ENTRIESNUM);
                UIHelper.GridviewSetting(gridViewIOMapping);
            }
            dtIO.Rows.Clear();
            // Mapping rows need both the slave's PDO list and the pdo mapping from _slaveMap; if
            // either is null, the grid is bound to an empty table.
            var pstSlaveAxisMapping = _slaveMap.pstSlavePdoMapping;
            var pdos = _curSlave.pdos;
            if (pdos != null && pstSlaveAxisMapping != null)
            {
                foreach (var item in pdos)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    string pType = item.type == GlobalEtherCAT.TXPDO ? INPUT : OUTPUT;
                    // The PDO header row has an empty mapping cell. Its last column is the bit
                    // length divided by 8, so 16 bits shows 2.
                    dtIO.Rows.Add(pType, item.name, "", item.index.value, item.BitLength, item.BitLength / 8);
                    foreach (Entry info in item.entries)
                    {
                        if (info == null) continue;
                        // #x is turned into 0x before the index is parsed as base 16, which
                        // Convert accepts. An entry matches only when both the index and the
                        // subindex equal a mapping record.
                        EcatEntryInfo pstSlaveEntryInfo = pstSlaveAxisMapping.FirstOrDefault(mapping => mapping.u16Index == Convert.ToUInt16(info.index.value.Replace("#x", "0x"), 16) && mapping.u8SubIndex == (byte)info.subindex);
                        // Entries with no mapping record are left out of the grid entirely.
                        if (pstSlaveEntryInfo == null) continue;
                        pType = item.type == GlobalEtherCAT.TXPDO ? $"InB" : $"OutB";
                        // i16MemAddr is treated as a bit address, and dividing by 8 gives the
                        // byte. Example: address 16 with 16 bits gives "2~3" ((16+16-1)/8 = 3);
                        // address 19 with 8 bits or fewer gives "2".
                        string startBit = info.bitlen <= 8 ? (pstSlaveEntryInfo.i16MemAddr / 8).ToString() : $"{pstSlaveEntryInfo.i16MemAddr / 8}~{(pstSlaveEntryInfo.i16MemAddr + info.bitlen - 1) / 8}";
                        string prefix = pType + startBit;
                        pType = item.type == GlobalEtherCAT.TXPDO ? "input" : "output";
                        // The mapping cell is the byte label (InB or OutB plus the byte range)
                        // padded with SIXEMPTY on both sides. Entries shorter than 8 bits show 0
                        // in the last column.
                        dtIO.Rows.Add(pType, info.name, $"{SIXEMPTY}{prefix}{SIXEMPTY}", $"{info.index.value.Replace("#x", "0x")}:{info.subindex}", info.bitlen, info.bitlen / 8);
                    }
                }
            }
            gridIOMapping.DataSource = dtIO;
            UIHelper.GridviewSetting(gridViewIOMapping);
        }

        /// <summary>
        /// GridView绘制单元格事件
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Row appearance depends only on the IO column of the row being drawn; rows without a
            // value keep the default look.
            var view = sender as GridView;
            //允许输入输出对映射的第一列高亮
            var v = view.GetRowCellValue(e.RowHandle, this.IO);
            if (v == null) return;
            if (v.ToString().Contains(INPUT) || v.ToString().Contains(OUTPUT))
            {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
            // The focused row gets the fixed selection colours. Other rows are coloured by
            // direction: any IO text containing "out" in any case uses _colorG, and everything
            // else uses _colorR.
            if (view.FocusedRowHandle == e.RowHandle)
            {
                setFocusedRowAppearance(e);
            }
            else
            {
                if (v.ToString().ToLower().Contains("out"))
                {
                    e.Appearance.BackColor = _colorG;
                }
                else
                {
                    e.Appearance.BackColor = _colorR;
                }
            }
        }

        /// <summary>
        /// 设置选中行样式
        /// </summary>
        private void setFocusedRowAppearance(RowCellCustomDrawEventArgs e)
        {
            // The same colour is set for BackColor and BackColor2 so that a gradient fill still
            // looks solid.
            e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
            e.Appearance.BackColor2 = Color.FromArgb(0, 140, 207);
            e.Appearance.ForeColor = Color.White;
        }

        /// <summary>
        /// 双击设置映射
        /// </summary>
        private void gridViewIOMapping_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (sender == null) return;
                var view = sender as GridView;
                if (view == null) return;
                // The helper builds the dialog model from the clicked row. A null model means the
                // row cannot be mapped and no dialog opens.
                EtherCATIOMappingSetting model = EtherCATSlaveHelper.EcatIoMappingSetting(view, _curSlave, _slaveMap);
                if (model != null)
                {
                    // updateVariableValue is passed as the callback through which the dialog
                    // reports the chosen mapping; the dialog is disposed after it closes.
                    using (EtherCATSetMappingParameter mappingParam = new EtherCATSetMappingParameter(model, updateVariableValue))
                    {
                        mappingParam.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are written in full to the log and shown to the user as a translated
                // message, so a failed edit does not propagate out of the event handler.
                LogHelper.LogMessage(ex.ToString());
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        /// <summary>
        /// 设置映射
        /// </summary>
        private void updateVariableValue(EtherCATIOMappingUpdate model)
        {
            try
            {
                // The grid and slave mapping are changed only when the dialog reports an actual
                // update.
                if (model == null) return;
                if (!model.isUpdate) return;
                EtherCATSlaveHelper.UpdateIoMapping(model, gridViewIOMapping, _curSlave, _slaveMap);
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        /// <summary>
        /// 通道使能事件
        /// </summary>
        private void checkEnableChannel_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender == null) return;
            // The channel index is the last character of the control name, so the control names
            // must end in a single digit 0–3 matching the channel arrays.
            if (!isInit && sender is CheckEdit control)
            {
                int index = Convert.ToInt16(control.Name[control.Name.Length - 1].ToString());
                // Bit 7 of a channel's transform byte is its enable flag; the low nibble holds the
                // transform mode index set in comboBoxTransMode_SelectedIndexChanged.
                byte value = 0x80;
                if (control.Checked)
                {
                    u8TransformModeDataGroup[index] |= value;
                }
                else
                {
                    u8TransformModeDataGroup[index] &= (byte)(~value);
                }
                unenableControls(control.Checked, index);
                // After the enable bit changes, updateTransformMode writes the new bytes to the
                // transform init command and refreshes the broken-wire checkbox, which needs an
                // enabled channel.
                ComboBoxEdit transModeBox = this.Controls.Find("comboBoxTransMode" + index.ToString(), true)[0] as ComboBoxEdit;
                updateTransformMode(transModeBox, index);
            }
        }

        /// <summary>
        /// 转换模式事件
        /// </summary>
        private void comboBoxTransMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (sender == null) return;
            if (!isInit && sender is ComboBoxEdit control)
            {
                int index = Convert.ToInt32(control.Name[control.Name.Length - 1].ToString());
                // Only the low nibble is replaced, so the enable bit is kept. Example: byte 0x83
                // with selection 5 becomes 0x85.
                u8TransformModeDataGroup[index] = (byte)(u8TransformModeDataGroup[index] & 0xF0 | control.SelectedIndex);
                updateTransformMode(control, index);
                if (ECATDevType.EtherCAT_DA == _type)
                {
                    LabelControl labelUnit = this.Controls.Find("labelUnit" + index.ToString(), true)[0] as LabelControl;
                    // On the EtherCAT_DA device, selections 5 and 6 are labelled mA and the rest
                    // V.
                    if (control.SelectedIndex == 5 || control.SelectedIndex == 6)
                    {
                        labelUnit.Text = "mA";
                    }
                    else
                    {
                        labelUnit.Text = "V";
                    }
                    // The new mode's range is applied without a warning, which resets an
                    // out-of-range analog value to the minimum. The analog value is then converted
                    // to digital, and the preset output bytes are rewritten.
                    transmodeRange(index, false);
                    transValue(1, index);
                    updateOutputValue(control);

                }
            }
        }

        /// <summary>
        /// 滤波模式事件
        /// </summary>
        private void comboBoxFilterParam_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (sender == null) return;
            if (!isInit && sender is ComboBoxEdit control)
            {
                int index = Convert.ToInt32(control.Name[control.Name.Length - 1].ToString());
                // The filter byte stores the selection plus one, so the first list item is stored
                // as 1.
                u8FilterParamDataGroup[index] = (byte)(control.SelectedIndex + 1);
                string value = null;
                for (int i = 0; i < 4; i++)
                {
                    string tmp = u8FilterParamDataGroup[i].ToString("X").PadLeft(2, '0');
                    value += tmp;
                }
                // The four filter bytes are stored with channel 0 first as 8 hex digits, in the
                // init command whose comment contains "filter".
                _curSlave.coe.initcmds.FirstOrDefault(c => c.comment.Contains("filter")).data = value;
            }
        }

        /// <summary>
        /// 其他参数事件
        /// </summary>
        private void checkBoxOtherParam_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender == null) return;
            if (!isInit && sender is CheckEdit control)
            {
                // The control name picks the parameter group: broken-wire flag 0, peak hold 1,
                // overrun flag 3, and any other checkbox 2.
                int outerIndex = 2;
                if (control.Name.Contains("checkBrokenFlag")) outerIndex = 0;
                else if (control.Name.Contains("checkPeakHold")) outerIndex = 1;
                else if (control.Name.Contains("checkOverrunFlag")) outerIndex = 3;
                int innerIndex = Convert.ToInt16(control.Name[control.Name.Length - 1].ToString());
                // Within a group, the channel digit from the name selects the bit, so channel 2
                // toggles 0x04.
                byte value = (byte)(1 << innerIndex);
                if (control.Checked)
                {
                    u8OtherParamDataGroup[outerIndex] |= value;
                }
                else
                {
                    u8OtherParamDataGroup[outerIndex] &= (byte)(~value);
                }
                string strValue = null;
                for (int i = 0; i < 4; i++)
                {
                    // Each group byte is written as a single hex digit without padding, then the
                    // whole string is left-padded to 4. Example: groups {1,0,2,0} give "1020".
                    strValue += u8OtherParamDataGroup[i].ToString("X");
                }
                strValue = strValue.PadLeft(4, '0');
                _curSlave.coe.initcmds.FirstOrDefault(c => c.comment.Contains("other")).data = strValue;
            }
        }

        /// <summary>
        /// 出错输出状态
        /// </summary>
        private void radioButtonOutputState_CheckStateChanged(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (!isInit && sender is System.Windows.Forms.RadioButton control)
            {
                // Preset editors are shown or hidden for all four channels before the new state is
                // stored.
                hideControlsByState();
                int index = Convert.ToInt16(control.Name[control.Name.Length - 1].ToString());
                // Only the radio that is now checked writes a state, so the unchecking event of
                // the previous radio leaves the channel byte unchanged.
                if (control.Name.Contains("radioToZero") && control.Checked)
                {
                    u8OutputStateDataGroup[index] = (byte)EOutputState.ToZero;
                }
                else if (control.Name.Contains("radioMaintain") && control.Checked)
                {
                    u8OutputStateDataGroup[index] = (byte)EOutputState.Maintain;
                }
                else if (control.Name.Contains("radioPresets") && control.Checked)
                {
                    u8OutputStateDataGroup[index] = (byte)EOutputState.Presets;
                }
                // The states are stored as 8 hex digits with channel 0 first, in the init command
                // whose comment contains "output state".
                string strValue = null;
                for (int i = 0; i < 4; i++)
                {
                    strValue += u8OutputStateDataGroup[i].ToString("X").PadLeft(2, '0');
                }
                _curSlave.coe.initcmds.FirstOrDefault(c => c.comment.Contains("output state")).data = strValue;
            }
        }

        /// <summary>
        /// 控件值改变事件
        /// </summary>
        private void EditValueChanged(object sender, System.EventArgs e)
        {
            if (sender == null) return;
            if (!isInit)
            {
                if (sender is TextEdit tControl)
                {
                    int index = Convert.ToInt32(tControl.Name[tControl.Name.Length - 1].ToString());
                    // An analog text outside the mode's range gets a warning, is reset to the
                    // minimum and is marked with error text; it is then converted to the digital
                    // value.
                    if (!transmodeRange(index))
                    {
                        tControl.ErrorText = $"Invalid input!";
                    }
                    transValue(1, index);
                }
                else if (sender is NumericUpDown nControl)
                {
                    // Editing the digital value converts in the other direction and rewrites the
                    // analog text.
                    int index = Convert.ToInt32(nControl.Name[nControl.Name.Length - 1].ToString());
                    transValue(2, index);
                }
                // Either way, the digital value of that channel is then packed into the output
                // value init commands.
                updateOutputValue(sender);
            }
        }

        /// <summary>
        /// 值转换
        /// </summary>
        /// <param name="transType">1：模拟量转数字量，2：数字量转模拟量</param>
        /// <param name="index">值转换控件的索引</param>
        private void transValue(int transType, int index)
        {
            ComboBoxEdit transModeBox = this.Controls.Find("comboBoxTransMode" + index.ToString(), true)[0] as ComboBoxEdit;
            // The mode is matched by its exact display text. A text not listed here leaves both
            // editors unchanged.
            switch (transModeBox.Text)
            {
                case "-10V~10V(-20000~20000)":
                    mapControlValue(index, -10, 10, -20000, 20000, transType);
                    break;
                case "0V~10V(0~20000)":
                    mapControlValue(index, 0, 10, 0, 20000, transType);
                    break;
                case "-5V~5V(-20000~20000)":
                    mapControlValue(index, -5, 5, -20000, 20000, transType);
                    break;
                case "0V~5V(0~20000)":
                    mapControlValue(index, 0, 5, 0, 20000, transType);
                    break;
                case "1V~5V(0~20000)":
                    mapControlValue(index, 1, 5, 0, 20000, transType);
                    break;
                case "-20mA~20mA(-20000~20000)":
                    mapControlValue(index, -20, 20, -20000, 20000, transType);
                    break;
                case "0mA~20mA(0~20000)":
                    mapControlValue(index, 0, 20, 0, 20000, transType);
                    break;
                case "4mA~20mA(0~20000)":
                    mapControlValue(index, 4, 20, 0, 20000, transType);
                    break;
            }
        }

        /// <summary>
        /// 数值映射
        /// </summary>
        /// <param name="index">值转换控件的索引</param>
        /// <param name="analogMin">现场电压最小值</param>
        /// <param name="analogMax">现场电压最大值</param>
        /// <param name="digitalMin">数字量最小值</param>
        /// <param name="digitalMax">数字量最大值</param>
        /// <param name="type">1：模拟量转数字量，2：数字量转模拟量</param>
        private void mapControlValue(int index, decimal analogMin, decimal analogMax, decimal digitalMin, decimal digitalMax, int type)
        {
            TextEdit textAnalog = this.Controls.Find("textAnalogQuantity" + index.ToString(), true)[0] as TextEdit;
            NumericUpDown numericDigital = this.Controls.Find("numericDigitalquantity" + index.ToString(), true)[0] as NumericUpDown;
            // Type 1 reads the analog text and sets the digital control; type 2 reads the digital
            // control and rewrites the analog text.
            if (type == 1)
            {
                decimal analogValue = Convert.ToDecimal(textAnalog.Text);
                numericDigital.Value = mapValue(analogValue, analogMin, analogMax, digitalMin, digitalMax);
            }
            else if (type == 2)
            {
                decimal digitalValue = numericDigital.Value;
                textAnalog.Text = mapValue(digitalValue, digitalMin, digitalMax, analogMin, analogMax).ToString();
            }
        }


        /// <summary>
        /// 数值映射
        /// </summary>
        /// <param name="mapValue">需要映射的值（被控制设备的值）</param>
        /// <param name="firstMin">被控制设备最小值（比如转换模式的最小值）</param>
        /// <param name="firstMax">被控制设备最大值（比如转换模式的最大值）</param>
        /// <param name="secondMin">控制设备最小值（比如数字量的最小值）</param>
        /// <param name="secondMax">控制设备最大值（比如数字量的最大值）</param>
        /// <returns></returns>
        private decimal mapValue(decimal mapValue, decimal firstMin, decimal firstMax, decimal secondMin, decimal secondMax)
        {
            // Linear interpolation from the first range onto the second. Example for 4mA~20mA:
            // analog 12 gives (12-4)*20000/16+0 = 10000, and digital 10000 maps back to 12.
            return (mapValue - firstMin) * (secondMax - secondMin) / (firstMax - firstMin) + secondMin;
        }


        /// <summary>
        /// 范围处理
        /// </summary>
        private bool transmodeRange(int index, bool warning = true)
        {
            ComboBoxEdit comboBox = this.Controls.Find("comboBoxTransMode" + index.ToString(), true)[0] as ComboBoxEdit;
            if (comboBox == null) return false;
            bool temp = true;
            string analogRangeText = string.Empty;
            string digitalRangeText = string.Empty;
            // Mode text such as "-10V~10V(-20000~20000)" is split at the parentheses into the
            // analog part "-10V~10V" and the digital part "-20000~20000".
            int openIndex = comboBox.Text.IndexOf("(");
            int closeIndex = comboBox.Text.IndexOf(")");
            if (openIndex != -1 && closeIndex != -1)
            {
                analogRangeText = comboBox.Text.Substring(0, openIndex);
                digitalRangeText = comboBox.Text.Substring(openIndex + 1, closeIndex - openIndex - 1);
            }
            // The groups capture the signed minimum, the unit, the maximum and the unit again, so
            // "-10V~10V" yields -10 and 10 for the range check.
            string pattern = "(-?\\d+)(\\D+)~(\\d+)(\\D+)";
            Match match = Regex.Match(analogRangeText, pattern);
            if (match.Success && int.TryParse(match.Groups[1].Value, out var analogMin) && int.TryParse(match.Groups[3].Value, out var analogMax) && !inputRange(index, analogMin, analogMax, warning))
            {
                temp = false;
            }
            // The digital range becomes the bounds of the numeric editor; if the text has no
            // parentheses, neither range is applied and the method returns true.
            pattern = "(-?\\d+)~(\\d+)";
            match = Regex.Match(digitalRangeText, pattern);
            if (match.Success && int.TryParse(match.Groups[1].Value, out var digitalMin) && int.TryParse(match.Groups[2].Value, out var digitalMax))
            {
                NumericUpDown numericDigital = this.Controls.Find("numericDigitalquantity" + index.ToString(), true)[0] as NumericUpDown;
                // Minimum is set before Maximum, and NumericUpDown adjusts its other bound or its
                // value when a new bound crosses them.
                numericDigital.Minimum = digitalMin;
                numericDigital.Maximum = digitalMax;
            }
            return temp;
        }

        /// <summary>
        /// 处理数值范围
        /// </summary>
        private bool inputRange(int index, int minVal, int maxVal, bool warning)
        {
            TextEdit textControl = this.Controls.Find("textAnalogQuantity" + index.ToString(), true)[0] as TextEdit;
            if (textControl == null) return false;
            // The value is accepted only if it parses as a number and lies inside the range, both
            // ends included.
            if (!string.IsNullOrWhiteSpace(textControl.Text) && double.TryParse(textControl.Text, out double analogInput) && !(analogInput < (double)minVal) && !(analogInput > (double)maxVal))
                return true;
            if (warning)
            {
                string text = string.Format(DTOTools.GTR("数值范围：{0}-{1}"), minVal.ToString(), maxVal.ToString());
                MessageBoxHelper.ShowDialogWarning(text, MessageBoxIcon.Exclamation);
            }
            // A rejected value is replaced by the range minimum. Example: 7 in a 0V~5V mode warns
            // "0-5" when warnings are on and sets the text to "0".
            textControl.Text = minVal.ToString();
            return false;
        }

        /// <summary>
        /// 解析数值选择范围
        /// </summary>
        public void ParseValueRange(ref int minValue, ref int maxValue, string input)
        {
            // Blank input or text without an a~b pattern leaves both ref values untouched. Unlike
            // transmodeRange, both bounds may be negative here, as in "-5~5".
            if (string.IsNullOrWhiteSpace(input))
                return;
            // 使用正则表达式解析输入字符串
            Match match = Regex.Match(input, @"(-?\d+)~(-?\d+)");
            if (match.Success)
            {
                minValue = int.Parse(match.Groups[1].Value);
                maxValue = int.Parse(match.Groups[2].Value);
            }
        }

        /// <summary>
        /// 更改输出预制模拟值
        /// </summary>
        private void updateOutputValue(object sender)
        {
            if (sender is Control control)
            {
                // Whichever control fired, its trailing digit selects the channel, and that
                // channel's digital editor supplies the value.
                int index = Convert.ToInt16(control.Name[control.Name.Length - 1].ToString());
                NumericUpDown numericPresetsValue = this.Controls.Find("numericDigitalquantity" + index.ToString(), true)[0] as NumericUpDown;
                decimal temp = numericPresetsValue.Value;
                // Negative values are kept as 16-bit two's complement. Example: -20000 is stored
                // as 0xB1E0.
                u16OutputValueDataGroup[index] = (ushort)((Convert.ToInt16(temp) & 0xFFFF));
                string str = string.Empty;
                for (int i = 0; i < 4; i++)
                {
                    string tmp = u16OutputValueDataGroup[i].ToString("X").PadLeft(4, '0');
                    // The two bytes of each value are swapped, so 0x4E20 (20000) is written as
                    // "204E", low byte first.
                    tmp = tmp.Substring(2, 2) + tmp.Substring(0, 2);
                    str += tmp;
                }
                // Channels 0 and 1 fill the init command with "output value 0", and channels 2 and
                // 3 fill "output value 1"; each gets 8 hex digits.
                _curSlave.coe.initcmds.FirstOrDefault(c => c.comment.Contains("output value 0")).data = str.Substring(0, 8);
                _curSlave.coe.initcmds.FirstOrDefault(c => c.comment.Contains("output value 1")).data = str.Substring(8, 8);
            }
        }

        /// <summary>
        /// 更改转换模式值
        /// </summary>
        private void updateTransformMode(ComboBoxEdit control, int index)
        {
            // The broken-wire checkbox state is updated first. The four transform bytes are then
            // stored with channel 0 first in the init command whose comment contains "transform".
            setBrokenFlag(control, index);
            string str = string.Empty;
            for (int i = 0; i < 4; i++)
            {
                str += u8TransformModeDataGroup[i].ToString("X").PadLeft(2, '0');
            }
            _curSlave.coe.initcmds.FirstOrDefault(c => c.comment.Contains("transform")).data = str;
        }

        /// <summary>
        /// 设置断线检出有效
        /// </summary>
        private void setBrokenFlag(ComboBoxEdit control, int index)
        {
            // The broken-wire checkbox is enabled only when selection 7 is chosen. Otherwise it is
            // disabled and cleared.
            if (control.SelectedIndex == 7)
            {
                (this.Controls.Find("checkBrokenFlag" + index.ToString(), true)[0] as CheckEdit).Enabled = true;
            }
            else
            {
                (this.Controls.Find("checkBrokenFlag" + index.ToString(), true)[0] as CheckEdit).Enabled = false;
                (this.Controls.Find("checkBrokenFlag" + index.ToString(), true)[0] as CheckEdit).Checked = false;
            }
            CheckEdit enable = this.Controls.Find("checkEnableChannel" + index.ToString(), true)[0] as CheckEdit;
            // A disabled channel also disables and clears the checkbox, even when selection 7 is
            // chosen.
            if (!enable.Checked)
            {
                (this.Controls.Find("checkBrokenFlag" + index.ToString(), true)[0] as CheckEdit).Enabled = false;
                (this.Controls.Find("checkBrokenFlag" + index.ToString(), true)[0] as CheckEdit).Checked = false;
            }
        }

        /// <summary>
        /// 根据出错输出状态切换显示
        /// </summary>
        private void hideControlsByState()
        {
            // For each of the four channels, the analog and digital editors and their labels are
            // visible only while that channel's preset radio is checked.
            for (int i = 0; i < 4; i++)
            {
                bool isCheck = (this.Controls.Find("radioPresets" + i.ToString(), true)[0] as RadioButton).Checked;
                (this.Controls.Find("textAnalogQuantity" + i.ToString(), true)[0] as TextEdit).Visible = isCheck;
                (this.Controls.Find("numericDigitalquantity" + i.ToString(), true)[0] as NumericUpDown).Visible = isCheck;
                (this.Controls.Find("labelAnalogQuantity" + i.ToString(), true)[0] as LabelControl).Visible = isCheck;
                (this.Controls.Find("labelDigitalquantity" + i.ToString(), true)[0] as LabelControl).Visible = isCheck;
                (this.Controls.Find("labelUnit" + i.ToString(), true)[0] as LabelControl).Visible = isCheck;
                (this.Controls.Find("labelEqual" + i.ToString(), true)[0] as LabelControl).Visible = isCheck;
            }
        }
    }
}
