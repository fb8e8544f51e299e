using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DralaRa.EtherCAT
{
    public partial class EtherCATSlavePage : UserControl
    {
        private int _curNodeId = 0;
        private SlaveDeviceEtherCATInfo _slaveDevice;
        private Controller _controller;                  //控制器
        private EtherCATSlaveInfo _curSlave;                                        //当前从站
        private bool isInit = false;
        private EcatSlaveMap _slaveMap;

        private List<byte> u8TransformModeDataGroup = new List<byte>();
        private List<byte> u8FilterParamDataGroup = new List<byte>();
        private List<byte> u8OtherParamDataGroup = new List<byte>();
        private List<byte> u8OutputStateDataGroup = new List<byte>();
        private List<ushort> u16OutputValueDataGroup = new List<ushort>();

        private ECATDevType _type;
        private int currentBaseType;
        private const int AD_TYPE = 1;
        private const int DA_TYPE = 2;
        private const int CHANNEL_NUM = 4;
        /// <summary>
        /// DA电流0~20Ma
        /// </summary>
        private const int CURRENT_MODE_0_20 = 5;
        /// <summary>
        /// DA电流4~20Ma
        /// </summary>
        private const int CURRENT_MODE_4_20 = 6;
        private const int BYTE_LENTH = 8;
        /// <summary>
        /// Used as the cut-off value: modes below it are handled one way and modes above it
        /// another.
        /// </summary>
        private const int DIFFERENT_MODE = 5; // 作为切换的临界值，小于他的和大于他的区分开
        private DataTable dtSDO = new DataTable();
        private DataTable dtPDO = new DataTable();
        private DataTable dtIO = new DataTable();
        private readonly string ROW_NO = DTOTools.GTR("行号");
        private readonly string INDEX_NAME = DTOTools.GTR("索引：子索引");
        private readonly string DESCRIPTION_NAME = DTOTools.GTR("描述");
        private readonly string BIT_LENGTH = DTOTools.GTR("位长度");
        private readonly string SET_VALUE = DTOTools.GTR("值");

        private readonly string IO = "IO";
        private readonly string LENGTH = DTOTools.GTR("长度");
        private readonly string TYPE = DTOTools.GTR("类型");
        private readonly string FLAG = DTOTools.GTR("标志");
        private readonly string SM = "SM";
        private readonly string VARIABLE = DTOTools.GTR("变量");
        private readonly string MAPPING = DTOTools.GTR("映射");
        private readonly string INPUT = "IN";
        private readonly string OUTPUT = "OUT";
        private string SIXEMPTY = "      ";
        private readonly string ENTRIESNUM = DTOTools.GTR("映射单位数量");

        #region 颜色
        Color _colorG = Color.FromArgb(184, 204, 188);
        Color _colorR = Color.FromArgb(204, 192, 218);
        Color _colorB = Color.FromArgb(182, 221, 232);
        #endregion 颜色
        #region 下拉框选项
#if SECOND_COPY // optionsTransMode: the copy built is the fuller table in EtherCATSlavePage.TransModes.cs
        private static readonly Dictionary<int, string> optionsTransMode = new Dictionary<int, string>
        {
            { (int)E_TRANSFORM_MODE.BETWEEN_PLUS_NEGATIVE_10V ,DTOTools.GTR("±10V(输出：0~3.8V)") },
            { (int)E_TRANSFORM_MODE.BETWEEN_1V_5V ,DTOTools.GTR("1Vㄦ5V(输出：0~3.8V)") },
            { (int)E_TRANSFORM_MODE.BETWEEN_ZERO_10V ,DTOTools.GTR("0~10V(输出：0~3.8V)") },
            { (int)E_TRANSFORM_MODE.BETWEEN_ZERO_5V ,DTOTools.GTR("0~5V(输出：0~3.8V)") },
            { (int)E_TRANSFORM_MODE.BETWEEN_10V_0 ,DTOTools.GTR("10V~0(输出：0~3.8V)") },
            { (int)E_TRANSFORM_MODE.BETWEEN_5V_1V,DTOTools.GTR("5V~1V(输出：0~3.8V)") },
        };
#endif
        #endregion 下拉框选项

#if SECOND_COPY // components: the copy built is the one in EtherCATSlavePage.Designer.cs
        private IContainer components = null;
#endif
        private XtraTabControl tabSlave;
        private XtraTabPage tabInfo;
        private XtraTabPage tabGeneral;
        private XtraTabPage tabPDO;
        private TableLayoutPanel tableGeneral;
        private GroupControl groupChannel0;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckEdit checkEnableChannel0;
        private LabelControl labelTransMode0;
        private ComboBoxEdit comboBoxTransMode0;
        private LabelControl labelFilterParam0;
        private ComboBoxEdit comboBoxFilterParam0;
        private GroupControl groupChannel3;
        private TableLayoutPanel tableLayoutPanel5;
        private CheckEdit checkEnableChannel3;
        private LabelControl labelTransMode3;
        private ComboBoxEdit comboBoxTransMode3;
        private CheckEdit checkBrokenFlag3;
        private CheckEdit checkOverrunFlag3;
        private CheckEdit checkPeakHold3;
        private LabelControl labelFilterParam3;
        private ComboBoxEdit comboBoxFilterParam3;
        private GroupControl groupChannel1;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckEdit checkEnableChannel1;
        private LabelControl labelTransMode1;
        private ComboBoxEdit comboBoxTransMode1;
        private CheckEdit checkBrokenFlag1;
        private CheckEdit checkOverrunFlag1;
        private CheckEdit checkPeakHold1;
        private LabelControl labelFilterParam1;
        private ComboBoxEdit comboBoxFilterParam1;
        private GroupControl groupChannel2;
        private TableLayoutPanel tableLayoutPanel4;
        private CheckEdit checkEnableChannel2;
        private LabelControl labelTransMode2;
        private ComboBoxEdit comboBoxTransMode2;
        private CheckEdit checkBrokenFlag2;
        private CheckEdit checkOverrunFlag2;
        private CheckEdit checkPeakHold2;
        private LabelControl labelFilterParam2;
        private ComboBoxEdit comboBoxFilterParam2;
        private LabelControl labelStop0;
        private CheckEdit checkBrokenFlag0;
        private CheckEdit checkOverrunFlag0;
        private CheckEdit checkPeakHold0;
        private LabelControl labelStop3;
        private LabelControl labelStop1;
        private LabelControl labelStop2;
        private LabelControl labelAnalogQuantity0;
        private TextEdit textAnalogQuantity0;
        private LabelControl labelUnit0;
        private LabelControl labelEqual0;
        private LabelControl labelDigitalquantity0;
        private LabelControl labelEqual1;
        private TextEdit textAnalogQuantity1;
        private LabelControl labelAnalogQuantity1;
        private LabelControl labelUnit1;
        private LabelControl labelDigitalquantity1;
        private LabelControl labelAnalogQuantity2;
        private TextEdit textAnalogQuantity2;
        private LabelControl labelUnit2;
        private LabelControl labelEqual2;
        private LabelControl labelDigitalquantity2;
        private LabelControl labelDigitalquantity3;
        private LabelControl labelAnalogQuantity3;
        private TextEdit textAnalogQuantity3;
        private LabelControl labelUnit3;
        private LabelControl labelEqual3;
        private XtraTabPage tabSDO;
        private TableLayoutPanel tableLayoutPanel7;
        private LabelControl labelSupplier;
        private LabelControl labelControl35;
        private LabelControl labelControl30;
        private LabelControl labelControl32;
        private LabelControl labelControl33;
        private LabelControl labelControl36;
        private LabelControl labelControl37;
        private LabelControl labelModelID;
        private LabelControl labelControl39;
        private GroupControl groupControl1;
        private LabelControl labelNameECAT;
        private LabelControl labelInstruction;
        private LabelControl labelPlate;
        private LabelControl labelVersion;
        private LabelControl labelID;
        private LabelControl labelType;
        private LabelControl labelGroup;
        private NumericUpDown numericDigitalquantity0;
        private NumericUpDown numericDigitalquantity3;
        private NumericUpDown numericDigitalquantity1;
        private NumericUpDown numericDigitalquantity2;
        private LabelControl labelControl47;
        private LabelControl labelControl48;
        private LabelControl labelControl49;
        private LabelControl labelControl50;
        private LabelControl labelControl51;
        private LabelControl labelControl52;
        private LabelControl labelControl53;
        private LabelControl labelControl54;
        private RadioButton radioToZero0;
        private RadioButton radioMaintain0;
        private RadioButton radioPresets0;
        private RadioButton radioToZero3;
        private RadioButton radioMaintain3;
        private RadioButton radioPresets3;
        private RadioButton radioToZero1;
        private RadioButton radioMaintain1;
        private RadioButton radioPresets1;
        private RadioButton radioToZero2;
        private RadioButton radioMaintain2;
        private RadioButton radioPresets2;
        private GridControl gridControlSDO;
        private GridView gridViewSDO;
        private BindingSource etherCATSlavePageBindingSource;
        private GridControl gridControlPDO;
        private GridView gridViewPDO;
        private XtraTabPage tabIOMapping;
        private Braneza.DralaRaLab.UI.View.RenroRix gridIOMapping;
        private GridView gridViewIOMapping;


        public EtherCATSlavePage(string name, SlaveDeviceEtherCATInfo slaveDevice)
        {
            InitializeComponent();
            if (slaveDevice == null)
            {
                LogHelper.LogError(DTOTools.GTR("EtherCAT从站初始化失败"));
                return;
            }
            // isInit stays true while the controls are filled, so change handlers can tell a load
            // from a user edit. If the slave is null the page is left empty and isInit is never
            // set.
            isInit = true;
            initData(name, slaveDevice);
            tabSlave.PaintStyleName = "PropertyView";
            initSlavePageData();
            isInit = false;
        }

        /// <summary>
        /// 數據初始化
        /// </summary>
        private void initData(string name, SlaveDeviceEtherCATInfo slaveDevice)
        {
            _type = slaveDevice.type;
            _controller = GlobalData.Controller;
            _slaveDevice = slaveDevice;
            this.Name = name;
            _curNodeId = _slaveDevice.StationNo;
            // This is null if the cache has no slave with this node ID, and every init*Data method
            // reads through it.
            _curSlave = GlobalEtherCAT.EtherCATSlavesCache.Find(c => c.nodeID == _curNodeId);
            int servoNum = EtherCATHelper.GetServoNum(_controller);
            // Mapping entries are indexed after the servo slaves, so subtracting the servo count
            // and adding one lines the mapping index up with the station number.
            _slaveMap = GlobalEtherCAT.EtherCATMappingInfo.Find(c => (c.u16SlaveIndex - servoNum + 1) == _curNodeId);
            currentBaseType = (int)IBaseType.HEX;

            initTransformModeData();
            if (_type == ECATDevType.EtherCAT_AD)
            {
                initFilterParamData();                           
                initOtherParamData();
            }
            else if (_type == ECATDevType.EtherCAT_DA)
            {
                initOutputStateData();
                initOutputValueData();
            }
        }

        /// <summary>
        /// 初始化变换模式
        /// </summary>
        private void initTransformModeData()
        {
            // This throws if no init command's comment contains "transform", because
            // FirstOrDefault then yields null. Every module type reads this value, so the command
            // must exist for both AD and DA modules.
            uint transformMode = Convert.ToUInt32(_curSlave.coe.initcmds.FirstOrDefault(c => c.comment.Contains("transform")).data, 16);
            for (int i = 0; i < CHANNEL_NUM; i++)
            {
                // Channel 0 sits in the most significant byte. For i = 0 the shift is 24 and for i
                // = 3 it is 0, so 0x80018203 gives channel bytes 0x80, 0x01, 0x82, 0x03.
                int start = ((4 - i) - 1) * BYTE_LENTH; //第几位开始取
                byte value = (byte)(transformMode >> start & 0xFF);
                u8TransformModeDataGroup.Add(value);
            }
        }

        /// <summary>
        /// 初始化滤波参数
        /// </summary>
        private void initFilterParamData()
        {
            uint filterParam = Convert.ToUInt32(_curSlave.coe.initcmds.FirstOrDefault(c => c.comment.Contains("filter")).data, 16);
            for (int i = 0; i < CHANNEL_NUM; i++)
            {
                int start = ((4 - i) - 1) * BYTE_LENTH; //第几位开始取
                byte value = (byte)(filterParam >> start & 0xFF);
                u8FilterParamDataGroup.Add(value);
            }
        }

        /// <summary>
        /// 初始化其它的参数
        /// </summary>
        private void initOtherParamData()
        {
            ushort otherParam = Convert.ToUInt16(_curSlave.coe.initcmds.FirstOrDefault(c => c.comment.Contains("other")).data, 16);
            for (int i = 0; i < CHANNEL_NUM; i++)
            {
                // The "other" value is 16 bits split into four 4-bit nibbles, with nibble 0 in
                // bits 12..15. For 0x1234 the list becomes 1, 2, 3, 4. The nibbles are indexed by
                // flag kind and not by channel; each bit inside a nibble is one channel.
                int start = ((4 - i) - 1) * 4; //第几位开始取
                byte value = (byte)(otherParam >> start & 0xF);
                u8OtherParamDataGroup.Add(value);
            }
        }

        /// <summary>
        /// 初始化四路输出状态
        /// </summary>
        private void initOutputStateData()
        {
            uint outputState = Convert.ToUInt32(_curSlave.coe.initcmds.FirstOrDefault(c => c.comment.Contains("output state")).data, 16);
            for (int i = 0; i < CHANNEL_NUM; i++)
            {
                int start = ((4 - i) - 1) * BYTE_LENTH; //第几位开始取
                byte value = (byte)(outputState >> start & 0xFF);
                u8OutputStateDataGroup.Add(value);
            }
        }

        /// <summary>
        /// 初始化输出数值
        /// </summary>
        private void initOutputValueData()
        {
            string outputValue0 = _curSlave.coe.initcmds.FirstOrDefault(c => c.comment.Contains("output value 0")).data;
            // Each output-value init command holds two 16-bit channels with the bytes of each
            // channel swapped; swapping every byte pair gives a big-endian word. For example "3412
            // 7856" becomes "1234 5678", so the high half 0x1234 goes to the first channel and
            // 0x5678 to the second. The string must have at least eight hex characters or
            // Substring throws.
            outputValue0 = outputValue0.Substring(2, 2) + outputValue0.Substring(0, 2) + outputValue0.Substring(6, 2) + outputValue0.Substring(4, 2);
            uint outputValue_0 = Convert.ToUInt32(outputValue0, 16);
            ushort channel1 = (ushort)((outputValue_0 >> 16) & 0xFFFF);
            u16OutputValueDataGroup.Add(channel1);
            ushort channel2 = (ushort)((outputValue_0) & 0xFFFF);
            u16OutputValueDataGroup.Add(channel2);

            // The second init command carries channels 2 and 3, so after both reads the list is
            // indexed by channel 0..3.
            string outputValue1 = _curSlave.coe.initcmds.FirstOrDefault(c => c.comment.Contains("output value 1")).data;
            outputValue1 = outputValue1.Substring(2, 2) + outputValue1.Substring(0, 2) + outputValue1.Substring(6, 2) + outputValue1.Substring(4, 2);
            uint outputValue_1 = Convert.ToUInt32(outputValue1, 16);
            channel1 = (ushort)((outputValue_1 >> 16) & 0xFFFF);
            u16OutputValueDataGroup.Add(channel1);
            channel2 = (ushort)((outputValue_1) & 0xFFFF);
            u16OutputValueDataGroup.Add(channel2);
        }

        /// <summary>
        /// slavePage数据初始化
        /// </summary>
        private void initSlavePageData()
        {
            initGeneralInfo();
            initInfo();
        }

        private void initInfo()
        {
            labelNameECAT.Text = _slaveDevice.DeviceName;
            labelType.Text = "AnalogIO";
            labelID.Text = "16#" + (Convert.ToInt32(_curSlave.VendorId)).ToString("X") + "_" + _curSlave.productCode.ToString("X");
            labelVersion.Text = "Revision=16#" + _curSlave.revisionNo.ToString("X");
            labelPlate.Text = _slaveDevice.DeviceName;
            labelInstruction.Text = "EtherCAT Slave imported from Slave XML:" + _slaveDevice.DeviceName + ".xml Device:" + _slaveDevice.DeviceName;
        }

        /// <summary>
        /// General数据初始化
        /// </summary>
        private void initGeneralInfo()
        {
            for (int i = 0; i < CHANNEL_NUM; i++)
            {
                // Controls are found by name plus channel number, so the designer names must keep
                // exactly this pattern for channels 0..3.
                CheckEdit checkEnable = this.Controls.Find("checkEnableChannel" + i, true)[0] as CheckEdit;
                // Bit 7 of a channel's transform byte is its enable flag, and the low nibble
                // selects the mode. For example 0x82 means enabled with mode 2.
                checkEnable.Checked = Convert.ToBoolean(u8TransformModeDataGroup[i] >> 7);
                if (_type == ECATDevType.EtherCAT_AD)
                {
                    ComboBoxEdit comboBoxTransMode = this.Controls.Find("comboBoxTransMode" + i, true)[0] as ComboBoxEdit;
                    comboBoxTransMode.Properties.Items.AddRange(optionsTransMode.Values.ToArray());
                    // The combo index is taken straight from the low nibble, so the order of
                    // optionsTransMode must match the device's mode codes.
                    comboBoxTransMode.SelectedIndex = u8TransformModeDataGroup[i] & 0xF;
                    comboBoxTransMode.Enabled = checkEnable.Checked;

                    ComboBoxEdit comboBoxFilterParam = this.Controls.Find("comboBoxFilterParam" + i, true)[0] as ComboBoxEdit;
                    comboBoxFilterParam.Properties.Items.AddRange(Enumerable.Range(1, 255).Cast<object>().ToArray());
                    // The filter list starts at 1, so the stored value is the item index plus 1. A
                    // stored 0 gives index -1, which leaves nothing selected.
                    comboBoxFilterParam.SelectedIndex = u8FilterParamDataGroup[i] - 1;

                    checkEnable = this.Controls.Find("checkBrokenFlag" + i, true)[0] as CheckEdit;
                    // Nibble 0 holds the break flags, nibble 1 the peak-hold flags and nibble 3
                    // the overrun flags. Bit i of each nibble belongs to channel i, so 0b0101 in
                    // nibble 0 sets the break flag on channels 0 and 2.
                    checkEnable.Checked = Convert.ToBoolean(u8OtherParamDataGroup[0] >> i & 0x1);
                    checkEnable = this.Controls.Find("checkPeakHold" + i, true)[0] as CheckEdit;
                    checkEnable.Checked = Convert.ToBoolean(u8OtherParamDataGroup[1] >> i & 0x1);
                    checkEnable = this.Controls.Find("checkOverrunFlag" + i, true)[0] as CheckEdit;
                    checkEnable.Checked = Convert.ToBoolean(u8OtherParamDataGroup[3] >> i & 0x1);
                    
                    unenableControls(Convert.ToBoolean(u8TransformModeDataGroup[i] >> 7), i);
                    setBrokenFlag(this.Controls.Find("comboBoxTransMode" + i, true)[0] as ComboBoxEdit, i);

                    LabelControl stopLabel = this.Controls.Find("labelStop" + i, true)[0] as LabelControl;
                    stopLabel.Visible = false;

                    RadioButton toZero = this.Controls.Find("radioToZero" + i, true)[0] as RadioButton;
                    toZero.Visible = false;

                    RadioButton maintain = this.Controls.Find("radioMaintain" + i, true)[0] as RadioButton;
                    maintain.Visible = false;
                    
                    RadioButton presets = this.Controls.Find("radioPresets" + i, true)[0] as RadioButton;
                    presets.Visible = false;

                    TextEdit textAnalogQuantity = this.Controls.Find("textAnalogQuantity" + i, true)[0] as TextEdit;
                    textAnalogQuantity.Visible = false;

                    NumericUpDown numericDigitalquantity = this.Controls.Find("numericDigitalquantity" + i, true)[0] as NumericUpDown;
                    numericDigitalquantity.Visible = false;
                    LabelControl labelAnalogQuantity = this.Controls.Find("labelAnalogQuantity" + i, true)[0] as LabelControl;
                    labelAnalogQuantity.Visible = false;
                    LabelControl labelDigitalquantity = this.Controls.Find("labelDigitalquantity" + i, true)[0] as LabelControl;
                    labelDigitalquantity.Visible = false;
                    LabelControl labelUnit = this.Controls.Find("labelUnit" + i, true)[0] as LabelControl;
                    labelUnit.Visible = false;
                    LabelControl labelEqual = this.Controls.Find("labelEqual" + i, true)[0] as LabelControl;
                    labelEqual.Visible = false;
                }
                else if (_type == ECATDevType.EtherCAT_DA)
                {
                    ComboBoxEdit comboBoxTransMode = this.Controls.Find("comboBoxTransMode" + i, true)[0] as ComboBoxEdit;
                    comboBoxTransMode.Properties.Items.AddRange(optionsTransMode.Values.ToArray());
                    // The DA list drops the sixth entry, so DA mode codes above 4 no longer line
                    // up with the AD labels at the same index.
                    comboBoxTransMode.Properties.Items.RemoveAt(5);
                    comboBoxTransMode.SelectedIndex = u8TransformModeDataGroup[i] & 0xF;
                    comboBoxTransMode.Enabled = checkEnable.Checked;

                    // A stored state of 0 means go to zero, 1 means hold, and 2 means preset. Any
                    // other value falls back to go to zero.
                    switch (u8OutputStateDataGroup[i])
                    {
                        case 0:
                            (this.Controls.Find("radioToZero" + i, true)[0] as RadioButton).Checked = true;
                            break;
                        case 1:
                            (this.Controls.Find("radioMaintain" + i, true)[0] as RadioButton).Checked = true;
                            break;
                        case 2:
                            (this.Controls.Find("radioPresets" + i, true)[0] as RadioButton).Checked = true;
                            break;
                        default:
                            (this.Controls.Find("radioToZero" + i, true)[0] as RadioButton).Checked = true;
                            break;
                    }

                    // 数值的临界值
                    int thresholdMin = 0;
                    int thresholdMax = 0;
                    comboBoxTransMode = this.Controls.Find("comboBoxTransMode" + i, true)[0] as ComboBoxEdit;
                    // The minimum and maximum are parsed from the text of the selected mode, so
                    // this must run after SelectedIndex is set above.
                    ParseValueRange(ref thresholdMin, ref thresholdMax, comboBoxTransMode.Text);

                    LabelControl unitLabel= this.Controls.Find("labelUnit" + i, true)[0] as LabelControl;
                    // Index 5 or 6 is read as a current mode and shown in mA; every other index is
                    // shown in V.
                    if (comboBoxTransMode.SelectedIndex == CURRENT_MODE_0_20 || comboBoxTransMode.SelectedIndex == CURRENT_MODE_4_20)
                    {
                        unitLabel.Text = "mA";
                    }
                    else
                    {
                        unitLabel.Text = "V";
                    }
                    transmodeRange(i,false);
                    int transfrom = u16OutputValueDataGroup[i];

                    // Values above the range maximum are treated as negative 16-bit numbers by
                    // sign-extending them to 32 bits. For example 0xFFF6 becomes -10. If the
                    // result still falls below the minimum, the maximum is shown instead.
                    if (transfrom > thresholdMax)
                    {
                        transfrom |= unchecked((int)0xFFFF0000);
                        if (transfrom < thresholdMin)
                        {
                            transfrom = thresholdMax;
                        }
                    }
                    (this.Controls.Find("numericDigitalquantity" + i, true)[0] as NumericUpDown).Value = transfrom;
                    transValue(2, i);
                    hideControlsByState();
                    unenableControls(Convert.ToBoolean(u8TransformModeDataGroup[i] >> 7), i);

                    LabelControl labelFilterParam = this.Controls.Find("labelFilterParam" + i, true)[0] as LabelControl;
                    labelFilterParam.Visible = false;

                    ComboBoxEdit comboBoxFilterParam = this.Controls.Find("comboBoxFilterParam" + i, true)[0] as ComboBoxEdit;
                    comboBoxFilterParam.Visible = false;

                    CheckEdit checkBrokenflag = this.Controls.Find("checkBrokenFlag" + i, true)[0] as CheckEdit;
                    checkBrokenflag.Visible = false;
                    
                    CheckEdit checkOverrunFlag= this.Controls.Find("checkOverrunFlag" + i, true)[0] as CheckEdit;
                    checkOverrunFlag.Visible = false;
                    
                    CheckEdit checkPeakHold = this.Controls.Find("checkPeakHold" + i, true)[0] as CheckEdit;
                    checkPeakHold.Visible = false;
                }
            }
            UIHelper.TextEditSetting(textAnalogQuantity0);
            UIHelper.TextEditSetting(textAnalogQuantity1);
            UIHelper.TextEditSetting(textAnalogQuantity2);
            UIHelper.TextEditSetting(textAnalogQuantity3);
            UIHelper.ComboBoxSetting(comboBoxFilterParam0);
            UIHelper.ComboBoxSetting(comboBoxFilterParam1);
            UIHelper.ComboBoxSetting(comboBoxFilterParam2);
            UIHelper.ComboBoxSetting(comboBoxFilterParam3);
            UIHelper.ComboBoxSetting(comboBoxTransMode0);
            UIHelper.ComboBoxSetting(comboBoxTransMode1);
            UIHelper.ComboBoxSetting(comboBoxTransMode2);
            UIHelper.ComboBoxSetting(comboBoxTransMode3);
        }

        /// <summary>
        /// Tab的切换事件
        /// </summary>
        private void tabSlave_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                // Only the chosen tab is shown in bold; the previous tab goes back to regular.
                if (e.PrevPage.Appearance.Header.Font.Bold == true)
                {
                    e.PrevPage.Appearance.Header.Font = new Font(e.PrevPage.Appearance.Header.Font, FontStyle.Regular);
                }
                e.Page.Appearance.Header.Font = new Font(e.Page.Appearance.Header.Font, FontStyle.Bold);
                // The PDO, SDO and mapping tables are rebuilt each time their tab is opened, not
                // once when the page is built.
                if ((e.Page == tabPDO))
                {
                    refreshPdoData();

                }
                else if(e.Page == tabSDO)
                {
                    refreshSdoData();
                }
                else if(e.Page == tabIOMapping)
                {
                    refreshIOMapping();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                MessageBoxHelper.ShowDialogError(ex.Message);
            }
        }
    }

}
