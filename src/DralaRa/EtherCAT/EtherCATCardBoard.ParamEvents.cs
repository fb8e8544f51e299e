using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;

namespace DralaRa.EtherCAT
{
    public partial class EtherCATCardBoard : XtraUserControl
    {
        #region 输入卡板参数修改

        /// <summary>
        /// 转换模式修改
        /// </summary>
        private void transformMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_isInit) return;
            int index = 0;
            if (!this.ctrlDraw(sender, out ComboBoxEdit control, ref index)) return;

            try
            {
                // Only the low nibble holds the conversion mode; the high nibble is kept as it
                // was. Example: a stored 0x35 with SelectedIndex 2 becomes 0x32. SelectedIndex
                // must stay below 16 or it spills into the high nibble.
                _u8TransformModeDataGroup[index] = Convert.ToByte(_u8TransformModeDataGroup[index] & 0xf0 | control.SelectedIndex);

                // This card code takes the AD path (broken-wire flags and the AD start-up
                // command); every other card is handled as the DA path with unit label and value
                // mapping.
                if (_cardBoardCode == "284430384")
                    setBrokenFlag(this.Controls.Find("comboBoxTransMode" + index, true)[0] as ComboBoxEdit, index);
                else
                {
                    //切换模式
                    LabelControl lbl_unit = (LabelControl)this.Controls.Find("labelUnit" + index, true)[0];
                    // The mode list has its voltage modes in the first five entries and current
                    // modes after them, so reordering the combo items breaks the unit label.
                    if (control.SelectedIndex < 5)
                        lbl_unit.Text = "V";
                    else
                        lbl_unit.Text = "mA";

                    // The ranges are reloaded without a warning first, so the numeric limits match
                    // the new mode before transValue maps the text box into it.
                    transmodeRange(index, false);
                    transValue(1, index);

                    TextEdit txt = this.Controls.Find("textAnalogQuantity" + index, true)[0] as TextEdit;
                    // Calling the edit handler directly rewrites the fault-stop value command for
                    // the new range, the same as a user edit would.
                    EditValueChanged(txt, null);

                }


                // Subindex is the channel number plus one, because control names count channels
                // from zero. If no command matches, Find returns null and the next access throws
                // into the catch below.
                Initcmd model;
                if (_cardBoardCode == "284430384")
                    model = _initCmds.Find(c => c.index == GL20AD_PDOIndex[0] && c.subindex == index + 1);
                else
                    model = _initCmds.Find(c => c.index == GL20DA_PDOIndex[0] && c.subindex == index + 1);

                // bitlen / 4 is the number of hex digits for the field. Example: bitlen 16 gives 4
                // digits, so 0x32 is written as "0032".
                int num = model.bitlen / 4;
                model.data = Convert.ToString(_u8TransformModeDataGroup[index], 16).ToUpper().PadLeft(num, '0');
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        /// <summary>
        /// 滤波系数修改
        /// </summary>
        private void filterParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = 0;
            if (!this.ctrlDraw(sender, out ComboBoxEdit control, ref index)) return;

            try
            {
                // The combo text itself is the filter value, so every item must parse as a byte (0
                // to 255) or Convert throws.
                _u8FilterParamDataGroup[index] = Convert.ToByte(control.Text);
                Initcmd model = _initCmds.Find(c => c.index == GL20AD_PDOIndex[1] && c.subindex == index + 1);
                int num = model.bitlen / 4;
                model.data = Convert.ToString(_u8FilterParamDataGroup[index], 16).ToUpper().PadLeft(num, '0');
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        /// <summary>
        /// 检测参数修改
        /// </summary>
        private void checkBoxDetect_CheckedChanged(object sender, EventArgs e)
        {
            int index = 0, pos = 0;
            // The second number in the control name picks the check option; it does not map to the
            // bit in order (1 maps to bit 1, 3 maps to bit 0, 2 maps to bit 2, 4 maps to bit 3).
            if (!this.ctrlDraw(sender, out CheckEdit control, ref index, ref pos)) return;

            try
            {
                if (control.Checked)
                {
                    switch (pos)
                    {
                        case 0x01: _u8DetectParamDataGroup[index] |= 0x02; break;
                        case 0x03: _u8DetectParamDataGroup[index] |= 0x01; break;
                        case 0x02: _u8DetectParamDataGroup[index] |= 0x04; break;
                        case 0x04: _u8DetectParamDataGroup[index] |= 0x08; break;
                    }
                }
                else
                {
                    // Each mask clears only the bit that the matching set case above uses, so the
                    // other detect flags are left alone.
                    switch (pos)
                    {
                        case 0x01: _u8DetectParamDataGroup[index] &= 0xfd; break;
                        case 0x03: _u8DetectParamDataGroup[index] &= 0xfe; break;
                        case 0x02: _u8DetectParamDataGroup[index] &= 0xfb; break;
                        case 0x04: _u8DetectParamDataGroup[index] &= 0xf7; break;
                    }
                }
                Initcmd model = _initCmds.Find(c => c.index == GL20AD_PDOIndex[2] && c.subindex == index + 1);
                int num = model.bitlen / 4;
                model.data = Convert.ToString(_u8DetectParamDataGroup[index], 16).ToUpper().PadLeft(num, '0');
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }
        #endregion

        #region 输出卡板参数修改

        /// <summary>
        /// 停止输出-停止输出状态选项改变再重写入模式或者值
        /// eRROR_OUTPUT_CUSTOM = 0,//错误输出
        /// eRROR_OUTPUT_KEEP,//保持最后
        /// eRROR_OUTPUT_ZERO,//清零
        /// </summary>
        private void radioBtnStopOutputStatus_Click(object sender, EventArgs e)
        {
            int index = 0, pos = 0;
            if (!this.ctrlDraw(sender, out RadioButton control, ref index, ref pos)) return;

            try
            {
                // The visible controls are updated before the mode byte is stored, so the panel
                // matches the chosen state even when the command lookup then fails.
                hideControlsByState(index);

                // Radio names number the options from 1, while the stored mode counts from 0 in
                // the order given in the summary.
                _u8StopModeDataGroup[index] = Convert.ToByte(pos - 1);
                Initcmd model = _initCmds.Find(c => c.index == GL20DA_PDOIndex[1] && c.subindex == index + 1);
                int num = model.bitlen / 4;
                model.data = Convert.ToString(_u8StopModeDataGroup[index], 16).ToUpper().PadLeft(num, '0');
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        /// <summary>
        /// 停止输出-停止输出模式参数值改变（步长）
        /// </summary>
        private void EditValueChanged(object sender, EventArgs e)
        {
            int index = 0;
            if (!this.ctrlDraw(sender, out Control control, ref index)) return;

            try
            {
                // A text edit is an analog entry and is checked against the range; an up-down edit
                // is a digital entry. Both are then mapped to the other field.
                if (sender is TextEdit txt) //输入范围
                {
                    // The range is checked before the value is mapped; if it is out of range,
                    // inputRange has already reset the text to the minimum, so the mapping uses
                    // that value.
                    if (!transmodeRange(index))
                        txt.ErrorText = "Invalid input!";
                    transValue(1, index);
                }
                else if (sender is NumericUpDown)//数值范围
                {
                    transValue(2, index);
                }

                // The stored value always comes from the digital up-down, whichever control fired,
                // so both edit paths write the same field.
                decimal v = ((NumericUpDown)this.Controls.Find("numericDigitalquantity" + index, true)[0]).Value;
                _16StopValueDataGroup[index] = Convert.ToInt16(v);
                //添加反转
                byte[] numArray = BitConverter.GetBytes(_16StopValueDataGroup[index]);
                // The two bytes are swapped before the value is written as hex. Example: 0x1234 is
                // written as "3412". A swap that makes the value negative turns into a 32-bit hex
                // string, longer than the field.
                Array.Reverse(numArray);
                _16StopValueDataGroup[index] = BitConverter.ToInt16(numArray, 0);


                Initcmd model = _initCmds.Find(c => c.index == GL20DA_PDOIndex[2] && c.subindex == index + 1);
                int num = model.bitlen / 4;
                model.data = Convert.ToString(_16StopValueDataGroup[index], 16).ToUpper().PadLeft(num, '0');
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        /// <summary>
        /// 停止输出channel 或 bit的回调
        /// </summary>
        private void btnChannel_Click(object sender, EventArgs e)
        {
            int channelNum = 0, pos = 0;
            if (!this.ctrlDraw(sender, out SimpleButton control, ref channelNum, ref pos)) return;

            try
            {
                // The button caption is the only toggle state, so BTNDisplay[0] must match the
                // caption set at start-up.
                if (control.Text == BTNDisplay[0])
                {
                    control.Text = BTNDisplay[1];
                    control.ForeColor = Color.Red;
                    // Buttons whose names contain "bit" edit the stop mode mask; all other buttons
                    // edit the stop value mask. pos is the bit number and must be 0 to 7 for a
                    // byte.
                    if (control.Name.Contains("bit"))
                        _u8DOStopModeDataGroup[channelNum] |= (byte)(0x01 << pos);
                    else
                        _u8DOStopValueDataGroup[channelNum] |= (byte)(0x01 << pos);
                }
                else
                {
                    control.Text = BTNDisplay[0];
                    control.ForeColor = Color.Black;
                    if (control.Name.Contains("bit"))
                        _u8DOStopModeDataGroup[channelNum] &= (byte)~(0x01 << pos);
                    else
                        _u8DOStopValueDataGroup[channelNum] &= (byte)~(0x01 << pos);
                }

                if (control.Name.Contains("bit"))
                {
                    Initcmd model = _initCmds.Find(c => c.index == GL200016_PDOIndex[0] && c.subindex == channelNum + 1);
                    int num = model.bitlen / 4;
                    model.data = Convert.ToString(_u8DOStopModeDataGroup[channelNum], 16).ToUpper().PadLeft(num, '0');
                }
                else
                {
                    Initcmd model = _initCmds.Find(c => c.index == GL200016_PDOIndex[1] && c.subindex == channelNum + 1);
                    int num = model.bitlen / 4;
                    model.data = Convert.ToString(_u8DOStopValueDataGroup[channelNum], 16).ToUpper().PadLeft(num, '0');
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        /// <summary>
        /// 停止输出模式 错误模式选项切换再重写通道参数
        /// eRROR_OUTPUT_CUSTOM = 0,//错误输出
        /// eRROR_OUTPUT_KEEP,//保持最后
        /// eRROR_OUTPUT_ZERO,//清零
        /// </summary>
        private void radioBtnStopOutputMode_Click(object sender, EventArgs e)
        {
            int index = 0, pos = 0;
            if (!this.ctrlDraw(sender, out RadioButton control, ref index, ref pos)) return;

            // A radio change raises Click on both buttons; only the one now checked rewrites the
            // command.
            if (!control.Checked) return; ;

            try
            {
                // The mode byte is refreshed and the channel presets are reset before the command
                // is written, so the command carries the updated mode byte.
                refreshErrorModeOutput(index, pos);
                initPresetChannel(index);
                Initcmd model = _initCmds.Find(c => c.index == GL200016_PDOIndex[0] && c.subindex == index + 1);
                int num = model.bitlen / 4;
                model.data = Convert.ToString(_u8DOStopModeDataGroup[index], 16).ToUpper().PadLeft(num, '0');
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        #endregion

        #region 输出卡板系统参数修改

        /// <summary>
        /// 滤波时间
        /// </summary>
        private void filterTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = 0;
            if (!this.ctrlDraw(sender, out ComboBoxEdit control, ref index)) return;

            try
            {
                // Index 0 turns filtering off; index n gives 2^(n-1) placed in the high byte.
                // Example: index 3 gives 4 << 8 = 0x0400.
                int num = control.SelectedIndex == 0 ? 0 : (int)Math.Pow(2, control.SelectedIndex - 1) << 8;
                Initcmd model = _initCmds.Find(c => c.index == GL201600_PDOIndex[0] && c.subindex == index + 1);
                int numIndex = model.bitlen / 4;
                model.data = Convert.ToString(num, 16).ToUpper().PadLeft(numIndex, '0');
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }
        #endregion

        #region SDO

        /// <summary>
        /// 设置tabSDO 加粗保持唯一加粗style=Bold
        /// </summary>
        private void tabSlave_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                // Only one tab header stays bold: the page being left goes back to regular and the
                // new page turns bold.
                if (e.PrevPage.Appearance.Header.Font.Bold)
                {
                    e.PrevPage.Appearance.Header.Font = new System.Drawing.Font(e.PrevPage.Appearance.Header.Font,
                        System.Drawing.FontStyle.Regular);
                }
                e.Page.Appearance.Header.Font = new Font(e.Page.Appearance.Header.Font, FontStyle.Bold);
                if (e.Page == tabSDO)
                {
                    // The service-data table is reloaded every time its tab is opened, so it never
                    // shows values left over from an earlier visit.
                    refreshSdoData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        /// <summary>
        /// 更改单元格样式
        /// </summary>
        private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            var view = sender as GridView;
            var ioMark = view.GetRowCellValue(e.RowHandle, GlobalEtherCAT.IO);
            if (ioMark != null)
            {
                if (ioMark.ToString().Contains(GlobalEtherCAT.INPUT) || ioMark.ToString().Contains(GlobalEtherCAT.OUTPUT))
                {
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                }
            }

            // The focused row keeps the shared focus look; the others are tinted by their I/O
            // column, and "out" rows get the second color.
            if (view.FocusedRowHandle == e.RowHandle)
                UIHelper.SetFocusedRowAppearance(e);
            else
            {
                var value = view.GetRowCellValue(e.RowHandle, GlobalEtherCAT.IndexSubIndex);
                if (value == null) return;
                e.Appearance.BackColor = GlobalEtherCAT.ColorR;
                var separator = view.GetRowCellValue(e.RowHandle, GlobalEtherCAT.IO);
                if (separator == null) return;
                if (separator.ToString().ToLower().Contains("out"))
                {
                    e.Appearance.BackColor = GlobalEtherCAT.ColorG;
                }
                else
                {
                    e.Appearance.BackColor = GlobalEtherCAT.ColorR;
                }
            }
        }

        /// <summary>
        /// 值的显示格式
        /// </summary>
        private void gridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            var view = sender as GridView;

            if (view == null) return;
            if (e.MenuType == GridMenuType.Row)
            {
                // The base menu only shows on the value column, because only those cells are
                // converted.
                if (e.HitInfo.Column == null || e.HitInfo.Column.FieldName != GlobalEtherCAT.ValueName) return;
                GridViewMenu menu = e.Menu;
                if (menu != null)
                {
                    // Add a custom menu item  2：二进制  10：十进制  16：十六进制
                    DXMenuItem valMenuItem2 = new DXMenuItem(DTOTools.GTR("二进制"));
                    valMenuItem2.Click += delegate (object s, System.EventArgs arg)
                    {
                        // The base is stored only when the conversion succeeds, so
                        // _currentBaseType always tells the next conversion which base the cells
                        // are in now.
                        if (EtherCATHelper.ConvertColumnDataToBase(view, (int)IBaseType.BIN, _currentBaseType))
                            _currentBaseType = (int)IBaseType.BIN;
                    };

                    DXMenuItem valMenuItem10 = new DXMenuItem(DTOTools.GTR("十进制"));
                    valMenuItem10.Click += delegate (object s, System.EventArgs arg)
                    {
                        if (EtherCATHelper.ConvertColumnDataToBase(view, (int)IBaseType.DEC, _currentBaseType))
                            _currentBaseType = (int)IBaseType.DEC;
                    };

                    DXMenuItem valMenuItem16 = new DXMenuItem(DTOTools.GTR("十六进制"));
                    valMenuItem16.Click += delegate (object s, System.EventArgs arg)
                    {
                        if (EtherCATHelper.ConvertColumnDataToBase(view, (int)IBaseType.HEX, _currentBaseType))
                            _currentBaseType = (int)IBaseType.HEX;
                    };

                    menu.Items.Add(valMenuItem2);
                    menu.Items.Add(valMenuItem10);
                    menu.Items.Add(valMenuItem16);
                }
            }
        }

        #endregion
        /// <summary>
        /// 取两个范围值
        /// 格式 a~b(c~d)
        /// </summary>
        public bool ParseValueRange(string input, ref int minValue0, ref int maxValue0, ref int minValue1, ref int maxValue1)
        {
            //正则表达式的匹配模式，可以匹配带负号的数值
            string pattern = "-?\\d+";

            //使用正则表达式匹配器创建一个匹配器对象
            var matches = Regex.Matches(input, pattern);
            // 检查是否恰好找到四个匹配项
            if (matches.Count != 4)
            {
                // Text like "0~10V(0~32767)" yields exactly four numbers; anything else leaves the
                // ref values as they were and returns false.
                return false;
            }
            try
            {

                // 解析所有匹配项
                minValue0 = int.Parse(matches[0].Value);
                maxValue0 = int.Parse(matches[1].Value);
                minValue1 = int.Parse(matches[2].Value);
                maxValue1 = int.Parse(matches[3].Value);

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 输入卡板输入范围修改
        /// </summary>
        /// <param name="index">通道</param>
        private bool transmodeRange(int index, bool warning = true)
        {
            ComboBoxEdit com = this.Controls.Find("comboBoxTransMode" + index, true)[0] as ComboBoxEdit;
            if (com == null) return false;
            int argRangeMin = 0;
            int argRangeMax = 0;
            int argValueMin = 0;
            int argValueMax = 0;
            // The mode combo text holds both ranges. The analog range checks the text box and the
            // digital range limits the up-down.
            if (!ParseValueRange(com.Text, ref argRangeMin, ref argRangeMax, ref argValueMin, ref argValueMax))
                return false;

            inputRange(index, argRangeMin, argRangeMax, warning);


            NumericUpDown numericTrans = (NumericUpDown)this.Controls.Find("numericDigitalquantity" + index, true)[0];
            numericTrans.Minimum = argValueMin;
            numericTrans.Maximum = argValueMax;

            return true;
        }

        /// <summary>
        /// 判断控件的值是不是在输入范围之内
        /// </summary>
        private bool inputRange(int index, int minVal, int maxVal, bool warning)
        {
            TextEdit txt = this.Controls.Find("textAnalogQuantity" + index, true)[0] as TextEdit;
            if (txt == null) return false;
            if (string.IsNullOrWhiteSpace(txt.Text) || Convert.ToDouble(txt.Text) < minVal
                || Convert.ToDouble(txt.Text) > maxVal)
            {
                if (warning) MessageBoxHelper.ShowDialogWarning(DTOTools.GTR("请在正确范围内输入！(a~b)")
                    .Replace("a", minVal + "").Replace("b", maxVal + ""), MessageBoxIcon.Warning);

                // Out-of-range or empty input is reset to the range minimum whether or not a
                // warning is shown.
                txt.Text = minVal.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 数值换算
        /// </summary>
        /// <param name="transType">1：btn_trans文本框改变</param>
        /// <param name="index">通道</param>
        private void transValue(int transType, int index)
        {
            ComboBoxEdit com = (ComboBoxEdit)this.Controls.Find("comboBoxTransMode" + index, true)[0];
            //扫描当前透传模式中文本框
            int analogMin = 0;
            int analogMax = 0;
            int digitalMin = 0;
            int digitalMax = 0;
            //因为这里必须要输入范围，所有不判断返回值了
            ParseValueRange(com.Text, ref analogMin, ref analogMax, ref digitalMin, ref digitalMax);

            mapControlValue(index, analogMin, analogMax, digitalMin, digitalMax, transType);

        }

        /// <summary>
        /// 将两个范围进行映射
        /// </summary>
        private void mapControlValue(int index, decimal analogMin, decimal analogMax, decimal digitalMin, decimal digitalMax, int type)
        {
            TextEdit txt = (TextEdit)this.Controls.Find("textAnalogQuantity" + index, true)[0];
            NumericUpDown num = (NumericUpDown)this.Controls.Find("numericDigitalquantity" + index, true)[0];

            if (type == 1)//用户输入范围值进行换算
            {
                // Convert throws on text that is not a number; that reaches the caller's catch
                // block.
                decimal value = Convert.ToDecimal(txt.Text);
                num.Value = mapValue(value, analogMin, analogMax, digitalMin, digitalMax);
            }
            else if (type == 2)// 用户输入区间值进行换算
            {
                decimal value = num.Value;
                // This maps in reverse, from the digital range back to the analog range.
                txt.Text = mapValue(value, digitalMin, digitalMax, analogMin, analogMax).ToString();
            }
        }


        /// <summary>
        /// 将两个range进行插值获取
        /// </summary>
        private decimal mapValue(decimal mapValue, decimal firstMin, decimal firstMax, decimal secondMin, decimal secondMax)
        {
            //线性插值算法移植而来
            //mapValue：映射值；FirstMin和FirstMax：第一个数值范围的最小和最大值；SecondMin和SecondMax：第二个数值范围的最小和最大值
            return (mapValue - firstMin) * (secondMax - secondMin) / (firstMax - firstMin) + secondMin;
        }

        /// <summary>
        /// 获取channel
        /// </summary>
        private bool channelDraw(string name, ref int channelNum)
        {
            string pattern = @"\d+";
            MatchCollection match = Regex.Matches(name, pattern);
            // The name must hold exactly one number, which becomes the channel. A name with a
            // second digit run fails here.
            if (match.Count != 1 || !int.TryParse(match[0].Value, out channelNum))
            {
                MessageBoxHelper.ShowDialogError(DTOTools.GTR("控件匹配出错"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取识别码值和channel
        /// </summary>
        private bool channelDraw(string name, ref int channelNum, ref int pos)
        {
            string pattern = @"\d+";
            MatchCollection match = Regex.Matches(name, pattern);
            // The first number is the channel and the second is the position, as in a name ending
            // "2_3".
            if (match.Count != 2 || !int.TryParse(match[0].Value, out channelNum) || !int.TryParse(match[1].Value, out pos))
            {
                MessageBoxHelper.ShowDialogError(DTOTools.GTR("控件匹配出错"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取识别码值和channel
        /// </summary>
        private bool ctrlDraw<T>(object sender, out T control, ref int channelNum)
        {
            if (sender == null || !(sender is T))
            {
                MessageBoxHelper.ShowDialogError(DTOTools.GTR("控件匹配出错"));
                control = default(T);
                return false;
            }
            control = (T)sender;
            // The cast to Control means T must be a Control type, or the name lookup throws.
            if (!channelDraw(((Control)sender).Name, ref channelNum))
                return false;
            return true;
        }

        /// <summary>
        /// 获取识别码值和channel
        /// </summary>
        private bool ctrlDraw<T>(object sender, out T control, ref int channelNum, ref int pos)
        {
            if (sender == null || !(sender is T))
            {
                MessageBoxHelper.ShowDialogError(DTOTools.GTR("控件匹配出错"));
                control = default(T);
                return false;
            }
            control = (T)sender;
            if (!channelDraw(((Control)sender).Name, ref channelNum, ref pos))
                return false;
            return true;
        }

#if SECOND_COPY // Dispose: the copy built is the one in EtherCATCardBoard.AnalogChannels.Designer.cs (same body)
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif
    }
}
