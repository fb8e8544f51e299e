/*
 * A DevExpress user control that edits a tool's box-shaped interference zone in one of three ways,
 * picked in a combo box: two diagonal corners, a base point plus offset, or four taught points
 * with a height. RefreshView copies the presenter's stored stToolBox values into the text fields,
 * switches which rows are visible for the chosen method, and then rechecks the robot state.
 * SaveData writes the fields back into the array that belongs to the chosen method. Tool and work
 * object change events from the MController singleton post the robot-state check (sw) to the UI
 * context, and that check enables or disables the point buttons. The constructor subscribes to
 * those events, and ReleaseModelEvents must later remove the subscriptions.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using MelraLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The panel keeps no zone data of its own. Every value it shows, validates or saves lives in
    /// _baseView._baseView._presenter._interferToolTmp.stToolBox, so the presenter's copy must
    /// exist before RefreshView or SaveData is called.
    /// </summary>
    public class SP_InterferenceToolSetView_ToolBoxPanel : UserControl, InterferenceZoneSubView
    {

        #region Public Property
        /// <summary>
        /// It is set once in the constructor and never changed, and only ToolWobjChangedHandler
        /// reads it.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        #endregion


        #region Private Members

        /// <summary>
        /// This is the parent view that leads to the presenter. Refresh, validation and point
        /// capture reach it with ?. and do nothing when a link is null. SaveData dereferences it
        /// directly, so a null link there throws, is caught, and makes SaveData return -1.
        /// </summary>
        private SP_InterferenceToolSetView _baseView = null;

        /// <summary>
        /// InitializeComponent as shown never assigns this, and Dispose only disposes it when it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        /// <summary>
        /// baseView is stored but not used during construction itself. It is read later by the
        /// validators, the point buttons, RefreshView and SaveData.
        /// </summary>
        public SP_InterferenceToolSetView_ToolBoxPanel(SP_InterferenceToolSetView baseView)
        {
            // Every control field is created here, so all of the steps below depend on running
            // after it.
            InitializeComponent();

            //以下初始化顺序不可更改
            comboBoxEdit_LocationMethod.EditValue = DTOTools.GTR("对角点");
            // The items are added after EditValue so the display starts on the first entry.
            // RefreshView later picks the stored index.
            comboBoxEdit_LocationMethod.Properties.Items.AddRange(new object[] {
               DTOTools.GTR("对角点"),
               DTOTools.GTR("基准点+偏移"),
               DTOTools.GTR("取点"),
            });
            // The validators that BindMaskRule attaches read this field only when they fire, so it
            // only has to be set before the user edits a field.
            _baseView = baseView;

            // This is captured here so later posts reach the thread that built the control. If the
            // control is built with no current context, SyncContext is null and the Post in
            // ToolWobjChangedHandler fails.
            SyncContext = SynchronizationContext.Current;
            // This must run exactly once per panel. Each call adds another Validating handler to
            // every numeric field, so a second call would make every presenter validator run
            // twice.
            BindMaskRule(this);
            // Default index 0 matches the initial "对角点" value set above, so the first layout is
            // the two-corner one.
            whenLoacateMethodChanged();
            // The controller instance holds these subscriptions and keeps this panel reachable
            // until ReleaseModelEvents removes them.
            MelraLia.MController.GetInstance().GetTool().CurrentIdChanged += ToolWobjChangedHandler;
            // One handler serves both events, because a tool change and a work object change both
            // require the same full recheck of the two RobHold flags.
            MelraLia.MController.GetInstance().GetWobj().CurrentIdChanged += ToolWobjChangedHandler;
        }


        #endregion

        #region Destructors

        /// <summary>
        /// 析构函数
        /// </summary>
        ~SP_InterferenceToolSetView_ToolBoxPanel()
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Owners call this before dropping the panel so the controller's events stop calling into
        /// a discarded control.
        /// </summary>
        public void ReleaseModelEvents()
        {
            // Both subscriptions from the constructor are undone here. Dispose does not undo them,
            // so an owner that only disposes the panel leaves it subscribed.
            MelraLia.MController.GetInstance().GetTool().CurrentIdChanged -= ToolWobjChangedHandler;
            MelraLia.MController.GetInstance().GetWobj().CurrentIdChanged -= ToolWobjChangedHandler;
        }
        #endregion

        #region Private Methods
        //绑定掩码
        private void BindMaskRule(Control container)
        {
            // Only direct children are scanned here. Containers such as the flow panels are walked
            // by the recursive call below, so every nested editor gets a mask.
            foreach (Control con in container.Controls)
            {
                // Any TextEdit at any depth gets a mask, so a new numeric field added in the
                // designer picks up the mask and a validator automatically, based on its Name.
                if (con is TextEdit)
                {
                    // The is-check above guarantees this cast gives a non-null TextEdit.
                    var v = con as TextEdit;
                    // The combo box passes the TextEdit test, since DevExpress ComboBoxEdit
                    // derives from TextEdit. It is skipped by name so it keeps its item list
                    // instead of taking a numeric mask.
                    if (v.Name == "comboBoxEdit_LocationMethod")
                    {
                        // Renaming the combo in the designer would break this check, and the combo
                        // would then get a numeric mask and the offset validator.
                        continue;
                    }
                    // Each numeric field is limited to three decimals, matching the "0.000" text
                    // written by RefreshViewContent and the point buttons.
                    v.Properties.Mask.MaskType = MaskType.Numeric;
                    // f3 is a fixed-point mask with three decimals. For example, typing 12.3456 is
                    // held as 12.346.
                    v.Properties.Mask.EditMask = @"f3";
                    // This makes the unfocused field show the same masked format, so Text keeps
                    // the three-decimal form that SaveData later parses.
                    v.Properties.Mask.UseMaskAsDisplayFormat = true;
                    // Height uses the distance validator. Point1 fields go through
                    // textEdit_Point1_Validating, which switches rules when they hold an offset.
                    // All other coordinate fields use the offset validator.
                    if (v.Name == "textEdit_Height")
                        v.Validating += new System.ComponentModel.CancelEventHandler(this.textEdit_Height_Validating);
                    else if (v.Name.StartsWith("textEdit_Point1"))
                        v.Validating += new System.ComponentModel.CancelEventHandler(this.textEdit_Point1_Validating);
                    else
                        v.Validating += new System.ComponentModel.CancelEventHandler(this.textEdit_Pos_Validating);
                }
                else
                {
                    // Labels and buttons also reach this branch. Their child collections hold
                    // nothing to scan, so the recursion ends at once for them.
                    BindMaskRule(con);
                }
            }
        }

        /// <summary>
        /// sender and e are never read, so the panel calls this directly with nulls whenever it
        /// needs the button states rechecked.
        /// </summary>
        private void ToolWobjChangedHandler(object sender, EventArgs e)
        {
            // Post queues the refresh on the context captured in the constructor. The tool and
            // work object events can therefore be handled off the UI thread, and the refresh runs
            // after the current handler returns.
            SyncContext.Post(sw, null);//刷新
        }

        /// <summary>
        /// true enables the four point buttons and false disables them. Visibility is not changed.
        /// </summary>
        public void ControlsUnenable(bool enableFlag)
        {
            // Assigning Enabled on the four buttons is the only work in this method, and any
            // exception from it is logged instead of being passed to the caller.
            try
            {
                // Point2 and Point3 are also enabled or disabled here in modes 0 and 1, where they
                // are hidden. Only their Visible flag keeps them out of reach there.
                simpleButton_Point0.Enabled = enableFlag;
                simpleButton_Point1.Enabled = enableFlag;
                simpleButton_Point2.Enabled = enableFlag;
                simpleButton_Point3.Enabled = enableFlag;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// The fields are reloaded from the stored data for the newly chosen method, so a switch
        /// shows that method's saved values, not the values just typed.
        /// </summary>
        private void comboBoxEdit_LocationMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index passed here has no effect on which array is read, because
            // RefreshViewContent checks the combo's SelectedIndex itself.
            RefreshViewContent(comboBoxEdit_LocationMethod.SelectedIndex);
            // This runs after the fields are filled, so the visible rows match the values just
            // loaded.
            whenLoacateMethodChanged(comboBoxEdit_LocationMethod.SelectedIndex);
            // This reruns the robot-state check, because whenLoacateMethodChanged has just forced
            // Point0 and Point1 to Enabled = true.
            ToolWobjChangedHandler(null, null);
        }

        /// <summary>
        /// 显示隐藏成需要使用的控件.
        /// </summary>
        /// <param name="index"></param>
        private void whenLoacateMethodChanged(int index = 0)
        {
            // Index 1 and the default branch hide the same extra rows and differ only in button
            // captions, label text and the Point1 enable state. Index 2 is the only branch that
            // shows points 2 and 3 and the height.
            switch (index)
            {
                // Base point plus offset: only the Point0 and Point1 rows are shown. Point1 is
                // relabelled Lx/Ly/Lz because it holds an offset and not a taught point.
                case 1:
                    {
                        //专有控件
                        flowLayoutPanel_x2.Visible = false;
                        flowLayoutPanel_x3.Visible = false;
                        flowLayoutPanel_y2.Visible = false;
                        flowLayoutPanel_y3.Visible = false;
                        flowLayoutPanel_z2.Visible = false;
                        flowLayoutPanel_z3.Visible = false;
                        simpleButton_Point2.Visible = false;
                        simpleButton_Point3.Visible = false;
                        flowLayoutPanel_Height.Visible = false;

                        //通用控件状态更改
                        simpleButton_Point0.Enabled = true;
                        simpleButton_Point0.Text = DTOTools.GTR("取基准点");
                        // sw sets this to false again for index 1, so the button stays disabled
                        // here whatever the robot state is.
                        simpleButton_Point1.Enabled = false;
                        simpleButton_Point1.Text = DTOTools.GTR("偏移");
                        // These captions are plain literals and do not go through GTR like the
                        // button texts do.
                        label_Point1_X.Text = $"Lx";
                        label_Point1_Y.Text = $"Ly";
                        label_Point1_Z.Text = $"Lz";
                    }
                    break;

                // Four points and height: every row is shown. Point0 and Point1 revert to plain
                // X/Y/Z point fields with the capture caption.
                case 2:
                    {
                        //专有控件
                        flowLayoutPanel_x2.Visible = true;
                        flowLayoutPanel_x3.Visible = true;
                        flowLayoutPanel_y2.Visible = true;
                        flowLayoutPanel_y3.Visible = true;
                        flowLayoutPanel_z2.Visible = true;
                        flowLayoutPanel_z3.Visible = true;
                        simpleButton_Point2.Visible = true;
                        simpleButton_Point3.Visible = true;
                        flowLayoutPanel_Height.Visible = true;

                        //通用控件状态更改
                        simpleButton_Point0.Enabled = true;
                        simpleButton_Point0.Text = DTOTools.GTR("取点");
                        simpleButton_Point1.Enabled = true;
                        simpleButton_Point1.Text = DTOTools.GTR("取点");
                        label_Point1_X.Text = $"X";
                        label_Point1_Y.Text = $"Y";
                        label_Point1_Z.Text = $"Z";
                    }
                    break;

                // Index 0, -1 (nothing selected) and any other value all lay out as two corner
                // points. For example, whenLoacateMethodChanged(5) shows the same rows as index 0.
                case 0:
                default:
                    {
                        //专有控件
                        flowLayoutPanel_x2.Visible = false;
                        flowLayoutPanel_x3.Visible = false;
                        flowLayoutPanel_y2.Visible = false;
                        flowLayoutPanel_y3.Visible = false;
                        flowLayoutPanel_z2.Visible = false;
                        flowLayoutPanel_z3.Visible = false;
                        simpleButton_Point2.Visible = false;
                        simpleButton_Point3.Visible = false;
                        flowLayoutPanel_Height.Visible = false;

                        //通用控件状态更改
                        simpleButton_Point0.Enabled = true;
                        // The captions and labels are reset here as well, so switching back from
                        // offset mode restores the point wording.
                        simpleButton_Point0.Text = DTOTools.GTR("取点");
                        simpleButton_Point1.Enabled = true;
                        simpleButton_Point1.Text = DTOTools.GTR("取点");
                        label_Point1_X.Text = $"X";
                        label_Point1_Y.Text = $"Y";
                        label_Point1_Z.Text = $"Z";
                    }
                    break;

            }
        }

        /// <summary>
        /// 值改变相关.
        /// </summary>
        private void textEdit_Pos_Validating(object sender, CancelEventArgs e)
        {
            // If any link in the chain is null, no rule runs and e.Cancel keeps its incoming
            // value, so the edit is accepted.
            _baseView?._baseView?._presenter?.TextEdit_Offset_Validating(sender, e);
        }
        /// <summary>
        /// 值改变相关.
        /// </summary>
        private void textEdit_Point1_Validating(object sender, CancelEventArgs e)
        {
            // In offset mode, the Point1 fields hold Lx/Ly/Lz and take the second offset rule. In
            // the other modes they are an ordinary point.
            if (this.comboBoxEdit_LocationMethod.SelectedIndex == 1)
            {
                // SelectedIndex is read at validation time, so switching methods changes the rule
                // for the next validation of the Point1 fields.
                _baseView?._baseView?._presenter?.TextEdit_Offset_Validating2(sender, e);
            }
            else
            {
                // This is the same offset rule that textEdit_Pos_Validating uses for the other
                // coordinate fields.
                _baseView?._baseView?._presenter?.TextEdit_Offset_Validating(sender, e);
            }
        }
        /// <summary>
        /// 值改变相关.
        /// </summary>
        private void textEdit_Height_Validating(object sender, CancelEventArgs e)
        {
            // The height field is the only one wired to the distance rule, and it is visible only
            // in the four-point mode.
            _baseView?._baseView?._presenter?.TextEdit_Distance_Validating(sender, e);
        }

        /// <summary>
        /// Buttons for taking points stay enabled only when the current tool is not robot-held and
        /// the current work object is robot-held. Any other combination disables all four buttons.
        /// </summary>
        private void sw(object state)
        {
            // The tool parameters are fetched for the current id each time, so the check always
            // reflects the tool that is active now.
            ushort toolId = MelraLia.MController.GetInstance().GetTool().GetCurrentId();
            M_ToolData toolData = new M_ToolData();
            MelraLia.MController.GetInstance().GetTool().GetToolParam(toolId, ref toolData);
            // A robot-held tool disables capture at once, and the work object is then not read at
            // all.
            if (toolData.RobHold)
            {
                ControlsUnenable(false);
            }
            else
            {
                // The work object is queried only when the tool is not robot-held.
                ushort wobjId = MelraLia.MController.GetInstance().GetWobj().GetCurrentId();
                M_WobjData wobjData = new M_WobjData();
                MelraLia.MController.GetInstance().GetWobj().GetWobjParam(wobjId, ref wobjData);
                // Example: the tool is not held and the work object is not held, so all four
                // buttons are disabled.
                if (!wobjData.RobHold)
                {
                    ControlsUnenable(false);
                }
                else
                {
                    // Example: the tool is not held, the work object is held, and the index is 2,
                    // so all four buttons are enabled. With index 1, Point1 ends up disabled by
                    // the next line.
                    ControlsUnenable(true);
                    // In base point + offset mode, Point1 holds an offset typed by hand, so its
                    // button stays disabled even when taking points is allowed.
                    simpleButton_Point1.Enabled = comboBoxEdit_LocationMethod.SelectedIndex != 1;
                }
            }
        }
        #endregion


        #region Public Methods

        /// <summary>
        /// The panel is re-sized, the stored method is selected, the fields are filled, the rows
        /// are switched and the buttons are rechecked. It returns 0 on every path that does not
        /// throw.
        /// </summary>
        public int RefreshView()
        {
            // This matches the designer size, which has room for the four-point layout with the
            // height row.
            Size = new System.Drawing.Size(560, 225);

            // Stored set types inside 0..2 select that combo entry; anything else, or a missing
            // presenter, falls back to 0 (two corner points). Example: a stored 7 shows as index
            // 0.
            comboBoxEdit_LocationMethod.SelectedIndex = (_baseView?._baseView?._presenter?._interferToolTmp.stToolBox.u16SetType >= 0 && _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.u16SetType <= 2) ? (_baseView?._baseView?._presenter?._interferToolTmp.stToolBox.u16SetType).Value : 0;
            // The fields are filled before the visibility switch, and the robot-state check runs
            // last. That way its Point1 enable rule overrides the Enabled = true set by
            // whenLoacateMethodChanged.
            RefreshViewContent(comboBoxEdit_LocationMethod.SelectedIndex);
            // This repeats the layout for the chosen index, so the rows are correct even when
            // SelectedIndex did not change and no SelectedIndexChanged event fired.
            whenLoacateMethodChanged(comboBoxEdit_LocationMethod.SelectedIndex);
            // This call queues the check through Post and does not run it inline, so the button
            // states update after RefreshView returns.
            ToolWobjChangedHandler(null, null);

            // A -1 from RefreshViewContent is not passed on here, so callers always receive 0.
            return 0;
        }
        #endregion


        /// <summary>
        /// Which array is shown follows the combo's current SelectedIndex, not the index argument.
        /// Index 1 reads f32PointL, index 2 reads f32PointH, and every other value reads
        /// f32Diagonal.
        /// </summary>
        private int RefreshViewContent(int index)
        {
            // An array shorter than the indices read below throws, is logged, and makes this
            // method return -1.
            try
            {
                if (comboBoxEdit_LocationMethod.SelectedIndex == 1)
                {
                    // f32PointL layout: 0..2 is the base point and 3..5 is the offset (Lx, Ly,
                    // Lz).
                    textEdit_Point0_X.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointL[0].ToString("0.000") ?? "0.000";
                    textEdit_Point0_Y.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointL[1].ToString("0.000") ?? "0.000";
                    textEdit_Point0_Z.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointL[2].ToString("0.000") ?? "0.000";
                    textEdit_Point1_X.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointL[3].ToString("0.000") ?? "0.000";
                    textEdit_Point1_Y.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointL[4].ToString("0.000") ?? "0.000";
                    textEdit_Point1_Z.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointL[5].ToString("0.000") ?? "0.000";
                }
                else if (comboBoxEdit_LocationMethod.SelectedIndex == 2)
                {
                    // f32PointH layout: four taught points of three values each in 0..11, then the
                    // height at 12.
                    textEdit_Point0_X.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[0].ToString("0.000") ?? "0.000";
                    textEdit_Point0_Y.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[1].ToString("0.000") ?? "0.000";
                    textEdit_Point0_Z.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[2].ToString("0.000") ?? "0.000";

                    textEdit_Point1_X.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[3].ToString("0.000") ?? "0.000";
                    textEdit_Point1_Y.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[4].ToString("0.000") ?? "0.000";
                    textEdit_Point1_Z.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[5].ToString("0.000") ?? "0.000";

                    textEdit_Point2_X.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[6].ToString("0.000") ?? "0.000";
                    textEdit_Point2_Y.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[7].ToString("0.000") ?? "0.000";
                    textEdit_Point2_Z.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[8].ToString("0.000") ?? "0.000";

                    textEdit_Point3_X.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[9].ToString("0.000") ?? "0.000";
                    textEdit_Point3_Y.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[10].ToString("0.000") ?? "0.000";
                    textEdit_Point3_Z.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[11].ToString("0.000") ?? "0.000";

                    // The height occupies the thirteenth slot, so f32PointH needs at least 13
                    // elements for this branch to finish.
                    textEdit_Height.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[12].ToString("0.000") ?? "0.000";
                }
                else
                {
                    // f32Diagonal layout: 0..2 is the first corner and 3..5 is the opposite
                    // corner.
                    textEdit_Point0_X.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32Diagonal[0].ToString("0.000") ?? "0.000";
                    textEdit_Point0_Y.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32Diagonal[1].ToString("0.000") ?? "0.000";
                    textEdit_Point0_Z.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32Diagonal[2].ToString("0.000") ?? "0.000";
                    textEdit_Point1_X.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32Diagonal[3].ToString("0.000") ?? "0.000";
                    textEdit_Point1_Y.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32Diagonal[4].ToString("0.000") ?? "0.000";
                    textEdit_Point1_Z.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32Diagonal[5].ToString("0.000") ?? "0.000";
                }
                // 0 means every field for the current method was filled.
                return 0;
            }
            catch (Exception ex)
            {
                // A failed read leaves the fields already filled in place and returns -1.
                Logger.LogException(ex);
                return -1;
            }
        }


        #region 保存数据

        /// <summary>
        /// Only the array of the selected method is written, so the values stored for the other
        /// methods are kept. u16SetType is set first in each branch to record which array is
        /// active.
        /// </summary>
        public int SaveData()
        {
            // Each branch reads the combo's SelectedIndex directly, so the value saved matches
            // what the combo shows at the moment SaveData is called.
            try
            {
                if (comboBoxEdit_LocationMethod.SelectedIndex == 1)
                {
                    // The index here is 1, so the conversion to ushort stores 1 and cannot
                    // overflow.
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.u16SetType = Convert.ToUInt16(comboBoxEdit_LocationMethod.SelectedIndex);
                    // Convert.ToSingle throws on text that is not a number. The catch below then
                    // returns -1, and any values already assigned earlier in the branch stay
                    // written.
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointL[0] = Convert.ToSingle(textEdit_Point0_X.Text);
                    // Convert.ToSingle parses with the current culture, as ToString in
                    // RefreshViewContent formats with it, so a field written and read on the same
                    // machine parses back.
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointL[1] = Convert.ToSingle(textEdit_Point0_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointL[2] = Convert.ToSingle(textEdit_Point0_Z.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointL[3] = Convert.ToSingle(textEdit_Point1_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointL[4] = Convert.ToSingle(textEdit_Point1_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointL[5] = Convert.ToSingle(textEdit_Point1_Z.Text);

                }
                else if (comboBoxEdit_LocationMethod.SelectedIndex == 2)
                {
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.u16SetType = Convert.ToUInt16(comboBoxEdit_LocationMethod.SelectedIndex);
                    // Thirteen values are written in the same order RefreshViewContent reads them:
                    // indices 0..11 come from the four point rows and index 12 from the height.
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[0] = Convert.ToSingle(textEdit_Point0_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[1] = Convert.ToSingle(textEdit_Point0_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[2] = Convert.ToSingle(textEdit_Point0_Z.Text);

                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[3] = Convert.ToSingle(textEdit_Point1_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[4] = Convert.ToSingle(textEdit_Point1_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[5] = Convert.ToSingle(textEdit_Point1_Z.Text);

                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[6] = Convert.ToSingle(textEdit_Point2_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[7] = Convert.ToSingle(textEdit_Point2_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[8] = Convert.ToSingle(textEdit_Point2_Z.Text);

                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[9] = Convert.ToSingle(textEdit_Point3_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[10] = Convert.ToSingle(textEdit_Point3_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[11] = Convert.ToSingle(textEdit_Point3_Z.Text);

                    // The height is parsed last, so if its text is invalid, all twelve point
                    // values above are already written when the catch returns -1.
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[12] = Convert.ToSingle(textEdit_Height.Text);
                }
                else if (comboBoxEdit_LocationMethod.SelectedIndex == 0)
                {
                    // Index 0 stores set type 0, which RefreshView maps back to the diagonal
                    // layout.
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.u16SetType = Convert.ToUInt16(comboBoxEdit_LocationMethod.SelectedIndex);
                    // Slots 0..2 come from the Point0 row and slots 3..5 from the Point1 row,
                    // matching the read order in RefreshViewContent.
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32Diagonal[0] = Convert.ToSingle(textEdit_Point0_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32Diagonal[1] = Convert.ToSingle(textEdit_Point0_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32Diagonal[2] = Convert.ToSingle(textEdit_Point0_Z.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32Diagonal[3] = Convert.ToSingle(textEdit_Point1_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32Diagonal[4] = Convert.ToSingle(textEdit_Point1_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32Diagonal[5] = Convert.ToSingle(textEdit_Point1_Z.Text);
                }
                else
                {
                    // A SelectedIndex outside 0..2, such as -1 with nothing selected, saves
                    // nothing and returns -1.
                    Logger.PrintTranslatedError($"保存末端监测对象失败");
                    // The error is logged under a translated message, and no array or set type is
                    // changed.
                    return -1;
                }

                // 0 means the set type and every value of the chosen method were written.
                return 0;
            }
            catch (Exception ex)
            {
                // Exceptions from parsing or from a null presenter chain all end here with -1.
                Logger.LogException(ex);
                return -1;
            }
        }
        #endregion


        #region Event Handlers
        private void simpleButton_Point0_MouseClick(object sender, MouseEventArgs e)
        {
            // A fresh M_RobPos is passed by ref, and GetCurPointT2F fills it with the current
            // position.
            M_RobPos pos = new M_RobPos();
            // Only X, Y and Z (RPosData 0..2) are copied. If the presenter is missing or
            // GetCurPointT2F returns false, the fields keep their previous text.
            if (_baseView?._baseView?._presenter?.GetCurPointT2F(ref pos) == true)
            {
                textEdit_Point0_X.Text = pos.RPosData[0].ToString("0.000");
                textEdit_Point0_Y.Text = pos.RPosData[1].ToString("0.000");
                textEdit_Point0_Z.Text = pos.RPosData[2].ToString("0.000");
            }
        }


        /// <summary>
        /// Unlike Point0, this button is forced off in offset mode, so it only fills Point1 when
        /// Point1 holds a point.
        /// </summary>
        private void simpleButton_Point1_MouseClick(object sender, MouseEventArgs e)
        {
            M_RobPos pos = new M_RobPos();
            if (_baseView?._baseView?._presenter?.GetCurPointT2F(ref pos) == true)
            {
                textEdit_Point1_X.Text = pos.RPosData[0].ToString("0.000");
                textEdit_Point1_Y.Text = pos.RPosData[1].ToString("0.000");
                textEdit_Point1_Z.Text = pos.RPosData[2].ToString("0.000");
            }
        }

        /// <summary>
        /// The Point2 row is visible only in the four-point mode, so this capture matters only
        /// there.
        /// </summary>
        private void simpleButton_Point2_MouseClick(object sender, MouseEventArgs e)
        {
            M_RobPos pos = new M_RobPos();
            if (_baseView?._baseView?._presenter?.GetCurPointT2F(ref pos) == true)
            {
                textEdit_Point2_X.Text = pos.RPosData[0].ToString("0.000");
                textEdit_Point2_Y.Text = pos.RPosData[1].ToString("0.000");
                textEdit_Point2_Z.Text = pos.RPosData[2].ToString("0.000");
            }
        }

        /// <summary>
        /// This writes the Point3 fields, which SaveData stores in f32PointH[9..11].
        /// </summary>
        private void simpleButton_Point3_MouseClick(object sender, MouseEventArgs e)
        {
            M_RobPos pos = new M_RobPos();
            if (_baseView?._baseView?._presenter?.GetCurPointT2F(ref pos) == true)
            {
                textEdit_Point3_X.Text = pos.RPosData[0].ToString("0.000");
                textEdit_Point3_Y.Text = pos.RPosData[1].ToString("0.000");
                textEdit_Point3_Z.Text = pos.RPosData[2].ToString("0.000");
            }
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应釋放受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here. The controller event subscriptions need
            // ReleaseModelEvents.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls created in InitializeComponent.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel_Height = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.textEdit_Height = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_LocationMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel_z3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.textEdit_Point3_Z = new DevExpress.XtraEditors.TextEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.flowLayoutPanel_y3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label19 = new System.Windows.Forms.Label();
            this.textEdit_Point3_Y = new DevExpress.XtraEditors.TextEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.flowLayoutPanel_x3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.textEdit_Point3_X = new DevExpress.XtraEditors.TextEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.flowLayoutPanel_z2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.textEdit_Point2_Z = new DevExpress.XtraEditors.TextEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.flowLayoutPanel_y2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.textEdit_Point2_Y = new DevExpress.XtraEditors.TextEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.flowLayoutPanel_x2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.textEdit_Point2_X = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.simpleButton_Point2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Point3 = new DevExpress.XtraEditors.SimpleButton();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.label_Point1_Z = new System.Windows.Forms.Label();
            this.textEdit_Point1_Z = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.label_Point0_Z = new System.Windows.Forms.Label();
            this.textEdit_Point0_Z = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label_Point1_Y = new System.Windows.Forms.Label();
            this.textEdit_Point1_Y = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label_Point0_Y = new System.Windows.Forms.Label();
            this.textEdit_Point0_Y = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.flowLayoutPanel0 = new System.Windows.Forms.FlowLayoutPanel();
            this.label_Point0_X = new System.Windows.Forms.Label();
            this.textEdit_Point0_X = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.label_Point1_X = new System.Windows.Forms.Label();
            this.textEdit_Point1_X = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.simpleButton_Point0 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Point1 = new DevExpress.XtraEditors.SimpleButton();
            this.flowLayoutPanel_Height.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LocationMethod.Properties)).BeginInit();
            this.flowLayoutPanel_z3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point3_Z.Properties)).BeginInit();
            this.flowLayoutPanel_y3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point3_Y.Properties)).BeginInit();
            this.flowLayoutPanel_x3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point3_X.Properties)).BeginInit();
            this.flowLayoutPanel_z2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point2_Z.Properties)).BeginInit();
            this.flowLayoutPanel_y2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point2_Y.Properties)).BeginInit();
            this.flowLayoutPanel_x2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point2_X.Properties)).BeginInit();
            this.flowLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point1_Z.Properties)).BeginInit();
            this.flowLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point0_Z.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point1_Y.Properties)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point0_Y.Properties)).BeginInit();
            this.flowLayoutPanel0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point0_X.Properties)).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point1_X.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel_Height
            // 
            this.flowLayoutPanel_Height.Controls.Add(this.label3);
            this.flowLayoutPanel_Height.Controls.Add(this.textEdit_Height);
            this.flowLayoutPanel_Height.Location = new System.Drawing.Point(20, 190);
            this.flowLayoutPanel_Height.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_Height.Name = "flowLayoutPanel_Height";
            this.flowLayoutPanel_Height.Size = new System.Drawing.Size(212, 30);
            this.flowLayoutPanel_Height.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = UITools.GTR("高度(mm)");
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Height
            // 
            this.textEdit_Height.Location = new System.Drawing.Point(62, 3);
            this.textEdit_Height.Name = "textEdit_Height";
            this.textEdit_Height.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Height.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 6);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("取点方式");
            // 
            // comboBoxEdit_LocationMethod
            // 
            this.comboBoxEdit_LocationMethod.EditValue = "对角点";
            this.comboBoxEdit_LocationMethod.Location = new System.Drawing.Point(110, 3);
            this.comboBoxEdit_LocationMethod.Name = "comboBoxEdit_LocationMethod";
            this.comboBoxEdit_LocationMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_LocationMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_LocationMethod.Size = new System.Drawing.Size(126, 20);
            this.comboBoxEdit_LocationMethod.TabIndex = 1;
            this.comboBoxEdit_LocationMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_LocationMethod_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(251, 6);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(236, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = UITools.GTR("注: 工具长方体包围盒为法兰坐标系下长方体");
            // 
            // flowLayoutPanel_z3
            // 
            this.flowLayoutPanel_z3.Controls.Add(this.label21);
            this.flowLayoutPanel_z3.Controls.Add(this.textEdit_Point3_Z);
            this.flowLayoutPanel_z3.Controls.Add(this.label22);
            this.flowLayoutPanel_z3.Location = new System.Drawing.Point(410, 155);
            this.flowLayoutPanel_z3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_z3.Name = "flowLayoutPanel_z3";
            this.flowLayoutPanel_z3.Size = new System.Drawing.Size(150, 30);
            this.flowLayoutPanel_z3.TabIndex = 14;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 6);
            this.label21.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(11, 12);
            this.label21.TabIndex = 0;
            this.label21.Text = UITools.GTR("Z");
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Point3_Z
            // 
            this.textEdit_Point3_Z.Location = new System.Drawing.Point(20, 3);
            this.textEdit_Point3_Z.Name = "textEdit_Point3_Z";
            this.textEdit_Point3_Z.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point3_Z.TabIndex = 0;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(96, 6);
            this.label22.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(17, 12);
            this.label22.TabIndex = 1;
            this.label22.Text = UITools.GTR("mm");
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel_y3
            // 
            this.flowLayoutPanel_y3.Controls.Add(this.label19);
            this.flowLayoutPanel_y3.Controls.Add(this.textEdit_Point3_Y);
            this.flowLayoutPanel_y3.Controls.Add(this.label20);
            this.flowLayoutPanel_y3.Location = new System.Drawing.Point(260, 155);
            this.flowLayoutPanel_y3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_y3.Name = "flowLayoutPanel_y3";
            this.flowLayoutPanel_y3.Size = new System.Drawing.Size(150, 30);
            this.flowLayoutPanel_y3.TabIndex = 13;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 6);
            this.label19.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = UITools.GTR("Y");
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Point3_Y
            // 
            this.textEdit_Point3_Y.Location = new System.Drawing.Point(20, 3);
            this.textEdit_Point3_Y.Name = "textEdit_Point3_Y";
            this.textEdit_Point3_Y.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point3_Y.TabIndex = 0;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(96, 6);
            this.label20.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(17, 12);
            this.label20.TabIndex = 1;
            this.label20.Text = UITools.GTR("mm");
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel_x3
            // 
            this.flowLayoutPanel_x3.Controls.Add(this.label17);
            this.flowLayoutPanel_x3.Controls.Add(this.textEdit_Point3_X);
            this.flowLayoutPanel_x3.Controls.Add(this.label18);
            this.flowLayoutPanel_x3.Location = new System.Drawing.Point(110, 155);
            this.flowLayoutPanel_x3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_x3.Name = "flowLayoutPanel_x3";
            this.flowLayoutPanel_x3.Size = new System.Drawing.Size(150, 30);
            this.flowLayoutPanel_x3.TabIndex = 12;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 6);
            this.label17.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(11, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = UITools.GTR("X");
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Point3_X
            // 
            this.textEdit_Point3_X.Location = new System.Drawing.Point(20, 3);
            this.textEdit_Point3_X.Name = "textEdit_Point3_X";
            this.textEdit_Point3_X.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point3_X.TabIndex = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(96, 6);
            this.label18.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 1;
            this.label18.Text = UITools.GTR("mm");
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel_z2
            // 
            this.flowLayoutPanel_z2.Controls.Add(this.label15);
            this.flowLayoutPanel_z2.Controls.Add(this.textEdit_Point2_Z);
            this.flowLayoutPanel_z2.Controls.Add(this.label16);
            this.flowLayoutPanel_z2.Location = new System.Drawing.Point(410, 115);
            this.flowLayoutPanel_z2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_z2.Name = "flowLayoutPanel_z2";
            this.flowLayoutPanel_z2.Size = new System.Drawing.Size(150, 30);
            this.flowLayoutPanel_z2.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 6);
            this.label15.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = UITools.GTR("Z");
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Point2_Z
            // 
            this.textEdit_Point2_Z.Location = new System.Drawing.Point(20, 3);
            this.textEdit_Point2_Z.Name = "textEdit_Point2_Z";
            this.textEdit_Point2_Z.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point2_Z.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(96, 6);
            this.label16.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = UITools.GTR("mm");
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel_y2
            // 
            this.flowLayoutPanel_y2.Controls.Add(this.label13);
            this.flowLayoutPanel_y2.Controls.Add(this.textEdit_Point2_Y);
            this.flowLayoutPanel_y2.Controls.Add(this.label14);
            this.flowLayoutPanel_y2.Location = new System.Drawing.Point(260, 115);
            this.flowLayoutPanel_y2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_y2.Name = "flowLayoutPanel_y2";
            this.flowLayoutPanel_y2.Size = new System.Drawing.Size(150, 30);
            this.flowLayoutPanel_y2.TabIndex = 10;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 6);
            this.label13.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = UITools.GTR("Y");
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Point2_Y
            // 
            this.textEdit_Point2_Y.Location = new System.Drawing.Point(20, 3);
            this.textEdit_Point2_Y.Name = "textEdit_Point2_Y";
            this.textEdit_Point2_Y.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point2_Y.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(96, 6);
            this.label14.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = UITools.GTR("mm");
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel_x2
            // 
            this.flowLayoutPanel_x2.Controls.Add(this.label11);
            this.flowLayoutPanel_x2.Controls.Add(this.textEdit_Point2_X);
            this.flowLayoutPanel_x2.Controls.Add(this.label12);
            this.flowLayoutPanel_x2.Location = new System.Drawing.Point(110, 115);
            this.flowLayoutPanel_x2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_x2.Name = "flowLayoutPanel_x2";
            this.flowLayoutPanel_x2.Size = new System.Drawing.Size(150, 30);
            this.flowLayoutPanel_x2.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 6);
            this.label11.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = UITools.GTR("X");
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Point2_X
            // 
            this.textEdit_Point2_X.Location = new System.Drawing.Point(20, 3);
            this.textEdit_Point2_X.Name = "textEdit_Point2_X";
            this.textEdit_Point2_X.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point2_X.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(96, 6);
            this.label12.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = UITools.GTR("mm");
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // simpleButton_Point2
            // 
            this.simpleButton_Point2.Location = new System.Drawing.Point(20, 115);
            this.simpleButton_Point2.Name = "simpleButton_Point2";
            this.simpleButton_Point2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Point2.TabIndex = 7;
            this.simpleButton_Point2.Text = UITools.GTR("取点");
            this.simpleButton_Point2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.simpleButton_Point2_MouseClick);
            // 
            // simpleButton_Point3
            // 
            this.simpleButton_Point3.Location = new System.Drawing.Point(20, 155);
            this.simpleButton_Point3.Name = "simpleButton_Point3";
            this.simpleButton_Point3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Point3.TabIndex = 8;
            this.simpleButton_Point3.Text = UITools.GTR("取点");
            this.simpleButton_Point3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.simpleButton_Point3_MouseClick);
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.label_Point1_Z);
            this.flowLayoutPanel6.Controls.Add(this.textEdit_Point1_Z);
            this.flowLayoutPanel6.Controls.Add(this.label10);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(410, 75);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(150, 30);
            this.flowLayoutPanel6.TabIndex = 8;
            // 
            // label_Point1_Z
            // 
            this.label_Point1_Z.AutoSize = true;
            this.label_Point1_Z.Location = new System.Drawing.Point(3, 6);
            this.label_Point1_Z.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label_Point1_Z.Name = "label_Point1_Z";
            this.label_Point1_Z.Size = new System.Drawing.Size(11, 12);
            this.label_Point1_Z.TabIndex = 0;
            this.label_Point1_Z.Text = UITools.GTR("Z");
            this.label_Point1_Z.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Point1_Z
            // 
            this.textEdit_Point1_Z.Location = new System.Drawing.Point(20, 3);
            this.textEdit_Point1_Z.Name = "textEdit_Point1_Z";
            this.textEdit_Point1_Z.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point1_Z.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(96, 6);
            this.label10.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = UITools.GTR("mm");
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.label_Point0_Z);
            this.flowLayoutPanel5.Controls.Add(this.textEdit_Point0_Z);
            this.flowLayoutPanel5.Controls.Add(this.label8);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(410, 35);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(150, 30);
            this.flowLayoutPanel5.TabIndex = 7;
            // 
            // label_Point0_Z
            // 
            this.label_Point0_Z.AutoSize = true;
            this.label_Point0_Z.Location = new System.Drawing.Point(3, 6);
            this.label_Point0_Z.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label_Point0_Z.Name = "label_Point0_Z";
            this.label_Point0_Z.Size = new System.Drawing.Size(11, 12);
            this.label_Point0_Z.TabIndex = 0;
            this.label_Point0_Z.Text = UITools.GTR("Z");
            this.label_Point0_Z.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Point0_Z
            // 
            this.textEdit_Point0_Z.Location = new System.Drawing.Point(20, 3);
            this.textEdit_Point0_Z.Name = "textEdit_Point0_Z";
            this.textEdit_Point0_Z.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point0_Z.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(96, 6);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = UITools.GTR("mm");
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label_Point1_Y);
            this.flowLayoutPanel1.Controls.Add(this.textEdit_Point1_Y);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(260, 75);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(150, 30);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // label_Point1_Y
            // 
            this.label_Point1_Y.AutoSize = true;
            this.label_Point1_Y.Location = new System.Drawing.Point(3, 6);
            this.label_Point1_Y.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label_Point1_Y.Name = "label_Point1_Y";
            this.label_Point1_Y.Size = new System.Drawing.Size(11, 12);
            this.label_Point1_Y.TabIndex = 0;
            this.label_Point1_Y.Text = UITools.GTR("Y");
            this.label_Point1_Y.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Point1_Y
            // 
            this.textEdit_Point1_Y.Location = new System.Drawing.Point(20, 3);
            this.textEdit_Point1_Y.Name = "textEdit_Point1_Y";
            this.textEdit_Point1_Y.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point1_Y.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(96, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = UITools.GTR("mm");
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label_Point0_Y);
            this.flowLayoutPanel2.Controls.Add(this.textEdit_Point0_Y);
            this.flowLayoutPanel2.Controls.Add(this.label4);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(260, 35);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(150, 30);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // label_Point0_Y
            // 
            this.label_Point0_Y.AutoSize = true;
            this.label_Point0_Y.Location = new System.Drawing.Point(3, 6);
            this.label_Point0_Y.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label_Point0_Y.Name = "label_Point0_Y";
            this.label_Point0_Y.Size = new System.Drawing.Size(11, 12);
            this.label_Point0_Y.TabIndex = 0;
            this.label_Point0_Y.Text = UITools.GTR("Y");
            this.label_Point0_Y.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Point0_Y
            // 
            this.textEdit_Point0_Y.Location = new System.Drawing.Point(20, 3);
            this.textEdit_Point0_Y.Name = "textEdit_Point0_Y";
            this.textEdit_Point0_Y.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point0_Y.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(96, 6);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = UITools.GTR("mm");
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel0
            // 
            this.flowLayoutPanel0.Controls.Add(this.label_Point0_X);
            this.flowLayoutPanel0.Controls.Add(this.textEdit_Point0_X);
            this.flowLayoutPanel0.Controls.Add(this.label5);
            this.flowLayoutPanel0.Location = new System.Drawing.Point(110, 35);
            this.flowLayoutPanel0.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel0.Name = "flowLayoutPanel0";
            this.flowLayoutPanel0.Size = new System.Drawing.Size(150, 30);
            this.flowLayoutPanel0.TabIndex = 3;
            // 
            // label_Point0_X
            // 
            this.label_Point0_X.AutoSize = true;
            this.label_Point0_X.Location = new System.Drawing.Point(3, 6);
            this.label_Point0_X.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label_Point0_X.Name = "label_Point0_X";
            this.label_Point0_X.Size = new System.Drawing.Size(11, 12);
            this.label_Point0_X.TabIndex = 0;
            this.label_Point0_X.Text = UITools.GTR("X");
            this.label_Point0_X.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Point0_X
            // 
            this.textEdit_Point0_X.Location = new System.Drawing.Point(20, 3);
            this.textEdit_Point0_X.Name = "textEdit_Point0_X";
            this.textEdit_Point0_X.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point0_X.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(96, 6);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = UITools.GTR("mm");
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.label_Point1_X);
            this.flowLayoutPanel4.Controls.Add(this.textEdit_Point1_X);
            this.flowLayoutPanel4.Controls.Add(this.label6);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(110, 75);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(150, 30);
            this.flowLayoutPanel4.TabIndex = 4;
            // 
            // label_Point1_X
            // 
            this.label_Point1_X.AutoSize = true;
            this.label_Point1_X.Location = new System.Drawing.Point(3, 6);
            this.label_Point1_X.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label_Point1_X.Name = "label_Point1_X";
            this.label_Point1_X.Size = new System.Drawing.Size(11, 12);
            this.label_Point1_X.TabIndex = 0;
            this.label_Point1_X.Text = UITools.GTR("X");
            this.label_Point1_X.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textEdit_Point1_X
            // 
            this.textEdit_Point1_X.Location = new System.Drawing.Point(20, 3);
            this.textEdit_Point1_X.Name = "textEdit_Point1_X";
            this.textEdit_Point1_X.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point1_X.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(96, 6);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = UITools.GTR("mm");
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // simpleButton_Point0
            // 
            this.simpleButton_Point0.Location = new System.Drawing.Point(20, 35);
            this.simpleButton_Point0.Name = "simpleButton_Point0";
            this.simpleButton_Point0.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Point0.TabIndex = 5;
            this.simpleButton_Point0.Text = UITools.GTR("取点");
            this.simpleButton_Point0.MouseClick += new System.Windows.Forms.MouseEventHandler(this.simpleButton_Point0_MouseClick);
            // 
            // simpleButton_Point1
            // 
            this.simpleButton_Point1.Location = new System.Drawing.Point(20, 75);
            this.simpleButton_Point1.Name = "simpleButton_Point1";
            this.simpleButton_Point1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Point1.TabIndex = 6;
            this.simpleButton_Point1.Text = UITools.GTR("取点");
            this.simpleButton_Point1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.simpleButton_Point1_MouseClick);
            // 
            // SP_InterferenceToolSetView_ToolBoxPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flowLayoutPanel_z3);
            this.Controls.Add(this.flowLayoutPanel6);
            this.Controls.Add(this.flowLayoutPanel_z2);
            this.Controls.Add(this.flowLayoutPanel_Height);
            this.Controls.Add(this.flowLayoutPanel5);
            this.Controls.Add(this.flowLayoutPanel_y3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel_y2);
            this.Controls.Add(this.flowLayoutPanel_x3);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.comboBoxEdit_LocationMethod);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.flowLayoutPanel4);
            this.Controls.Add(this.flowLayoutPanel_x2);
            this.Controls.Add(this.flowLayoutPanel0);
            this.Controls.Add(this.simpleButton_Point0);
            this.Controls.Add(this.simpleButton_Point1);
            this.Controls.Add(this.simpleButton_Point3);
            this.Controls.Add(this.simpleButton_Point2);
            this.Name = "SP_InterferenceToolSetView_ToolBoxPanel";
            this.Size = new System.Drawing.Size(560, 225);
            this.flowLayoutPanel_Height.ResumeLayout(false);
            this.flowLayoutPanel_Height.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LocationMethod.Properties)).EndInit();
            this.flowLayoutPanel_z3.ResumeLayout(false);
            this.flowLayoutPanel_z3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point3_Z.Properties)).EndInit();
            this.flowLayoutPanel_y3.ResumeLayout(false);
            this.flowLayoutPanel_y3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point3_Y.Properties)).EndInit();
            this.flowLayoutPanel_x3.ResumeLayout(false);
            this.flowLayoutPanel_x3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point3_X.Properties)).EndInit();
            this.flowLayoutPanel_z2.ResumeLayout(false);
            this.flowLayoutPanel_z2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point2_Z.Properties)).EndInit();
            this.flowLayoutPanel_y2.ResumeLayout(false);
            this.flowLayoutPanel_y2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point2_Y.Properties)).EndInit();
            this.flowLayoutPanel_x2.ResumeLayout(false);
            this.flowLayoutPanel_x2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point2_X.Properties)).EndInit();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point1_Z.Properties)).EndInit();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point0_Z.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point1_Y.Properties)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point0_Y.Properties)).EndInit();
            this.flowLayoutPanel0.ResumeLayout(false);
            this.flowLayoutPanel0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point0_X.Properties)).EndInit();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point1_X.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region Controls

        private LabelControl labelControl1;
        /// <summary>
        /// Its SelectedIndex 0..2 drives the layout, which array is read and written, which rule
        /// validates Point1, and whether the Point1 button may be enabled.
        /// </summary>
        private ComboBoxEdit comboBoxEdit_LocationMethod;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label_Point1_Y;
        private TextEdit textEdit_Point1_Y;
        private FlowLayoutPanel flowLayoutPanel_z3;
        private Label label21;
        private TextEdit textEdit_Point3_Z;
        private Label label22;
        private FlowLayoutPanel flowLayoutPanel_y3;
        private Label label19;
        private TextEdit textEdit_Point3_Y;
        private Label label20;
        private FlowLayoutPanel flowLayoutPanel_x3;
        private Label label17;
        private TextEdit textEdit_Point3_X;
        private Label label18;
        private FlowLayoutPanel flowLayoutPanel_z2;
        private Label label15;
        private TextEdit textEdit_Point2_Z;
        private Label label16;
        private FlowLayoutPanel flowLayoutPanel_y2;
        private Label label13;
        private TextEdit textEdit_Point2_Y;
        private Label label14;
        private FlowLayoutPanel flowLayoutPanel_x2;
        private Label label11;
        private TextEdit textEdit_Point2_X;
        private Label label12;
        /// <summary>
        /// Point2 and Point3 are shown only in the four-point mode. Their click handlers write the
        /// Point2 and Point3 fields.
        /// </summary>
        private SimpleButton simpleButton_Point2;
        private SimpleButton simpleButton_Point3;
        private FlowLayoutPanel flowLayoutPanel6;
        private Label label_Point1_Z;
        private TextEdit textEdit_Point1_Z;
        private Label label10;
        private FlowLayoutPanel flowLayoutPanel5;
        private Label label_Point0_Z;
        private TextEdit textEdit_Point0_Z;
        private Label label8;
        private Label label2;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label label_Point0_Y;
        private TextEdit textEdit_Point0_Y;
        private Label label4;
        private FlowLayoutPanel flowLayoutPanel0;
        private Label label_Point0_X;
        private TextEdit textEdit_Point0_X;
        private Label label5;
        private FlowLayoutPanel flowLayoutPanel4;
        private Label label_Point1_X;
        private TextEdit textEdit_Point1_X;
        private Label label6;
        private SimpleButton simpleButton_Point0;
        private SimpleButton simpleButton_Point1;
        /// <summary>
        /// This row holds textEdit_Height and is visible only in the four-point mode.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel_Height;
        private Label label3;
        private TextEdit textEdit_Height;
        #endregion
        /// <summary>
        /// This control shows the translated note at the top right. No code outside
        /// InitializeComponent reads it.
        /// </summary>
        private LabelControl labelControl2;
    }
}
