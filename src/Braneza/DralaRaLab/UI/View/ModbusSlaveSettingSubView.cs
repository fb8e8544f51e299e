/*
 * Shows and edits Modbus RTU and Modbus TCP settings in a user control, converting between the
 * M_MODBUS_RTU_PARA and M_MODBUS_TCP_PARA structures and its editors. The constructor fills the
 * editors with defaults and the baud-rate list. A presenter is attached through DataBind.
 * SetModbusRtuConfig and SetModbusTcpConfig write a structure into the controls, and the matching
 * Get methods read the controls back into a structure passed by ref. Master/slave status is kept
 * only as label text and mapped back to a code on read, baud and parity are stored as list indexes
 * (baud offset by 4), and changing the baud rate recomputes the RTU frame interval.
 */
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Braneza.DralaRaLab.BLL.Log;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ModbusSlaveSettingSubView : UserControl
    {

        #region 字段和属性

        /// <summary>
        /// UI层代理控制器
        /// </summary>
        public ModbusSlaveSettingPresenter Presenter { get; set; }

        /// <summary>
        /// Controls to be managed by permission state; GetListControl wraps each one in a
        /// ControlItemShowStrategy kept in ListControlItem, which Refresh walks.
        /// </summary>
        public List<Control> ListControlButton = new List<Control>();
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();
        #endregion

        #region 构造函数
        public ModbusSlaveSettingSubView()
        {
            // InitializeComponent creates every control, so it must run before InitialViewControls
            // touches them.
            InitializeComponent();
            InitialViewControls();
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        private void InitialViewControls()
        {
            tsModbusTcp.IsOn = false;
            // Raising the Maximum from the designer's 10000 before any value is set lets
            // SetModbusTcpConfig show ports above 10000.
            nudTcpPort.Maximum = 65535;
            nudTcpPort.Value = 502;
            nudTcpFrameInterval.Value = 1;
            tsModbusRtu.IsOn = false;
            nudRtuStationId.Value = 1;
            nudRtuFrameInterval.Value = 5;
            nudRtuOvertime.Value = 0;

            cbRtuBaudRate.Properties.Items.Clear();
            cbRtuBaudRate.Properties.Items.Add(4800);
            cbRtuBaudRate.Properties.Items.Add(9600);
            cbRtuBaudRate.Properties.Items.Add(19200);
            cbRtuBaudRate.Properties.Items.Add(38400);
            cbRtuBaudRate.Properties.Items.Add(57600);
            cbRtuBaudRate.Properties.Items.Add(115200);
            // The handler is attached before SelectedIndex is set, so selecting index 1 (9600)
            // fires it and sets the frame interval to CaculateFrameDelyByBaud(1) = 5, the same
            // value set above.
            cbRtuBaudRate.SelectedIndexChanged += cbRtuBaudRate_SelectedIndexChanged;
            cbRtuBaudRate.SelectedIndex = 1;

            cbRtuParityCheck.Properties.Items.Clear();
            cbRtuParityCheck.Properties.Items.Add(UITools.GTR("无"));
            cbRtuParityCheck.Properties.Items.Add(UITools.GTR("奇校验"));
            cbRtuParityCheck.Properties.Items.Add(UITools.GTR("偶校验"));
            // Default parity is index 2, the third item; GetModbusRtuConfig writes this index
            // directly as the parity code.
            cbRtuParityCheck.SelectedIndex = 2;

            cbRtuDataBit.Properties.Items.Clear();
            // The data-bit and stop-bit lists each hold a single item, so index 0 is their only
            // valid selection, and both the setter and the getter assume it.
            cbRtuDataBit.Properties.Items.Add(8);
            cbRtuDataBit.SelectedIndex = 0;

            cbRtuStopBit.Properties.Items.Clear();
            cbRtuStopBit.Properties.Items.Add(1);
            cbRtuStopBit.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs each strategy against Presenter.Controller, so DataBind must have been called first
        /// or Presenter is null. Declared without new or override, it hides Control.Refresh, and a
        /// call through a Control reference reaches the base method instead.
        /// </summary>
        public void Refresh()
        {
            foreach (var obj in ListControlItem)
            {
                obj.RefreshShow(Presenter.Controller, false);
            }
        }

        /// <summary>
        /// Each call appends one strategy per entry of ListControlButton without clearing
        /// ListControlItem, so a second call duplicates them. Every strategy gets customer user
        /// mode, control authority on, and debugging and repeat mode off.
        /// </summary>
        public void GetListControl()
        {
            GetListControlButton(this);

            foreach (var control in ListControlButton)
            {
                ListControlItem.Add(new ControlItemShowStrategy(control, Presenter.Controller, ControlItemShowStrategy.Type.Enble)
                {
                    UserMode = M_EUSER_MODE.USER_CUSTOMER,
                    CtrlAuthority = true,
                    Debugging = false,
                    RepeatMode = false,
                });
            }
        }

        public void GetListControlButton(Control control)
        {
        }

        #endregion

        #region 数据绑定

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DataBind(ModbusSlaveSettingPresenter _presenter)
        {
            // Stores the presenter whose Controller is later read by Refresh and GetListControl.
            this.Presenter = _presenter;
        }

        /// <summary>
        /// 显示Modbus Tcp配置
        /// </summary>
        public void SetModbusTcpConfig(M_MODBUS_TCP_PARA tcpPara)
        {
            // Any exception while filling the controls is caught and logged as a warning with the
            // raw sts, port and framedelay values; controls set before the failure keep their new
            // values.
            try
            {
                // 主从选择
                if (tcpPara.owner == 2)
                {
                    // Only owner 2 turns the switch on; GetModbusTcpConfig writes back 2 or 0, so
                    // an incoming owner of 1 returns as 0.
                    tsModbusTcp.IsOn = true;
                }
                else
                {
                    tsModbusTcp.IsOn = false;
                }

                // 主从状态
                switch (tcpPara.sts)
                {
                    case 1:
                        tcpCtrlModeLabel.Text = UITools.GTR("从站开启");
                        break;
                    case 2:
                        tcpCtrlModeLabel.Text = UITools.GTR("主站开启");
                        break;
                    default:
                        tcpCtrlModeLabel.Text = UITools.GTR("未开启");
                        break;
                }

                // Tcp端口号
                var port = tcpPara.port;
                // The range check allows up to 65535, matching the control's Maximum set in
                // InitialViewControls.
                if (port >= 0 && port <= 65535)
                {
                    nudTcpPort.Value = port;
                }
                else
                {
                    nudTcpPort.Value = 502;
                }

                // 帧间隔
                var frameDelay = tcpPara.framedelay;
                if (frameDelay >= 1 && frameDelay <= 65535)
                {
                    nudTcpFrameInterval.Value = frameDelay;
                }
                else
                {
                    nudTcpFrameInterval.Value = 1;
                }
            }
            catch (Exception)
            {
                // Placeholders are filled with string Replace rather than string.Format, and only
                // the first segment goes through translation.
                var msg = DTOTools.GTR("显示Modbus TCP配置出现异常，读到的数值为Switch={0},").Replace("{0}", tcpPara.sts.ToString()) +
                          "Port={1},".Replace("{1}", tcpPara.port.ToString()) +
                          "Interval{2}".Replace("{2}", tcpPara.framedelay.ToString());
                Logger.PrintWarning(msg);
            }
        }

        /// <summary>
        /// 显示Modbus Rtu配置
        /// </summary>
        public void SetModbusRtuConfig(M_MODBUS_RTU_PARA rtuPara)
        {
            // 主从选择
            if (rtuPara.owner == 2)
            {
                tsModbusRtu.IsOn = true;
            }
            else
            {
                tsModbusRtu.IsOn = false;
            }

            // There is no default branch, so an sts other than 0, 1 or 2 leaves the label with its
            // previous text, which GetModbusRtuConfig then maps back to a code.
            switch (rtuPara.sts)
            {
                case 1:
                    rtuCtrlModeLabel.Text = UITools.GTR("从站开启");
                    break;
                case 2:
                    rtuCtrlModeLabel.Text = UITools.GTR("主站开启");
                    break;
                case 0:
                    rtuCtrlModeLabel.Text = UITools.GTR("未开启");
                    break;
            }

            // 波特率
            var baud = rtuPara.baud - 4;
            // Baud codes 4 to 9 map to list indexes 0 to 5; for example, code 5 gives index 1,
            // which is 9600. Any other code selects index 0 (4800). A changed index fires the baud
            // handler, which overwrites the frame interval.
            if (baud >= 0 && baud <= 5)
            {
                cbRtuBaudRate.SelectedIndex = baud;
            }
            else
            {
                cbRtuBaudRate.SelectedIndex = 0;
            }

            // 校验
            var parity = rtuPara.parity;
            // Parity codes 0 to 2 are used directly as list indexes; anything else selects the
            // first item.
            if (parity >= 0 && parity <= 2)
            {
                cbRtuParityCheck.SelectedIndex = parity;
            }
            else
            {
                cbRtuParityCheck.SelectedIndex = 0;
            }

            //数据位
            cbRtuDataBit.SelectedIndex = 0;

            //停止位
            cbRtuStopBit.SelectedIndex = 0;

            //站号
            var slaveId = rtuPara.slaveid;
            // Station ids outside 1..247 fall back to 1, the control's minimum.
            if (slaveId >= 1 && slaveId <= 247)
            {
                nudRtuStationId.Value = slaveId;
            }
            else
            {
                nudRtuStationId.Value = 1;
            }

            //帧延迟
            var frameDelay = rtuPara.framedelay;
            // This step runs after the baud selection, so the stored frame delay replaces the
            // value the baud handler just computed; placing it before the baud step would lose the
            // stored value.
            if (frameDelay >= 0 && frameDelay <= 65535)
            {
                nudRtuFrameInterval.Value = frameDelay;
            }
            else
            {
                nudRtuFrameInterval.Value = 5;
            }

            //超时
            var timeOut = rtuPara.timeout;
            if (timeOut >= 0 && timeOut <= 65535)
            {
                nudRtuOvertime.Value = timeOut;
            }
            else
            {
                nudRtuOvertime.Value = 0;
            }
        }

        /// <summary>
        /// 获取Modbus Tcp配置
        /// </summary>
        public void GetModbusTcpConfig(ref M_MODBUS_TCP_PARA tcpPara)
        {
            // Writes owner 2 when the switch is on and 0 otherwise.
            tcpPara.owner = tsModbusTcp.IsOn ? (byte)2 : (byte)0;

            // Status is recovered by comparing the label text with the same translated strings
            // SetModbusTcpConfig used; any unmatched text yields 0.
            if (tcpCtrlModeLabel.Text == UITools.GTR("从站开启"))
            {
                tcpPara.sts = 1;
            }
            else if (tcpCtrlModeLabel.Text == UITools.GTR("主站开启"))
            {
                tcpPara.sts = 2;
            }
            else if (tcpCtrlModeLabel.Text == UITools.GTR("未开启"))
            {
                tcpPara.sts = 0;
            }
            else
            {
                tcpPara.sts = 0;
            }

            // Both control ranges fit in a ushort (port 0..65535, interval 1..1000), so these
            // conversions stay in range.
            tcpPara.port = Convert.ToUInt16(nudTcpPort.Value);
            tcpPara.framedelay = Convert.ToUInt16(nudTcpFrameInterval.Value);
        }

        /// <summary>
        /// 获取Modbus Rtu配置
        /// </summary>
        public void GetModbusRtuConfig(ref M_MODBUS_RTU_PARA rtuPara)
        {
            rtuPara.owner = tsModbusRtu.IsOn ? (byte)2 : (byte)0;

            if (rtuCtrlModeLabel.Text == UITools.GTR("从站开启"))
            {
                rtuPara.sts = 1;
            }
            else if (rtuCtrlModeLabel.Text == UITools.GTR("主站开启"))
            {
                rtuPara.sts = 2;
            }
            else if (rtuCtrlModeLabel.Text == UITools.GTR("未开启"))
            {
                rtuPara.sts = 0;
            }
            else
            {
                rtuPara.sts = 0;
            }

            // This reverses the setter's offset, so index 1 (9600) becomes code 5; with no
            // selection, SelectedIndex -1 gives 3.
            rtuPara.baud = Convert.ToByte(cbRtuBaudRate.SelectedIndex + 4);
            rtuPara.parity = Convert.ToByte(cbRtuParityCheck.SelectedIndex);
            // These are codes derived from the index, not the displayed values: with the only item
            // at index 0, databits is written as 1 and stopbits as 0. The tmode field is always 0.
            rtuPara.databits = Convert.ToByte(cbRtuDataBit.SelectedIndex + 1);
            rtuPara.stopbits = Convert.ToByte(cbRtuStopBit.SelectedIndex);
            rtuPara.tmode = 0;
            // The station id control is limited to 1..247, so it fits in a byte.
            rtuPara.slaveid = Convert.ToByte(nudRtuStationId.Value);
            rtuPara.framedelay = Convert.ToUInt16(nudRtuFrameInterval.Value);
            rtuPara.timeout = Convert.ToUInt16(nudRtuOvertime.Value);
        }

        /// <summary>
        /// 波特率通讯超时联动
        /// </summary>
        private void cbRtuBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedIndex = cbRtuBaudRate.SelectedIndex;
            // An index of -1 means there is no selection, so no delay is computed.
            if (selectedIndex < 0)
                return;

            nudRtuFrameInterval.Value = CaculateFrameDelyByBaud(cbRtuBaudRate.SelectedIndex);
        }

        /// <summary>
        /// 根据波速计算最佳帧延时
        /// </summary>
        /// <param name="baud"></param>
        /// <returns></returns>
        private int CaculateFrameDelyByBaud(int baud)
        {
            // The parameter is a list index, not a baud value. Each index maps to a fixed delay
            // that is rounded up to whole milliseconds: index 0 gives 9, index 1 gives 5, index 2
            // gives 3, index 3 gives 2, and indexes 4 and 5 give 1. Any other index keeps 5.
            double result = 5;
            switch (baud)
            {
                case 0: result = 8.02083333333334; break;
                case 1: result = 4.01041666666667; break;
                case 2: result = 2.00520833333334; break;
                case 3: result = 1.00260416666667; break;
                case 4: result = 0.66840277777778; break;
                case 5: result = 0.33420138888889; break;
            }
            var intResult = (int)Math.Ceiling(result);
            return intResult;
        }
        #endregion

        #region 编辑框失焦时处理空值情况
        /// <summary>
        /// NumericUpDown控件排空时，将文本设为最小值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nud_ValueChanged(object sender, EventArgs e)
        {
            if (!(sender is NumericUpDown nud))
                return;

            // Wired in the designer to all five NumericUpDown controls. Cleared text is replaced
            // by the Minimum in invariant culture; for example, an emptied station id shows "1".
            if (string.IsNullOrWhiteSpace(nud.Text))
            {
                nud.Text = nud.Minimum.ToString(CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// 使编辑框失去焦点
        /// </summary>
        public void CloseEditors()
        {
            // Moving focus to a plain label takes it away from whatever editor held it.
            labelControl11.Focus(); //用这种方式让控件失去焦点
        }

        /// <summary>
        /// Wired to the Click of the four group boxes, so clicking blank space inside a group
        /// leaves the current editor.
        /// </summary>
        private void whiteSpace_Click(object sender, EventArgs e)
        {
            CloseEditors();
        }
        #endregion
    }
}
