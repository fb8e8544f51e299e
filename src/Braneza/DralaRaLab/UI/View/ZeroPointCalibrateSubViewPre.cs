/*
 * Lets the user choose a zero-point calibration mode and writes it through the presenter as a
 * code: 0 for standard, 1 for high precision, 2 for high precision with load record. The
 * constructor lays out the controls and writes mode 0 so the controller matches the initial
 * screen. Every user handler first runs a permission check; on refusal it restores the UI, mostly
 * by re-reading the mode from the controller in refreshCalibrateMode. Tool id changes raised by
 * the model are posted back to the UI thread through SyncContext, and Databind must be paired with
 * ReleaseModelEvents.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.XtraEditors;
using System;
using System.Threading;
using Braneza.DralaRaLab.BLL.Log;
using System.Linq;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ZeroPointCalibrateSubViewPre : XtraUserControl
    {
        /// <summary>
        /// Captured from SynchronizationContext.Current in the constructor, so the control must be
        /// built on the UI thread for posted updates to reach the combo box safely.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }
        public Controller _controller { get; set; }
        private ZeroPointCalibratePresenter _presenter { get; set; }
        /// <summary>
        /// Sets the tool combo to hold 0 through 15 and bounds every tool id the handlers accept.
        /// </summary>
        private readonly int TOOL_NUM = 16;
        private readonly string StandardModeInstruction1 = DTOTools.GTR("1.请按照引导说明进行零点校准操作");       //标准模式说明1
        private readonly string StandardModeInstruction2 = DTOTools.GTR("2.请注意机器人运动区域是否存在干涉区");   //标准模式说明2
        private readonly string HighPrecsionModeInstruction1 = DTOTools.GTR("1.高精度模式需保证工具号负载记录有效再进行校准(首次校准请使用负载记录)"); //高精度模式说明1
        private readonly string HighPrecsionModeInstruction2 = DTOTools.GTR("2.开启负载记录需保证空载下零点未丢失，否则请拆下负载后进行高精度模式校准，且默认工具号为0"); //高精度模式说明2

        /// <summary>
        /// True only while the constructor runs; handlers then pass false instead of true as the
        /// second argument of CheckUserPermission.
        /// </summary>
        private bool isInit = false;
        /// <summary>
        /// isInit is set before InitializeComponent because initControls changes the combo
        /// selection, which raises comboBoxTool_SelectedIndexChanged during construction.
        /// </summary>
        public ZeroPointCalibrateSubViewPre(Controller controller, ZeroPointCalibratePresenter presenter)
        {
            isInit = true;
            _controller = controller;
            _presenter = presenter;
            SyncContext = SynchronizationContext.Current;

            InitializeComponent();
            initControls();
            _presenter.WriteCalibrateMode(0);
            isInit = false;
        }

        private void initControls()
        {
            //初始化显示说明图片为标准模式
            pictureEdit1.Image = System.Drawing.Image.FromFile(ImageHelper.ZeroPointCalibrateloadRobot);
            //初始化为标准校准模式
            radioStandardMode.Checked = true;
            //显示标准校准说明
            labelControl1.Text = StandardModeInstruction1;
            labelControl2.Text = StandardModeInstruction2;
            //初始化工具号
            comboBoxTool.Properties.Items.AddRange(Enumerable.Range(0, TOOL_NUM).Cast<object>().ToArray<object>());
            // Raises comboBoxTool_SelectedIndexChanged while isInit is true, which writes the same
            // current id back to the tool.
            comboBoxTool.SelectedIndex = (int)MelraLia.MController.GetInstance().GetTool().GetCurrentId();
            //标准校准模式不显示负载记录
            checkLoadRecord.Checked = false;
            // Standard mode hides the load record option and locks the tool choice; high precision
            // mode re-enables them.
            checkLoadRecord.Visible = false;
            comboBoxTool.Enabled = false;
        }
        #region 事件绑定和解绑
        /// <summary>
        /// Subscribes to tool id changes; call ReleaseModelEvents before discarding the control so
        /// the handler is removed again.
        /// </summary>
        public void Databind()
        {
            MelraLia.MController.GetInstance().GetTool().CurrentIdChanged += OnCurrentIdChange;
        }

        public void ReleaseModelEvents()
        {
            if (MelraLia.MController.GetInstance().GetTool() != null)
                MelraLia.MController.GetInstance().GetTool().CurrentIdChanged -= OnCurrentIdChange;
        }
        #endregion
        #region  界面事件
        private void radioStandardMode_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->标准模式");
            // A refusal arrives after the radio button has already changed, so the UI has to be
            // restored afterwards.
            var authRes = isInit ? _presenter.CheckUserPermission(false, false) : _presenter.CheckUserPermission(false, true);
            if (!authRes)//权限校验_加载界面
            {
                // Re-reads the mode from the controller so the radio buttons match what is
                // actually stored.
                refreshCalibrateMode();//刷新校准模式
                return;
            }
            //显示标准零点校准说明
            if (radioStandardMode.Checked == true)
            {
                // Unchecking a checked box raises checkLoadRecord_CheckStateChanged, which writes
                // mode 1; the write of mode 0 below must come after it so standard mode is what
                // remains.
                checkLoadRecord.Checked = false;
                checkLoadRecord.Visible = false;
                //写标准模式到机器人
                _presenter.WriteCalibrateMode(0);
                labelControl1.Text = StandardModeInstruction1;
                labelControl2.Text = StandardModeInstruction2;
                comboBoxTool.Enabled = false;
            }
        }
        private void radioHighPrecisionMode_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->高精度模式");
            var authRes = isInit ? _presenter.CheckUserPermission(false, false) : _presenter.CheckUserPermission(false, true);
            if (!authRes)//权限校验_加载界面
            {
                refreshCalibrateMode();//刷新校准模式
                return;
            }
            //显示高精度校准说明
            if (radioHighPrecisionMode.Checked == true)
            {
                // Tool 0 never offers a load record, so the checkbox is shown only for tools 1 to
                // 15.
                comboBoxTool.Enabled = true;
                //切换到高精度默认工具号0时，没有负载记录
                if (comboBoxTool.SelectedIndex == 0)
                {
                    checkLoadRecord.Checked = false;
                    checkLoadRecord.Visible = false;
                }
                else
                {
                    checkLoadRecord.Visible = true;
                }
                //写高精度模式到机器人
                int res = _presenter.WriteCalibrateMode(1);
                // A non-zero result means the controller refused mode 1, so the radios and tool
                // controls fall back to standard mode while the instruction labels keep their
                // previous text.
                if (res != 0)
                {
                    radioStandardMode.Checked = true;
                    radioHighPrecisionMode.Checked = false;
                    checkLoadRecord.Visible = false;
                    comboBoxTool.Enabled = false;
                }
                else
                {
                    labelControl1.Text = HighPrecsionModeInstruction1;
                    labelControl2.Text = HighPrecsionModeInstruction2;
                }
            }
        }

        private void comboBoxTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->选择工具号");
            var authRes = isInit ? _presenter.CheckUserPermission(false, false) : _presenter.CheckUserPermission(false, true);
            if (!authRes)//权限校验_加载界面
            {
                // Reverting the selection to the controller's current id keeps the combo and the
                // tool in agreement.
                comboBoxTool.SelectedIndex = (int)MelraLia.MController.GetInstance().GetTool().GetCurrentId();
                return;
            }
            //选择工具号后应该设置当前工具号
            ushort toolId = (ushort)comboBoxTool.SelectedIndex;
            if (toolId >= 0 && toolId < TOOL_NUM)
            {
                MelraLia.MController.GetInstance().GetTool().SetCurrentId(toolId);
                //切换到高精度默认工具号0时，没有负载记录
                if (toolId == 0)
                {
                    // For tool 0 the load record is cleared first; that may already write mode 1
                    // through the checkbox handler, and the explicit write below repeats it in
                    // case the box was unchecked.
                    checkLoadRecord.Checked = false;
                    checkLoadRecord.Visible = false;
                    //写高精度模式到机器人
                    if (radioHighPrecisionMode.Checked == true)
                        _presenter.WriteCalibrateMode(1);
                }
                else
                {
                    // The checkbox appears only in high precision mode; in standard mode it stays
                    // hidden.
                    if (radioHighPrecisionMode.Checked == true)
                        checkLoadRecord.Visible = true;
                }
            }
        }
        /// <summary>
        /// The model passes the new tool id as sender. Setting SelectedIndex on the UI thread
        /// raises comboBoxTool_SelectedIndexChanged, which writes the same id back to the tool.
        /// </summary>
        private void OnCurrentIdChange(object sender, EventArgs e)
        {
            int iToolId = Convert.ToInt32(sender);
            if (iToolId >= 0 && iToolId < TOOL_NUM)
            {
                //更新界面选择
                SyncContext.Post(state =>
                {
                    comboBoxTool.SelectedIndex = iToolId;
                }, null);
            }
        }
        /// <summary>
        /// Runs for programmatic Checked changes too, such as those in refreshCalibrateMode, so
        /// each of them also writes mode 1 or 2.
        /// </summary>
        private void checkLoadRecord_CheckStateChanged(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->负载记录");
            var authRes = isInit ? _presenter.CheckUserPermission(false, false) : _presenter.CheckUserPermission(false, true);
            if (!authRes)//权限校验_加载界面
            {
                refreshCalibrateMode();//刷新校准模式
                return;
            }
            //不同的校准模式切换具有不同的写模式操作
            if (checkLoadRecord.Checked == true)
            {
                _presenter.WriteCalibrateMode(2);
            }
            else
            {
                _presenter.WriteCalibrateMode(1);
            }
        }
        #endregion
        /// <summary>
        /// Leaves the UI untouched when the read fails (non-zero return) or returns a code other
        /// than 0, 1 or 2.
        /// </summary>
        private void refreshCalibrateMode()
        {
            //从机器人获取校准模式
            int CalibrateMode = 0;
            int iRetVal = MelraLia.MController.GetInstance().GetZeroPointCalibrate().ReadCalibrateMode(ref CalibrateMode);
            if (iRetVal != 0)
                return;
            //界面显示当前模式
            switch (CalibrateMode)
            {
                case 0:
                    radioStandardMode.Checked = true;
                    checkLoadRecord.Checked = false;
                    checkLoadRecord.Visible = false;
                    labelControl1.Text = StandardModeInstruction1;
                    labelControl2.Text = StandardModeInstruction2;
                    comboBoxTool.Enabled = false;
                    break;
                case 1:
                    radioHighPrecisionMode.Checked = true;
                    comboBoxTool.Enabled = true;
                    checkLoadRecord.Checked = false;
                    // Mode 1 shows the checkbox unchecked for any tool except 0; clearing it may
                    // write mode 1 again through the checkbox handler.
                    if (comboBoxTool.SelectedIndex == 0)
                    {
                        checkLoadRecord.Visible = false;
                    }
                    else
                    {
                        checkLoadRecord.Visible = true;
                    }
                    labelControl1.Text = HighPrecsionModeInstruction1;
                    labelControl2.Text = HighPrecsionModeInstruction2;
                    break;
                case 2:
                    radioHighPrecisionMode.Checked = true;
                    comboBoxTool.Enabled = true;
                    checkLoadRecord.Visible = true;
                    // Checking the box raises the checkbox handler, which writes mode 2, the value
                    // just read.
                    checkLoadRecord.Checked = true;
                    labelControl1.Text = HighPrecsionModeInstruction1;
                    labelControl2.Text = HighPrecsionModeInstruction2;
                    break;
                default:
                    break;
            }
        }

    }
}
