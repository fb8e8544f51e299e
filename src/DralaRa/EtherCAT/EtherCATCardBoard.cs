namespace DralaRa.EtherCAT
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using SyvaTia.Business;
    using SyvaTia.Model;
    using Braneza.DralaRaLab.BLL.Core;
    using Braneza.DralaRaLab.BLL.Log;
    using Braneza.DralaRaLab.DTO.Core;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class EtherCATCardBoard : XtraUserControl
    {
        public List<int> GL20AD_PDOIndex = new List<int>();
        public List<int> GL20DA_PDOIndex = new List<int>();
        public List<int> GL200016_PDOIndex = new List<int>();
        public List<int> GL201600_PDOIndex = new List<int>();
        private int _currentBaseType;
        private bool _isInit = true;
        private string _cardBoardCode = string.Empty;
        private List<Initcmd> _initCmds = new List<Initcmd>();
        private List<byte> _u8TransformModeDataGroup = new List<byte>();
        private List<byte> _u8FilterParamDataGroup = new List<byte>();
        private List<byte> _u8DetectParamDataGroup = new List<byte>();
        private List<byte> _u8StopModeDataGroup = new List<byte>();
        private List<short> _16StopValueDataGroup = new List<short>();
        private List<byte> _u8DOStopModeDataGroup = new List<byte>();
        private List<byte> _u8DOStopValueDataGroup = new List<byte>();
        private List<ushort> _u16FilterTimeDataGroup = new List<ushort>();
        private List<List<string>> _optiondTransModeDisplay = new List<List<string>>();
        /// <summary>
        /// Each digital full-scale value here has its own set of captions built in initData. The
        /// index of the value selects that caption set.
        /// </summary>
        private List<int> _digitalRange = new List<int> { 0x4e20, 0x7d00, 0x6c00 };
        /// <summary>
        /// The order of these modes is the order of the transform-mode index, so do not reorder
        /// them.
        /// </summary>
        private List<string> _optionsTransMode = new List<string> { "-10V~10V", "0V~10V", "-5V~5V", "0V~5V", "1V~5V", "-20mA~20mA", "0mA~20mA", "4mA~20mA" };
        private List<string> BTNDisplay = new List<string> { "FALSE", "TRUE" };
        private InoGroupControl groupOutput0;
        private InoGroupControl groupOutput1;
        /// <summary>
        /// The list position is the filter-time code, with no filtering at 0. Each later step
        /// doubles the time.
        /// </summary>
        private List<string> _filterTimeList = new List<string> { DTOTools.GTR("无滤波"), "0.25ms", "0.5ms", "1ms", "2ms", "4ms", "8ms", "16ms", "32ms" };
        private InoRadioButton radioButton0_0;
        private InoRadioButton radioButton0_1;
        private InoRadioButton radioButton0_2;
        private SyvaTia.Model.EtherCATSlaveInfo _cardBoardInfo;
        private CGL20Card _cardConfigInfo;
        private DataTable _sdoDt;
        private int _slotNum;
#if SECOND_COPY // components: the copy built is the one in EtherCATCardBoard.AnalogChannels.Designer.cs
        private System.ComponentModel.IContainer components = null;
#endif
        private RadioButton DARadio2_1;
        private RadioButton DARadio2_2;
        private RadioButton DARadio2_3;
        private RadioButton DARadio3_1;
        private RadioButton DARadio3_2;
        private RadioButton DARadio3_3;
        private RadioButton DARadio0_1;
        private RadioButton DARadio0_2;
        private RadioButton DARadio0_3;
        private RadioButton DARadio1_1;
        private RadioButton DARadio1_2;
        private RadioButton DARadio1_3;
        private CheckEdit ADCheck0_1;
        private CheckEdit ADCheck0_2;
        private CheckEdit ADCheck0_3;
        private CheckEdit ADCheck1_1;
        private CheckEdit ADCheck1_2;
        private CheckEdit ADCheck1_3;
        private CheckEdit ADCheck2_1;
        private CheckEdit ADCheck2_2;
        private CheckEdit ADCheck2_3;
        private CheckEdit ADCheck3_1;
        private CheckEdit ADCheck3_2;
        private CheckEdit ADCheck3_3;
        private CheckEdit ADCheck0_4;
        private CheckEdit ADCheck1_4;
        private CheckEdit ADCheck2_4;
        private CheckEdit ADCheck3_4;
        private const int ToZeroPos = 1;
        private const int MaintainPos = 2;
        private const int PresetPos = 3;
        private const int BrokenPos = 1;
        private const int OverRunPos = 2;
        private const int PeakHoldPos = 3;
        private const int OverFlowPos = 4;
        private const int DIFFERENT_MODE = 5;
        private const int AD_TYPE = 1;
        private const int DA_TYPE = 2;
        private const int STOP_OUTPUT_MODE_MAINTAIN = 0;
        private const int STOP_OUTPUT_MODE_PRESETVALUE = 255;
        private const int STOP_OUTPUT_MODE_POS0 = 0;
        private const int STOP_OUTPUT_MODE_POS1 = 1;
        private const int STOP_OUTPUT_MODE_POS2 = 2;
        private const int RADIOD_NUM = 3;
        private const int CHANNELA_NUM = 4;
        private const int CHANNELD_NUM = 2;
        private DevExpress.XtraTab.XtraTabPage tabInfo;
        private DevExpress.XtraTab.XtraTabPage tabGeneralAnalog;
        private DevExpress.XtraTab.XtraTabPage tabSDO;
        private DevExpress.XtraTab.XtraTabPage tabGeneralDigital;
        private DevExpress.XtraTab.XtraTabControl tabCardBoard;
        private DevExpress.XtraGrid.GridControl gridControlSDO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSDO;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl labelNameECAT;
        private DevExpress.XtraEditors.LabelControl labelInstruction;
        private DevExpress.XtraEditors.LabelControl labelPlate;
        private DevExpress.XtraEditors.LabelControl labelVersion;
        private DevExpress.XtraEditors.LabelControl labelID;
        private DevExpress.XtraEditors.LabelControl labelType;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelModelID;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.LabelControl labelSupplier;
        private DevExpress.XtraEditors.LabelControl labelGroup;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        private DevExpress.XtraEditors.LabelControl labelControl54;
        private TableLayoutPanel tableGeneralAnalog;
        private GroupControl groupChannel0;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckEdit checkEnableChannel0;
        private LabelControl labelTransMode0;
        private ComboBoxEdit comboBoxTransMode0;
        private LabelControl labelFilterParam0;
        private ComboBoxEdit comboBoxFilterParam0;
        private LabelControl labelStop0;
        private LabelControl labelAnalogQuantity0;
        private TextEdit textAnalogQuantity0;
        private LabelControl labelUnit0;
        private LabelControl labelEqual0;
        private LabelControl labelDigitalquantity0;
        private NumericUpDown numericDigitalquantity0;
        private GroupControl groupChannel3;
        private TableLayoutPanel tableLayoutPanel4;
        private CheckEdit checkEnableChannel3;
        private LabelControl labelControl18;
        private ComboBoxEdit comboBoxTransMode3;
        private LabelControl labelAnalogQuantity3;
        private TextEdit textAnalogQuantity3;
        private LabelControl labelUnit3;
        private LabelControl labelEqual3;
        private LabelControl labelDigitalquantity3;
        private NumericUpDown numericDigitalquantity3;
        private LabelControl labelStop3;
        private LabelControl labelFilterParam3;
        private ComboBoxEdit comboBoxFilterParam3;
        private LabelControl labelControl25;
        private ComboBoxEdit comboBoxValueRange3;
        private LabelControl labelControl1;
        private ComboBoxEdit comboBoxValueRange0;
        private GroupControl groupChannel1;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckEdit checkEnableChannel1;
        private LabelControl labelControl2;
        private ComboBoxEdit comboBoxTransMode1;
        private LabelControl labelAnalogQuantity1;
        private TextEdit textAnalogQuantity1;
        private LabelControl labelUnit1;
        private LabelControl labelEqual1;
        private LabelControl labelDigitalquantity1;
        private NumericUpDown numericDigitalquantity1;
        private LabelControl labelStop1;
        private LabelControl labelFilterParam1;
        private ComboBoxEdit comboBoxFilterParam1;
        private LabelControl labelControl9;
        private ComboBoxEdit comboBoxValueRange1;
        private GroupControl groupChannel2;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckEdit checkEnableChannel2;
        private LabelControl labelControl10;
        private ComboBoxEdit comboBoxTransMode2;
        private LabelControl labelAnalogQuantity2;
        private TextEdit textAnalogQuantity2;
        private LabelControl labelUnit2;
        private LabelControl labelEqual2;
        private LabelControl labelDigitalquantity2;
        private NumericUpDown numericDigitalquantity2;
        private LabelControl labelStop2;
        private LabelControl labelFilterParam2;
        private ComboBoxEdit comboBoxFilterParam2;
        private LabelControl labelControl17;
        private ComboBoxEdit comboBoxValueRange2;
        private InoTableLayoutPanel tableOUT;
        private InoTableLayoutPanel inoTableLayoutPanel9;
        private InoTableLayoutPanel tableOutput0;
        private InoTableLayoutPanel tableOutputPre0;
        private LabelControl labelControl7;
        private InoSimpleButton preBtn0_7;
        private InoSimpleButton preBtn0_6;
        private InoSimpleButton preBtn0_5;
        private InoSimpleButton preBtn0_4;
        private InoSimpleButton preBtn0_3;
        private InoSimpleButton preBtn0_2;
        private InoSimpleButton preBtn0_1;
        private InoSimpleButton preBtn0_0;
        private InoTableLayoutPanel tableOutputBit0;
        private InoTableLayoutPanel inoTableLayoutPanel14;
        private LabelControl labelControl12;
        private InoSimpleButton bitBtn0_7;
        private InoSimpleButton bitBtn0_6;
        private InoSimpleButton bitBtn0_5;
        private InoSimpleButton bitBtn0_4;
        private InoSimpleButton bitBtn0_3;
        private InoSimpleButton bitBtn0_2;
        private InoSimpleButton bitBtn0_1;
        private InoSimpleButton bitBtn0_0;
        private LabelControl labelControl4;
        private LabelControl labelControl6;
        private InoLabelControl inoLabelControl21;
        private InoLabelControl inoLabelControl22;
        private InoLabelControl inoLabelControl23;
        private InoLabelControl inoLabelControl24;
        private InoLabelControl inoLabelControl25;
        private InoLabelControl inoLabelControl26;
        private InoLabelControl inoLabelControl27;
        private InoLabelControl inoLabelControl28;
        private InoLabelControl inoLabelControl29;
        private InoLabelControl inoLabelControl30;
        private InoLabelControl inoLabelControl31;
        private InoLabelControl inoLabelControl32;
        private InoLabelControl inoLabelControl33;
        private InoLabelControl inoLabelControl34;
        private InoLabelControl inoLabelControl35;
        private InoLabelControl inoLabelControl36;
        private InoLabelControl inoLabelControl37;
        private InoLabelControl inoLabelControl38;
        private InoLabelControl inoLabelControl39;
        private InoLabelControl inoLabelControl40;
        private InoLabelControl inoLabelControl41;
        private InoLabelControl inoLabelControl42;
        private InoLabelControl inoLabelControl43;
        private InoLabelControl inoLabelControl44;
        private InoLabelControl inoLabelControl45;
        private InoLabelControl inoLabelControl46;
        private InoLabelControl inoLabelControl47;
        private InoLabelControl inoLabelControl48;
        private InoLabelControl inoLabelControl49;
        private InoLabelControl inoLabelControl50;
        private InoLabelControl inoLabelControl51;
        private InoLabelControl inoLabelControl52;
        private InoLabelControl inoLabelControl53;
        private InoLabelControl inoLabelControl54;
        private InoLabelControl inoLabelControl55;
        private InoLabelControl inoLabelControl56;
        private InoLabelControl inoLabelControl57;
        private InoLabelControl inoLabelControl58;
        private InoLabelControl inoLabelControl59;
        private InoLabelControl inoLabelControl60;
        private InoTableLayoutPanel tableOutput1;
        private InoTableLayoutPanel tableOutputPre1;
        private LabelControl labelControl8;
        private InoSimpleButton preBtn1_7;
        private InoSimpleButton preBtn1_6;
        private InoSimpleButton preBtn1_5;
        private InoSimpleButton preBtn1_4;
        private InoSimpleButton preBtn1_3;
        private InoSimpleButton preBtn1_2;
        private InoSimpleButton preBtn1_1;
        private InoSimpleButton preBtn1_0;
        private InoTableLayoutPanel tableOutputBit1;
        private LabelControl labelControl11;
        private InoSimpleButton bitBtn1_7;
        private InoSimpleButton bitBtn1_6;
        private InoSimpleButton bitBtn1_5;
        private InoSimpleButton bitBtn1_4;
        private InoSimpleButton bitBtn1_3;
        private InoSimpleButton bitBtn1_2;
        private InoSimpleButton bitBtn1_1;
        private InoSimpleButton bitBtn1_0;
        private InoRadioButton radioButton1_0;
        private InoRadioButton radioButton1_1;
        private InoTableLayoutPanel tableGeneralDigital;
        private RadioButton radioButton1_2;
        private InoTableLayoutPanel tableIN;
        private InoGroupControl inoGroupControl1;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoLabelControl inoLabelControl1;
        private ComboBoxEdit comFilterTime1;
        private InoGroupControl inoGroupControl2;
        private InoTableLayoutPanel inoTableLayoutPanel4;
        private InoLabelControl inoLabelControl2;
        private ComboBoxEdit comFilterTime0;

        /// <summary>
        /// Any failure in loading data or building the panel is logged and reported, not thrown.
        /// The control can then exist with partly filled lists and no handlers wired.
        /// </summary>
        public EtherCATCardBoard(string name, EtherCATCardBoardInfo cardBoardInfo)
        {
            this.InitializeComponent();
            try
            {
                // The order matters. Data must load before the panel is built from it, and
                // handlers are attached last so that setting up the controls does not fire change
                // events.
                this.initData(name, cardBoardInfo);
                this.initPanel();
                this.DoDataBind();
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(DTOTools.GTR("EtherCAT从站初始化失败"));
            }
        }

        /// <summary>
        /// Handlers are looked up by control name, using index-built names such as "ADCheck2_3".
        /// Controls.Find with searchAllChildren true returns an array, and indexing [0] throws if a
        /// control is renamed or missing. Calling this twice attaches every handler twice.
        /// </summary>
        public void DoDataBind()
        {
            this.tabCardBoard.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabSlave_SelectedPageChanged);
            this.gridViewSDO.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridViewSDO.PopupMenuShowing += new PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            switch (this._cardBoardCode)
            {
                // The card with code "284430384" has 4 channels, each with enable, range, mode and
                // filter controls, and four detect checkboxes numbered _1 to _4.
                case "284430384":
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            CheckEdit edit = base.Controls.Find("checkEnableChannel" + i, true)[0] as CheckEdit;
                            edit.CheckedChanged += new EventHandler(this.checkEnableChannel_CheckedChanged);
                            ComboBoxEdit comboBox = base.Controls.Find("comboBoxValueRange" + i, true)[0] as ComboBoxEdit;
                            comboBox.SelectedIndexChanged += new EventHandler(this.valueRange_SelectedIndexChanged);
                            comboBox = base.Controls.Find("comboBoxTransMode" + i, true)[0] as ComboBoxEdit;
                            comboBox.SelectedIndexChanged += new EventHandler(this.transformMode_SelectedIndexChanged);
                            comboBox = base.Controls.Find("comboBoxFilterParam" + i, true)[0] as ComboBoxEdit;
                            comboBox.SelectedIndexChanged += new EventHandler(this.filterParam_SelectedIndexChanged);
                            for (int j = 0; j < 4; j++)
                            {
                                // The checkbox suffix j+1 follows the 1-based detect positions
                                // BrokenPos through OverFlowPos.
                                edit = base.Controls.Find("ADCheck" + i + "_" + (j + 1), true)[0] as CheckEdit;
                                edit.CheckedChanged += new EventHandler(this.checkBoxDetect_CheckedChanged);
                            }
                        }
                        break;
                    }
                // The card with code "284430400" has 4 channels, each with three stop-behaviour
                // radios numbered _1 to _3. The analog and digital value editors commit on Leave,
                // not on each keystroke.
                case "284430400":
                {
                    for (int i = 0; i < 4; i++)
                    {
                        CheckEdit edit = base.Controls.Find("checkEnableChannel" + i, true)[0] as CheckEdit;
                        edit.CheckedChanged += new EventHandler(this.checkEnableChannel_CheckedChanged);
                        ComboBoxEdit comboBox = base.Controls.Find("comboBoxValueRange" + i, true)[0] as ComboBoxEdit;
                        comboBox.SelectedIndexChanged += new EventHandler(this.valueRange_SelectedIndexChanged);
                        comboBox = base.Controls.Find("comboBoxTransMode" + i, true)[0] as ComboBoxEdit;
                        comboBox.SelectedIndexChanged += new EventHandler(this.transformMode_SelectedIndexChanged);
                        for (int j = 0; j < 3; j++)
                        {
                            // The radio suffixes 1 to 3 line up with ToZeroPos, MaintainPos and
                            // PresetPos.
                            System.Windows.Forms.RadioButton button = base.Controls.Find("DARadio" + i + "_" + (j + 1), true)[0] as System.Windows.Forms.RadioButton;
                            button.Click += new EventHandler(this.radioBtnStopOutputStatus_Click);
                        }
                        TextEdit textEdit = base.Controls.Find("textAnalogQuantity" + i, true)[0] as TextEdit;
                        textEdit.Leave += new EventHandler(this.EditValueChanged);
                        NumericUpDown numeric = base.Controls.Find("numericDigitalquantity" + i, true)[0] as NumericUpDown;
                        numeric.Leave += new EventHandler(this.EditValueChanged);
                    }
                    break;
                }
                // The card with code "284430368" has 2 output groups. Each has three stop-mode
                // radios numbered _0 to _2 and eight bit and preset buttons numbered _0 to _7.
                // Both kinds of button share one click handler.
                case "284430368":
                {
                    for (int i = 0; i < 2; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            // These radios are 0-based, unlike the DARadio set, and match
                            // STOP_OUTPUT_MODE_POS0 to POS2.
                            System.Windows.Forms.RadioButton button = base.Controls.Find("radioButton" + i + "_" + j, true)[0] as System.Windows.Forms.RadioButton;
                            button.Click += new EventHandler(this.radioBtnStopOutputMode_Click);
                        }
                        for (int k = 0; k < 8; k++)
                        {
                            SimpleButton button = base.Controls.Find("bitBtn" + i + "_" + k, true)[0] as SimpleButton;
                            button.Click += new EventHandler(this.btnChannel_Click);
                            button = base.Controls.Find("preBtn" + i + "_" + k, true)[0] as SimpleButton;
                            button.Click += new EventHandler(this.btnChannel_Click);
                        }
                    }
                    break;
                }
                // The card with code "284430352" has only two input filter-time selectors.
                case "284430352":
                {
                    for (int i = 0; i < 2; i++)
                    {
                        ComboBoxEdit comboBox = base.Controls.Find("comFilterTime" + i, true)[0] as ComboBoxEdit;
                        comboBox.SelectedIndexChanged += new EventHandler(this.filterTime_SelectedIndexChanged);
                    }
                    break;
                }
            }
        }

        private void initData(string name, EtherCATCardBoardInfo cardBoardInfo)
        {
            base.Name = name;
            this._cardBoardInfo = cardBoardInfo.CardInfo;
            // The slot number indexes virSlotId directly, so it must be a valid index into that
            // array. The resulting code string picks which settings the panel shows and which
            // handlers it wires.
            this._cardBoardCode = this._cardBoardInfo.virSlotId[cardBoardInfo.SlotNum].ToString();
            if (this._cardBoardCode == null)
            {
                throw new System.Exception(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("板卡界面变量创建为空！"));
            }
            this._slotNum = cardBoardInfo.SlotNum;
            // The card's configuration is matched by product code, taken as the string of the
            // virtual slot id. No match throws, so the panel is never built for an unknown card.
            this._cardConfigInfo = GlobalEtherCAT.ECATCardBoardsDictionary.Find(c => (c.Info.Productcode == this._cardBoardCode));
            if (this._cardConfigInfo == null)
            {
                throw new System.Exception(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("板卡界面变量创建为空！"));
            }
            // Start base for number display; 16 matches the hex parse of command data below.
            _currentBaseType = (int)IBaseType.HEX;
            // This builds one list of mode captions per digital range, in _digitalRange order.
            // Each list has 8 entries in _optionsTransMode order, so a combo index can serve as a
            // transform-mode byte. Bipolar modes show a span of minus to plus the range, and
            // unipolar modes show 0 to the range. Example: 0x4e20 is 20000, so the first entry
            // reads "-10V~10V(-20000~20000)".
            for (int i = 0; i < this._digitalRange.Count; i++)
            {
                List<string> item = new List<string>();
                item.Add(this._optionsTransMode[0] + "(" + -this._digitalRange[i] + "~" + this._digitalRange[i] + ")");
                item.Add(this._optionsTransMode[1] + "(0~" + this._digitalRange[i] + ")");
                item.Add(this._optionsTransMode[2] + "(" + -this._digitalRange[i] + "~" + this._digitalRange[i] + ")");
                item.Add(this._optionsTransMode[3] + "(0~" + this._digitalRange[i] + ")");
                item.Add(this._optionsTransMode[4] + "(0~" + this._digitalRange[i] + ")");
                item.Add(this._optionsTransMode[5] + "(" + -this._digitalRange[i] + "~" + this._digitalRange[i] + ")");
                item.Add(this._optionsTransMode[6] + "(0~" + this._digitalRange[i] + ")");
                item.Add(this._optionsTransMode[7] + "(0~" + this._digitalRange[i] + ")");
                this._optiondTransModeDisplay.Add(item);
            }
            // initCmdsDraw must run before the switch below, since each init*Data method reads
            // _initCmds.
            this.initCmdsDraw();
            // Codes not listed here load no per-card data, and their parameter lists stay empty.
            switch (this._cardBoardCode)
            {
                case "284430384":
                    this.initTransformModeData();
                    this.initFilterParamData();
                    this.initDetectParamData();
                    return;

                case "284430400":
                    this.initTransformModeData();
                    this.initStopMode();
                    this.initStopValue();
                    return;

                case "284430368":
                    this.initDOStopMode();
                    this.initDOStopValue();
                    return;

                case "284430352":
                    this.initFilterTimeData();
                    return;
            }
        }

        private void initCmdsDraw()
        {
            if (!GlobalEtherCAT.ProductInitCmdsCount.ContainsKey(this._cardBoardInfo.productCode.ToString()))
            {
                throw new System.Exception(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("未找到该板卡的配置信息！"));
            }
            // Startup commands for all cards share one list, ordered by slot. The offset begins
            // with the coupler's own command count (keyed by productCode) and adds the counts of
            // slots 1 to _slotNum-1. Example: coupler 4, slot 1 has 6, slot 2 has 5; for slot 3
            // the offset is 15.
            int offset = GlobalEtherCAT.ProductInitCmdsCount[this._cardBoardInfo.productCode.ToString()];
            // Slot 0 is never added here, because the coupler's own count above already starts the
            // offset. A preceding slot whose code is not in ProductInitCmdsCount adds nothing, so
            // later offsets assume that slot had no commands.
            for (int i = 1; i < this._slotNum; i++)
            {
                if (GlobalEtherCAT.ProductInitCmdsCount.ContainsKey(this._cardBoardInfo.virSlotId[i].ToString()))
                {
                    offset += GlobalEtherCAT.ProductInitCmdsCount[this._cardBoardInfo.virSlotId[i].ToString()];
                }
            }
            // The current slot's count must be known, unlike preceding slots, because it sets how
            // many commands this panel takes.
            if (!GlobalEtherCAT.ProductInitCmdsCount.ContainsKey(this._cardBoardInfo.virSlotId[this._slotNum].ToString()))
            {
                throw new System.Exception(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("未找到该板卡的配置信息！"));
            }
            int slotCmdCount = GlobalEtherCAT.ProductInitCmdsCount[this._cardBoardInfo.virSlotId[this._slotNum].ToString()];
            // The window [offset, offset + slotCmdCount) must lie inside coe.initcmds. A shorter list makes the
            // indexer throw, and the constructor catches and logs that.
            for (int j = offset; j < (offset + slotCmdCount); j++)
            {
                // _initCmds holds only this slot's commands in their list order. The init*Data
                // methods below read from it, so it must be filled before they run.
                this._initCmds.Add(this._cardBoardInfo.coe.initcmds[j]);
                // Each card code keeps its own index list with duplicates dropped, so the list
                // follows first-seen order.
                switch (this._cardBoardCode)
                {
                    case "284430384":
                        if (!this.GL20AD_PDOIndex.Contains(this._cardBoardInfo.coe.initcmds[j].index))
                        {
                            this.GL20AD_PDOIndex.Add(this._cardBoardInfo.coe.initcmds[j].index);
                        }
                        continue;

                    case "284430400":
                        if (!this.GL20DA_PDOIndex.Contains(this._cardBoardInfo.coe.initcmds[j].index))
                        {
                            this.GL20DA_PDOIndex.Add(this._cardBoardInfo.coe.initcmds[j].index);
                        }
                        continue;

                    case "284430368":
                        if (!this.GL200016_PDOIndex.Contains(this._cardBoardInfo.coe.initcmds[j].index))
                        {
                            this.GL200016_PDOIndex.Add(this._cardBoardInfo.coe.initcmds[j].index);
                        }
                        continue;

                    case "284430352":
                        if (!this.GL201600_PDOIndex.Contains(this._cardBoardInfo.coe.initcmds[j].index))
                        {
                            this.GL201600_PDOIndex.Add(this._cardBoardInfo.coe.initcmds[j].index);
                        }
                        continue;
                }
            }
        }

        private void initTransformModeData()
        {
            // Transform modes are picked out by a "transform" substring in the command comment, in
            // command order. So the list position acts as the channel number only if the commands
            // are ordered that way.
            List<Initcmd> list = this._initCmds.FindAll(c => c.comment.Contains("transform"));
            for (int i = 0; i < list.Count; i++)
            {
                // Command data is a hex string, and each must fit in one byte. For example "0A"
                // gives 10. A value over 0xFF throws OverflowException, and text that is not hex
                // throws FormatException.
                this._u8TransformModeDataGroup.Add(Convert.ToByte(list[i].data, 0x10));
            }
        }
    }
}
