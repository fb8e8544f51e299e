/*
 * Shows and edits the input and output memory sizes for the fieldbus that the controller reports,
 * as a WinForms user control driven by a presenter. The constructor builds the designer layout,
 * styles the buttons, sets the numeric ranges, shows the no-bus layout and creates a one-second
 * timer that starts on Load. DataBind stores the presenter and subscribes its handlers to the
 * view's events. The Controller property is set separately and is read by the timer and by the
 * Modbus address-type check. Assigning FieldBusType stores the bus and re-runs SetCurFieldBusType,
 * which chooses the bus name, the visible and enabled editors and the unit texts. Editor, combo
 * and button actions reach the presenter as events, and the typed properties clamp values into the
 * ranges from MemoryDefaultAssignManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using DevExpress.XtraEditors;

using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;

using DralaRa.Model;
using DralaRa.Util;
using SyvaTia.Business;


namespace Braneza.DralaRaLab.UI.View
{
    public class FieldBusAddrAssignSubView : UserControl
    {
        #region event

        /// <summary>
        /// Raised from the ValueChanged handlers of the input total, coil and register editors.
        /// EventTrigger.TriggerEvent is given null for both sender and arguments, so subscribers
        /// read the current values through the view's properties.
        /// </summary>
        public event EventHandler InputSumChangedEvent;
        public event EventHandler InputCoilChangedEvent;
        public event EventHandler InputRegChangedEvent;

        /// <summary>
        /// Output counterparts of the three input events above; they pass the same manual-access
        /// check before firing.
        /// </summary>
        public event EventHandler OutputSumChangedEvent;
        public event EventHandler OutputCoilChangedEvent;
        public event EventHandler OutputRegChangedEvent;

        /// <summary>
        /// Fired on every value change of the start address editors, with no visibility or enabled
        /// check.
        /// </summary>
        public event EventHandler InputStartAddrChangedEvent;
        public event EventHandler OutputStartAddrChangedEvent;

        /// <summary>
        /// Fired on every D register value change, including values set through InputDRegSize and
        /// OutputDRegSize.
        /// </summary>
        public event EventHandler InputDRegChangedEvent;
        public event EventHandler OutputDRegChangedEvent;

        /// <summary>
        /// Export and import fire after CloseEditors. Reset fires only after the presenter's
        /// permission check and then CloseEditors.
        /// </summary>
        public event EventHandler ExportCfgEvent;
        public event EventHandler ImportCfgEvent;
        public event EventHandler ResetCfgEvent;
        /// <summary>
        /// Fired when the MC connection combo's text changes while the combo is visible.
        /// </summary>
        public event EventHandler CmbMcNumberIndexChangedEvent;

        #endregion

        #region field and property

        /// <summary>
        /// Public list that GetListControl walks; each control in it becomes one
        /// ControlItemShowStrategy.
        /// </summary>
        public List<Control> ListControlButton = new List<Control>();
        /// <summary>
        /// Filled by GetListControl and walked by Refresh. Each GetListControl call appends new
        /// strategies, so calling it twice doubles the entries.
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        /// <summary>
        /// Read by timer_Tick for IsConnected and by IsNewModbusAddrType to reach the current
        /// robot. It is separate from Presenter.Controller, which Refresh and GetListControl use.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// Assigned by DataBind; ResetCfgBtn_Click, timer_Tick and the Profinet layout branch use
        /// it without a null check.
        /// </summary>
        public FieldBusAddrAssignPresenter Presenter { get; set; }

        /// <summary>
        /// Selects the Profinet ranges in the InputSize and OutputSize setters and in
        /// totalSizeEditValue_Validating, and the Profinet branch of SetMCControlsVisable; outside
        /// InitialField it is written only by the FieldBusType setter.
        /// </summary>
        private FieldBusType _curBusType = FieldBusType.Unknow;
        /// <summary>
        /// A static readonly initializer runs once per type, so this text is translated through
        /// UITools.GTR once and does not follow later language changes.
        /// </summary>
        private static readonly string _filedBusName_Unknow = UITools.GTR("无");
        /// <summary>
        /// Bus names shown in CurFieldBusName; unlike the no-bus text, they are not passed through
        /// UITools.GTR.
        /// </summary>
        private const string _filedBusName_Modbus = "Modbus";
        private const string _filedBusName_EthernetIP = "Ethernet/IP";
        private const string _filedBusName_EtherCAT = "EtherCAT";
        private const string _filedBusName_FINS = "FINS";
        private const string _filedBusName_MC = "MC";
        private const string _filedBusName_Profinet = "Profinet";

        /// <summary>
        /// Created in InitialField, enabled on Load and disabled on HandleDestroyed.
        /// </summary>
        private Timer _timer = null;

        #endregion

        #region constructor

        /// <summary>
        /// The order matters: InitializeComponent creates the controls that InitialUiControls
        /// styles and lays out, and InitialField then creates the timer, which stays stopped until
        /// Load.
        /// </summary>
        public FieldBusAddrAssignSubView()
        {
            InitializeComponent();
            InitialUiControls();
            InitialField();

            // Fills the host container; the designer's AutoSize settings still apply to the inner
            // layout.
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Hides Control.Refresh with a non-virtual method, so calls through a Control reference
        /// still run the base version instead of this one.
        /// </summary>
        public void Refresh()
        {
            // Walks only the strategies built by GetListControl; with an empty list this does
            // nothing.
            foreach (ControlItemShowStrategy controlItem in this.ListControlItem)
            {
                // Presenter must already be bound through DataBind, otherwise this throws on the
                // null Presenter.
                controlItem.RefreshShow(this.Presenter.Controller, false);
            }
        }
        /// <summary>
        /// Builds one enable strategy per collected button; GetListControlButton collects nothing
        /// here, so ListControlItem stays empty unless that method fills ListControlButton.
        /// </summary>
        public void GetListControl()
        {
            //获取当前界面上的所有button控件
            GetListControlButton(this);

            // Every collected control is wrapped the same way: enable-type strategy, edit user
            // mode, authority required, Debugging and RepeatMode off.
            foreach (Control control in ListControlButton)
            {
                //  菜单控制item
                this.ListControlItem.Add(new ControlItemShowStrategy(
                control,
                this.Presenter.Controller,
                ControlItemShowStrategy.Type.Enble)
                {
                    UserMode = MelraLia.M_EUSER_MODE.USER_EDIT,
                    CtrlAuthority = true,
                    Debugging = false,
                    RepeatMode = false
                });
            }
        }
        /// <summary>
        /// Called with the view itself as the root from GetListControl.
        /// </summary>
        public void GetListControlButton(Control control)
        {
        }
        #endregion
        #region public method

        /// <summary>
        /// Each call adds another set of handlers, so binding twice makes every event reach the
        /// presenter twice.
        /// </summary>
        public void DataBind(FieldBusAddrAssignPresenter _presenter)
        {
            // Stored before the subscriptions, because later handlers such as the reset click and
            // the timer tick dereference Presenter directly.
            this.Presenter = _presenter;

            // Subscribes method groups on the presenter; some handler names lack the On prefix, so
            // check the presenter's member names when adding an event.
            this.InputSumChangedEvent += new EventHandler(_presenter.OnInputSumChanged);
            this.InputCoilChangedEvent += new EventHandler(_presenter.OnInputCoilChanged);
            this.InputRegChangedEvent += new EventHandler(_presenter.OnInputRegChanged);

            this.OutputSumChangedEvent += new EventHandler(_presenter.OnOutputSumChanged);
            this.OutputCoilChangedEvent += new EventHandler(_presenter.OnOutputCoilChanged);
            this.OutputRegChangedEvent += new EventHandler(_presenter.OnOutputRegChanged);
            this.InputStartAddrChangedEvent += new EventHandler(_presenter.InputStartAddrChanged);
            this.OutputStartAddrChangedEvent += new EventHandler(_presenter.OutputStartAddrChanged);
            this.InputDRegChangedEvent += new EventHandler(_presenter.InputDRegChanged);
            this.OutputDRegChangedEvent += new EventHandler(_presenter.OutputDRegChanged);
            // The three configuration buttons map one-to-one onto presenter handlers.
            this.ExportCfgEvent += new EventHandler(_presenter.OnExportCfg);
            this.ImportCfgEvent += new EventHandler(_presenter.OnImportCfg);
            this.ResetCfgEvent += new EventHandler(_presenter.OnResetCfg);
            // Last subscription; the combo's TextChanged reaches this only when the combo is
            // visible.
            this.CmbMcNumberIndexChangedEvent += new EventHandler(_presenter.OnCmbMcNumberIndexChanged);
        }

        private void InitialField()
        {
            // Resets the stored bus without calling SetCurFieldBusType, since InitialUiControls
            // has already applied the no-bus layout.
            _curBusType = FieldBusType.Unknow;

            // WinForms timer, so ticks run on the UI thread and can touch controls directly; it is
            // enabled on Load and disabled when the handle is destroyed.
            _timer = new Timer();
            // 1000 ms gives one connection and bus-type poll per second.
            _timer.Interval = 1000;
            // Only this handler is attached; the timer itself is started in
            // FieldBusAddrAssignSubView_Load.
            _timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// While disconnected, each tick assigns FieldBusType, which re-runs SetCurFieldBusType
        /// every second. The Unknow case only changes labels and visibility and reads nothing from
        /// the controller.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // While disconnected the panel is forced back to the no-bus layout every tick;
            // Controller must be set before the control loads or this throws.
            if (!this.Controller.IsConnected())
            {
                FieldBusType = FieldBusType.Unknow;
                return;
            }

            //更新当前现场总线
            EventTrigger.TriggerEvent(new EventHandler(this.Presenter.GetFieldBusType), null, null);
        }

        #endregion

        #region private method

        /// <summary>
        /// Applies runtime ranges and styles over the designer values. It must run after
        /// InitializeComponent, because every control it touches is created there.
        /// </summary>
        private void InitialUiControls()
        {
            // Gives the three configuration buttons the same look.
            SetSimpleButtonAppearance(ExportCfgBtn);
            SetSimpleButtonAppearance(ImportCfgBtn);
            SetSimpleButtonAppearance(ResetCfgBtn);

            // The total, coil and register editors share the general range
            // MinimumSize..MaximumSize with step 1, replacing the designer Maximum of 1000.
            FormatNumberUpDown(InputSizeNud);
            FormatNumberUpDown(InputCoilNud);
            FormatNumberUpDown(InputRegNud);

            FormatNumberUpDown(OutputSizeNud);
            FormatNumberUpDown(OutputCoilNud);
            FormatNumberUpDown(OutputRegNud);

            // Only the lower bound of InputMCSizeNud and the upper bound of OutputMCSizeNud are
            // set here; the other bounds keep their designer values (Maximum 1000, default Minimum
            // 0).
            InputMCSizeNud.Minimum = MemoryDefaultAssignManager.MinimumSize;
            OutputMCSizeNud.Maximum = MemoryDefaultAssignManager.MCMaximumSize;
            // D register editors get the same bounds as the InputDRegSize and OutputDRegSize
            // clamps. If narrowing a range moves a current value, the resulting ValueChanged
            // happens before DataBind, so no presenter handler is attached yet.
            InputDRegNud.Minimum = MemoryDefaultAssignManager.MinimumSize;
            InputDRegNud.Maximum = MemoryDefaultAssignManager.MCMaximumSize;
            OutputDRegNud.Minimum = MemoryDefaultAssignManager.MinimumSize;
            OutputDRegNud.Maximum = MemoryDefaultAssignManager.MCMaximumSize;
            // Runs during construction, before DataBind, so the Profinet branch of
            // SetMCControlsVisable (which uses Presenter) must not be reached here; it is not,
            // because _curBusType is still null.
            SetCurFieldBusType(FieldBusType.Unknow);
        }

        /// <summary>
        /// Applies a vertical gradient for the normal and pressed states and turns off focus. A
        /// click therefore leaves focus in the editor, and the click handlers move it with
        /// CloseEditors.
        /// </summary>
        private void SetSimpleButtonAppearance(SimpleButton button)
        {

            // Normal state goes from white to light blue-grey, with a blue border and blue text.
            button.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = Color.FromArgb(0, 140, 207);

            // The Use* options make the appearance apply these colours instead of the skin
            // defaults.
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;

            button.Appearance.GradientMode =
                System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // Pressed state uses a slightly darker gradient, border and text.
            button.AppearancePressed.BackColor = Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = Color.FromArgb(0, 100, 150);

            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode =
                System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // Sets the Office2003 border style and hides the focus rectangle.
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            button.AllowFocus = false;
        }

        /// <summary>
        /// Puts a total, coil or register editor on the general size range with whole-unit steps.
        /// </summary>
        private void FormatNumberUpDown(NumericUpDown nud)
        {
            nud.Minimum = MemoryDefaultAssignManager.MinimumSize;
            nud.Maximum = MemoryDefaultAssignManager.MaximumSize;
            nud.Increment = 1;
        }

        /// <summary>
        /// True only when the switch parameters read successfully and the Modbus address type is
        /// MODBUS_70XI_ADDRESS; a failed read counts as the old address type.
        /// </summary>
        private bool IsNewModbusAddrType()
        {
            // ReadParam fills this object through ref; only ModbusParaConfig.ModbusAddrType is
            // inspected afterwards.
            FieldBusSwitchCfgIo moduleIo = new FieldBusSwitchCfgIo();
            // Goes through Controller to the current robot's switch manager, so Controller and its
            // current robot must be set; it is called for Modbus, EthernetIp, FINS and enabled
            // EtherCAT layouts.
            bool flag = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadParam(ref moduleIo, false);
            if (flag)
            {
                if (moduleIo.ModbusParaConfig.ModbusAddrType == ModbusAddrType.MODBUS_70XI_ADDRESS)
                {
                    return true;
                }
                return false;
            }

            return false;
        }
        /// <summary>
        /// Shows every size, coil and register editor but disables all of them, so IsManualAccess
        /// is false and their ValueChanged events are not forwarded to the presenter.
        /// </summary>
        private void SetAllControlsNotEditable()
        {
            InputSizeNameLabel.Visible = true;
            InputCoilNameLabel.Visible = true;
            InputRegNameLabel.Visible = true;

            OutputSizeNameLabel.Visible = true;
            OutputCoilNameLabel.Visible = true;
            OutputRegNameLabel.Visible = true;

            InputSizeNud.Visible = true;
            InputCoilNud.Visible = true;
            InputRegNud.Visible = true;

            OutputSizeNud.Visible = true;
            OutputCoilNud.Visible = true;
            OutputRegNud.Visible = true;


            InputCoilUnitLabel.Visible = true;
            InputRegUnitLabel.Visible = true;

            OutputCoilUnitLabel.Visible = true;
            OutputRegUnitLabel.Visible = true;

            // Coil and register editors are disabled too. SetCoilRegEditorVisible sets them
            // enabled again on the next bus change.
            InputSizeNud.Enabled = false;
            OutputSizeNud.Enabled = false;

            InputCoilNud.Enabled = false;
            OutputCoilNud.Enabled = false;

            InputRegNud.Enabled = false;
            OutputRegNud.Enabled = false;
        }

        /// <summary>
        /// Used for MC: the visible flag hides the size/coil/register editors, while the size and
        /// register unit labels are always shown and the coil unit labels are left unchanged.
        /// </summary>
        private void SetSizeCoilRegEditorVisible(bool visible)
        {
            // Name labels follow their editors, so with false the MC layout shows no size, coil or
            // register captions.
            InputSizeNameLabel.Visible = visible;
            InputCoilNameLabel.Visible = visible;
            InputRegNameLabel.Visible = visible;

            OutputSizeNameLabel.Visible = visible;
            OutputCoilNameLabel.Visible = visible;
            OutputRegNameLabel.Visible = visible;

            InputSizeNud.Visible = visible;
            InputCoilNud.Visible = visible;
            InputRegNud.Visible = visible;

            OutputSizeNud.Visible = visible;
            OutputCoilNud.Visible = visible;
            OutputRegNud.Visible = visible;

            InputSizeUnitLabel.Visible = true;

            InputRegUnitLabel.Visible = true;


            OutputSizeUnitLabel.Visible = true;

            OutputRegUnitLabel.Visible = true;

        }

        /// <summary>
        /// Size editors stay visible in every case; when coil and register editors are shown, total
        /// size is disabled because it is derived from them, and when they are hidden the total
        /// size becomes editable.
        /// </summary>
        private void SetCoilRegEditorVisible(bool visible)
        {
            // Total size captions and editors stay visible in every case.
            InputSizeNameLabel.Visible = true;
            InputCoilNameLabel.Visible = visible;
            InputRegNameLabel.Visible = visible;

            OutputSizeNameLabel.Visible = true;
            OutputCoilNameLabel.Visible = visible;
            OutputRegNameLabel.Visible = visible;

            InputSizeNud.Visible = true;
            InputCoilNud.Visible = visible;
            InputRegNud.Visible = visible;

            OutputSizeNud.Visible = true;
            OutputCoilNud.Visible = visible;
            OutputRegNud.Visible = visible;


            // Coil and register editors are enabled even when they are hidden; the hidden ones
            // still fail IsManualAccess, so their ValueChanged events are not forwarded.
            InputCoilNud.Enabled = true;
            OutputCoilNud.Enabled = true;

            InputRegNud.Enabled = true;
            OutputRegNud.Enabled = true;

            // Unit labels follow the coil and register editors, for example Modbus with the new
            // address type shows all four.
            InputCoilUnitLabel.Visible = visible;
            InputRegUnitLabel.Visible = visible;

            OutputCoilUnitLabel.Visible = visible;
            OutputRegUnitLabel.Visible = visible;

            // Worked cases: visible true disables both totals, since coil and register carry the
            // split; visible false enables both totals for direct editing.
            SetInputOutputEnable(!visible);
        }

        /// <summary>
        /// Touches only the two total size editors; coil and register enabled states are left as
        /// they are.
        /// </summary>
        private void SetInputOutputEnable(bool enable)
        {
            InputSizeNud.Enabled = enable;
            OutputSizeNud.Enabled = enable;
        }

        /// <summary>
        /// Shows or hides the MC-only controls: connection combo, start addresses, D registers and
        /// the maximum-size editors. It also rewrites the unit label texts for the current bus.
        /// </summary>
        private void SetMCControlsVisable(bool visible)
        {
            label_McConnectLabelNum.Visible = visible;
            cmb_MCNumber.Visible = visible;

            InputStartAddrNameLabel.Visible = visible;
            OutputStartAddrNameLabel.Visible = visible;
            InputStartAddrNud.Visible = visible;
            OutputStartAddrNud.Visible = visible;
            label_D_InputRegister.Visible = visible;
            label_D_OutputRegister.Visible = visible;
            InputDRegNud.Visible = visible;
            OutputDRegNud.Visible = visible;

            // The maximum-size editors have no ValueChanged handler, so changing them never
            // notifies the presenter.
            InputMCSizeNud.Visible = visible;
            OutputMCSizeNud.Visible = visible;
            InputMaxSizeLabel.Visible = visible;
            OutputMaxSizeLabel.Visible = visible;
            // Always read-only; their values arrive only through InputMCSize and OutputMCSize.
            InputMCSizeNud.Enabled = false;
            OutputMCSizeNud.Enabled = false;
            // For Profinet only the two Size unit labels are switched to words; the coil and
            // register unit labels keep whatever text they had before, and the visible argument is
            // ignored in this branch.
            if (_curBusType == FieldBusType.Profinet)
            {

                // Only the Profinet branch raises IsImporting; it is set back to false
                // unconditionally after the sleep, so any exception between these lines would
                // leave it true.
                this.Presenter.IsImporting = true;
                // Reached through the FieldBusType setter after _curBusType is already Profinet,
                // and it blocks the UI thread for 100 ms on each such call.
                InputSizeUnitLabel.Text = UITools.GTR("字");
                OutputSizeUnitLabel.Text = UITools.GTR("字");
                //在导入的时候，value值还没赋值完成,然后导致InputMCSize为128【原来的值为1000】，此时需要等待100ms，等待配置的数值赋值完成
                //然后界面显示空间的数值及按钮可用值
                System.Threading.Thread.Sleep(100);
                this.Presenter.IsImporting = false;

            }
            else
            {
                // MC layout: sizes and registers are counted in words.
                if (visible)
                {

                    InputSizeUnitLabel.Text = UITools.GTR("字");
                    InputRegUnitLabel.Text = UITools.GTR("字");
                    // Coil units are blanked for MC, since the MC layout hides the coil editors
                    // and shows D registers instead.
                    InputCoilUnitLabel.Text = "";
                    OutputSizeUnitLabel.Text = UITools.GTR("字");
                    OutputRegUnitLabel.Text = UITools.GTR("字");
                    OutputCoilUnitLabel.Text = "";
                }
                else
                {
                    // Every other bus counts all six values in bytes, overwriting any word or
                    // blank text left by an MC or Profinet layout.
                    InputSizeUnitLabel.Text = UITools.GTR("字节");
                    InputRegUnitLabel.Text = UITools.GTR("字节");
                    InputCoilUnitLabel.Text = UITools.GTR("字节");
                    OutputSizeUnitLabel.Text = UITools.GTR("字节");
                    OutputRegUnitLabel.Text = UITools.GTR("字节");
                    OutputCoilUnitLabel.Text = UITools.GTR("字节");
                }
            }
        }

        /// <summary>
        /// Does not store busType; _curBusType is only updated through the FieldBusType setter, so
        /// direct calls here leave the Profinet clamps and validation on the previous type.
        /// </summary>
        private void SetCurFieldBusType(FieldBusType busType)
        {
            // Each case sets the name label, then the MC controls, then the size, coil and
            // register layout.
            switch (busType)
            {
                case FieldBusType.Modbus:
                    CurFieldBusName.Text = _filedBusName_Modbus;

                    // MC controls hidden and units switched back to bytes before the editor layout
                    // is chosen.
                    SetMCControlsVisable(false);
                    // For every non-MC bus, the old address type shows read-only values; the new
                    // type makes sizes editable, and only Modbus also exposes the coil and
                    // register split.
                    if (!IsNewModbusAddrType())
                        SetAllControlsNotEditable();
                    else
                        SetCoilRegEditorVisible(true);
                    break;

                // Same as Modbus, except that with the new address type only the totals are
                // editable, with no coil and register split.
                case FieldBusType.EthernetIp:
                    CurFieldBusName.Text = _filedBusName_EthernetIP;

                    SetMCControlsVisable(false);
                    if (!IsNewModbusAddrType())
                        SetAllControlsNotEditable();
                    else
                        SetCoilRegEditorVisible(false);
                    break;

                case FieldBusType.EtherCATSlave:
                    UInt32 masterMode = 0;
                    // Read from the MController singleton, not from the Controller property, so it
                    // works before Controller is set.
                    masterMode = MelraLia.MController.GetInstance().GetBusInstall();
                    // Bit 0 of the bus install mask selects whether EtherCAT is shown as the
                    // active bus; any other value is treated as no EtherCAT, e.g. mask 0x2 takes
                    // the else branch.
                    if ((masterMode & 0x1) == 0x1)
                    {
                        CurFieldBusName.Text = _filedBusName_EtherCAT;

                        SetMCControlsVisable(false);
                        if (!IsNewModbusAddrType())
                            SetAllControlsNotEditable();
                        else
                            SetCoilRegEditorVisible(false);
                    }
                    else
                    {
                        // When bit 0 is clear, a fixed slave configuration (ActiveCmd 0, SiteAlias
                        // 1, MaxFramLossTimes 8) is written to the controller on every call, and
                        // the timer can call this once a second.
                        MelraLia.M_ETHCAT_PARA paraConfig = new MelraLia.M_ETHCAT_PARA();
                        paraConfig.ActiveCmd = 0;
                        paraConfig.SiteAlias = 1;
                        paraConfig.MaxFramLossTimes = 8;
                        MelraLia.DataSerManage.Inst().MWriteEtherCATSlaveConfig(paraConfig);

                        // Shown as no bus even though the reported type was EtherCAT, because the
                        // install mask did not enable it.
                        CurFieldBusName.Text = _filedBusName_Unknow;

                        // Layout here is the same as the Unknow case.
                        SetMCControlsVisable(false);
                        SetCoilRegEditorVisible(false);
                    }

                    break;

                // FINS follows the EthernetIp rules.
                case FieldBusType.FINS:
                    CurFieldBusName.Text = _filedBusName_FINS;

                    SetMCControlsVisable(false);
                    if (!IsNewModbusAddrType())
                        SetAllControlsNotEditable();
                    else
                        SetCoilRegEditorVisible(false);
                    break;

                // MC skips the address-type check; the regular editors are hidden and the MC
                // controls, word units and blank coil units are shown.
                case FieldBusType.MC:
                    CurFieldBusName.Text = _filedBusName_MC;

                    SetMCControlsVisable(true);
                    SetSizeCoilRegEditorVisible(false);

                    break;

                // Profinet also skips the address-type check, so its totals are always editable
                // and the setters use the Profinet range.
                case FieldBusType.Profinet:
                    CurFieldBusName.Text = _filedBusName_Profinet;

                    SetMCControlsVisable(false);
                    SetCoilRegEditorVisible(false);
                    break;

                // Also handles any enum value without its own case.
                case FieldBusType.Unknow:
                default:
                    CurFieldBusName.Text = _filedBusName_Unknow;

                    SetMCControlsVisable(false);
                    SetCoilRegEditorVisible(false);
                    break;
            }
        }
        /// <summary>
        /// The setter re-lays out even when the value is unchanged, so repeated assignments repeat
        /// any controller reads and the Profinet delay.
        /// </summary>
        public FieldBusType FieldBusType
        {
            get
            {
                return _curBusType;
            }

            set
            {
                // Assigned before the layout call, because the Profinet branch of
                // SetMCControlsVisable reads _curBusType.
                _curBusType = value;
                SetCurFieldBusType(_curBusType);
            }
        }

        /// <summary>
        /// The getter converts the editor's decimal Value to int; the editor has no decimal places,
        /// so this is the whole number shown.
        /// </summary>
        public int InputSize
        {
            get
            {
                return Convert.ToInt32(InputSizeNud.Value);
            }

            set
            {
                // Profinet uses its own size range; every other bus uses the general range. Values
                // outside the range are clamped rather than rejected, e.g. a value above the
                // maximum shows the maximum.
                if (_curBusType == FieldBusType.Profinet)
                {
                    if (value < MemoryDefaultAssignManager.ProfinetMinimumSize)
                    {
                        InputSizeNud.Value = MemoryDefaultAssignManager.ProfinetMinimumSize;
                        return;
                    }
                    else if (value > MemoryDefaultAssignManager.ProfinetMaximumSize)
                    {
                        InputSizeNud.Value = MemoryDefaultAssignManager.ProfinetMaximumSize;
                        return;
                    }
                }
                else
                {
                    if (value < MemoryDefaultAssignManager.MinimumSize)
                    {
                        InputSizeNud.Value = MemoryDefaultAssignManager.MinimumSize;
                        return;
                    }
                    else if (value > MemoryDefaultAssignManager.MaximumSize)
                    {
                        InputSizeNud.Value = MemoryDefaultAssignManager.MaximumSize;
                        return;
                    }
                }
                // Setting Value raises ValueChanged. When the editor is visible and enabled, for
                // example under Profinet, the handler forwards it as InputSumChangedEvent even
                // though the change was programmatic.
                InputSizeNud.Value = value;
            }
        }

        /// <summary>
        /// Uses the general range for every bus, with no Profinet case.
        /// </summary>
        public int InputCoilSize
        {
            get
            {
                return Convert.ToInt32(InputCoilNud.Value);
            }

            set
            {
                if (value < MemoryDefaultAssignManager.MinimumSize)
                {
                    InputCoilNud.Value = MemoryDefaultAssignManager.MinimumSize;
                    return;
                }
                else if (value > MemoryDefaultAssignManager.MaximumSize)
                {
                    InputCoilNud.Value = MemoryDefaultAssignManager.MaximumSize;
                    return;
                }
                InputCoilNud.Value = value;
            }
        }

        public int InputRegSize
        {
            get
            {
                return Convert.ToInt32(InputRegNud.Value);
            }

            set
            {
                if (value < MemoryDefaultAssignManager.MinimumSize)
                {
                    InputRegNud.Value = MemoryDefaultAssignManager.MinimumSize;
                    return;
                }
                else if (value > MemoryDefaultAssignManager.MaximumSize)
                {
                    InputRegNud.Value = MemoryDefaultAssignManager.MaximumSize;
                    return;
                }
                InputRegNud.Value = value;
            }
        }

        /// <summary>
        /// Clamps to MinimumSize..MCMaximumSize, the same bounds InitialUiControls gives the
        /// editor.
        /// </summary>
        public int InputDRegSize
        {
            get
            {
                return Convert.ToInt32(InputDRegNud.Value);
            }

            set

            {
                if (value < MemoryDefaultAssignManager.MinimumSize)
                {
                    InputDRegNud.Value = MemoryDefaultAssignManager.MinimumSize;
                    return;
                }
                else if (value > MemoryDefaultAssignManager.MCMaximumSize)
                {
                    InputDRegNud.Value = MemoryDefaultAssignManager.MCMaximumSize;
                    return;
                }
                InputDRegNud.Value = value;
            }
        }

        /// <summary>
        /// Clamps to MinAddress..MaxAddress. The editor's own Minimum and Maximum come from the
        /// designer, because InitialUiControls does not change them.
        /// </summary>
        public int InputStartAddr
        {
            get
            {
                return Convert.ToInt32(InputStartAddrNud.Value);
            }

            set
            {
                if (value < MemoryDefaultAssignManager.MinAddress)
                {
                    InputStartAddrNud.Value = MemoryDefaultAssignManager.MinAddress;
                    return;
                }
                else if (value > MemoryDefaultAssignManager.MaxAddress)
                {
                    InputStartAddrNud.Value = MemoryDefaultAssignManager.MaxAddress;
                    return;
                }
                InputStartAddrNud.Value = value;
            }
        }

        /// <summary>
        /// Same rules as InputSize, applied to the output total.
        /// </summary>
        public int OutputSize
        {
            get
            {
                return Convert.ToInt32(OutputSizeNud.Value);
            }

            set
            {
                if (_curBusType == FieldBusType.Profinet)
                {
                    if (value < MemoryDefaultAssignManager.ProfinetMinimumSize)
                    {
                        OutputSizeNud.Value = MemoryDefaultAssignManager.ProfinetMinimumSize;
                        return;
                    }
                    else if (value > MemoryDefaultAssignManager.ProfinetMaximumSize)
                    {
                        OutputSizeNud.Value = MemoryDefaultAssignManager.ProfinetMaximumSize;
                        return;
                    }
                }
                else
                {
                    if (value < MemoryDefaultAssignManager.MinimumSize)
                    {
                        OutputSizeNud.Value = MemoryDefaultAssignManager.MinimumSize;
                        return;
                    }
                    else if (value > MemoryDefaultAssignManager.MaximumSize)
                    {
                        OutputSizeNud.Value = MemoryDefaultAssignManager.MaximumSize;
                        return;
                    }
                }
                // A programmatic set is forwarded as OutputSumChangedEvent when the editor is
                // visible and enabled.
                OutputSizeNud.Value = value;
            }
        }

        /// <summary>
        /// Output coil size, clamped to the general range for every bus.
        /// </summary>
        public int OutputCoilSize
        {
            get
            {
                return Convert.ToInt32(OutputCoilNud.Value);
            }

            set
            {
                if (value < MemoryDefaultAssignManager.MinimumSize)
                {
                    OutputCoilNud.Value = MemoryDefaultAssignManager.MinimumSize;
                    return;
                }
                else if (value > MemoryDefaultAssignManager.MaximumSize)
                {
                    OutputCoilNud.Value = MemoryDefaultAssignManager.MaximumSize;
                    return;
                }
                OutputCoilNud.Value = value;
            }
        }

        /// <summary>
        /// Output register size, clamped to the general range for every bus.
        /// </summary>
        public int OutputRegSize
        {
            get
            {
                return Convert.ToInt32(OutputRegNud.Value);
            }

            set
            {
                if (value < MemoryDefaultAssignManager.MinimumSize)
                {
                    OutputRegNud.Value = MemoryDefaultAssignManager.MinimumSize;
                    return;
                }
                else if (value > MemoryDefaultAssignManager.MaximumSize)
                {
                    OutputRegNud.Value = MemoryDefaultAssignManager.MaximumSize;
                    return;
                }
                OutputRegNud.Value = value;
            }
        }

        /// <summary>
        /// Output D register size, clamped to the MC range.
        /// </summary>
        public int OutputDRegSize
        {
            get
            {
                return Convert.ToInt32(OutputDRegNud.Value);
            }

            set
            {
                if (value < MemoryDefaultAssignManager.MinimumSize)
                {
                    OutputDRegNud.Value = MemoryDefaultAssignManager.MinimumSize;
                    return;
                }
                else if (value > MemoryDefaultAssignManager.MCMaximumSize)
                {
                    OutputDRegNud.Value = MemoryDefaultAssignManager.MCMaximumSize;
                    return;
                }
                OutputDRegNud.Value = value;
            }
        }

        /// <summary>
        /// Output start address, clamped to MinAddress..MaxAddress.
        /// </summary>
        public int OutputStartAddr
        {
            get
            {
                return Convert.ToInt32(OutputStartAddrNud.Value);
            }

            set
            {
                if (value < MemoryDefaultAssignManager.MinAddress)
                {
                    OutputStartAddrNud.Value = MemoryDefaultAssignManager.MinAddress;
                    return;
                }
                else if (value > MemoryDefaultAssignManager.MaxAddress)
                {
                    OutputStartAddrNud.Value = MemoryDefaultAssignManager.MaxAddress;
                    return;
                }
                OutputStartAddrNud.Value = value;
            }
        }

        /// <summary>
        /// The combo shows connection numbers 1 to 4 while the presenter uses a zero-based index,
        /// e.g. text "3" gives 2.
        /// </summary>
        public int CurrentMcNo
        {
            get
            {
                // Throws if the combo text is not a number.
                return Convert.ToInt32(this.cmb_MCNumber.Text) - 1;
            }

            // For example 0 writes "1". The text change runs CmbMcNumber_TabIndexChanged, which
            // raises CmbMcNumberIndexChangedEvent if the combo is visible.
            set
            {
                this.cmb_MCNumber.Text = (value + 1).ToString();
            }
        }

        /// <summary>
        /// Clamped to MinimumSize..MCMaximumSize. The editor's Maximum stays at the designer's
        /// 1000, since InitialUiControls sets only its Minimum.
        /// </summary>
        public int InputMCSize
        {
            get
            {
                return Convert.ToInt32(InputMCSizeNud.Value);
            }

            set
            {
                if (value < MemoryDefaultAssignManager.MinimumSize)
                {
                    InputMCSizeNud.Value = MemoryDefaultAssignManager.MinimumSize;
                    return;
                }
                else if (value > MemoryDefaultAssignManager.MCMaximumSize)
                {
                    InputMCSizeNud.Value = MemoryDefaultAssignManager.MCMaximumSize;
                    return;
                }
                InputMCSizeNud.Value = value;
            }
        }

        /// <summary>
        /// The editor's Minimum is the designer default of 0, because InitialUiControls sets only
        /// its Maximum.
        /// </summary>
        public int OutputMCSize
        {
            get
            {
                return Convert.ToInt32(OutputMCSizeNud.Value);
            }

            set
            {
                if (value < MemoryDefaultAssignManager.MinimumSize)
                {
                    OutputMCSizeNud.Value = MemoryDefaultAssignManager.MinimumSize;
                    return;
                }
                else if (value > MemoryDefaultAssignManager.MCMaximumSize)
                {
                    OutputMCSizeNud.Value = MemoryDefaultAssignManager.MCMaximumSize;
                    return;
                }
                OutputMCSizeNud.Value = value;
            }
        }

        #endregion

        #region event trigger

        /// <summary>
        /// Wired in InitializeComponent to the combo's TextChanged, not TabIndexChanged, so it runs
        /// on every text change, including those made through CurrentMcNo.
        /// </summary>
        private void CmbMcNumber_TabIndexChanged(object sender, EventArgs e)
        {
            // The only sender wired here is cmb_MCNumber, so the cast gives that combo.
            ComboBoxEdit cmb = sender as ComboBoxEdit;
            // The text is also set while the combo is hidden during initialisation; only changes
            // made while it is visible are forwarded.
            if (cmb.Visible)    //不可见是才初始化时候
            {
                EventTrigger.TriggerEvent(CmbMcNumberIndexChangedEvent, null, null);
            }

        }
        #endregion

        #region numbner trigger

        /// <summary>
        /// Input total size editor.
        /// </summary>
        private void InputSizeNud_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;

            // Programmatic updates to hidden or disabled editors, such as values pushed from the
            // presenter, are not sent back to the presenter, which avoids feedback loops.
            if (!IsManualAccess(nud))
            {
                return;
            }

            // Presenter handlers subscribed by DataBind run synchronously here, inside the
            // editor's ValueChanged.
            EventTrigger.TriggerEvent(InputSumChangedEvent, null, null);
        }

        /// <summary>
        /// Input coil editor; only Modbus with the new address type leaves it visible and enabled.
        /// </summary>
        private void InputCoilNud_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;

            if (!IsManualAccess(nud))
            {
                return;
            }

            EventTrigger.TriggerEvent(InputCoilChangedEvent, null, null);
        }

        private void InputRegNud_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;

            if (!IsManualAccess(nud))
            {
                return;
            }

            EventTrigger.TriggerEvent(InputRegChangedEvent, null, null);
        }

        /// <summary>
        /// Output total size editor; checked the same way as the input total.
        /// </summary>
        private void OutputSizeNud_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;

            if (!IsManualAccess(nud))
            {
                return;
            }

            EventTrigger.TriggerEvent(OutputSumChangedEvent, null, null);
        }



        /// <summary>
        /// Start address and D register handlers have no manual-access check, so values set by the
        /// presenter also raise these events.
        /// </summary>
        private void InputStartAddrNud_ValueChanged(object sender, EventArgs e)
        {
            // Runs for designer initialisation, clamped property sets and user edits alike.
            EventTrigger.TriggerEvent(InputStartAddrChangedEvent, null, null);
        }

        private void OutputStartAddrNud_ValueChanged(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(OutputStartAddrChangedEvent, null, null);
        }
        private void InputDRegNud_ValueChanged(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(InputDRegChangedEvent, null, null);
        }

        private void OutputDRegNud_ValueChanged(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(OutputDRegChangedEvent, null, null);
        }

        /// <summary>
        /// Output coil editor.
        /// </summary>
        private void OutputCoilNud_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;

            if (!IsManualAccess(nud))
            {
                return;
            }

            EventTrigger.TriggerEvent(OutputCoilChangedEvent, null, null);
        }

        private void OutputRegNud_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;

            if (!IsManualAccess(nud))
            {
                return;
            }

            EventTrigger.TriggerEvent(OutputRegChangedEvent, null, null);
        }

        /// <summary>
        /// An editor counts as operator-editable only when it is both visible and enabled.
        /// </summary>
        private bool IsManualAccess(NumericUpDown nud)
        {
            return nud.Visible && nud.Enabled;
        }

        #endregion

        #region button trigger

        private void ExportCfgBtn_Click(object sender, EventArgs e)
        {
            // Moving focus first forces any editor being typed in to validate and commit its value
            // before the configuration is exported or imported.
            CloseEditors();
            EventTrigger.TriggerEvent(ExportCfgEvent, null, null);
        }

        private void ImportCfgBtn_Click(object sender, EventArgs e)
        {
            // Import also commits pending edits first, so the focused editor validates before the
            // presenter reads the values.
            CloseEditors();
            EventTrigger.TriggerEvent(ImportCfgEvent, null, null);
        }

        private void ResetCfgBtn_Click(object sender, EventArgs e)
        {
            // Reset asks the presenter for permission first; on refusal nothing is committed or
            // sent.
            if (!this.Presenter.CheckPermision(true))
                return;
            // Runs only after permission is granted, so a refused reset leaves the focused editor
            // uncommitted.
            CloseEditors();
            EventTrigger.TriggerEvent(ResetCfgEvent, null, null);
        }

        #endregion

        #region other event

        /// <summary>
        /// Load runs when the control is first shown. _timer is already set by the constructor, so
        /// polling starts from here.
        /// </summary>
        private void FieldBusAddrAssignSubView_Load(object sender, EventArgs e)
        {
            if (_timer != null)
                _timer.Enabled = true;
        }

        /// <summary>
        /// Stops the timer when the handle goes away so ticks do not touch a destroyed control.
        /// </summary>
        private void FieldBusAddrAssignSubView_Destroyed(object sender, EventArgs e)
        {
            // Stopping rather than disposing lets a re-created handle restart polling on a later
            // Load.
            if (_timer != null)
                _timer.Enabled = false;
        }

        /// <summary>
        /// An emptied editor is refilled with the minimum size instead of being left blank.
        /// </summary>
        private void editValue_Validating(object sender, CancelEventArgs e)
        {
            // Attached to the four coil and register editors. e.Cancel is never set, so focus can
            // always leave.
            NumericUpDown nud = sender as NumericUpDown;

            if (String.IsNullOrWhiteSpace(nud.Text))
            {
                // An empty coil or register entry becomes MinimumSize, for example "" becomes "1"
                // when MinimumSize is 1.
                nud.Text = MemoryDefaultAssignManager.MinimumSize.ToString();
            }
        }

        /// <summary>
        /// Attached to both total size editors. Under Profinet the floor is ProfinetMinimumSize,
        /// otherwise twice MinimumSize.
        /// </summary>
        private void totalSizeEditValue_Validating(object sender, CancelEventArgs e)
        {
            // Total size must be at least twice the general minimum, enough for one coil and one
            // register part, except under Profinet, which has its own minimum; e.g. with a minimum
            // of 1 the floor is 2.
            int minimumSize = MemoryDefaultAssignManager.MinimumSize * 2;
            if (_curBusType == FieldBusType.Profinet)
            {
                minimumSize = MemoryDefaultAssignManager.ProfinetMinimumSize;
            }

            NumericUpDown nud = sender as NumericUpDown;
            if (String.IsNullOrWhiteSpace(nud.Text))
            {
                nud.Text = minimumSize.ToString();
            }
            else
            {
                // Convert.ToInt32 throws on text that is not a whole number.
                int value = Convert.ToInt32(nud.Text);
                // A typed value below the floor is raised to it, for example 1 becomes 2 when
                // MinimumSize is 1.
                if (value < minimumSize)
                    nud.Text = minimumSize.ToString();
            }
        }

        /// <summary>
        /// Attached to both start address editors; only empty text is replaced and other values are
        /// left to the editor's own range.
        /// </summary>
        private void StartAddrEditValue_Validating(object sender, CancelEventArgs e)
        {
            // Start addresses fall back to the minimum size rather than MinAddress when left
            // empty.
            int minimumSize = MemoryDefaultAssignManager.MinimumSize;

            NumericUpDown nud = sender as NumericUpDown;
            if (String.IsNullOrWhiteSpace(nud.Text))
            {
                nud.Text = minimumSize.ToString();
            }

        }

        /// <summary>
        /// Attached to the D register editors and the two maximum-size editors.
        /// </summary>
        private void DRegSizeEditValue_Validating(object sender, CancelEventArgs e)
        {
            int minimumSize = MemoryDefaultAssignManager.MinimumSize;

            NumericUpDown nud = sender as NumericUpDown;
            if (String.IsNullOrWhiteSpace(nud.Text))
            {
                nud.Text = minimumSize.ToString();
            }
        }

        /// <summary>
        /// Used by the three button handlers and by clicks on the input and output group boxes.
        /// </summary>
        public void CloseEditors()
        {
            // Focus moves to a label so the focused numeric editor loses focus and validates.
            labelControl1.Focus();
        }

        #endregion

        /// <summary>
        /// Attached to both group boxes, so clicking empty space there commits the value being
        /// edited.
        /// </summary>
        private void controls_Click(object sender, EventArgs e)
        {
            CloseEditors();
        }

        #region designer

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The caption next to the bus name; CloseEditors moves focus here.
        /// </summary>
        private InoLabelControl labelControl1;
        private NumericUpDown OutputSizeNud;
        private NumericUpDown InputSizeNud;
        private InoLabelControl OutputSizeNameLabel;
        private InoLabelControl InputSizeNameLabel;
        /// <summary>
        /// Shows the current bus name, or the translated no-bus text.
        /// </summary>
        private InoLabelControl CurFieldBusName;
        private InoLabelControl OutputSizeUnitLabel;
        private InoLabelControl InputSizeUnitLabel;
        private NumericUpDown OutputRegNud;
        private InoLabelControl OutputRegUnitLabel;
        private InoLabelControl OutputRegNameLabel;
        private NumericUpDown OutputCoilNud;
        private InoLabelControl OutputCoilUnitLabel;
        private InoLabelControl OutputCoilNameLabel;
        private NumericUpDown InputRegNud;
        private InoLabelControl InputRegUnitLabel;
        private InoLabelControl InputRegNameLabel;
        private NumericUpDown InputCoilNud;
        private InoLabelControl InputCoilUnitLabel;
        private InoLabelControl InputCoilNameLabel;
        private InoGroupControl groupControl2;
        private InoGroupControl groupControl1;
        private InoSimpleButton ResetCfgBtn;
        private InoSimpleButton ImportCfgBtn;
        private InoSimpleButton ExportCfgBtn;
        /// <summary>
        /// Offers connection numbers "1" to "4" with the text editor hidden, so only list items can
        /// be chosen; it starts at "1".
        /// </summary>
        private InoComboBoxEdit cmb_MCNumber;
        private InoLabelControl label_McConnectLabelNum;
        /// <summary>
        /// Designer range is 0 to 39744; the output start editor's designer range is 128 to 39872.
        /// </summary>
        private NumericUpDown InputStartAddrNud;
        private InoLabelControl InputStartAddrNameLabel;
        private NumericUpDown OutputStartAddrNud;
        private InoLabelControl OutputStartAddrNameLabel;
        private InoLabelControl label_D_InputRegister;
        private InoLabelControl label_D_OutputRegister;
        private NumericUpDown InputDRegNud;
        private NumericUpDown OutputDRegNud;
        private InoLabelControl InputMaxSizeLabel;
        private NumericUpDown InputMCSizeNud;
        private NumericUpDown OutputMCSizeNud;
        private InoLabelControl OutputMaxSizeLabel;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel1;

        /// <summary>
        /// Disposes the components container when disposing, then the base control, which disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the layout and wires every handler. An outer table holds the combo, the bus
        /// name, the input and output groups and the three buttons. Each group's inner table puts
        /// the MC controls in columns 0-1 and the total, coil and register editors with their units
        /// in columns 2-4.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmb_MCNumber = new InoComboBoxEdit();
            this.label_McConnectLabelNum = new InoLabelControl();
            this.groupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.InputRegUnitLabel = new InoLabelControl();
            this.InputCoilUnitLabel = new InoLabelControl();
            this.InputSizeUnitLabel = new InoLabelControl();
            this.InputMaxSizeLabel = new InoLabelControl();
            this.InputRegNud = new NumericUpDown();
            this.label_D_InputRegister = new InoLabelControl();
            this.InputCoilNud = new NumericUpDown();
            this.InputSizeNud = new NumericUpDown();
            this.InputStartAddrNameLabel = new InoLabelControl();
            this.InputMCSizeNud = new NumericUpDown();
            this.InputSizeNameLabel = new InoLabelControl();
            this.InputStartAddrNud = new NumericUpDown();
            this.InputCoilNameLabel = new InoLabelControl();
            this.InputDRegNud = new NumericUpDown();
            this.InputRegNameLabel = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.ResetCfgBtn = new InoSimpleButton();
            this.CurFieldBusName = new InoLabelControl();
            this.ImportCfgBtn = new InoSimpleButton();
            this.groupControl2 = new InoGroupControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.OutputRegUnitLabel = new InoLabelControl();
            this.OutputRegNud = new NumericUpDown();
            this.label_D_OutputRegister = new InoLabelControl();
            this.OutputMaxSizeLabel = new InoLabelControl();
            this.OutputCoilUnitLabel = new InoLabelControl();
            this.OutputStartAddrNameLabel = new InoLabelControl();
            this.OutputCoilNud = new NumericUpDown();
            this.OutputSizeNud = new NumericUpDown();
            this.OutputSizeUnitLabel = new InoLabelControl();
            this.OutputMCSizeNud = new NumericUpDown();
            this.OutputSizeNameLabel = new InoLabelControl();
            this.OutputStartAddrNud = new NumericUpDown();
            this.OutputCoilNameLabel = new InoLabelControl();
            this.OutputDRegNud = new NumericUpDown();
            this.OutputRegNameLabel = new InoLabelControl();
            this.ExportCfgBtn = new InoSimpleButton();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_MCNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputRegNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputCoilNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputSizeNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputMCSizeNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputStartAddrNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDRegNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OutputRegNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputCoilNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputSizeNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputMCSizeNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputStartAddrNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputDRegNud)).BeginInit();
            this.inoTableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmb_MCNumber
            // 
            this.cmb_MCNumber.Anchor = AnchorStyles.Left;
            this.cmb_MCNumber.EditValue = "1";
            this.cmb_MCNumber.Location = new Point(91, 5);
            this.cmb_MCNumber.Margin = new Padding(5);
            this.cmb_MCNumber.MinimumSize = new Size(100, 21);
            this.cmb_MCNumber.Name = "cmb_MCNumber";
            this.cmb_MCNumber.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.cmb_MCNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_MCNumber.Properties.Items.AddRange(new object[] {
                "1",
                "2",
                "3",
                "4"});
            this.cmb_MCNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmb_MCNumber.Size = new Size(100, 20);
            this.cmb_MCNumber.TabIndex = 20;
            this.cmb_MCNumber.TextChanged += new EventHandler(this.CmbMcNumber_TabIndexChanged);
            // 
            // label_McConnectLabelNum
            // 
            this.label_McConnectLabelNum.Anchor = AnchorStyles.Left;
            this.label_McConnectLabelNum.Location = new Point(5, 8);
            this.label_McConnectLabelNum.Margin = new Padding(5);
            this.label_McConnectLabelNum.Name = "label_McConnectLabelNum";
            this.label_McConnectLabelNum.Size = new Size(76, 14);
            this.label_McConnectLabelNum.TabIndex = 19;
            this.label_McConnectLabelNum.Text = UITools.GTR("MC连接标识号");
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.inoTableLayoutPanel3.SetColumnSpan(this.groupControl1, 5);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Location = new Point(5, 59);
            this.groupControl1.Margin = new Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new Padding(5);
            this.groupControl1.Size = new Size(456, 117);
            this.groupControl1.TabIndex = 15;
            this.groupControl1.Text = UITools.GTR("输入");
            this.groupControl1.Click += new EventHandler(this.controls_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 6;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.InputRegUnitLabel, 4, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.InputCoilUnitLabel, 4, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.InputSizeUnitLabel, 4, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.InputMaxSizeLabel, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.InputRegNud, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.label_D_InputRegister, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.InputCoilNud, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.InputSizeNud, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.InputStartAddrNameLabel, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.InputMCSizeNud, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.InputSizeNameLabel, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.InputStartAddrNud, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.InputCoilNameLabel, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.InputDRegNud, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.InputRegNameLabel, 2, 2);
            this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new Point(7, 26);
            this.inoTableLayoutPanel1.Margin = new Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.Size = new Size(442, 84);
            this.inoTableLayoutPanel1.TabIndex = 21;
            // 
            // InputRegUnitLabel
            // 
            this.InputRegUnitLabel.Anchor = AnchorStyles.Left;
            this.InputRegUnitLabel.Location = new Point(333, 63);
            this.InputRegUnitLabel.Margin = new Padding(5);
            this.InputRegUnitLabel.Name = "InputRegUnitLabel";
            this.InputRegUnitLabel.Size = new Size(24, 14);
            this.InputRegUnitLabel.TabIndex = 6;
            this.InputRegUnitLabel.Text = UITools.GTR("字节");
            // 
            // InputCoilUnitLabel
            // 
            this.InputCoilUnitLabel.Anchor = AnchorStyles.Left;
            this.InputCoilUnitLabel.Location = new Point(333, 35);
            this.InputCoilUnitLabel.Margin = new Padding(5);
            this.InputCoilUnitLabel.Name = "InputCoilUnitLabel";
            this.InputCoilUnitLabel.Size = new Size(24, 14);
            this.InputCoilUnitLabel.TabIndex = 3;
            this.InputCoilUnitLabel.Text = UITools.GTR("字节");
            // 
            // InputSizeUnitLabel
            // 
            this.InputSizeUnitLabel.Anchor = AnchorStyles.Left;
            this.InputSizeUnitLabel.Location = new Point(333, 7);
            this.InputSizeUnitLabel.Margin = new Padding(5);
            this.InputSizeUnitLabel.Name = "InputSizeUnitLabel";
            this.InputSizeUnitLabel.Size = new Size(24, 14);
            this.InputSizeUnitLabel.TabIndex = 1;
            this.InputSizeUnitLabel.Text = UITools.GTR("字节");
            // 
            // InputMaxSizeLabel
            // 
            this.InputMaxSizeLabel.Anchor = AnchorStyles.Left;
            this.InputMaxSizeLabel.Location = new Point(5, 7);
            this.InputMaxSizeLabel.Margin = new Padding(5);
            this.InputMaxSizeLabel.Name = "InputMaxSizeLabel";
            this.InputMaxSizeLabel.Size = new Size(60, 14);
            this.InputMaxSizeLabel.TabIndex = 27;
            this.InputMaxSizeLabel.Text = UITools.GTR("最大配置：");
            // 
            // InputRegNud
            // 
            this.InputRegNud.Location = new Point(237, 59);
            this.InputRegNud.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.InputRegNud.Name = "InputRegNud";
            this.InputRegNud.Size = new Size(88, 22);
            this.InputRegNud.TabIndex = 8;
            this.InputRegNud.Value = new decimal(new int[] { 230, 0, 0, 0 });
            this.InputRegNud.Visible = false;
            this.InputRegNud.ValueChanged += new EventHandler(this.InputRegNud_ValueChanged);
            this.InputRegNud.Validating += new CancelEventHandler(this.editValue_Validating);
            // 
            // label_D_InputRegister
            // 
            this.label_D_InputRegister.Anchor = AnchorStyles.Left;
            this.label_D_InputRegister.Location = new Point(5, 63);
            this.label_D_InputRegister.Margin = new Padding(5);
            this.label_D_InputRegister.Name = "label_D_InputRegister";
            this.label_D_InputRegister.Size = new Size(80, 14);
            this.label_D_InputRegister.TabIndex = 24;
            this.label_D_InputRegister.Text = UITools.GTR("D寄存器大小：");
            // 
            // InputCoilNud
            // 
            this.InputCoilNud.Location = new Point(237, 31);
            this.InputCoilNud.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.InputCoilNud.Name = "InputCoilNud";
            this.InputCoilNud.Size = new Size(88, 22);
            this.InputCoilNud.TabIndex = 5;
            this.InputCoilNud.Value = new decimal(new int[] { 26, 0, 0, 0 });
            this.InputCoilNud.Visible = false;
            this.InputCoilNud.ValueChanged += new EventHandler(this.InputCoilNud_ValueChanged);
            this.InputCoilNud.Validating += new CancelEventHandler(this.editValue_Validating);
            // 
            // InputSizeNud
            // 
            this.InputSizeNud.Location = new Point(237, 3);
            this.InputSizeNud.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.InputSizeNud.Name = "InputSizeNud";
            this.InputSizeNud.Size = new Size(88, 22);
            this.InputSizeNud.TabIndex = 2;
            this.InputSizeNud.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.InputSizeNud.ValueChanged += new EventHandler(this.InputSizeNud_ValueChanged);
            this.InputSizeNud.Validating += new CancelEventHandler(this.totalSizeEditValue_Validating);
            // 
            // InputStartAddrNameLabel
            // 
            this.InputStartAddrNameLabel.Anchor = AnchorStyles.Left;
            this.InputStartAddrNameLabel.Location = new Point(5, 35);
            this.InputStartAddrNameLabel.Margin = new Padding(5);
            this.InputStartAddrNameLabel.Name = "InputStartAddrNameLabel";
            this.InputStartAddrNameLabel.Size = new Size(60, 14);
            this.InputStartAddrNameLabel.TabIndex = 21;
            this.InputStartAddrNameLabel.Text = UITools.GTR("起始地址：");
            // 
            // InputMCSizeNud
            // 
            this.InputMCSizeNud.Location = new Point(93, 3);
            this.InputMCSizeNud.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.InputMCSizeNud.Name = "InputMCSizeNud";
            this.InputMCSizeNud.Size = new Size(88, 22);
            this.InputMCSizeNud.TabIndex = 26;
            this.InputMCSizeNud.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.InputMCSizeNud.Validating += new CancelEventHandler(this.DRegSizeEditValue_Validating);
            // 
            // InputSizeNameLabel
            // 
            this.InputSizeNameLabel.Anchor = AnchorStyles.Left;
            this.InputSizeNameLabel.Location = new Point(189, 7);
            this.InputSizeNameLabel.Margin = new Padding(5);
            this.InputSizeNameLabel.Name = "InputSizeNameLabel";
            this.InputSizeNameLabel.Size = new Size(28, 14);
            this.InputSizeNameLabel.TabIndex = 1;
            this.InputSizeNameLabel.Text = UITools.GTR("大小:");
            // 
            // InputStartAddrNud
            // 
            this.InputStartAddrNud.Location = new Point(93, 31);
            this.InputStartAddrNud.Maximum = new decimal(new int[] { 39744, 0, 0, 0 });
            this.InputStartAddrNud.Name = "InputStartAddrNud";
            this.InputStartAddrNud.Size = new Size(88, 22);
            this.InputStartAddrNud.TabIndex = 23;
            this.InputStartAddrNud.ValueChanged += new EventHandler(this.InputStartAddrNud_ValueChanged);
            this.InputStartAddrNud.Validating += new CancelEventHandler(this.StartAddrEditValue_Validating);
            // 
            // InputCoilNameLabel
            // 
            this.InputCoilNameLabel.Anchor = AnchorStyles.Left;
            this.InputCoilNameLabel.Location = new Point(189, 35);
            this.InputCoilNameLabel.Margin = new Padding(5);
            this.InputCoilNameLabel.Name = "InputCoilNameLabel";
            this.InputCoilNameLabel.Size = new Size(28, 14);
            this.InputCoilNameLabel.TabIndex = 4;
            this.InputCoilNameLabel.Text = UITools.GTR("线圈:");
            this.InputCoilNameLabel.Visible = false;
            // 
            // InputDRegNud
            // 
            this.InputDRegNud.Location = new Point(93, 59);
            this.InputDRegNud.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.InputDRegNud.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.InputDRegNud.Name = "InputDRegNud";
            this.InputDRegNud.Size = new Size(88, 22);
            this.InputDRegNud.TabIndex = 25;
            this.InputDRegNud.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.InputDRegNud.ValueChanged += new EventHandler(this.InputDRegNud_ValueChanged);
            this.InputDRegNud.Validating += new CancelEventHandler(this.DRegSizeEditValue_Validating);
            // 
            // InputRegNameLabel
            // 
            this.InputRegNameLabel.Anchor = AnchorStyles.Left;
            this.InputRegNameLabel.Location = new Point(189, 63);
            this.InputRegNameLabel.Margin = new Padding(5);
            this.InputRegNameLabel.Name = "InputRegNameLabel";
            this.InputRegNameLabel.Size = new Size(40, 14);
            this.InputRegNameLabel.TabIndex = 7;
            this.InputRegNameLabel.Text = UITools.GTR("寄存器:");
            this.InputRegNameLabel.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Left;
            this.labelControl1.Location = new Point(5, 35);
            this.labelControl1.Margin = new Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(76, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("当前总线类型:");
            // 
            // ResetCfgBtn
            // 
            this.ResetCfgBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ResetCfgBtn.AutoSize = true;
            this.ResetCfgBtn.Location = new Point(381, 313);
            this.ResetCfgBtn.Margin = new Padding(5);
            this.ResetCfgBtn.MinimumSize = new Size(80, 25);
            this.ResetCfgBtn.Name = "ResetCfgBtn";
            this.ResetCfgBtn.Padding = new Padding(9, 0, 9, 0);
            this.ResetCfgBtn.Size = new Size(80, 25);
            this.ResetCfgBtn.TabIndex = 18;
            this.ResetCfgBtn.Text = UITools.GTR("恢复默认");
            this.ResetCfgBtn.Click += new EventHandler(this.ResetCfgBtn_Click);
            // 
            // CurFieldBusName
            // 
            this.CurFieldBusName.Anchor = AnchorStyles.Left;
            this.CurFieldBusName.Location = new Point(91, 35);
            this.CurFieldBusName.Margin = new Padding(5);
            this.CurFieldBusName.Name = "CurFieldBusName";
            this.CurFieldBusName.Size = new Size(12, 14);
            this.CurFieldBusName.TabIndex = 1;
            this.CurFieldBusName.Text = UITools.GTR("无");
            // 
            // ImportCfgBtn
            // 
            this.ImportCfgBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ImportCfgBtn.AutoSize = true;
            this.ImportCfgBtn.Location = new Point(291, 313);
            this.ImportCfgBtn.Margin = new Padding(5);
            this.ImportCfgBtn.MinimumSize = new Size(80, 25);
            this.ImportCfgBtn.Name = "ImportCfgBtn";
            this.ImportCfgBtn.Padding = new Padding(9, 0, 9, 0);
            this.ImportCfgBtn.Size = new Size(80, 25);
            this.ImportCfgBtn.TabIndex = 17;
            this.ImportCfgBtn.Text = UITools.GTR("导入配置");
            this.ImportCfgBtn.Click += new EventHandler(this.ImportCfgBtn_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.AutoSize = true;
            this.inoTableLayoutPanel3.SetColumnSpan(this.groupControl2, 5);
            this.groupControl2.Controls.Add(this.inoTableLayoutPanel2);
            this.groupControl2.Dock = DockStyle.Fill;
            this.groupControl2.Location = new Point(5, 186);
            this.groupControl2.Margin = new Padding(5);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new Padding(5);
            this.groupControl2.Size = new Size(456, 117);
            this.groupControl2.TabIndex = 15;
            this.groupControl2.Text = UITools.GTR("输出");
            this.groupControl2.Click += new EventHandler(this.controls_Click);
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 5;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.OutputRegUnitLabel, 4, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputRegNud, 3, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.label_D_OutputRegister, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputMaxSizeLabel, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputCoilUnitLabel, 4, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputStartAddrNameLabel, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputCoilNud, 3, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputSizeNud, 3, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputSizeUnitLabel, 4, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputMCSizeNud, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputSizeNameLabel, 2, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputStartAddrNud, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputCoilNameLabel, 2, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputDRegNud, 1, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.OutputRegNameLabel, 2, 2);
            this.inoTableLayoutPanel2.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new Point(7, 26);
            this.inoTableLayoutPanel2.Margin = new Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 4;
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.Size = new Size(442, 84);
            this.inoTableLayoutPanel2.TabIndex = 21;
            // 
            // OutputRegUnitLabel
            // 
            this.OutputRegUnitLabel.Anchor = AnchorStyles.Left;
            this.OutputRegUnitLabel.Location = new Point(325, 63);
            this.OutputRegUnitLabel.Margin = new Padding(5);
            this.OutputRegUnitLabel.Name = "OutputRegUnitLabel";
            this.OutputRegUnitLabel.Size = new Size(24, 14);
            this.OutputRegUnitLabel.TabIndex = 12;
            this.OutputRegUnitLabel.Text = UITools.GTR("字节");
            // 
            // OutputRegNud
            // 
            this.OutputRegNud.Location = new Point(229, 59);
            this.OutputRegNud.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.OutputRegNud.Name = "OutputRegNud";
            this.OutputRegNud.Size = new Size(88, 22);
            this.OutputRegNud.TabIndex = 14;
            this.OutputRegNud.Value = new decimal(new int[] { 230, 0, 0, 0 });
            this.OutputRegNud.Visible = false;
            this.OutputRegNud.ValueChanged += new EventHandler(this.OutputRegNud_ValueChanged);
            this.OutputRegNud.Validating += new CancelEventHandler(this.editValue_Validating);
            // 
            // label_D_OutputRegister
            // 
            this.label_D_OutputRegister.Anchor = AnchorStyles.Left;
            this.label_D_OutputRegister.Location = new Point(5, 63);
            this.label_D_OutputRegister.Margin = new Padding(5);
            this.label_D_OutputRegister.Name = "label_D_OutputRegister";
            this.label_D_OutputRegister.Size = new Size(72, 14);
            this.label_D_OutputRegister.TabIndex = 25;
            this.label_D_OutputRegister.Text = UITools.GTR("D寄存器大小：");
            // 
            // OutputMaxSizeLabel
            // 
            this.OutputMaxSizeLabel.Anchor = AnchorStyles.Left;
            this.OutputMaxSizeLabel.Location = new Point(5, 7);
            this.OutputMaxSizeLabel.Margin = new Padding(5);
            this.OutputMaxSizeLabel.Name = "OutputMaxSizeLabel";
            this.OutputMaxSizeLabel.Size = new Size(60, 14);
            this.OutputMaxSizeLabel.TabIndex = 28;
            this.OutputMaxSizeLabel.Text = UITools.GTR("最大配置：");
            // 
            // OutputCoilUnitLabel
            // 
            this.OutputCoilUnitLabel.Anchor = AnchorStyles.Left;
            this.OutputCoilUnitLabel.Location = new Point(325, 35);
            this.OutputCoilUnitLabel.Margin = new Padding(5);
            this.OutputCoilUnitLabel.Name = "OutputCoilUnitLabel";
            this.OutputCoilUnitLabel.Size = new Size(24, 14);
            this.OutputCoilUnitLabel.TabIndex = 9;
            this.OutputCoilUnitLabel.Text = UITools.GTR("字节");
            // 
            // OutputStartAddrNameLabel
            // 
            this.OutputStartAddrNameLabel.Anchor = AnchorStyles.Left;
            this.OutputStartAddrNameLabel.Location = new Point(5, 35);
            this.OutputStartAddrNameLabel.Margin = new Padding(5);
            this.OutputStartAddrNameLabel.Name = "OutputStartAddrNameLabel";
            this.OutputStartAddrNameLabel.Size = new Size(60, 14);
            this.OutputStartAddrNameLabel.TabIndex = 22;
            this.OutputStartAddrNameLabel.Text = UITools.GTR("起始地址：");
            // 
            // OutputCoilNud
            // 
            this.OutputCoilNud.Location = new Point(229, 31);
            this.OutputCoilNud.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.OutputCoilNud.Name = "OutputCoilNud";
            this.OutputCoilNud.Size = new Size(88, 22);
            this.OutputCoilNud.TabIndex = 11;
            this.OutputCoilNud.Value = new decimal(new int[] { 26, 0, 0, 0 });
            this.OutputCoilNud.Visible = false;
            this.OutputCoilNud.ValueChanged += new EventHandler(this.OutputCoilNud_ValueChanged);
            this.OutputCoilNud.Validating += new CancelEventHandler(this.editValue_Validating);
            // 
            // OutputSizeNud
            // 
            this.OutputSizeNud.Location = new Point(229, 3);
            this.OutputSizeNud.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.OutputSizeNud.Name = "OutputSizeNud";
            this.OutputSizeNud.Size = new Size(88, 22);
            this.OutputSizeNud.TabIndex = 2;
            this.OutputSizeNud.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.OutputSizeNud.ValueChanged += new EventHandler(this.OutputSizeNud_ValueChanged);
            this.OutputSizeNud.Validating += new CancelEventHandler(this.totalSizeEditValue_Validating);
            // 
            // OutputSizeUnitLabel
            // 
            this.OutputSizeUnitLabel.Anchor = AnchorStyles.Left;
            this.OutputSizeUnitLabel.Location = new Point(333, 7);
            this.OutputSizeUnitLabel.Margin = new Padding(5);
            this.OutputSizeUnitLabel.Name = "OutputSizeUnitLabel";
            this.OutputSizeUnitLabel.Size = new Size(24, 14);
            this.OutputSizeUnitLabel.TabIndex = 1;
            this.OutputSizeUnitLabel.Text = UITools.GTR("字节");
            // 
            // OutputMCSizeNud
            // 
            this.OutputMCSizeNud.Location = new Point(85, 3);
            this.OutputMCSizeNud.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.OutputMCSizeNud.Name = "OutputMCSizeNud";
            this.OutputMCSizeNud.Size = new Size(88, 22);
            this.OutputMCSizeNud.TabIndex = 27;
            this.OutputMCSizeNud.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.OutputMCSizeNud.Validating += new CancelEventHandler(this.DRegSizeEditValue_Validating);
            // 
            // OutputSizeNameLabel
            // 
            this.OutputSizeNameLabel.Anchor = AnchorStyles.Left;
            this.OutputSizeNameLabel.Location = new Point(189, 7);
            this.OutputSizeNameLabel.Margin = new Padding(5);
            this.OutputSizeNameLabel.Name = "OutputSizeNameLabel";
            this.OutputSizeNameLabel.Size = new Size(28, 14);
            this.OutputSizeNameLabel.TabIndex = 1;
            this.OutputSizeNameLabel.Text = UITools.GTR("大小:");
            // 
            // OutputStartAddrNud
            // 
            this.OutputStartAddrNud.Location = new Point(85, 31);
            this.OutputStartAddrNud.Maximum = new decimal(new int[] { 39872, 0, 0, 0 });
            this.OutputStartAddrNud.Minimum = new decimal(new int[] { 128, 0, 0, 0 });
            this.OutputStartAddrNud.Name = "OutputStartAddrNud";
            this.OutputStartAddrNud.Size = new Size(88, 22);
            this.OutputStartAddrNud.TabIndex = 24;
            this.OutputStartAddrNud.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.OutputStartAddrNud.ValueChanged += new EventHandler(this.OutputStartAddrNud_ValueChanged);
            this.OutputStartAddrNud.Validating += new CancelEventHandler(this.StartAddrEditValue_Validating);
            // 
            // OutputCoilNameLabel
            // 
            this.OutputCoilNameLabel.Anchor = AnchorStyles.Left;
            this.OutputCoilNameLabel.Location = new Point(181, 35);
            this.OutputCoilNameLabel.Margin = new Padding(5);
            this.OutputCoilNameLabel.Name = "OutputCoilNameLabel";
            this.OutputCoilNameLabel.Size = new Size(28, 14);
            this.OutputCoilNameLabel.TabIndex = 10;
            this.OutputCoilNameLabel.Text = UITools.GTR("线圈:");
            this.OutputCoilNameLabel.Visible = false;
            // 
            // OutputDRegNud
            // 
            this.OutputDRegNud.Location = new Point(85, 59);
            this.OutputDRegNud.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.OutputDRegNud.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.OutputDRegNud.Name = "OutputDRegNud";
            this.OutputDRegNud.Size = new Size(88, 22);
            this.OutputDRegNud.TabIndex = 26;
            this.OutputDRegNud.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.OutputDRegNud.ValueChanged += new EventHandler(this.OutputDRegNud_ValueChanged);
            this.OutputDRegNud.Validating += new CancelEventHandler(this.DRegSizeEditValue_Validating);
            // 
            // OutputRegNameLabel
            // 
            this.OutputRegNameLabel.Anchor = AnchorStyles.Left;
            this.OutputRegNameLabel.Location = new Point(181, 63);
            this.OutputRegNameLabel.Margin = new Padding(5);
            this.OutputRegNameLabel.Name = "OutputRegNameLabel";
            this.OutputRegNameLabel.Size = new Size(40, 14);
            this.OutputRegNameLabel.TabIndex = 13;
            this.OutputRegNameLabel.Text = UITools.GTR("寄存器:");
            this.OutputRegNameLabel.Visible = false;
            // 
            // ExportCfgBtn
            // 
            this.ExportCfgBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ExportCfgBtn.AutoSize = true;
            this.ExportCfgBtn.Location = new Point(201, 313);
            this.ExportCfgBtn.Margin = new Padding(5);
            this.ExportCfgBtn.MinimumSize = new Size(80, 25);
            this.ExportCfgBtn.Name = "ExportCfgBtn";
            this.ExportCfgBtn.Padding = new Padding(9, 0, 9, 0);
            this.ExportCfgBtn.Size = new Size(80, 25);
            this.ExportCfgBtn.TabIndex = 16;
            this.ExportCfgBtn.Text = UITools.GTR("导出配置");
            this.ExportCfgBtn.Click += new EventHandler(this.ExportCfgBtn_Click);
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.ColumnCount = 6;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.label_McConnectLabelNum, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.groupControl2, 0, 3);
            this.inoTableLayoutPanel3.Controls.Add(this.cmb_MCNumber, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.CurFieldBusName, 1, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.groupControl1, 0, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl1, 0, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.ResetCfgBtn, 4, 4);
            this.inoTableLayoutPanel3.Controls.Add(this.ImportCfgBtn, 3, 4);
            this.inoTableLayoutPanel3.Controls.Add(this.ExportCfgBtn, 2, 4);
            this.inoTableLayoutPanel3.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new Point(5, 5);
            this.inoTableLayoutPanel3.Margin = new Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 6;
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel3.Size = new Size(466, 343);
            this.inoTableLayoutPanel3.TabIndex = 21;
            // 
            // FieldBusAddrAssignSubView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Name = "FieldBusAddrAssignSubView";
            this.Padding = new Padding(5);
            this.Size = new Size(476, 353);
            this.Load += new EventHandler(this.FieldBusAddrAssignSubView_Load);
            this.HandleDestroyed += new EventHandler(this.FieldBusAddrAssignSubView_Destroyed);
            ((System.ComponentModel.ISupportInitialize)(this.cmb_MCNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputRegNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputCoilNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputSizeNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputMCSizeNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputStartAddrNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDRegNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OutputRegNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputCoilNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputSizeNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputMCSizeNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputStartAddrNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputDRegNud)).EndInit();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
