/*
 * Edits a tool's bounding cuboid in one of three modes picked from the combo box: two diagonal
 * points (index 0), a base point plus an offset (1), or four captured points plus a height (2).
 * RefreshViewContent copies the matching float array from the presenter's
 * _interferToolTmp.stToolBox into the text boxes. whenLoacateMethodChanged shows or hides the rows
 * for that mode. SaveData parses the boxes back into the same array and records the mode in
 * u16SetType. The pick buttons fill a row from the robot's current position, and tool and
 * work-object change events are posted to the UI thread to decide whether those buttons are
 * usable.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using DevExpress.XtraEditors.Mask;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class InterferenceToolSetView_ToolBoxPanel : UserControl, InterferenceZoneSubView
    {
        /// <summary>
        /// 添加对主线程UI的引用
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }
        /// <summary>
        /// Parent view. The presenter is reached as _baseView._baseView._presenter, and every load,
        /// save, validation and position capture goes through it. Most paths use ?. so a missing
        /// link just skips the step, but SaveData dereferences the chain directly.
        /// </summary>
        private InterferenceToolSetView _baseView = null;

        #region 函数
        /// <summary>
        /// 构成
        /// </summary>
        /// <param name="baseView"></param>
        public InterferenceToolSetView_ToolBoxPanel(InterferenceToolSetView baseView)
        {
            // Must run first: every field used below is created here, and so is the combo box's
            // SelectedIndexChanged subscription.
            InitializeComponent();

            // The edit value is set to the same localized text as item 0, so the combo shows the
            // diagonal mode before any data is loaded.
            comboBoxEdit_LocationMethod.EditValue = DTOTools.GTR("对角点");
            // Item order fixes the index mapping used throughout: 0 diagonal, 1 base point plus
            // offset, 2 point-taking. The same number is the one stored in u16SetType.
            comboBoxEdit_LocationMethod.Properties.Items.AddRange(
                new object[] { DTOTools.GTR("对角点"),
                    DTOTools.GTR("基准点+偏移"),
                    DTOTools.GTR("取点")});
            _baseView = baseView;
            // Captured so that model events, which may arrive on another thread, can be posted
            // back. The control therefore has to be constructed on the UI thread, where Current
            // holds the UI context.
            SyncContext = SynchronizationContext.Current;
            //绑定输入规则
            BindMaskRule(this);
            //默认为
            whenLoacateMethodChanged(0);

            // Subscribes to the controller singleton, which keeps this control referenced until
            // the container calls ReleaseModelEvents.
            MelraLia.MController.GetInstance().GetTool().CurrentIdChanged
                += new EventHandler(ToolWobjChangedHandler);
            MelraLia.MController.GetInstance().GetWobj().CurrentIdChanged
                += new EventHandler(ToolWobjChangedHandler);
        }

        ~InterferenceToolSetView_ToolBoxPanel()
        {
        }

        /// <summary>
        /// 释放本控件对模型的事件监听
        /// 本方法不应该在本控件内被调用
        /// 需要在容器控件（view_panel）中调用
        /// </summary>
        public void ReleaseModelEvents()
        {
            // A new delegate instance is enough to detach, because delegates with the same target
            // and method compare equal.
            MelraLia.MController.GetInstance().GetTool().CurrentIdChanged
                -= new EventHandler(ToolWobjChangedHandler);
            MelraLia.MController.GetInstance().GetWobj().CurrentIdChanged
                -= new EventHandler(ToolWobjChangedHandler);
        }

        /// <summary>
        /// 给文件框绑定输入事件
        /// </summary>
        /// <param name="container"></param>
        private void BindMaskRule(Control container)
        {
            // Walks the control tree depth first. The designer places every text box inside a
            // nested table, so without recursing into non-TextEdit children no box would get its
            // mask or validator. Each call attaches the handlers again, so this must run only once
            // per control.
            foreach (Control ctrl in container.Controls)
            {
                // A DevExpress ComboBoxEdit derives from TextEdit, so the method combo also enters
                // this branch. The name check below skips it, so it gets neither the numeric mask
                // nor a Validating handler.
                if ((ctrl) as DevExpress.XtraEditors.TextEdit != null)
                {
                    var tslk = (ctrl) as DevExpress.XtraEditors.TextEdit;
                    if (tslk.Name == "comboBoxEdit_LocationMethod")
                    {
                        continue;
                    }
                    //确定需要用掩码输入
                    tslk.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    // Numeric mask with three decimals, matching the "0.000" format used whenever
                    // values are written into the boxes.
                    tslk.Properties.Mask.EditMask = "n3";
                    // Validators are chosen by control name, so renaming a box in the designer
                    // silently moves it to a different rule. The height box gets the distance
                    // check, any name starting with textEdit_Point1 gets the point-1 handler, and
                    // the remaining point boxes (rows 0, 2, 3) get the general offset check.
                    if (tslk.Name == "textEdit_Height")
                    {
                        //输入验证事件
                        tslk.Validating += new System.ComponentModel.CancelEventHandler(textEdit_Height_Validating);
                    }
                    else if (tslk.Name.StartsWith("textEdit_Point1"))
                    {
                        tslk.Validating += new System.ComponentModel.CancelEventHandler(textEdit_Point1_Validating);
                    }
                    else
                    {
                        tslk.Validating += new System.ComponentModel.CancelEventHandler(textEdit_Pos_Validating);
                    }
                }
                else
                {
                    BindMaskRule(ctrl);
                }
            }
        }

        /// <summary>
        /// 当工具坐标系变化或工件坐标系变化时，重新查询末端就绪状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolWobjChangedHandler(Object sender, EventArgs e)
        {
            // Post queues UpdatecurrentTool on the captured UI context and returns at once. Button
            // states therefore change after the current event or handler finishes, not inside it.
            this.SyncContext.Post(UpdatecurrentTool, null);
        }

        /// <summary>
        /// 根据当前工具与工件是否由机器人持有，刷新取点按钮的可用状态
        /// </summary>
        /// <param name="state"></param>
        private void UpdatecurrentTool(object state)
        {
            // Buttons end up enabled only when the current tool's RobHold is false and the current
            // work object's RobHold is true. For example, tool RobHold false and work object
            // RobHold true in mode 1 enables buttons 0, 2 and 3 and leaves button 1 off. The work
            // object is queried only when the tool check passes.
            ushort toolId = MelraLia.MController.GetInstance().GetTool().GetCurrentId();
            MelraLia.M_ToolData toolData = new MelraLia.M_ToolData();
            MelraLia.MController.GetInstance().GetTool().GetToolParam(toolId, ref toolData);
            if (toolData.RobHold)
            {
                ControlsUnenable(false);
            }
            else
            {
                ushort wobjId = MelraLia.MController.GetInstance().GetWobj().GetCurrentId();
                MelraLia.M_WobjData wobjData = new MelraLia.M_WobjData();
                MelraLia.MController.GetInstance().GetWobj().GetWobjParam(wobjId, ref wobjData);
                if (!wobjData.RobHold)
                {
                    ControlsUnenable(false);
                }
                else
                {
                    // Enabling all four buttons here would also turn the offset button back on.
                    // The next line therefore re-applies the rule that whenLoacateMethodChanged
                    // set for mode 1.
                    ControlsUnenable(true);
                    //基准点+偏移方式下，偏移按钮不可用
                    simpleButton_Point1.Enabled = comboBoxEdit_LocationMethod.SelectedIndex != 1;
                }
            }
        }

        /// <summary>
        /// 使控件可操作或不可操作
        /// </summary>
        /// <param name="enableFlag"></param>
        public void ControlsUnenable(bool enableFlag)
        {
            // Despite the name, true enables and false disables all four pick buttons. It touches
            // nothing else, so the text boxes stay editable either way.
            try
            {
                /*按钮*/
                simpleButton_Point0.Enabled = enableFlag;
                simpleButton_Point1.Enabled = enableFlag;
                simpleButton_Point2.Enabled = enableFlag;
                simpleButton_Point3.Enabled = enableFlag;
            }
            catch (Exception ex)
            {
                // A failure while toggling is logged and swallowed, so callers never see an
                // exception.
                Logger.LogException(ex);
            }
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 选择点的取法 下拉框事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEdit_LocationMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            //根据选择切换显示内容
            //输入验证，输入完成之后，改变类内参数，然后切换显示内容
            RefreshViewContent(comboBoxEdit_LocationMethod.SelectedIndex);
            //根据取法改变控件数量
            whenLoacateMethodChanged(comboBoxEdit_LocationMethod.SelectedIndex);
            //触发UpdatecurrentTool方法，以实时判断按钮状态
            this.ToolWobjChangedHandler(null, null);
        }

        /// <summary>
        /// 按下取点方式时 控件变动
        /// </summary>
        /// <param name="index"></param>
        private void whenLoacateMethodChanged(int index = 0)
        {
            // Suspending layout batches the visibility changes into one layout pass, which
            // ResumeLayout and PerformLayout complete at the end.
            this.SuspendLayout();
            //根据index为1，2，3，0来切换显示信息
            switch (index)
            {
                // Base point plus offset: only rows 0 and 1 remain, with row 1 relabelled to hold
                // the offset. Its button is disabled, so the offset can only be typed.
                case 1://1表示为基准点+偏移   
                    // base
                    //flowtable 内
                    //1,2点table隐藏
                    tableHeight.Visible = false;
                    point2Table.Visible = false;
                    point3Table.Visible = false;

                    //简单按钮0
                    simpleButton_Point0.Enabled = true;
                    simpleButton_Point0.Text = UITools.GTR("取基准点");
                    //简单按钮1
                    simpleButton_Point1.Enabled = false;
                    simpleButton_Point1.Text = UITools.GTR("偏移");

                    //pos1的Label改成Lx Ly Lz
                    label_Point1_X.Text = "Lx";
                    label_Point1_Y.Text = "Ly";
                    label_Point1_Z.Text = "Lz";
                    break;

                // Point-taking: all four point rows and the height row are shown, matching the
                // thirteen values that SaveData writes to f32PointH.
                case 2://2表示为三点取点          
                    //flowtable 内
                    //tableHeight point2table point3table
                    point2Table.Visible = true;
                    point3Table.Visible = true;
                    tableHeight.Visible = true;

                    //简单按钮0
                    simpleButton_Point0.Enabled = true;
                    simpleButton_Point0.Text = UITools.GTR("取点");
                    //简单按钮1
                    simpleButton_Point1.Enabled = true;
                    simpleButton_Point1.Text = UITools.GTR("取点");

                    label_Point1_X.Text = "X";
                    label_Point1_Y.Text = "Y";
                    label_Point1_Z.Text = "Z";
                    break;

                case 0://0为对角线构成
                // Diagonal mode, also used for any other index, such as -1 when nothing is
                // selected. Rows 2, 3 and height are hidden but keep their text, which SaveData
                // ignores in this mode.
                default:
                   //flowtable 内
                   //tableHeight point2table point3table
                    point2Table.Visible = false;
                    point3Table.Visible = false;
                    tableHeight.Visible = false;

                    //简单按钮0
                    simpleButton_Point0.Enabled = true;
                    simpleButton_Point0.Text = UITools.GTR("取点");
                    //简单按钮1
                    simpleButton_Point1.Enabled = true;
                    simpleButton_Point1.Text = UITools.GTR("取点");

                    label_Point1_X.Text = "X";
                    label_Point1_Y.Text = "Y";
                    label_Point1_Z.Text = "Z";
                    break;
            }

            this.ResumeLayout(false);
            this.PerformLayout();  //换位置之后重绘
        }

        /// <summary>
        /// 点1 的 输入验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit_Pos_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Delegates to the presenter. Setting e.Cancel there keeps focus in the box, as with
            // any WinForms Validating event. If any link in the chain is null, the input passes
            // unchecked.
            _baseView?._baseView?._presenter?.TextEdit_Offset_Validating(sender, e);
        }

        /// <summary>
        /// 点0 的 输入验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit_Point1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The mode is read when the event fires, not when the handler was bound, so switching
            // the combo changes which rule applies. In mode 1 these boxes hold the offset and use
            // Validating2.
            if (this.comboBoxEdit_LocationMethod.SelectedIndex == 1)
            {
               
                _baseView?._baseView?._presenter?.TextEdit_Offset_Validating2(sender, e);
            }
            else
            {
              
                _baseView?._baseView?._presenter?.TextEdit_Offset_Validating(sender, e);
            }
               
        }

        /// <summary>
        /// 高度 的 输入验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit_Height_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Height is checked as a distance rather than as a coordinate.
            _baseView?._baseView?._presenter?.TextEdit_Distance_Validating(sender, e);
        }
        #endregion

        #region 接口函数
        /// <summary>
        /// 刷新页面数据
        /// 由父类实现
        /// </summary>
        public int RefreshView()
        {
            //将大小固定   长、宽  
            this.Size = new System.Drawing.Size(560, 225);//将大小固定
            // A stored mode outside 0 to 2, or a null presenter chain (the lifted comparisons then
            // give false), falls back to diagonal mode 0. For example, u16SetType 5 selects index
            // 0.
            if (_baseView?._baseView?._presenter?._interferToolTmp.stToolBox.u16SetType >= 0 &&
                _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.u16SetType <= 2)
            {
                // Inside this branch the chain was just found non-null, so the cast of the
                // nullable result succeeds.
                comboBoxEdit_LocationMethod.SelectedIndex =
                    (int)_baseView?._baseView?._presenter?._interferToolTmp.stToolBox.u16SetType;
            }
            else
            {
                comboBoxEdit_LocationMethod.SelectedIndex = 0;
            }
            //上一步使得，comboBoxEdit_LocationMethod_SelectedIndexChanged被自动调用，使得总视图被调整
            RefreshViewContent(comboBoxEdit_LocationMethod.SelectedIndex);
            // SelectedIndexChanged fires only when the index actually changes. These explicit
            // calls, together with the previous one, make sure the boxes, layout and button states
            // refresh even when the stored mode equals the current selection. When the index did
            // change, the same work simply runs twice.
            whenLoacateMethodChanged(comboBoxEdit_LocationMethod.SelectedIndex);
            ToolWobjChangedHandler(null, null);
            // Always reports success; failures inside RefreshViewContent are only logged.
            return 0;
        }

        /// <summary>
        /// 根据下拉框显示，刷新页面数据
        /// </summary>
        private int RefreshViewContent(int index)
        {
            try
            {
                // Branches on the combo's live selection. Each box gets three decimals, and if any
                // link up to _interferToolTmp is null, ?. skips the whole access so the box shows
                // 0.000. Only the boxes used by the mode are written, so other rows keep whatever
                // text they had.
                if (comboBoxEdit_LocationMethod.SelectedIndex == 1)// PointL
                {
                    textEdit_Point0_X.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointL[0].ToString("0.000") ?? "0.000";
                    textEdit_Point0_Y.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointL[1].ToString("0.000") ?? "0.000";
                    textEdit_Point0_Z.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointL[2].ToString("0.000") ?? "0.000";
                    textEdit_Point1_X.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointL[3].ToString("0.000") ?? "0.000";
                    textEdit_Point1_Y.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointL[4].ToString("0.000") ?? "0.000";
                    textEdit_Point1_Z.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointL[5].ToString("0.000") ?? "0.000";
                }
                else if (comboBoxEdit_LocationMethod.SelectedIndex == 2)// PointH
                {
                    // f32PointH layout: indices 0-2 are point 0, 3-5 point 1, 6-8 point 2, 9-11
                    // point 3, and 12 is the height. For example, index 7 is point 2's Y.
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

                    textEdit_Height.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32PointH[12].ToString("0.000") ?? "0.000";

                }
                else //默认为对角点
                {
                    textEdit_Point0_X.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32Diagonal[0].ToString("0.000") ?? "0.000";
                    textEdit_Point0_Y.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32Diagonal[1].ToString("0.000") ?? "0.000";
                    textEdit_Point0_Z.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32Diagonal[2].ToString("0.000") ?? "0.000";

                    textEdit_Point1_X.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32Diagonal[3].ToString("0.000") ?? "0.000";
                    textEdit_Point1_Y.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32Diagonal[4].ToString("0.000") ?? "0.000";
                    textEdit_Point1_Z.Text = _baseView?._baseView?._presenter?._interferToolTmp.stToolBox.f32Diagonal[5].ToString("0.000") ?? "0.000";
                }

                return 0;
            }
            catch (Exception ex)
            {
                // An index outside an array, or any other exception, is logged and reported as -1.
                // Boxes written before the failure keep their new text.
                Logger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// 输入验证通过，数据保存
        /// </summary>
        public int SaveData()
        {
            try
            {
                // Writes without ?., so a null presenter chain throws and is caught below as -1.
                // The mode goes into u16SetType first, then each box is parsed with
                // Convert.ToSingle. An empty or unparsable box throws, leaving the mode and any
                // earlier values already stored, because nothing is rolled back.
                if (comboBoxEdit_LocationMethod.SelectedIndex == 1)// PointL
                {
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.u16SetType =
                        Convert.ToUInt16(comboBoxEdit_LocationMethod.SelectedIndex);

                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointL[0] =
                        Convert.ToSingle(textEdit_Point0_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointL[1] =
                        Convert.ToSingle(textEdit_Point0_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointL[2] =
                        Convert.ToSingle(textEdit_Point0_Z.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointL[3] =
                        Convert.ToSingle(textEdit_Point1_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointL[4] =
                        Convert.ToSingle(textEdit_Point1_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointL[5] =
                        Convert.ToSingle(textEdit_Point1_Z.Text);
                }
                else if (comboBoxEdit_LocationMethod.SelectedIndex == 2)// PointH
                {
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.u16SetType =
                        Convert.ToUInt16(comboBoxEdit_LocationMethod.SelectedIndex);

                    // Uses the same index layout that RefreshViewContent reads, so the two must
                    // change together.
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[0] =
                        Convert.ToSingle(textEdit_Point0_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[1] =
                        Convert.ToSingle(textEdit_Point0_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[2] =
                        Convert.ToSingle(textEdit_Point0_Z.Text);

                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[3] =
                        Convert.ToSingle(textEdit_Point1_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[4] =
                        Convert.ToSingle(textEdit_Point1_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[5] =
                        Convert.ToSingle(textEdit_Point1_Z.Text);

                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[6] =
                        Convert.ToSingle(textEdit_Point2_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[7] =
                        Convert.ToSingle(textEdit_Point2_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[8] =
                        Convert.ToSingle(textEdit_Point2_Z.Text);

                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[9] =
                        Convert.ToSingle(textEdit_Point3_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[10] =
                        Convert.ToSingle(textEdit_Point3_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[11] =
                        Convert.ToSingle(textEdit_Point3_Z.Text);

                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32PointH[12] =
                        Convert.ToSingle(textEdit_Height.Text);
                }
                else if (comboBoxEdit_LocationMethod.SelectedIndex == 0)
                {
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.u16SetType =
                        Convert.ToUInt16(comboBoxEdit_LocationMethod.SelectedIndex);

                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32Diagonal[0] =
                        Convert.ToSingle(textEdit_Point0_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32Diagonal[1] =
                        Convert.ToSingle(textEdit_Point0_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32Diagonal[2] =
                        Convert.ToSingle(textEdit_Point0_Z.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32Diagonal[3] =
                        Convert.ToSingle(textEdit_Point1_X.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32Diagonal[4] =
                        Convert.ToSingle(textEdit_Point1_Y.Text);
                    _baseView._baseView._presenter._interferToolTmp.stToolBox.f32Diagonal[5] =
                        Convert.ToSingle(textEdit_Point1_Z.Text);
                }
                else
                {
                    // Reached when no item is selected (index -1); nothing is written.
                    Logger.LogTranslatedError("保存末端监测对象失败");
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -1;
            }
        }
        #endregion

        #region 设置点函数
        /// <summary>
        /// 点0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Point0_MouseClick(object sender, MouseEventArgs e)
        {
            // GetCurPointT2F fills pos, and only on true are the first three RPosData entries
            // copied as X, Y and Z with three decimals. A false result or a null presenter chain
            // leaves the boxes unchanged. Text set this way is not validated until focus leaves
            // the box.
            MelraLia.M_RobPos pos = new MelraLia.M_RobPos();
            //GetCurPointT2F的作用是 获取当前机器人所处位置
            if (_baseView?._baseView?._presenter?.GetCurPointT2F(ref pos) == true)
            {
                textEdit_Point0_X.Text = pos.RPosData[0].ToString("0.000");
                textEdit_Point0_Y.Text = pos.RPosData[1].ToString("0.000");
                textEdit_Point0_Z.Text = pos.RPosData[2].ToString("0.000");
            }
        }

        /// <summary>
        ///点1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Point1_MouseClick(object sender, MouseEventArgs e)
        {

            MelraLia.M_RobPos pos = new MelraLia.M_RobPos();
            // In base point plus offset mode this button is disabled, so the offset row is not
            // filled from the robot position there.
            if (_baseView?._baseView?._presenter?.GetCurPointT2F(ref pos) == true)
            {
                textEdit_Point1_X.Text = pos.RPosData[0].ToString("0.000");
                textEdit_Point1_Y.Text = pos.RPosData[1].ToString("0.000");
                textEdit_Point1_Z.Text = pos.RPosData[2].ToString("0.000");
            }
        }

        /// <summary>
        /// 点2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Point2_MouseClick(object sender, MouseEventArgs e)
        {
            MelraLia.M_RobPos pos = new MelraLia.M_RobPos();
            // Rows 2 and 3 are visible, and so clickable, only in point-taking mode.
            if (_baseView?._baseView?._presenter?.GetCurPointT2F(ref pos) == true)
            {
                textEdit_Point2_X.Text = pos.RPosData[0].ToString("0.000");
                textEdit_Point2_Y.Text = pos.RPosData[1].ToString("0.000");
                textEdit_Point2_Z.Text = pos.RPosData[2].ToString("0.000");
            }
        }
        
        /// <summary>
        /// 点3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Point3_MouseClick(object sender, MouseEventArgs e)
        {
            MelraLia.M_RobPos pos = new MelraLia.M_RobPos();
            if (_baseView?._baseView?._presenter?.GetCurPointT2F(ref pos) == true)
            {
                textEdit_Point3_X.Text = pos.RPosData[0].ToString("0.000");
                textEdit_Point3_Y.Text = pos.RPosData[1].ToString("0.000");
                textEdit_Point3_Z.Text = pos.RPosData[2].ToString("0.000");
            }
        }
        #endregion
    }
}
