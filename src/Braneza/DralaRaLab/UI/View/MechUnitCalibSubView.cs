/*
 * Drives the calibration screen for one mechanical unit. It shows the unit, the active tool and
 * the axis, and lets the operator pick a calibration method. The operator teaches intermediate
 * points by reading the robot's current position into grid rows, jogs to a taught point while a
 * button is held, computes a calibration result and applies it. Data and actions live in
 * MechUnitConfigPresenter: the grid binds to its TeachPointDt, each row's hidden Tag column holds
 * an M_RobPos, and calculation, motion and saving all go through it. Call DataBind before
 * InitSubView; ShowControlsContent fills the method list and then calls RefreshDataShow. Flags
 * mute the grid and settings handlers while code rebinds the grid, and track whether taught points
 * are calibrated and results applied.
 */
using DevExpress.Data;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using TelveRia;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class MechUnitCalibSubView : System.Windows.Forms.UserControl
    {

        #region 控件

        /// <summary>
        /// Raised by btn_Reture_Click with a null sender, and only after both unsaved-data prompts
        /// have been confirmed or skipped.
        /// </summary>
        public event EventHandler RetureMechUnitConfigEvent;

        #endregion

        #region 属性事件

        /// <summary>
        /// Presenter 层
        /// </summary>
        public MechUnitConfigPresenter Presenter { get; set; }


        /// <summary>
        ///  线程同步上下文
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        /// <summary>
        /// 标定方式
        /// </summary>
        public byte CalibMethodType
        {
            // Maps the combo text back to an enum value by comparing it with each method's display
            // name from the presenter.
            get
            {
                foreach (MMechUnitCalibMethod type in Enum.GetValues(typeof(MMechUnitCalibMethod)))
                {
                    // Example: if the combo shows the display name of NINE_POINT, the loop stops
                    // at NINE_POINT and returns its byte value.
                    if (this.Presenter.MMechUnitManage.CalibMethodNameSearch(type).Equals(cmb_CalibMethod.Text))
                    {
                        return (byte)type;
                    }
                }
                // Reached when no name matches, such as an empty combo for an unlisted unit type,
                // so callers always get a valid method value.
                return (byte)MMechUnitCalibMethod.THREE_POINT_ROTATE;
            }
            // Writes the method's display name into the combo, so the lookup in the getter finds
            // the same method again.
            set
            {
                cmb_CalibMethod.Text = this.Presenter.MMechUnitManage.CalibMethodNameSearch((MMechUnitCalibMethod)value);
            }
        }

        /// <summary>
        /// 当前工具
        /// </summary>
        public int CurTool
        {
            // Write-only; 3 becomes "Tool3", the same format OnCurrentIdChange writes when the
            // active tool changes.
            set
            {
                label_CurToolNum.Text = string.Format("Tool{0}", value);
            }
        }

        /// <summary>
        /// 世界坐标系下的固定参考点X
        /// </summary>
        public double XReferenceValue
        {
            get
            {
                return Convert.ToDouble(this.text_XValue.Text);
            }
            // Formats with "{0}" in the current culture, which is the same culture the getter
            // parses with.
            set
            {
                this.text_XValue.Text = string.Format("{0}", value);
            }
        }

        /// <summary>
        ///世界坐标系下的固定参考点Y
        /// </summary>
        public double YReferenceValue
        {
            // Same parsing rule as XReferenceValue: empty or non-numeric text throws.
            get
            {
                return Convert.ToDouble(this.text_YValue.Text);
            }
            set
            {
                this.text_YValue.Text = string.Format("{0}", value);
            }
        }

        /// <summary>
        /// 世界坐标系下的固定参考点Z
        /// </summary>
        public double ZReferenceValue
        {
            // Same parsing rule as XReferenceValue: empty or non-numeric text throws.
            get
            {
                return Convert.ToDouble(this.text_ZValue.Text);
            }
            set
            {
                this.text_ZValue.Text = string.Format("{0}", value);
            }
        }

        /// <summary>
        /// 执行运动方式 -1 表示无效的值
        /// </summary>
        public int MoveType
        {
            // Compares the combo text with each MMoveType display name. InitControls adds only
            // MOVJ, so this normally yields MOVJ's value.
            get
            {
                foreach (MMoveType type in Enum.GetValues(typeof(MMoveType)))
                {
                    if (this.cmb_ExecuteMove.Text.Equals(this.Presenter.MMechUnitManage.ExecuteMoveTypeNameSearch(type)))
                    {
                        return (int)type;
                    }
                }
                // -1 matches no MMoveType member. btn_ExecuteMove_MouseDown still casts it and
                // passes it on.
                return -1;
            }
        }

        /// <summary>
        /// LH运动量 默认为0
        /// </summary>
        public double LH
        {
            get
            {
                if (string.IsNullOrEmpty(this.text_LH.Text))
                {
                    return 0.0;
                }
                return Convert.ToDouble(this.text_LH.Text);
            }
            set
            {
                this.text_LH.Text = value.ToString();
            }
        }

        /// <summary>
        /// MH运动量 默认为0
        /// </summary>
        public double MH
        {
            // Same empty-means-zero rule as LH.
            get
            {
                if (string.IsNullOrEmpty(this.text_MH.Text))
                {
                    return 0.0;
                }
                return Convert.ToDouble(this.text_MH.Text);
            }
            set
            {
                this.text_MH.Text = value.ToString();
            }
        }

        /// <summary>
        /// RH运动量 默认为0
        /// </summary>
        public double RH
        {
            // Same empty-means-zero rule as LH.
            get
            {
                if (string.IsNullOrEmpty(this.text_RH.Text))
                {
                    return 0.0;
                }
                return Convert.ToDouble(this.text_RH.Text);
            }
            set
            {
                this.text_RH.Text = value.ToString();
            }
        }

        /// <summary>
        /// 机械单元 设置此控件的文本内容
        /// </summary>
        public string MechUnitName
        {
            // Returns the label text, which is the translated name, not the raw value last
            // assigned.
            get
            {
                return this.label_MechUnitName.Text;
            }
            set
            {
                this.label_MechUnitName.Text = string.Format("{0}", UITools.GTR(value));
            }
        }

        /// <summary>
        /// TITLE 设置此控件的文本内容
        /// </summary>
        public string Caption
        {
            get
            {
                return this.label_Caption.Text;
            }
            set
            {
                this.label_Caption.Text = string.Format("{0}", UITools.GTR(value));
            }
        }

        /// <summary>
        /// 轴号
        /// </summary>
        public int AxisNum
        {
            // Write-only. ShowControlsContent passes the integer value of CurRelativeObj for unit
            // types 2 and 3.
            set
            {
                this.label_AxisNum.Text = string.Format("{0}", value);
            }
        }

        /// <summary>
        /// Shows or hides the axis caption and its number together, so neither appears without the
        /// other.
        /// </summary>
        public bool AxisNumVisible
        {
            set
            {
                this.label_AxisNum.Visible = value;
                this.label_Axis.Visible = value;
            }
        }

        /// <summary>
        /// Hiding the fixed reference point group moves the two groups below it up by 48 pixels:
        /// from y 169 to 121, and from y 340 to 292.
        /// </summary>
        public bool FixedReferencePointGroupVisible
        {
            set
            {
                this.groupControl_FixedReferencePoint.Visible = value;
                this.groupControl_CalibTempPoint.Location = value ? new System.Drawing.Point(17, 169) : new System.Drawing.Point(17, 121);
                this.groupControl_CalibResult.Location = value ? new System.Drawing.Point(17, 340) : new System.Drawing.Point(17, 292);
            }
        }

        /// <summary>
        /// robpos point 设置此控件的文本内容
        /// </summary>
        public M_RobPos RobPosText
        {
            // Write-only. Both RPosData and EPosData need at least six entries, because indices 0
            // to 5 are read from each.
            set
            {
                // F3 rounds to three decimals; for example, an X of 12.3456 is shown as
                // "X:12.346".
                string anglesGroup1 = string.Format("X:{0:F3} Y:{1:F3} Z:{2:F3}", value.RPosData[0], value.RPosData[1], value.RPosData[2]);
                string anglesGroup2 = string.Format("A:{0:F3} B:{1:F3} C:{2:F3}", value.RPosData[3], value.RPosData[4], value.RPosData[5]);
                string anglesGroup3 = string.Format("E1:{0:F3} E2:{1:F3} E3:{2:F3}", value.EPosData[0], value.EPosData[1], value.EPosData[2]);
                string anglesGroup4 = string.Format("E4:{0:F3} E5:{1:F3} E6:{2:F3}", value.EPosData[3], value.EPosData[4], value.EPosData[5]);
                // Pose lines come first and external axes last, separated by a blank line,
                // matching the designer's placeholder layout.
                this.memoEdit_CurPosition.Text = anglesGroup1 + Environment.NewLine +
                    anglesGroup2 + Environment.NewLine + Environment.NewLine +
                    anglesGroup3 + Environment.NewLine +
                    anglesGroup4;
            }
        }

        /// <summary>
        /// 标定结果
        /// </summary>
        public M_Pose CalibResult
        {
            // Returns the pose stored by the setter. The memo text is only a formatted copy of it.
            get
            {
                return _calibResult;
            }
            set
            {
                // Data needs at least six entries: X, Y and Z in slots 0 to 2, and A, B and C in
                // slots 3 to 5.
                string anglesGroup1 = string.Format("X:{0:F3} Y:{1:F3} Z:{2:F3}", value.Data[0], value.Data[1], value.Data[2]);
                string anglesGroup2 = string.Format("A:{0:F3} B:{1:F3} C:{2:F3}", value.Data[3], value.Data[4], value.Data[5]);
                this.memoEdit_CalibResult.Text = anglesGroup1 + Environment.NewLine +
                        anglesGroup2;
                _calibResult = value; // 设置属性的值
            }
        }

        /// <summary>
        /// Second result row, labelled "轴Y", backed by memoEdit_Y. It is filled only by the track
        /// calibration paths of btn_Calib_Click.
        /// </summary>
        public M_Pose CalibResult_Y
        {
            get
            {
                return _calibResult_Y;
            }
            set
            {
                string anglesGroup1 = string.Format("X:{0:F3} Y:{1:F3} Z:{2:F3}", value.Data[0], value.Data[1], value.Data[2]);
                string anglesGroup2 = string.Format("A:{0:F3} B:{1:F3} C:{2:F3}", value.Data[3], value.Data[4], value.Data[5]);
                this.memoEdit_Y.Text = anglesGroup1 + Environment.NewLine +
                        anglesGroup2;
                _calibResult_Y = value; // 设置属性的值
            }
        }

        /// <summary>
        /// Third result row, labelled "轴Z", backed by memoEdit_Z. Both track calibration paths fill
        /// it.
        /// </summary>
        public M_Pose CalibResult_Z
        {
            get
            {
                return _calibResult_Z;
            }
            set
            {
                string anglesGroup1 = string.Format("X:{0:F3} Y:{1:F3} Z:{2:F3}", value.Data[0], value.Data[1], value.Data[2]);
                string anglesGroup2 = string.Format("A:{0:F3} B:{1:F3} C:{2:F3}", value.Data[3], value.Data[4], value.Data[5]);
                this.memoEdit_Z.Text = anglesGroup1 + Environment.NewLine +
                        anglesGroup2;
                _calibResult_Z = value; // 设置属性的值
            }
        }

        #endregion

        #region 成员变量

        /// <summary>
        /// 当前控件已经初始化完成
        /// </summary>
        private bool _isInitilized = false;

        /// <summary>
        /// 当前参数是否已保存
        /// </summary>
        private bool _isSaved = true;

        /// <summary>
        /// 程序修改选框时 不触发DataBind事件
        /// </summary>
        private bool _isModifingByCode = false;

        /// <summary>
        /// Set when a teach point is recorded. Cleared by a successful calibration or by leaving
        /// the view, and it triggers the first warning in btn_Reture_Click.
        /// </summary>
        private bool _isCalibPointDataModified = false;

        /// <summary>
        /// True only after a successful calculation. A method change or ShowControlsContent clears
        /// it again, and btn_Apply_Click refuses to run while it is false.
        /// </summary>
        private bool _isCalibSucess = false;

        /// <summary>
        /// False between a successful calculation and Apply, and it triggers the second warning in
        /// btn_Reture_Click.
        /// </summary>
        private bool _isCalibResultApply = true;

        /// <summary>
        /// Backing fields for the three result properties, each starting as a fresh M_Pose.
        /// </summary>
        private MelraLia.M_Pose _calibResult = new MelraLia.M_Pose();
        private MelraLia.M_Pose _calibResult_Y = new MelraLia.M_Pose();
        private MelraLia.M_Pose _calibResult_Z = new MelraLia.M_Pose();

        /// <summary>
        /// Filled from all three results by UNKNOWN_THREE_POINT_ZX and passed by reference to
        /// ApplyAxisCalibResult. Entries stay null until a calibration copies into them.
        /// </summary>
        public M_Pose[] TrackXYZCalibResult = new M_Pose[3];
        /// <summary>
        /// Holds the first two results of KNOWN_ONE_POINT_ZX, and is passed by reference to
        /// ApplyAxisCalibResult.
        /// </summary>
        public M_Pose[] DoubleTrackCalibResult = new M_Pose[2];
        #endregion


        #region public

        /// <summary>
        /// Constructor
        /// </summary>
        public MechUnitCalibSubView()
        {
            // Designer controls must exist before the context is captured or any property touches
            // them.
            InitializeComponent();
            // Captured once here. GridViewNextFocus and OnCurrentIdChange post their UI updates to
            // this context, so the control must be constructed on the UI thread.
            this.SyncContext = SynchronizationContext.Current; // this Control.UI Thread
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DataBind(MechUnitConfigPresenter presenter)
        {
            // Every other member reads through Presenter, so this must run before InitSubView or
            // ShowControlsContent.
            this.Presenter = presenter;

            // Each call adds another subscription. Pair it with ReleaseModelEvents, whose removal
            // matches because the delegate targets the same method on the same instance.
            MController.GetInstance().GetTool().CurrentIdChanged += new EventHandler(OnCurrentIdChange);
        }

        public void ReleaseModelEvents()
        {
            // Skips the removal when no tool object is available.
            if (MController.GetInstance().GetTool() != null)
            {
                MController.GetInstance().GetTool().CurrentIdChanged -= new EventHandler(OnCurrentIdChange);
            }
        }

        /// <summary>
        /// Init Sub Control
        /// </summary>
        public void InitSubView()
        {
            // Fills the move-type combo first. This needs Presenter, so DataBind must already have
            // run.
            InitControls();

            // Keeps gridView_TeachPoint_FocusedRowChanged from reading rows while the data source
            // is being swapped.
            this._isInitilized = false;

            // columns DataBind
            this.gridControl_TeachPoint.DataSource = this.Presenter.TeachPointDt;

            // InitGridView comes after binding because it looks up columns by name. Those columns
            // exist only once TeachPointDt is bound, and a missing column would reach
            // GridviewColumnAuthoritySetting as null.
            this._isInitilized = true;

            // init column style
            InitGridView(this.gridView_TeachPoint);
        }

        /// <summary>
        /// refresh data Show
        /// </summary>
        public void RefreshControlShow()
        {
            // Starts from the presenter's permission and then forces it off while the active
            // controller is debugging.
            bool authority = this.Presenter.Authority;

            if (ControllerManager.GetActiveController().IsDebugging)
            {

                authority = false;
            }

            // 在设置权限组件 使能状态时，刷新menu状态
            this.cmb_CalibMethod.Enabled = authority;
            // Every editing control, including Return and the grid, follows the same single flag.
            this.cmb_ExecuteMove.Enabled = authority;
            this.btn_Apply.Enabled = authority;
            this.btn_Calib.Enabled = authority;
            this.btn_Modify.Enabled = authority;
            this.btn_Reture.Enabled = authority;
            this.btn_ExecuteMove.Enabled = authority;
            this.text_LH.Enabled = authority;
            this.text_MH.Enabled = authority;
            this.text_RH.Enabled = authority;
            this.text_XValue.Enabled = authority;
            this.text_YValue.Enabled = authority;
            this.text_ZValue.Enabled = authority;
            this.gridControl_TeachPoint.Enabled = authority;

            // Moves focus onto a label, so no disabled editor is left holding the input focus.
            if (!authority)
            {
                this.label_MechUnitName.Focus();
            }
        }

        /// <summary>
        /// refresh data Show
        /// </summary>
        public void RefreshDataShow()
        {
            // Cleared so that the programmatic selection and rebinding below neither refresh the
            // position nor trigger SettingsChangedEvent saves.
            this._isInitilized = false;
            /*******离线界面的数据*******************************************/
            this.cmb_CalibMethod.SelectedIndex = 0;
            // Method restore only happens when CalibData has the expected type. Otherwise the
            // combo keeps index 0.
            this.CurTool = this.Presenter.CurTool;
            if (this.Presenter.CurMechUnit["CalibData"] is M_MechUnitsCalibDataItem)
            {
                M_MechUnitsCalibDataItem CalibData = (M_MechUnitsCalibDataItem)this.Presenter.CurMechUnit["CalibData"];
                // WORLD and BASE share slot 0. Other relative objects use their value minus one,
                // so a value of 3 reads MethodItem[2].
                if (this.Presenter.CurRelativeObj == MRelativeObject.WORLD || this.Presenter.CurRelativeObj == MRelativeObject.BASE)
                {
                    this.CalibMethodType = CalibData.MethodItem[0].MethodType;
                }
                else if (this.Presenter.CurRelativeObj == MRelativeObject.J3)
                {
                    // The double-axis rotary base reads its method from index CurRelativeObj - 2,
                    // while other relative objects use CurRelativeObj - 1. SaveCurMechUnitData
                    // writes to the same index, so the loaded index and the saved index match.
                    this.CalibMethodType = CalibData.MethodItem[(int)this.Presenter.CurRelativeObj - 2].MethodType;
                }
                else
                {
                    // SaveCurMechUnitData uses the same index rule, so a method loaded from a slot
                    // is written back to the same slot.
                    this.CalibMethodType = CalibData.MethodItem[(int)this.Presenter.CurRelativeObj - 1].MethodType;
                }
                // Types 2 and 3 are logged with the resolved method name for diagnosis.
                M_MechUnit MechUnit = (M_MechUnit)this.Presenter.CurMechUnit["UnitParam"];
                if (MechUnit.Type.Equals((ushort)2) || MechUnit.Type.Equals((ushort)3))
                {
                    Logger.LogMessage($"For ROT_DEVICE_1_AXIS/ROT_DEVICE_2_AXIS, CalibMethodType is {this.Presenter.MMechUnitManage.CalibMethodNameSearch((MMechUnitCalibMethod)this.CalibMethodType)}");
                }
            }
            // 记录上一次的TeachPointDt
            this.gridControl_TeachPoint.DataSource = this.Presenter.TeachPointDt.Copy();
            // The grid is bound to a copy first, so it does not display the presenter table while
            // UpdateTeachPointDt rebuilds it; it is then bound back to the live table.
            this.Presenter.UpdateTeachPointDt((MMechUnitCalibMethod)CalibMethodType);
            this.gridControl_TeachPoint.DataSource = this.Presenter.TeachPointDt;

            // Handlers resume only once the grid shows the table for the restored method.
            this._isInitilized = true;

            // Refresh RobPos info
            DataRow focusedRow = this.gridView_TeachPoint.GetFocusedDataRow();
            // The row's Tag holds an M_RobPos, which the position memo shows.
            if (focusedRow != null)
                this.RobPosText = (M_RobPos)focusedRow["Tag"];

            // Fresh poses replace any earlier results, and each setter rewrites its memo, so
            // results from a previous unit or method do not stay on screen.
            CalibResult = new M_Pose();
            CalibResult_Y = new M_Pose();
            CalibResult_Z = new M_Pose();
        }

        /// <summary>
        ///  保存当前的设置
        /// </summary>
        public void SaveCurMechUnitData()
        {
            // 保存标定方式 只有保存即写入DataTable生效
            M_MechUnitsCalibDataItem CalibData = (M_MechUnitsCalibDataItem)this.Presenter.CurMechUnit["CalibData"];
            // Mirrors the slot rule in RefreshDataShow. Unlike that method, it casts CalibData
            // without a type check, so it requires the unit to have an M_MechUnitsCalibDataItem.
            if (this.Presenter.CurRelativeObj == MRelativeObject.WORLD || this.Presenter.CurRelativeObj == MRelativeObject.BASE)
            {
                CalibData.MethodItem[0].MethodType = CalibMethodType;
            }
            else if (this.Presenter.CurRelativeObj == MRelativeObject.J3)
            {
                CalibData.MethodItem[(int)this.Presenter.CurRelativeObj - 2].MethodType = CalibMethodType;
            }
            else
            {
                CalibData.MethodItem[(int)this.Presenter.CurRelativeObj - 1].MethodType = CalibMethodType;
            }
            // Writes only into the presenter's tables. Callers then call SaveMechUnitData to
            // persist to file.
            this.Presenter.SaveTeachPointDtData();
        }

        #endregion

        #region a

        /// <summary>
        /// init control
        /// </summary>
        private void InitControls()
        {
            // Rebuilt on every InitSubView call, so repeated calls do not duplicate entries.
            cmb_ExecuteMove.Properties.Items.Clear();
            cmb_ExecuteMove.Properties.Items.Add(this.Presenter.MMechUnitManage.ExecuteMoveTypeNameSearch(MMoveType.MOVJ));
            // Selecting index 0 raises cmb_ExecuteMove_SelectedIndexChanged. With only MOVJ
            // listed, that handler hides the LH, MH and RH editors.
            cmb_ExecuteMove.SelectedIndex = 0;
        }

        /// <summary>
        /// Show controls content
        /// </summary>
        public void ShowControlsContent()
        {
            /*******离线界面的数据*******************************************/
            this.cmb_CalibMethod.Properties.Items.Clear();  // clear comboBoxItem
            // Only set for non-robot units; it becomes the {1} part of the caption.
            string mechUnitName = "";
            M_MechUnit MechUnit = (M_MechUnit)this.Presenter.CurMechUnit["UnitParam"];

            // 根据当前的类型来设置标定方式和标定状态
            switch ((MMechUnitType)MechUnit.Type)
            {
                // XYZ tracks show all three result rows.
                case MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK:
                    {
                        SetControlsVisible(true);
                        break;
                    }
                // XZ tracks hide the Y row, matching the X and Z results btn_Calib_Click writes
                // for this type.
                case MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK:
                    {
                        SetControlsVisible(true);
                        calibResult_Y.Visible = false;
                        memoEdit_Y.Visible = false;
                        break;
                    }
                // YZ tracks hide the X row (memoEdit_CalibResult), matching the Y and Z results
                // written for this type.
                case MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK:
                    {
                        SetControlsVisible(true);
                        calibResult_X.Visible = false;
                        memoEdit_CalibResult.Visible = false;
                        break;
                    }
                // Other units show only the first memo, which holds the single-pose result.
                default:
                    {
                        SetControlsVisible(false);
                        memoEdit_CalibResult.Visible = true;
                        break;
                    }
            }

            // Type 0 gets the fixed reference point group and the method list searched for
            // MECH_UNIT_ROBOT. Unit types outside 0–6 get no methods, so CalibMethodType falls
            // back to THREE_POINT_ROTATE.
            if (MechUnit.Type.Equals((ushort)0))
            {
                this.FixedReferencePointGroupVisible = true;
                List<string> CalibMehodStrList = this.Presenter.MMechUnitManage.MechUnitCalibMethodSearch(MMechUnitType.MECH_UNIT_ROBOT);
                foreach (string item in CalibMehodStrList)
                {
                    this.cmb_CalibMethod.Properties.Items.Add(item);
                }
            }
            else
            {
                this.FixedReferencePointGroupVisible = false;

                if (MechUnit.Type.Equals((ushort)1))
                {
                    this.AxisNumVisible = (false);

                    List<string> calibMehodStrList = this.Presenter.MMechUnitManage.MechUnitCalibMethodSearch(MMechUnitType.MECH_UNIT_ROT_DEVICE_1_AXIS);
                    foreach (string item in calibMehodStrList)
                    {
                        this.cmb_CalibMethod.Properties.Items.Add(item);
                    }
                }
                else if (MechUnit.Type.Equals((ushort)2) || MechUnit.Type.Equals((ushort)3))
                {
                    // Types 2 and 3 show the relative object's integer value as the axis number.
                    this.AxisNum = ((int)this.Presenter.CurRelativeObj);
                    this.AxisNumVisible = (true);

                    List<string> calibMehodStrList = this.Presenter.MMechUnitManage.MechUnitCalibMethodSearch(MMechUnitType.MECH_UNIT_ROT_DEVICE_2_AXIS);
                    foreach (string item in calibMehodStrList)
                    {
                        this.cmb_CalibMethod.Properties.Items.Add(item);
                        Logger.LogMessage($"For MECH_UNIT_ROT_DEVICE_1_AXIS, comboxEdit cmb_CalibMethod items is {item}");
                    }
                }
                else if (MechUnit.Type.Equals((ushort)4) || MechUnit.Type.Equals((ushort)5) || MechUnit.Type.Equals((ushort)6))
                {
                    this.AxisNumVisible = (false);
                    MMechUnitType mmType = (MMechUnitType)MechUnit.Type;
                    List<string> calibMehodStrList = this.Presenter.MMechUnitManage.MechUnitCalibMethodSearch(mmType);
                    foreach (string item in calibMehodStrList)
                    {
                        this.cmb_CalibMethod.Properties.Items.Add(item);
                    }
                }

                // The relative object's name is looked up only when CurRelativeObj is a defined
                // enum member.
                if (Enum.IsDefined(typeof(MRelativeObject), this.Presenter.CurRelativeObj))
                {
                    mechUnitName = this.Presenter.MMechUnitManage.RelativeObjNameSearch((MMechUnitType)MechUnit.Type, this.Presenter.CurRelativeObj); // robot, ROT_DEVICE_1_AXIS, ROT_DEVICE_2_AXIS
                }
                // Types 4, 5 and 6 override any looked-up name with a fixed label.
                if (MechUnit.Type.Equals((ushort)4) || MechUnit.Type.Equals((ushort)5) || MechUnit.Type.Equals((ushort)6))
                {
                    mechUnitName = "RobotBase-Track";
                }
            }
            this.MechUnitName = this.Presenter.CurMechUnit[MechUnitConfigPresenter.Name].ToString();
            // The template is translated first and its placeholders filled afterwards. Null names
            // become empty text.
            this.Caption = UITools.GTR("{0}位置标定{1}").Replace("{0}", this.Presenter.MMechUnitManage.MechUnitTypeNameSearch((MMechUnitType)MechUnit.Type) ?? "").Replace("{1}", mechUnitName ?? "");
            _isCalibSucess = false;
            // Must come after the combo is filled, because RefreshDataShow selects index 0 and
            // restores the saved method by name.
            RefreshDataShow();
        }

        /// <summary>
        /// Toggles all six result labels and memos together. The switch above then re-shows or
        /// hides single rows.
        /// </summary>
        public void SetControlsVisible(bool flag)
        {
            calibResult_X.Visible = flag;
            calibResult_Y.Visible = flag;
            calibResult_Z.Visible = flag;
            memoEdit_CalibResult.Visible = flag;
            memoEdit_Y.Visible = flag;
            memoEdit_Z.Visible = flag;
        }

        /// <summary>
        /// 按当前标定方式设置示教点界面大小
        /// </summary>
        public void SetTeachingPointGridViewSize()
        {
            // Repositions the Modify button for whichever method the combo currently shows.
            SetGridViewSize(this.cmb_CalibMethod.Text);
        }

        #endregion

        /// <summary>
        /// init gridview style and behavior
        /// </summary>
        private void InitGridView(GridView gridView)
        {
            // appearance
            gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(0, 140, 207);
            // The same blue as the selected-row colour in gridView_RowStyle, so focused and
            // selected rows look alike.
            gridView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(0, 140, 207);  //焦点行
            gridView.Appearance.FocusedRow.ForeColor = Color.White;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView.Appearance.SelectedRow.BackColor = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.BackColor2 = Color.DeepSkyBlue;           //选中行
            gridView.Appearance.SelectedRow.ForeColor = Color.White;
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.Options.UseForeColor = true;

            // behavior
            gridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            gridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.True;
            gridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsFind.AllowFindPanel = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;
            // Single selection keeps the focused row as the one target for Modify and Execute
            // Move.
            gridView.OptionsSelection.MultiSelect = false; //不允许按ctrl键多选
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;

            // columns's authority
            GridviewColumnAuthoritySetting(gridView.Columns[MechUnitConfigPresenter.Name], true, false, false);
            // Name and teach status are visible but read-only, so their cells change only through
            // code such as btn_Modify_Click.
            GridviewColumnAuthoritySetting(gridView.Columns[MechUnitConfigPresenter.TeachStatus], true, false, false);
            // Tag holds the M_RobPos object for each row and stays hidden.
            GridviewColumnAuthoritySetting(gridView.Columns["Tag"], false, false, false);
        }

        /// <summary>
        /// 类 Column 权限控制
        /// </summary>
        /// <param name="column"></param>
        private void GridviewColumnAuthoritySetting(GridColumn column, bool visible = false, bool allowEdit = false, bool allowSort = false)
        {
            // Every call above passes allowEdit false, so no column in this grid can be edited by
            // hand.
            column.Visible = visible;
            column.OptionsColumn.AllowEdit = allowEdit;
            // The allowSort argument maps directly: true enables sorting and false disables it. All
            // three calls pass false, so sorting stays disabled.
            column.OptionsColumn.AllowSort = allowSort == true ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// 设置DataGridVew控件大小 绑定方法后设置
        /// </summary>
        private void SetGridViewSize(string calibMethod)
        {
            // NINE_POINT places the Modify button 30 pixels lower (y 140) than every other method
            // (y 110).
            if (calibMethod.Equals(this.Presenter.MMechUnitManage.CalibMethodNameSearch(MMechUnitCalibMethod.NINE_POINT)))
            {
                this.btn_Modify.Location = new Point(10, 140);
            }
            else
            {
                this.btn_Modify.Location = new Point(10, 110);
            }
        }

        #region 具体控件事件

        /// <summary>
        /// 设置选中行的样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Only forces colours on rows the view reports as selected. HighPriority lets this
            // appearance override the view's own row styles.
            var view = sender as GridView;
            if (view.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
                e.HighPriority = true;
            }
        }

        /// <summary>
        /// 改变选中的点位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_TeachPoint_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Ignores focus changes made by code and those raised during binding. Code paths that
            // move focus refresh the position themselves.
            if (_isModifingByCode) return;
            if (!this._isInitilized) return;
            // Refresh RobPos info
            DataRow focusedRow = this.gridView_TeachPoint.GetFocusedDataRow();
            if (focusedRow != null)
                this.RobPosText = (M_RobPos)focusedRow["Tag"];
        }

        /// <summary>
        /// change the method of calib
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_CalibMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag mutes focus-change handling while the data source is swapped below.
            ComboBoxEdit cmbName = sender as ComboBoxEdit;
            this._isModifingByCode = true;
            // 记录上一次的TeachPointDt
            this.gridControl_TeachPoint.DataSource = this.Presenter.TeachPointDt.Copy();
            // A snapshot copy stays bound while SetTeachPoint rebuilds the presenter table for the
            // newly chosen method.
            this.Presenter.SetTeachPoint((MMechUnitCalibMethod)CalibMethodType);
            this.gridControl_TeachPoint.DataSource = this.Presenter.TeachPointDt;
            // Cleared before refocusing, so the move to row 0 can refresh the position through the
            // focus handler as well.
            this._isModifingByCode = false;
            // 刷新点位数据
            this.gridView_TeachPoint.FocusedRowHandle = 0;

            // 标定界面大小设置
            SetGridViewSize(cmbName.Text);

            // 刷新机械单元位置
            DataRow focusedRow = this.gridView_TeachPoint.GetFocusedDataRow();
            // The explicit refresh still runs when _isInitilized is false, when the focus handler
            // returns early.
            if (focusedRow != null)
                RobPosText = (M_RobPos)focusedRow["Tag"];
            // A result calculated for the previous method no longer counts, so Apply is blocked
            // until the next calculation.
            _isCalibSucess = false;
            // 记录操作日志
            Logger.LogOperation(UITools.GTR("外设配置->机械单元配置->机械单元标定界面->方法->{0}").Replace("{0}", this.Presenter.MMechUnitManage.CalibMethodNameSearch((MMechUnitCalibMethod)CalibMethodType) ?? ""));
        }

        /// <summary>
        /// change the ExecuteMove
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_ExecuteMove_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the MOVL name shows the LH, MH and RH editors. Any other name hides all six
            // controls.
            ComboBoxEdit cmbName = sender as ComboBoxEdit;
            if (cmbName.Text.Equals(this.Presenter.MMechUnitManage.ExecuteMoveTypeNameSearch(MMoveType.MOVL)))
            {
                this.label_LH.Visible = true;
                this.label_MH.Visible = true;
                this.label_RH.Visible = true;
                this.text_LH.Visible = true;
                this.text_MH.Visible = true;
                this.text_RH.Visible = true;
            }
            else
            {
                this.label_LH.Visible = false;
                this.label_MH.Visible = false;
                this.label_RH.Visible = false;
                this.text_LH.Visible = false;
                this.text_MH.Visible = false;
                this.text_RH.Visible = false;
            }
        }

        /// <summary>
        /// return
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Reture_Click(object sender, System.EventArgs e)
        {
            // Taught points not yet used in a calibration are dropped on leaving, so the user
            // confirms first. Answering No stays on the view.
            if (_isCalibPointDataModified)
            {
                DialogResult result = XtraMessageBox.Show(UITools.GTR("未完成标定，退出标定示教点数据将不保存，是否继续？"),
                                                          UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.No)
                {
                    return;
                }
            }

            // Checked after the first prompt. Either prompt answered No cancels leaving.
            if (!_isCalibResultApply)
            {
                DialogResult result = XtraMessageBox.Show(UITools.GTR("标定结果未应用，退出标定结果将不保存，是否继续？"),
                                                          UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.No)
                {
                    return;
                }
            }

            // Both flags are reset before the event is raised, so returning later starts without
            // stale warnings.
            _isCalibPointDataModified = false;
            _isCalibResultApply = true;
            EventTrigger.TriggerEvent(RetureMechUnitConfigEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// modify the teach point
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Modify_Click(object sender, EventArgs e)
        {
            // Starts true. IsToolMatchingWhenCalib may clear it through the ref parameter when the
            // active tool is an external one.
            bool isWorldMatching = true; // 当前工具是否匹配
            bool isToolMatching = this.Presenter.IsToolMatchingWhenCalib(this.Presenter.CurRelativeObj, ref isWorldMatching);
            if (!isToolMatching)
            {
                XtraMessageBox.Show(UITools.GTR("当前工具未知，请检查"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // BASE and J1 to J3 each get their own message. Other relative objects return without
            // one.
            if (!isWorldMatching)
            {
                if (this.Presenter.CurRelativeObj == MRelativeObject.BASE)
                {
                    XtraMessageBox.Show(UITools.GTR("当前激活工具为外部工具，标定机器人基座导轨时，取点无意义，\n请将激活工具改为夹持工具"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (this.Presenter.CurRelativeObj == MRelativeObject.J1 ||
                    this.Presenter.CurRelativeObj == MRelativeObject.J2 ||
                    this.Presenter.CurRelativeObj == MRelativeObject.J3)
                {
                    XtraMessageBox.Show(UITools.GTR("当前激活工具为外部工具，标定变位机时，取点无意义，\n请将激活工具改为夹持工具"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }

            // 取得当前位置
            M_RobPos curRobPos = new M_RobPos();
            // Reads the robot's position for the chosen method. On failure nothing is changed and
            // no further message appears here.
            bool result = this.Presenter.GetCurRobPos((MMechUnitCalibMethod)CalibMethodType, ref curRobPos);
            if (!result)
                return;
            // 保存标定点位置
            DataRow focusedRow = this.gridView_TeachPoint.GetFocusedDataRow();
            // The position has already been read at this point, but it is discarded when no row is
            // focused.
            if (focusedRow == null)
            {
                XtraMessageBox.Show(UITools.GTR("选中中间点为空，无法取点"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The new position replaces the row's Tag and the status cell is marked Modified, so
            // the calculation uses the taught point.
            focusedRow["Tag"] = curRobPos;
            this.gridView_TeachPoint.SetFocusedRowCellValue(MechUnitConfigPresenter.TeachStatus, MechUnitConfigPresenter.Modified);
            this.RobPosText = curRobPos;
            int focusedRowHandle = this.gridView_TeachPoint.FocusedRowHandle;
            // The row handle is captured now, so the delayed step can tell whether the user has
            // moved focus in the meantime.
            Task.Run(() => GridViewNextFocus(focusedRowHandle));
            _isCalibPointDataModified = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread. After one second it posts the focus change to the UI
        /// context.
        /// </summary>
        private void GridViewNextFocus(int rowHandle)
        {
            Thread.Sleep(1000);
            SyncContext.Post(state =>
            {
                // If focus has moved during the wait, the user's choice is kept and no advance
                // happens.
                if (this.gridView_TeachPoint.FocusedRowHandle != rowHandle) return;
                this._isModifingByCode = true;
                // Moves from handle 2 to 3, for example. The flag keeps the focus handler quiet,
                // and the position is refreshed below instead.
                this.gridView_TeachPoint.FocusedRowHandle = rowHandle + 1;
                this._isModifingByCode = false;
                DataRow focusedRow = this.gridView_TeachPoint.GetFocusedDataRow();
                // When no data row is focused after the move, the memo keeps showing the point
                // just taught.
                if (focusedRow == null) return;
                RobPosText = (M_RobPos)focusedRow["Tag"];
            }, null);
        }

        /// <summary>
        /// execute move
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ExecuteMove_MouseDown(object sender, MouseEventArgs e)
        {
            // When IsAnyIndAxisOnMoving returns 0, the move is refused and only a warning is
            // logged.
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【外设配置】-【机械单元配置】-【标定RobotBase-Track】-【执行运动】无法使用.");
                return;
            }
            // 获取选中行(中止点)的数据
            DataRow focusedRow = this.gridView_TeachPoint.GetFocusedDataRow();
            if (focusedRow == null)
                return;
            M_RobPos point = (M_RobPos)focusedRow["Tag"];
            // 执行运动
            Logger.LogTranslatedOperation("【控制器参数配置】-【外设配置】-【机械单元配置】-【标定RobotBase-Track】-【执行运动】:按下");
            // Motion runs while the button is held. LH, MH and RH are read now, but those editors
            // are visible only for MOVL.
            this.Presenter.MoveToPoint((MMechUnitCalibMethod)CalibMethodType, (MMoveType)MoveType, point, LH, MH, RH);

        }

        /// <summary>
        /// execute stop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ExecuteMove_MouseUp(object sender, MouseEventArgs e)
        {
            // Unlike MouseDown, the release path always goes on to StopToPoint, even after the
            // warning.
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【外设配置】-【机械单元配置】-【标定RobotBase-Track】-【执行运动】无法使用.");
            }

            // 停止运动
            Logger.LogTranslatedOperation("【控制器参数配置】-【外设配置】-【机械单元配置】-【标定RobotBase-Track】-【执行运动】:抬起");
            this.Presenter.StopToPoint();
        }

        /// <summary>
        /// calib
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Calib_Click(object sender, EventArgs e)
        {
            M_MechUnit MechUnit = (M_MechUnit)this.Presenter.CurMechUnit["UnitParam"];

            // The two ZX methods are the track calibrations and take a three-slot result array;
            // every other method takes one pose.
            if (CalibMethodType == (byte)MMechUnitCalibMethod.KNOWN_ONE_POINT_ZX ||
                CalibMethodType == (byte)MMechUnitCalibMethod.UNKNOWN_THREE_POINT_ZX)//三轴标定专用
            {
                M_Pose[] calibResult = new M_Pose[3];
                bool result;

                for (int i = 0; i < calibResult.Length; i++)
                {
                    // Each slot gets a fresh pose before the presenter fills the array by
                    // reference.
                    calibResult[i] = new M_Pose();
                }
                // 标定执行运动操作
                result = Presenter.CalculateTrackCalibResult((MMechUnitCalibMethod)CalibMethodType, ref calibResult,
                    MechUnit.Type);
                // On failure, the flags, results and saved data are left untouched.
                if (!result)//标定结果有误
                {
                    Logger.LogTranslatedError("三轴导轨或双轴导轨标定失败");
                    return;
                }
                // 成功保存当前的机械单元数据
                SaveCurMechUnitData();
                Presenter.SaveMechUnitData(); // 实际写入文件 
                _isCalibPointDataModified = false;

                // UNKNOWN_THREE_POINT_ZX yields X, Y and Z results, in slots 0, 1 and 2.
                if (CalibMethodType == (byte)MMechUnitCalibMethod.UNKNOWN_THREE_POINT_ZX)
                {
                    CalibResult = calibResult[0];
                    CalibResult_Y = calibResult[1];
                    CalibResult_Z = calibResult[2];

                    // Copies the same pose objects into the public array that btn_Apply_Click
                    // hands to ApplyAxisCalibResult.
                    for (int i = 0; i < TrackXYZCalibResult.Length; i++)
                    {
                        TrackXYZCalibResult[i] = calibResult[i];
                    }
                }
                else
                {
                    // KNOWN_ONE_POINT_ZX yields two results in slots 0 and 1, which go to X and Z
                    // or to Y and Z depending on the track type.
                    if ((MMechUnitType)MechUnit.Type == MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK)
                    {
                        CalibResult = calibResult[0];
                        CalibResult_Z = calibResult[1];
                    }
                    else if ((MMechUnitType)MechUnit.Type == MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK)//标定计算里检查过，只有这两种情况
                    {
                        CalibResult_Y = calibResult[0];
                        CalibResult_Z = calibResult[1];
                    }
                    // Only the first two slots are kept; slot 2 is not copied.
                    for (int i = 0; i < DoubleTrackCalibResult.Length; i++)
                    {
                        DoubleTrackCalibResult[i] = calibResult[i];
                    }
                }
            }
            else
            {
                M_Pose calibResult = new M_Pose();
                bool result;

                // 标定执行运动操作
                result = Presenter.CalculateCalibResult((MMechUnitCalibMethod)CalibMethodType, ref calibResult);
                if (!result)
                    return;
                // 成功保存当前的机械单元数据
                SaveCurMechUnitData();
                Presenter.SaveMechUnitData(); // 实际写入文件 
                _isCalibPointDataModified = false;
                CalibResult = calibResult;
            }
            // The result now counts as calculated but unapplied. Apply is enabled, and leaving the
            // view asks for confirmation.
            _isCalibSucess = true;
            _isCalibResultApply = false;
        }

        /// <summary>
        /// apply
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Apply_Click(object sender, EventArgs e)
        {
            // Apply requires a successful calculation since the last method change or view setup.
            if (_isCalibSucess == false)
            {
                XtraMessageBox.Show(UITools.GTR("未成功完成标定计算，请先完成标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (CalibMethodType == (byte)MMechUnitCalibMethod.UNKNOWN_THREE_POINT_ZX)
            {
                // The array is passed by ref, so the presenter can replace the field itself.
                Presenter.ApplyAxisCalibResult(ref TrackXYZCalibResult);
            }
            else if(CalibMethodType == (byte)MMechUnitCalibMethod.KNOWN_ONE_POINT_ZX)
            {
                Presenter.ApplyAxisCalibResult(ref DoubleTrackCalibResult);
            }
            else
            {
                // Single-pose methods apply the pose stored by the CalibResult setter.
                Presenter.ApplyCalibResult(CalibResult);
            }
            // _isCalibSucess stays true, so the same result can be applied again.
            _isCalibResultApply = true;
        }

        /// <summary>
        /// 当前工具的event 回调钩子
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCurrentIdChange(object sender, EventArgs e)
        {
            // The tool event carries the new tool id in sender, which is converted to an int here.
            int toolId = Convert.ToInt32(sender);
            // Posting lets the label update run on the captured UI context, whichever thread
            // raised the tool event.
            SyncContext.Post(state =>
            {
                label_CurToolNum.Text = string.Format("Tool{0}", toolId);
            }, null);
        }

        /// <summary>
        /// 保存所有选项
        /// </summary>
        public void SettingsChangedEvent(object sender, EventArgs e)
        {
            // Wired to the method combo's SelectedValueChanged. Changes made while _isInitilized
            // is false, such as those in RefreshDataShow, are not saved.
            if (this._isInitilized)
            {
                SaveCurMechUnitData();
                // Saves the presenter tables first, then writes them to file, in the same order
                // btn_Calib_Click uses.
                this.Presenter.SaveMechUnitData();
            }
        }
        #endregion



    }
}
