/*
 * Loads per-channel settings for an EtherCAT I/O board from the init-command list, shows them in
 * the board page, and writes edits back into the matching commands. The init* loaders split
 * _initCmds by text in each command's comment and parse its hex data into per-channel byte and
 * word lists. initPanel then picks the digital or analog page by card code, and the page
 * initializers push those values into controls looked up by name plus channel number. Because
 * those initializers index the lists by channel, the loaders must run first. Event handlers and
 * refresh helpers go the other way, changing the per-channel bytes and rewriting the command's hex
 * data, while refreshSdoData lists every command in the current number base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;
using SyvaTia.Model;

namespace DralaRa.EtherCAT
{
    public partial class EtherCATCardBoard : DevExpress.XtraEditors.XtraUserControl
    {
        #region  初始化数据
        /// <summary>
        /// Takes every command whose comment contains "Filter", in _initCmds order, and appends its
        /// hex data as one byte per channel. Contains is case-sensitive, so the lowercase "filter"
        /// commands read by initFilterTimeData are not picked up here. The list is only appended
        /// to, so a second call adds a second set of entries. Convert.ToByte with base 16 throws on
        /// non-hex text or values above FF.
        /// </summary>
        private void initFilterParamData()
        {
            List<Initcmd> cmds = _initCmds.FindAll((Initcmd c) => c.comment.Contains("Filter"));
            for (int i = 0; i < cmds.Count; i++) _u8FilterParamDataGroup.Add(Convert.ToByte(cmds[i].data, 16));
        }
        private void initDetectParamData()
        {
            // Same pattern for "Detect" commands; each byte later supplies the four detect-option
            // check boxes of one AD channel.
            List<Initcmd> cmds = _initCmds.FindAll(c => c.comment.Contains("Detect"));
            for (int i = 0; i < cmds.Count; i++) _u8DetectParamDataGroup.Add(Convert.ToByte(cmds[i].data, 16));
        }
        private void initStopMode()
        {
            // The capital "Stopmode" keeps these analog stop modes apart from the lowercase
            // "stopmode" commands that initDOStopMode reads for the digital outputs.
            List<Initcmd> cmds = _initCmds.FindAll(c => c.comment.Contains("Stopmode"));
            for (int i = 0; i < cmds.Count; i++) _u8StopModeDataGroup.Add(Convert.ToByte(cmds[i].data, 16));
        }
        private void initStopValue()
        {
            List<Initcmd> cmds = _initCmds.FindAll(c => c.comment.Contains("Stopvalue"));
            // Parsed as a signed 16-bit value, so "FFFF" becomes -1. The two bytes keep the
            // command's order here and are swapped later when shown.
            for (int i = 0; i < cmds.Count; i++) _16StopValueDataGroup.Add(Convert.ToInt16(cmds[i].data, 16));
        }
        private void initDOStopMode()
        {
            // Lowercase "stopmode" matches only the digital-output stop-mode commands; each byte
            // becomes one output channel's mode.
            List<Initcmd> cmds = _initCmds.FindAll((Initcmd c) => c.comment.Contains("stopmode"));
            for (int i = 0; i < cmds.Count; i++) _u8DOStopModeDataGroup.Add(Convert.ToByte(cmds[i].data, 16));
        }
        private void initDOStopValue()
        {
            // Each byte is an 8-bit mask of preset output values, one bit per output point, shown
            // by initPresetChannel.
            List<Initcmd> cmds = _initCmds.FindAll(c => c.comment.Contains("stopvalue"));
            for (int i = 0; i < cmds.Count; i++) _u8DOStopValueDataGroup.Add(Convert.ToByte(cmds[i].data, 16));
        }
        private void initFilterTimeData()
        {
            List<Initcmd> initcmds = _initCmds.FindAll((Initcmd c) => c.comment.Contains("filter"));
            // Filter times are 16-bit, so UInt16 is used; initGeneralDigital turns each one into a
            // list index.
            for (int i = 0; i < initcmds.Count; i++) _u16FilterTimeDataGroup.Add(Convert.ToUInt16(initcmds[i].data, 16));
        }
        #endregion
        #region  主页面
        /// <summary>
        /// The card code decides the page. Two codes get the digital page with the analog tab
        /// hidden, and every other code gets the analog page with the digital tab hidden.
        /// </summary>
        private void initPanel()
        {
            tabCardBoard.PaintStyleName = "PropertyView";
            if (_cardBoardCode == "284430368" || _cardBoardCode == "284430352")
            {
                initInfo(GlobalEtherCAT.DIGITALIO);
                tabGeneralAnalog.PageVisible = false;
                initGeneralDigital();
            }
            else
            {
                initInfo(GlobalEtherCAT.ANALOGIO);
                tabGeneralDigital.PageVisible = false;
                initGeneralAnalog();
            }
        }
        public void initInfo(string moduleName)
        {
            // Fills the header labels from the card configuration; moduleName is only shown as the
            // type.
            labelNameECAT.Text = _cardConfigInfo.Info.Name.Data;
            labelType.Text = moduleName;
            // The vendor id and card code are printed in hex with no padding. For example, vendor
            // id 1 and code 4128 give "16#1_1020". Convert.ToInt32 throws if _cardBoardCode is not
            // a decimal number.
            labelID.Text = "16#" + Convert.ToInt32(_cardConfigInfo.Info.Vendorid).ToString("X") + "_" + Convert.ToInt32(_cardBoardCode).ToString("X");
            labelVersion.Text = "Revision=16#" + Convert.ToInt64(_cardConfigInfo.Info.Revisionno).ToString("X");
            labelPlate.Text = _cardConfigInfo.Info.Name.Data;
            labelInstruction.Text = "EtherCAT Slave imported from Slave XML: GL20-RTU-ECT.xml Device:" + _cardConfigInfo.Info.Name.Data;
        }
        #endregion
        #region  通用模拟量标签
        /// <summary>
        /// Runs once per channel (four channels), reading each channel's transform-mode byte. Bit 7
        /// enables the channel, bits 5–6 pick the value range, and the low nibble picks the
        /// transform mode. The other per-channel lists give the remaining fields, depending on
        /// whether the card is the AD code or another analog card.
        /// </summary>
        public void initGeneralAnalog()
        {
            for (int i = 0; i < 4; i++)
            {
                #region  全设备通用
                // Controls.Find searches child controls recursively; indexing [0] throws if no
                // control has the built name, so every name like "checkEnableChannel3" must exist
                // for all four channels.
                CheckEdit checkEnableChannel = Controls.Find("checkEnableChannel" + i, true)[0] as CheckEdit;
                // Example: a byte of 0xA3 has 0x80 set, so the channel shows as enabled.
                checkEnableChannel.Checked = (_u8TransformModeDataGroup[i] & 0X80) != 0;
                ComboBoxEdit cbValueRange = Controls.Find("comboBoxValueRange" + i, true)[0] as ComboBoxEdit;
                List<string> arrRange = new List<string>();
                // Each range value r becomes the item "-r~r", for example 10 gives "-10~10". Items
                // are added without clearing, so the list must start empty.
                for (int j = 0; j < _digitalRange.Count; j++) arrRange.Add(-_digitalRange[j] + "~" + _digitalRange[j]);
                cbValueRange.Properties.Items.AddRange(arrRange.ToArray());
                // Example: 0xA3 & 0x60 = 0x20, shifted right by 5 gives range index 1.
                cbValueRange.SelectedIndex = (_u8TransformModeDataGroup[i] & 0x60) >> 5;
                UIHelper.ComboBoxSetting(cbValueRange);
                // AD card branch: shows the transform mode, filter parameter and the four detect
                // check boxes, and hides the stop-output controls that only the other card uses.
                if (_cardBoardCode == "284430384")
                {
                    // The transform-mode choices depend on the selected range, so the range index
                    // picks the list. cbValueRange is then reused for the other combo boxes.
                    List<string> optionalTransMode = _optiondTransModeDisplay[cbValueRange.SelectedIndex];
                    cbValueRange = Controls.Find("comboBoxTransMode" + i, true)[0] as ComboBoxEdit;
                    cbValueRange.Properties.Items.AddRange(optionalTransMode.ToArray());
                    // The low nibble indexes the list directly; for 0xA3 this selects item 3.
                    cbValueRange.SelectedIndex = _u8TransformModeDataGroup[i] & 0XF;
                    UIHelper.ComboBoxSetting(cbValueRange);
                    cbValueRange = Controls.Find("comboBoxFilterParam" + i, true)[0] as ComboBoxEdit;
                    // The items are the integers 1 to 255, so a stored parameter of 1 selects the
                    // first item, and item n sits at index n-1.
                    cbValueRange.Properties.Items.AddRange(Enumerable.Range(1, 0xFF).Cast<object>().ToArray());
                    cbValueRange.SelectedIndex = _u8FilterParamDataGroup[i] - 1;
                    UIHelper.ComboBoxSetting(cbValueRange);
                    #region  检测参数
                    // The detect bits do not map in order: bit 1 goes to check box 1, bit 0 to box
                    // 3, bit 2 to box 2 and bit 3 to box 4.
                    checkEnableChannel = Controls.Find("ADCheck" + i + "_" + 1, true)[0] as CheckEdit;
                    checkEnableChannel.Checked = Convert.ToBoolean(_u8DetectParamDataGroup[i] & 0B10);
                    checkEnableChannel = Controls.Find("ADCheck" + i + "_" + 3, true)[0] as CheckEdit;
                    checkEnableChannel.Checked = Convert.ToBoolean(_u8DetectParamDataGroup[i] & 0B1);
                    checkEnableChannel = Controls.Find("ADCheck" + i + "_" + 2, true)[0] as CheckEdit;
                    checkEnableChannel.Checked = Convert.ToBoolean(_u8DetectParamDataGroup[i] & 0B100);
                    checkEnableChannel = Controls.Find("ADCheck" + i + "_" + 4, true)[0] as CheckEdit;
                    checkEnableChannel.Checked = Convert.ToBoolean(_u8DetectParamDataGroup[i] & 0B1000);
                    #endregion
                    // Applied after the values are set. For a disabled channel it also unchecks
                    // all four detect boxes, overriding the flags just loaded.
                    unenableControls((_u8TransformModeDataGroup[i] & 0X80) != 0, i);
                    // Runs after unenableControls so the broken-wire box ends up enabled only when
                    // the transform mode and the channel both allow it.
                    setBrokenFlag(Controls.Find("comboBoxTransMode" + i, true)[0] as ComboBoxEdit, i);
                    #region  隐藏AD页面标签
                    // The stop-output label, radio buttons, preset value fields and their labels
                    // belong to the other analog card and are hidden for every AD channel.
                    LabelControl labelStop = Controls.Find("labelStop" + i, true)[0] as LabelControl;
                    labelStop.Visible = false;
                    for (int j = 0; j < 3; j++)
                    {
                        RadioButton radioStop = Controls.Find("DARadio" + i + "_" + (j + 1), true)[0] as RadioButton;
                        radioStop.Visible = false;
                    }
                    TextEdit txtStopValue = Controls.Find("textAnalogQuantity" + i, true)[0] as TextEdit;
                    txtStopValue.Visible = false;
                    NumericUpDown valueStopNum = Controls.Find("numericDigitalquantity" + i, true)[0] as NumericUpDown;
                    valueStopNum.Visible = false;
                    LabelControl labelAvName = Controls.Find("labelAnalogQuantity" + i, true)[0] as LabelControl;
                    labelAvName.Visible = false;
                    LabelControl labelDvName = Controls.Find("labelDigitalquantity" + i, true)[0] as LabelControl;
                    labelDvName.Visible = false;
                    LabelControl labelUnit = Controls.Find("labelUnit" + i, true)[0] as LabelControl;
                    labelUnit.Visible = false;
                    LabelControl labelEqual = Controls.Find("labelEqual" + i, true)[0] as LabelControl;
                    labelEqual.Visible = false;
                    #endregion
                }
                #endregion
                else
                {
                    // Other analog card: the transform list is built the same way, then the stop
                    // mode and stop value are loaded, and the AD-only controls are hidden.
                    List<string> optionalTransMode = _optiondTransModeDisplay[cbValueRange.SelectedIndex];
                    cbValueRange = Controls.Find("comboBoxTransMode" + i, true)[0] as ComboBoxEdit;
                    cbValueRange.Properties.Items.AddRange(optionalTransMode.ToArray());
                    // The sixth choice is dropped for this card, so the stored low nibble indexes
                    // the shortened list.
                    cbValueRange.Properties.Items.RemoveAt(5);
                    cbValueRange.SelectedIndex = _u8TransformModeDataGroup[i] & 0XF;
                    UIHelper.ComboBoxSetting(cbValueRange);
                    (Controls.Find("DARadio" + i + "_" + (_u8StopModeDataGroup[i] + 1), true)[0] as RadioButton).Checked = true;
                    // min, max, num and pointnum are filled by ParseValueRange from the selected
                    // transform-mode text.
                    int min = 0, max = 0, num = 0, pointnum = 0;
                    cbValueRange = Controls.Find("comboBoxTransMode" + i, true)[0] as ComboBoxEdit;
                    // If the text cannot be parsed, an error dialog is shown and the whole method
                    // returns, so later channels stay uninitialized.
                    if (!ParseValueRange(cbValueRange.Text, ref min, ref max, ref num, ref pointnum))
                    {
                        MessageBoxHelper.ShowDialogError(DTOTools.GTR("板卡页面控件初始化失败！"));
                        return;
                    }
                    LabelControl labelUnit = Controls.Find("labelUnit" + i, true)[0] as LabelControl;
                    // Transform-mode items from index 5 on are shown in mA and the earlier ones in
                    // V.
                    if (cbValueRange.SelectedIndex >= 5) labelUnit.Text = "mA";
                    else labelUnit.Text = "V";
                    TextEdit analogQuantity = Controls.Find("textAnalogQuantity" + i, true)[0] as TextEdit;
                    UIHelper.TextEditSetting(analogQuantity);
                    transmodeRange(i, false);
                    // Swaps the two bytes of the stored stop value. For example, data "0A00"
                    // parses to 0x0A00 (2560), and after the swap it reads 0x000A, so the numeric
                    // box shows 10.
                    byte[] low = BitConverter.GetBytes(_16StopValueDataGroup[i]);
                    Array.Reverse(low);
                    int val = BitConverter.ToInt16(low, 0);
                    NumericUpDown valueStopNum = Controls.Find("numericDigitalquantity" + i, true)[0] as NumericUpDown;
                    valueStopNum.Value = val;
                    transValue(2, i);
                    // Shows the preset fields only when the third stop-mode radio is checked,
                    // which requires the radio selection made above.
                    hideControlsByState(i);
                    unenableControls((_u8TransformModeDataGroup[i] & 0X80) != 0, i);
                    // The filter parameter and the four detect check boxes only apply to the AD
                    // card, so they are hidden here.
                    LabelControl labelFilterParam = Controls.Find("labelFilterParam" + i, true)[0] as LabelControl;
                    labelFilterParam.Visible = false;
                    ComboBoxEdit comboxParam = Controls.Find("comboBoxFilterParam" + i, true)[0] as ComboBoxEdit;
                    comboxParam.Visible = false;
                    for (int j = 0; j < 4; j++)
                    {
                        checkEnableChannel = Controls.Find("ADCheck" + i + "_" + (j + 1), true)[0] as CheckEdit;
                        checkEnableChannel.Visible = false;
                    }
                }
            }
        }
        #endregion

        #region  输出/输入标签
        public void initGeneralDigital()
        {
            // The input card fills two filter-time combos and hides the output table. Any other
            // digital card hides the input table and fills the stop-output settings of its two
            // output channels.
            if (_cardBoardCode == "284430352")
            {
                tableOUT.Visible = false;
                for (int i = 0; i < 2; i++)
                {
                    ComboBoxEdit comboBoxFiltereTime = Controls.Find("comFilterTime" + i, true)[0] as ComboBoxEdit;
                    comboBoxFiltereTime.Properties.Items.AddRange(_filterTimeList.ToArray());
                    // A time of 0 selects the first item; otherwise the index is log2 of the high
                    // byte plus 1. For example, 0x0400 gives high byte 4, log2 = 2, index 3.
                    if (_u16FilterTimeDataGroup[i] == 0) comboBoxFiltereTime.SelectedIndex = 0;
                    else comboBoxFiltereTime.SelectedIndex = (int)Math.Log(_u16FilterTimeDataGroup[i] >> 8, 2) + 1;
                    UIHelper.ComboBoxSetting(comboBoxFiltereTime);
                }
            }
            else
            {
                tableIN.Visible = false;
                for (int i = 0; i < 2; i++)
                {
                    initErrorModeOutput(i);
                    initPresetChannel(i);
                }
            }
        }
        //异常停止输出模式
        private void initErrorModeOutput(int index)
        {
            // Stop mode 0 checks radio _0 and hides the preset table. The preset-value mode checks
            // _1 and shows the preset table without its per-bit row. Any other value checks _2 and
            // shows both.
            if (_u8DOStopModeDataGroup[index] == 0)
            {
                RadioButton radio = Controls.Find("radioButton" + index.ToString() + "_0", true)[0] as RadioButton;
                radio.Checked = true;
                InoTableLayoutPanel preTable = Controls.Find("tableOutput" + index, true)[0] as InoTableLayoutPanel;
                preTable.Visible = false;
            }
            else if (_u8DOStopModeDataGroup[index] == STOP_OUTPUT_MODE_PRESETVALUE)
            {
                RadioButton radio = Controls.Find("radioButton" + index.ToString() + "_1", true)[0] as RadioButton;
                radio.Checked = true;
                InoTableLayoutPanel preTable = Controls.Find("tableOutput" + index, true)[0] as InoTableLayoutPanel;
                preTable.Visible = true;
                preTable = Controls.Find("tableOutputBit" + index, true)[0] as InoTableLayoutPanel;
                preTable.Visible = false;
            }
            else
            {
                RadioButton radio = Controls.Find("radioButton" + index.ToString() + "_2", true)[0] as RadioButton;
                radio.Checked = true;
                InoTableLayoutPanel preTable = Controls.Find("tableOutput" + index, true)[0] as InoTableLayoutPanel;
                preTable.Visible = true;
                preTable = Controls.Find("tableOutputBit" + index, true)[0] as InoTableLayoutPanel;
                preTable.Visible = true;
            }
        }
        //预设通道状态
        private void initPresetChannel(int index)
        {
            // Covers the eight output points of one channel. Each bitBtn shows bit i of the
            // stop-mode byte and each preBtn shows bit i of the stop-value byte.
            for (int i = 0; i < 8; i++)
            {
                bool isSet = ((1 << i) & _u8DOStopModeDataGroup[index]) != 0;
                InoSimpleButton bitControl = Controls.Find("bitBtn" + index.ToString() + "_" + i, true)[0] as InoSimpleButton;
                // A control found under the name but not an InoSimpleButton turns into null and
                // ends the loop early. A missing name throws at [0] instead.
                if (bitControl == null) return;
                if (isSet)
                {
                    // Set bits show BTNDisplay[1] in red and clear bits show BTNDisplay[0] in
                    // black; BTNDisplay needs at least two entries.
                    bitControl.Text = BTNDisplay[1];
                    bitControl.ForeColor = Color.Red;
                }
                else
                {
                    bitControl.Text = BTNDisplay[0];
                    bitControl.ForeColor = Color.Black;
                }
                isSet = ((1 << i) & _u8DOStopValueDataGroup[index]) != 0;
                InoSimpleButton btn = Controls.Find("preBtn" + index.ToString() + "_" + i, true)[0] as InoSimpleButton;
                if (btn == null) return;
                if (isSet)
                {
                    btn.Text = BTNDisplay[1];
                    btn.ForeColor = Color.Red;
                }
                else
                {
                    btn.Text = BTNDisplay[0];
                    btn.ForeColor = Color.Black;
                }
            }
        }
        #endregion

        #region  通道控件状态
        //通道控件可用状态
        private void unenableControls(bool isCheck, int index)
        {
            (Controls.Find("comboBoxValueRange" + index, true)[0] as ComboBoxEdit).Enabled = isCheck;
            // On the AD card, enabling or disabling a channel also covers its transform mode,
            // filter parameter and four detect boxes. On the other card it covers the transform
            // mode, three stop radios and both stop-value fields. The range combo is covered on
            // both.
            if (_cardBoardCode == "284430384")
            {
                (Controls.Find("comboBoxTransMode" + index, true)[0] as ComboBoxEdit).Enabled = isCheck;
                (Controls.Find("comboBoxFilterParam" + index, true)[0] as ComboBoxEdit).Enabled = isCheck;
                for (int j = 0; j < 4; j++) (Controls.Find("ADCheck" + index + "_" + (j + 1), true)[0] as CheckEdit).Enabled = isCheck;
                if (!isCheck)
                {
                    // Disabling a channel unchecks all four detect boxes, so none of the detect
                    // options stays set on an off channel.
                    for (int j = 0; j < 4; j++) (Controls.Find("ADCheck" + index + "_" + (j + 1), true)[0] as CheckEdit).Checked = isCheck;
                }
            }
            else
            {
                (Controls.Find("comboBoxTransMode" + index, true)[0] as ComboBoxEdit).Enabled = isCheck;
                for (int j = 0; j < 3; j++) (Controls.Find("DARadio" + index + "_" + (j + 1), true)[0] as RadioButton).Enabled = isCheck;
                (Controls.Find("textAnalogQuantity" + index, true)[0] as TextEdit).Enabled = isCheck;
                (Controls.Find("numericDigitalquantity" + index, true)[0] as NumericUpDown).Enabled = isCheck;
            }
        }
        //断线检测可用状态
        private void setBrokenFlag(ComboBoxEdit control, int index)
        {
            CheckEdit brokenCheck = Controls.Find("ADCheck" + index + "_" + 1, true)[0] as CheckEdit;
            // The broken-wire check box is only usable for transform-mode index 7. For any other
            // mode it is disabled and unchecked.
            if (control.SelectedIndex == 7)
            {
                brokenCheck.Enabled = true;
            }
            else
            {
                brokenCheck.Enabled = false;
                brokenCheck.Checked = false;
            }
            CheckEdit enableCheck = Controls.Find("checkEnableChannel" + index, true)[0] as CheckEdit;
            // Checked second, so a disabled channel always wins and the box ends up disabled and
            // unchecked even in mode 7.
            if (!enableCheck.Checked)
            {
                brokenCheck.Enabled = false;
                brokenCheck.Checked = false;
            }
        }
        //按停止输出模式显隐预设值控件
        private void hideControlsByState(int index)
        {
            // The third stop radio is the preset-value mode. Its text box, numeric box, unit and
            // both labels are shown only while it is checked.
            bool isPreset = (Controls.Find("DARadio" + index + "_" + 3, true)[0] as RadioButton).Checked;
            (Controls.Find("textAnalogQuantity" + index, true)[0] as TextEdit).Visible = isPreset;
            (Controls.Find("numericDigitalquantity" + index, true)[0] as NumericUpDown).Visible = isPreset;
            (Controls.Find("labelAnalogQuantity" + index, true)[0] as LabelControl).Visible = isPreset;
            (Controls.Find("labelDigitalquantity" + index, true)[0] as LabelControl).Visible = isPreset;
            (Controls.Find("labelUnit" + index, true)[0] as LabelControl).Visible = isPreset;
            (Controls.Find("labelEqual" + index, true)[0] as LabelControl).Visible = isPreset;
        }
        #endregion

        #region  桥连页面
        public void RefreshSDO()
        {
            // The SDO grid is only rebuilt while its tab is on screen.
            if (tabCardBoard.SelectedTabPage == tabSDO)
            {
                refreshSdoData();
            }
        }
        #endregion

        #region  控件刷新显隐
        //异常停止输出模式
        private void refreshErrorModeOutput(int channelNum, int pos)
        {
            InoTableLayoutPanel preTable;
            // pos is the index of the chosen stop-mode radio. Positions 0 and 1 hide or show the
            // tables and also set the channel's stop-mode byte, to 0 and to the preset-value mode.
            // Position 2 shows both tables but leaves the byte unchanged. Any other pos does
            // nothing.
            switch (pos)
            {
                case 0:
                    preTable = Controls.Find("tableOutput" + channelNum, true)[0] as InoTableLayoutPanel;
                    preTable.Visible = false;
                    _u8DOStopModeDataGroup[channelNum] = 0x0;
                    break;
                case 1:
                    preTable = Controls.Find("tableOutput" + channelNum, true)[0] as InoTableLayoutPanel;
                    preTable.Visible = true;
                    preTable = Controls.Find("tableOutputBit" + channelNum, true)[0] as InoTableLayoutPanel;
                    preTable.Visible = false;
                    _u8DOStopModeDataGroup[channelNum] = (byte)STOP_OUTPUT_MODE_PRESETVALUE;
                    break;
                case 2:
                    preTable = Controls.Find("tableOutput" + channelNum, true)[0] as InoTableLayoutPanel;
                    preTable.Visible = true;
                    preTable = Controls.Find("tableOutputBit" + channelNum, true)[0] as InoTableLayoutPanel;
                    preTable.Visible = true;
                    break;
            }
        }
        #endregion

        #region  桥连页面刷新
        private void refreshSdoData()
        {
            // The table and its five string columns are created on first use, and later calls
            // reuse it.
            if (_sdoDt == null)
            {
                _sdoDt = new DataTable();
                _sdoDt.Columns.Add(GlobalEtherCAT.RowNum, typeof(string));
                _sdoDt.Columns.Add(GlobalEtherCAT.IndexSubIndex, typeof(string));
                _sdoDt.Columns.Add(GlobalEtherCAT.Description, typeof(string));
                _sdoDt.Columns.Add(GlobalEtherCAT.ValueName, typeof(string));
                _sdoDt.Columns.Add(GlobalEtherCAT.BitLength, typeof(string));
            }
            // Rows are cleared each time, so the grid always mirrors the current _initCmds.
            _sdoDt.Rows.Clear();
            try
            {
                // One try wraps the whole loop: a command that fails to convert stops the rows
                // after it, and the rows added so far are still bound to the grid.
                for (int i = 0; i < _initCmds.Count; i++)
                {
                    int bitLength = 0;
                   // Sets the pad width for the shown value: the full bit length for binary,
                   // bitlen/4 digits for hex, and no padding for decimal.
                   if(_currentBaseType == (int)IBaseType.BIN)
                    {
                        bitLength = _initCmds[i].bitlen;                       
                    }
                    else if(_currentBaseType == (int)IBaseType.HEX)
                    {
                        bitLength = _initCmds[i].bitlen / 4;
                    }
                    string data = _initCmds[i].data;
                    // Index and subindex are printed in hex, for example index 0x2000 with
                    // subindex 1 gives "16#2000:1".
                    string readIndex = "16#" + _initCmds[i].index.ToString("X") + ":" + _initCmds[i].subindex.ToString("X");
                    // Values wider than 8 bits are stored byte-swapped, so the two bytes are
                    // reversed before display. For example, "3412" is shown as 1234.
                    if (Convert.ToInt32(_initCmds[i].bitlen)>8)
                    {
                        byte[] tmp = BitConverter.GetBytes(Convert.ToInt16(_initCmds[i].data, 16));
                        Array.Reverse(tmp);
                        data = BitConverter.ToInt16(tmp, 0).ToString("X");
                    }
                    // The base type doubles as the numeric base for Convert.ToString, which only
                    // accepts 2, 8, 10 or 16 and throws for anything else.
                    Int64 value = Convert.ToInt64(data, 16);
                    if (_currentBaseType != (int)IBaseType.HEX) data = Convert.ToString(value, _currentBaseType);
                    // Example in binary: bitlen 8 and data "05" give 5, then "101", padded to
                    // "00000101", and then passed to BaseConversion with a prefix added.
                    if (_currentBaseType != (int)IBaseType.DEC) data = EtherCATHelper.BaseConversion(_currentBaseType, data.PadLeft(bitLength,'0'), EtherCATHelper.EOperatePrefix.ADDPrefix);
                    _sdoDt.Rows.Add(i + 1, readIndex, _initCmds[i].comment, data, _initCmds[i].bitlen);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
            // The grid is bound even after an exception, so it shows whatever rows were built.
            gridControlSDO.DataSource = _sdoDt;
            UIHelper.GridviewSetting(gridViewSDO);
        }
        #endregion

        #region  控制事件
        //通道启用
        private void checkEnableChannel_CheckedChanged(object sender, EventArgs e)
        {
            int index = 0;
            CheckEdit control;
            // ctrlDraw resolves the sending control and its channel index; when it returns false
            // the event is ignored.
            if (!ctrlDraw(sender, out control, ref index)) return;
            try
            {
                // Only bit 7 changes, so the range bits and transform-mode bits of the byte are
                // kept.
                if (control.Checked) _u8TransformModeDataGroup[index] |= 0X80;
                else _u8TransformModeDataGroup[index] &= 0x7F;
                unenableControls(control.Checked, index);
                Initcmd cmd;
                // The target command is the one under the card's PDO index whose subindex is the
                // channel number plus one.
                if (_cardBoardCode == "284430400") cmd = _initCmds.Find(c => c.index == GL20DA_PDOIndex[0] && c.subindex == (index + 1));
                else cmd = _initCmds.Find(c => c.index == GL20AD_PDOIndex[0] && c.subindex == (index + 1));
                int numByte = cmd.bitlen / 4;
                // Rewrites the command as uppercase hex padded to bitlen/4 digits. For example,
                // byte 0x83 with bitlen 8 gives "83", and byte 0x03 with bitlen 16 gives "0003".
                cmd.data = Convert.ToString(_u8TransformModeDataGroup[index], 16).ToUpper().PadLeft(numByte, '0');
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        //选择AD通道的电压范围
        private void valueRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = 0;
            ComboBoxEdit control;
            if (!ctrlDraw(sender, out control, ref index)) return;
            try
            {
                // Range 0 clears bits 4–6 and keeps the enable bit and the transform-mode nibble.
                if (control.SelectedIndex == 0) _u8TransformModeDataGroup[index] &= 0X8F;
                else
                {
                    int tempValue = 4 + control.SelectedIndex;
                    // Addition binds tighter than &, so this is (b + bit) & (0x8F + bit). Example:
                    // b = 0x83 and range 1 give bit 0x20, then 0xA3 & 0xAF = 0xA3, which reads
                    // back as range 1.
                    _u8TransformModeDataGroup[index] = Convert.ToByte(_u8TransformModeDataGroup[index] + (1 << tempValue) & (0X8F + (1 << tempValue)));
                }
                // _isInit is cleared while the transform-mode list is rebuilt and the selection is
                // restored, then set again.
                _isInit = false;
                List<string> optionalTransMode = _optiondTransModeDisplay[control.SelectedIndex];
                ComboBoxEdit cbValueRange = Controls.Find("comboBoxTransMode" + index, true)[0] as ComboBoxEdit;
                cbValueRange.Properties.Items.Clear();
                cbValueRange.Properties.Items.AddRange(optionalTransMode.ToArray());
                // The other analog card drops the sixth transform choice here as well, matching
                // initGeneralAnalog.
                if (_cardBoardCode == "284430400")
                    cbValueRange.Properties.Items.RemoveAt(5);
                cbValueRange.SelectedIndex = _u8TransformModeDataGroup[index] & 0XF;
                _isInit = true;
                if (_cardBoardCode == "284430400")
                {
                    // For that card the transform-mode handler is called directly after the
                    // rebuild, with a null event argument.
                    transformMode_SelectedIndexChanged(cbValueRange, null);
                }
                Initcmd cmd;
                // For the two analog card codes this picks the same command as the enable handler,
                // even though the condition is written the other way round.
                if (_cardBoardCode == "284430384") cmd = _initCmds.Find(c => c.index == GL20AD_PDOIndex[0] && c.subindex == (index + 1));
                else cmd = _initCmds.Find(c => c.index == GL20DA_PDOIndex[0] && c.subindex == (index + 1));
                int numByte = cmd.bitlen / 4;
                cmd.data = Convert.ToString(_u8TransformModeDataGroup[index], 16).ToUpper().PadLeft(numByte, '0');
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }
        #endregion
    }
}
