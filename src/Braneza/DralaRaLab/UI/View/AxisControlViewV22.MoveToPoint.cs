/*
 * Handles two groups of controls on the axis panel: the custom jog step sizes, and hold-to-move to
 * a stored point. Each step-size editor is kept non-zero while it is being edited and is rewritten
 * with three decimals when it is left; the save button sends all three values to the controller in
 * one call. For move-to-point, combPointFile chooses a point file, refreshPoints fills combPoint
 * from that file, and combMoveType chooses the motion kind. Pressing the button starts the motion
 * and releasing the button or leaving it stops the motion. The two handlers are linked by the
 * fields isMoveToPointPress and isMovePointStartSuccess.
 */
using DevExpress.XtraEditors;

using Braneza.DralaRaLab.DTO.Core;

using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;

using System.Linq;

using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

using Braneza.DralaRaLab.BLL.ControllerManager;

using Braneza.DralaRaLab.BLL.PluginManager;


using Braneza.DralaRaLab.BLL.Framework;


using Braneza.DralaRaLab.BLL.Log;

using Braneza.DralaRaLab.BLL.Common;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class AxisControlViewV22 : XtraUserControl, IAxisControlViewV22, IView, IPluginViewObserver
    {
        #region AxisCustomStep

        /// <summary>
        /// In pose-step mode (rbMoveStepU checked), the Enter key (key value 13) moves focus to
        /// labSpeed, so the editor loses focus and its Leave handler can format the value.
        /// </summary>
        private void txtPoseStepSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (rbMoveStepU.Checked && e.KeyValue == 13)
                labSpeed.Focus();
        }

        private void txtJointStepSize_EditValueChanged(object sender, EventArgs e)
        {
            TextEdit textEdit = sender as TextEdit;
            if (textEdit != null)
            {
                try
                {
                    // The null test runs first so ToString is never called on null. Examples:
                    // "abc" throws a FormatException and ends in the catch, "0" or "0.0" becomes
                    // 0.01, and "-1" passes unchanged because only zero is replaced.
                    if (textEdit.EditValue == null || textEdit.EditValue.ToString() == "" || Convert.ToDouble(textEdit.EditValue) == 0)
                    {
                        textEdit.EditValue = 0.01;//赋初值，避免系统崩溃 
                    }
                }
                catch (Exception)
                {
                    textEdit.EditValue = 0.01;
                }
            }
        }
        /// <summary>
        /// Same non-zero guard as the joint editor, applied to the position step size.
        /// </summary>
        private void txtPositionStepSize_EditValueChanged(object sender, EventArgs e)
        {
            TextEdit textEdit = sender as TextEdit;
            if (textEdit != null)
            {
                try
                {
                    if (textEdit.EditValue == null || textEdit.EditValue.ToString() == "" || Convert.ToDouble(textEdit.EditValue) == 0)
                    {
                        textEdit.EditValue = 0.01;//赋初值，避免系统崩溃 
                    }
                }
                catch (Exception)
                {
                    textEdit.EditValue = 0.01;
                }
            }
        }
        /// <summary>
        /// Same non-zero guard as the joint editor, applied to the pose step size.
        /// </summary>
        private void txtPoseStepSize_EditValueChanged(object sender, EventArgs e)
        {
            TextEdit textEdit = sender as TextEdit;
            if (textEdit != null)
            {
                try
                {
                    if (textEdit.EditValue == null || textEdit.EditValue.ToString() == "" || Convert.ToDouble(textEdit.EditValue) == 0)
                    {
                        textEdit.EditValue = 0.01;//赋初值，避免系统崩溃 
                    }
                }
                catch (Exception)
                {
                    textEdit.EditValue = 0.01;
                }
            }
        }

        /// <summary>
        /// When a modified joint step editor loses focus, its value is rewritten as a string with
        /// exactly three decimals. For example, 1.23456 becomes "1.235" and 2 becomes "2.000". An
        /// unmodified editor is left as it is.
        /// </summary>
        private void txtJointStepSize_Leave(object sender, EventArgs e)
        {
            TextEdit textEdit = sender as TextEdit;
            if (textEdit != null)
            {
                if (textEdit.IsModified)
                {
                    textEdit.EditValue = Convert.ToDouble(textEdit.EditValue).ToString("0.000");
                }
            }
        }

        /// <summary>
        /// Same three-decimal rewrite, for the position step editor.
        /// </summary>
        private void txtPositionStepSize_Leave(object sender, EventArgs e)
        {
            TextEdit textEdit = sender as TextEdit;
            if (textEdit != null)
            {
                if (textEdit.IsModified)
                {
                    textEdit.EditValue = Convert.ToDouble(textEdit.EditValue).ToString("0.000");
                }
            }
        }

        /// <summary>
        /// Same three-decimal rewrite, for the pose step editor.
        /// </summary>
        private void txtPoseStepSize_Leave(object sender, EventArgs e)
        {
            TextEdit textEdit = sender as TextEdit;
            if (textEdit != null)
            {
                if (textEdit.IsModified)
                {
                    textEdit.EditValue = Convert.ToDouble(textEdit.EditValue).ToString("0.000");
                }
            }
        }

        /// <summary>
        /// 自定义步长 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStepSizeSave_Click(object sender, EventArgs e)
        {
            var data = new MelraLia.M_MoveStepSizePara();
            data.JointSize = Convert.ToDouble(txtJointStepSize.EditValue);
            data.PositionSize = Convert.ToDouble(txtPositionStepSize.EditValue);
            data.PoseSize = Convert.ToDouble(txtPoseStepSize.EditValue);

            // The waiting form stays open while SetSizePara talks to the controller and is closed
            // afterwards, whether the call returns true or false.
            FormsManage.CreateWaitingForm(UITools.GTR("保存寸动步长参数"), UITools.GTR("正在保存，请稍候"));
            if (MelraLia.MController.GetInstance().GetMoveStep().SetSizePara(data))
            {
                // Only a successful save is logged. The logged values use two decimals, although
                // the editors show three.
                Logger.LogOperation(GetStateChangedStrs(UITools.GTR("定制寸动步长") + "{0}", string.Format("({0},{1},{2})", data.JointSize.ToString("0.00"), data.PositionSize.ToString("0.00"), data.PoseSize.ToString("0.00"))));
            }
            FormsManage.CloseWaitingForm();
        }
        #endregion

        #region 运动到点

        /// <summary>
        /// After a project opens, the point list is rebuilt for the kind of file now selected and
        /// the first point is selected. The closed and saved handlers below pass no index (-1), so
        /// nothing is selected after those refreshes. All of these handlers read
        /// Items[SelectedIndex], so combPointFile must have a selection.
        /// </summary>
        private void projectOpenedEventHandler(RcProject project)
        {
            refreshPoints(combPointFile.Properties.Items[combPointFile.SelectedIndex].ToString().ToUpper() == "JP.PTS", 0);
        }

        /// <summary>
        /// refreshPoints clears the list first, and leaves it empty when rcProject is null or
        /// reports an empty project.
        /// </summary>
        private void projectClosedEventHandler(RcProject project)
        {
            refreshPoints(combPointFile.Properties.Items[combPointFile.SelectedIndex].ToString().ToUpper() == "JP.PTS");
        }

        /// <summary>
        /// Once global position variables are saved, the list is read again so the combo shows the
        /// saved labels.
        /// </summary>
        private void globalPositionVarsSavedEventHandler(object sender, EventArgs e)
        {
            refreshPoints(combPointFile.Properties.Items[combPointFile.SelectedIndex].ToString().ToUpper() == "JP.PTS");
        }

        /// <summary>
        /// Same refresh, after global joint variables are saved.
        /// </summary>
        private void globalJPosVarsSavedEventHandler(object sender, EventArgs e)
        {
            refreshPoints(combPointFile.Properties.Items[combPointFile.SelectedIndex].ToString().ToUpper() == "JP.PTS");
        }

        /// <summary>
        /// 刷新点列表
        /// </summary>
        /// <param name="isJoint">true-操作的JP.pts, false-操作的XYZABCST.pts</param>
        /// <param name="selectedIndex">选中的下标</param>
        private void refreshPoints(bool isJoint, int selectedIndex = -1)
        {
            // All of the work is posted through SyncContext rather than run inline, so it happens
            // on that context after the caller returns. isJoint and selectedIndex are captured by
            // the lambda.
            SyncContext.Post(state =>
            {
                // The list is cleared before the project check, so a missing or empty project
                // leaves combPoint empty.
                combPoint.Properties.Items.Clear();
                combPoint.Text = string.Empty;
                if (rcProject == null || rcProject.IsProjectEmpty()) return;

                var service = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                var documentPresenters = service.GetAllDocumentPresenters();

                // For each kind of file, an open document presenter's in-memory list is used
                // before the file stored in the project, so edits that are not yet saved still
                // appear in the combo.
                if (isJoint)
                {
                    GlobalJPosVarPresenter p = null;
                    if (documentPresenters != null && documentPresenters.Length > 0)
                    {
                        // Each pass of the loop overwrites p, so p stays null when no open
                        // document is a GlobalJPosVarPresenter. Otherwise p is the first one
                        // found.
                        foreach (var o in documentPresenters)
                        {
                            p = o as GlobalJPosVarPresenter;
                            if (p != null)
                            {
                                break;
                            }
                        }
                    }

                    if (p != null)
                    {
                        var pl = p.PointList();
                        if (pl != null && pl.Count > 0)
                        {
                            // Each item reads "key value". For example, key 3 with value "pick"
                            // gives "3 pick". btnMovePoint_MouseDown later splits this text on
                            // spaces and parses the first part back into the point number.
                            combPoint.Properties.Items.AddRange(pl.Select(m => m.Key.ToString() + " " + m.Value).ToArray());
                            // selectedIndex is applied only when it lies inside the list. A value
                            // of -1, or one past the end, leaves nothing selected.
                            if (selectedIndex >= 0 && selectedIndex < pl.Count)
                                combPoint.SelectedIndex = selectedIndex;
                        }
                    }
                    else
                    {
                        // When no joint editor is open, the points come from the project's stored
                        // joint variables, shown as PointNo and LabelName.
                        var pl = rcProject.GlobalJPosVars.Read();
                        if (pl != null && pl.Count > 0)
                        {
                            combPoint.Properties.Items.AddRange(pl.Select(m => m.PointNo.ToString() + " " + m.LabelName).ToArray());
                            if (selectedIndex >= 0 && selectedIndex < pl.Count)
                                combPoint.SelectedIndex = selectedIndex;
                        }
                    }
                }
                else
                {
                    // A position presenter must also match by FileName. flag records the match
                    // because the loop leaves p holding the last presenter it cast, even when that
                    // presenter belongs to another file.
                    var fileName = combPointFile.Text;
                    var flag = false;

                    GlobalRobPosVarPresenter p = null;
                    if (documentPresenters != null && documentPresenters.Length > 0)
                    {
                        foreach (var o in documentPresenters)
                        {
                            p = o as GlobalRobPosVarPresenter;
                            if (p != null && fileName == p.FileName)
                            {
                                flag = true;
                                break;
                            }
                        }
                    }

                    if (flag)
                    {
                        var pl = p.PointList();
                        Dictionary<int, string> dicPointList = new Dictionary<int, string>();
                        if (pl != null && pl.Count > 0)
                        {
                            // Non-default files have their point list passed through UpdateLables
                            // before display. The default file's list is shown as it is.
                            if (!rcProject.GlobalPositionVars.IsDefaultFile(fileName))
                            {
                                dicPointList = rcProject.GlobalPositionVars.UpdateLables(pl);
                                combPoint.Properties.Items.AddRange(dicPointList.Select(m => m.Key.ToString() + " " + m.Value).ToArray());
                                // The bounds check uses the count of the updated dictionary,
                                // because that dictionary is the one being displayed.
                                if (selectedIndex >= 0 && selectedIndex < dicPointList.Count)
                                    combPoint.SelectedIndex = selectedIndex;
                            }
                            else
                            {
                                combPoint.Properties.Items.AddRange(pl.Select(m => m.Key.ToString() + " " + m.Value).ToArray());
                                if (selectedIndex >= 0 && selectedIndex < pl.Count)
                                    combPoint.SelectedIndex = selectedIndex;
                            }
                        }
                    }
                    else
                    {
                        // When no editor is open for this file, the points are read from the
                        // project by file name. UpdateLables is again applied only to non-default
                        // files.
                        var pl = rcProject.GlobalPositionVars.Read(fileName);
                        List<MelraLia.M_RobPosItemV22> listPL = new List<MelraLia.M_RobPosItemV22>();
                        if (pl != null && pl.Count > 0)
                        {
                            if (!rcProject.GlobalPositionVars.IsDefaultFile(fileName))
                            {
                                listPL = rcProject.GlobalPositionVars.UpdateLables(pl);
                                combPoint.Properties.Items.AddRange(listPL.Select(m => m.PointNo.ToString() + " " + m.LabelName).ToArray());
                                if (selectedIndex >= 0 && selectedIndex < listPL.Count)
                                    combPoint.SelectedIndex = selectedIndex;
                            }
                            else
                            {
                                combPoint.Properties.Items.AddRange(pl.Select(m => m.PointNo.ToString() + " " + m.LabelName).ToArray());
                                if (selectedIndex >= 0 && selectedIndex < pl.Count)
                                    combPoint.SelectedIndex = selectedIndex;
                            }
                        }
                    }
                }
            }, null);

        }

        /// <summary>
        /// Rebuilds the file list in a fixed order: the default position file, then the default
        /// joint file, then every other entry in RobPointFiles. The two defaults are skipped in the
        /// loop so neither appears twice. This method reads rcProject directly, so rcProject must
        /// be set.
        /// </summary>
        private void RefreshCmbItems()
        {
            combPointFile.Properties.Items.Clear();
            combPointFile.Properties.Items.Add(rcProject.GlobalPositionVars.DefaultFileName);
            combPointFile.Properties.Items.Add(rcProject.GlobalJPosVars.DefaultFileName);
            foreach (var g in rcProject.Data.RobPointFiles)
            {
                if (g == rcProject.GlobalPositionVars.DefaultFileName || g == rcProject.GlobalJPosVars.DefaultFileName)
                    continue;
                combPointFile.Properties.Items.Add(g);
            }
        }

        /// <summary>
        /// Posted through SyncContext. It fills the file list and selects item 0, the default
        /// position file, then builds the move-type list.
        /// </summary>
        private void moveToPointInit()
        {
            SyncContext.Post(state =>
            {

                RefreshCmbItems();

                combPointFile.SelectedItem = combPointFile.Properties.Items[0];

                // Movj and Movl are always offered. Jump and JumpL are added only when the robot
                // type is RBTYPE_DELTA_A or RBTYPE_DELTA_B. Item 0 (Movj) is selected at the end.
                combMoveType.Properties.Items.Clear();
                combMoveType.Properties.Items.Add("Movj");
                combMoveType.Properties.Items.Add("Movl");

                var mechUnitList = MelraLia.MController.GetInstance().GetMechUnitList();//获取机构单元列表

                if (MelraLia.MController.GetInstance().GetRobotType() == MelraLia.M_RBTTYPE_E.RBTYPE_DELTA_A || MelraLia.MController.GetInstance().GetRobotType() == MelraLia.M_RBTTYPE_E.RBTYPE_DELTA_B)//Delta机器人
                {
                    combMoveType.Properties.Items.Add("Jump");
                    combMoveType.Properties.Items.Add("JumpL");
                }

                combMoveType.SelectedItem = combMoveType.Properties.Items[0];
            }, null);
        }

        /// <summary>
        /// The file list is rebuilt each time before the dropdown opens, so files added to the
        /// project since the last rebuild appear.
        /// </summary>
        private void combPointFile_BeforePopup(object sender, EventArgs e)
        {
            RefreshCmbItems();
        }

        /// <summary>
        /// JP.PTS is matched without regard to case through ToUpper. It reloads the joint points
        /// with the first one selected, and hides the move type and all six Jump controls, because
        /// joint points always use JointMoveToPointStart. Any other file reloads position points
        /// and shows the move type. The Jump controls are then left to
        /// combMoveType_SelectedIndexChanged.
        /// </summary>
        private void combPointFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            var pointFile = combPointFile.Properties.Items[combPointFile.SelectedIndex].ToString();

            if (pointFile.ToUpper() == "JP.PTS")
            {
                refreshPoints(true, 0);
                // combMoveType is set to Movj before it is hidden, so it never holds a Jump type
                // while a joint file is selected.
                combMoveType.SelectedItem = "Movj";
                labMoveType.Visible = false;
                combMoveType.Visible = false;

                labJumpLH.Visible = false;
                txtJumpLH .Visible = false;
                labJumpMH.Visible = false;
                txtJumpMH.Visible = false;
                labJumpRH.Visible = false;
                txtJumpRH.Visible = false;
            }
            else
            {
                refreshPoints(false, 0);
                labMoveType.Visible = true;
                combMoveType.Visible = true;
            }
            labSpeed.Focus();
        }

        private void combPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Jump and JumpL show the three Jump labels and their text boxes, and every other type
        /// hides them. The names are compared in upper case, so "JumpL" matches "JUMPL".
        /// Items[SelectedIndex] needs a selected type.
        /// </summary>
        private void combMoveType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var moveType = combMoveType.Properties.Items[combMoveType.SelectedIndex].ToString();
            switch (moveType.ToUpper())
            {
                case "JUMP":
                case "JUMPL":
                    labJumpLH.Visible = true;
                    txtJumpLH.Visible = true;
                    labJumpMH.Visible = true;
                    txtJumpMH.Visible = true;
                    labJumpRH.Visible = true;
                    txtJumpRH.Visible = true;
                    break;
                default:
                    labJumpLH.Visible = false;
                    txtJumpLH.Visible = false;
                    labJumpMH.Visible = false;
                    txtJumpMH.Visible = false;
                    labJumpRH.Visible = false;
                    txtJumpRH.Visible = false;
                    break;
            }

            labSpeed.Focus();
        }

        // 文本框设置为空时是0
        private void txtJumpLH_Leave(object sender, EventArgs e)
        {
            // An empty or null value becomes "0", so the double.Parse calls for the Jump move
            // types receive a number. Non-empty text is left unchanged.
            var txt = sender as TextEdit;
            if(txt != null)
            {
                if (txt.EditValue == null || txt.EditValue.ToString() == "")
                    txt.EditValue = "0";               
            }
        }

        private void txtJumpMH_Leave(object sender, EventArgs e)
        {
            // Same empty-to-"0" rule, for the middle Jump box.
            var txt = sender as TextEdit;
            if (txt != null)
            {
                if (txt.EditValue == null || txt.EditValue.ToString() == "")
                    txt.EditValue = "0";
            }
        }

        private void txtJumpRH_Leave(object sender, EventArgs e)
        {
            // Same empty-to-"0" rule, for the right Jump box.
            var txt = sender as TextEdit;
            if (txt != null)
            {
                if (txt.EditValue == null || txt.EditValue.ToString() == "")
                    txt.EditValue = "0";
            }
        }

        /// <summary>
        /// This is the start half of hold-to-move. It reacts only to the left button, and only when
        /// the Motion, Tool and Wobj objects all exist and a file is selected. It reads
        /// SelectedItem without a null check, so combPointFile must have a selection.
        /// </summary>
        private void btnMovePoint_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && MelraLia.MController.GetInstance().GetMotion() != null && MelraLia.MController.GetInstance().GetTool() != null && MelraLia.MController.GetInstance().GetWobj() != null && combPointFile.SelectedItem.ToString().Trim().Length != 0
                )
            {
                if (rcProject == null) return;

                // A missing point or a disconnected controller prints a message and starts no
                // motion. A null _controller skips the connection check.
                if (combPoint.SelectedItem == null || string.IsNullOrEmpty(combPoint.SelectedItem.ToString()))
                {
                    Logger.PrintTranslatedMessage("请选择一个点");
                    return;
                }
                if (_controller != null && !_controller.IsConnected())
                {
                    Logger.PrintTranslatedMessage("控制器未连接");
                    return;
                }

                // A result of 0 blocks the start here, as it blocks the release handlers.
                if (MelraLia.MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
                {
                    Logger.PrintTranslatedWarning("【运动到点】");
                    return;
                }

                // From this point on, isMoveToPointPress is true, so a later MouseUp or MouseLeave
                // logs a release even if a check below returns early. Whether the stop is sent
                // depends on isMovePointStartSuccess.
                Logger.LogTranslatedOperation(GetBtnStateStrs("【运动到点】", BtnState.Press));

                isMoveToPointPress = true;

                var service = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                var documentPresenters = service.GetAllDocumentPresenters();

                // Every file other than JP.PTS is treated as a position file.
                if (combPointFile.SelectedItem.ToString().ToUpper() != "JP.PTS")//XYZABCST.PTS
                {
                    var fileName = combPointFile.Text;
                    GlobalRobPosVarPresenter p = null;
                    if (documentPresenters != null && documentPresenters.Length > 0)
                    {
                        // If the open editor for this file has unsaved changes, the motion is
                        // refused. The target is read from the stored project file, not from the
                        // editor's list, so the robot would otherwise go to the old coordinates.
                        foreach (var o in documentPresenters)
                        {
                            p = o as GlobalRobPosVarPresenter;
                            if (p != null && fileName == p.FileName)
                            {
                                if (p.Modified && fileName == p.FileName)
                                {
                                    Logger.PrintMessage(string.Format(UITools.GTR("请先保存{0}后再执行运动到点"), fileName));
                                    return;
                                }
                                break;
                            }
                        }
                    }                    

                    if (rcProject.GlobalPositionVars == null) return;
                    var dataList = rcProject.GlobalPositionVars.Read(fileName);
                    if (dataList == null || dataList.Count == 0) return;

                    // The combo text such as "12 pick" is split on spaces, and only the first
                    // part, the point number, is used, so a label that contains spaces still
                    // works. int.Parse throws if that first part is not an integer.
                    var tmp = combPoint.SelectedItem.ToString().Split(' ');
                    if (tmp == null || tmp.Length == 0) return;

                    var targetPoint = int.Parse(tmp[0]);
                    // The first entry with a matching PointNo is used. If there is none, the
                    // method returns without moving.
                    var data = dataList.Where(m => m.PointNo == targetPoint).FirstOrDefault();
                    if (data == null) return;

                    // Every move type passes data.Pos, the current tool id, and the current
                    // work-object id cast to M_ReferObj. The Jump types also pass the three Jump
                    // boxes through double.Parse, which throws on text that is not a number. A
                    // move type outside these four cases leaves isMovePointStartSuccess unchanged.
                    switch (combMoveType.SelectedItem.ToString().ToUpper())
                    {
                        case "MOVJ":
                            isMovePointStartSuccess = MelraLia.MController.GetInstance().GetMotion().MovjToPointStart(data.Pos, MelraLia.MController.GetInstance().GetTool().GetCurrentId(), (MelraLia.M_ReferObj)MelraLia.MController.GetInstance().GetWobj().GetCurrentId());
                            break;
                        case "MOVL":
                            isMovePointStartSuccess = MelraLia.MController.GetInstance().GetMotion().MovlToPointStart(data.Pos, MelraLia.MController.GetInstance().GetTool().GetCurrentId(), (MelraLia.M_ReferObj)MelraLia.MController.GetInstance().GetWobj().GetCurrentId());
                            break;
                        case "JUMP":
                            isMovePointStartSuccess = MelraLia.MController.GetInstance().GetMotion().JumpToPointStart(data.Pos, MelraLia.MController.GetInstance().GetTool().GetCurrentId(), (MelraLia.M_ReferObj)MelraLia.MController.GetInstance().GetWobj().GetCurrentId(), double.Parse(txtJumpLH.Text.Trim()), double.Parse(txtJumpMH.Text.Trim()), double.Parse(txtJumpRH.Text.Trim()));
                            break;
                        case "JUMPL":
                            isMovePointStartSuccess = MelraLia.MController.GetInstance().GetMotion().JumplToPointStart(data.Pos, MelraLia.MController.GetInstance().GetTool().GetCurrentId(), (MelraLia.M_ReferObj)MelraLia.MController.GetInstance().GetWobj().GetCurrentId(), double.Parse(txtJumpLH.Text.Trim()), double.Parse(txtJumpMH.Text.Trim()), double.Parse(txtJumpRH.Text.Trim()));

                            break;
                    }
                }
                else//JP.PTS
                {
                    // The joint file gets the same unsaved-changes refusal, checked on the first
                    // open joint editor.
                    GlobalJPosVarPresenter p = null;
                    if (documentPresenters != null && documentPresenters.Length > 0)
                    {
                        foreach (var o in documentPresenters)
                        {
                            p = o as GlobalJPosVarPresenter;
                            if (p != null)
                            {
                                if (p.Modified)
                                {
                                    Logger.PrintTranslatedMessage(UITools.GTR("请先保存JP.pts后再执行运动到点"));
                                    return;
                                }
                                break;
                            }
                        }
                    }

                    if (rcProject.GlobalJPosVars == null) return;
                    var dataList = rcProject.GlobalJPosVars.Read();
                    if (dataList == null || dataList.Count == 0) return;

                    var tmp = combPoint.SelectedItem.ToString().Split(' ');
                    if (tmp == null || tmp.Length == 0) return;

                    var targetPoint = int.Parse(tmp[0]);
                    var data = dataList.Where(m => m.PointNo == targetPoint).FirstOrDefault();
                    // A joint entry without a Pos is treated the same as a missing point: nothing
                    // starts.
                    if (data == null || data.Pos == null) return;

                    // Joint points ignore the move type, tool and work object. Only the stored
                    // joint position is sent.
                    isMovePointStartSuccess = MelraLia.MController.GetInstance().GetMotion().JointMoveToPointStart(data.Pos);
                }
            }
        }

        /// <summary>
        /// This is the release half. It acts only after a recorded press with the left button, and
        /// only when Motion exists. If the controller is disconnected, it returns with
        /// isMoveToPointPress still true and sends no stop.
        /// </summary>
        private void btnMovePoint_MouseUp(object sender, MouseEventArgs e)
        {
            if (!isMoveToPointPress || !e.Button.Equals(MouseButtons.Left) || MelraLia.MController.GetInstance().GetMotion() == null) return;

            if (_controller != null && !_controller.IsConnected())
            {
                Logger.PrintTranslatedMessage(UITools.GTR("控制器未连接"));
                return;
            }
            // Here a result of 0 only prints a warning. The release is still logged and the stop
            // is still sent.
            if (MelraLia.MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning(GetUseFailedStrs("【运动到点】"));
            }

            Logger.LogTranslatedOperation(GetBtnStateStrs("【运动到点】", BtnState.Release));

            // The flag is cleared before the stop. A second release event, such as MouseLeave
            // after MouseUp, then returns at the first check, so MoveToPointStop is sent only once
            // per press.
            isMoveToPointPress = false;

            // The stop is sent only when the start call reported success.
            if (!isMovePointStartSuccess) return;
            MelraLia.MController.GetInstance().GetMotion().MoveToPointStop();
        }

        /// <summary>
        /// Mirrors MouseUp for the case where the pointer leaves the button while it is held. It
        /// does not check which button was used. It logs the Break state through the
        /// non-translating Print and Log calls.
        /// </summary>
        private void btnMovePoint_MouseLeave(object sender, EventArgs e)
        {
            if (!isMoveToPointPress || MelraLia.MController.GetInstance().GetMotion() == null) return;

            if (_controller != null && !_controller.IsConnected())
            {
                Logger.PrintMessage(UITools.GTR("控制器未连接"));
                return;
            }
            if (MelraLia.MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintWarning(GetUseFailedStrs("【运动到点】"));
            }

            Logger.LogOperation(string.Format("{0}-{1}:{2}",UITools.GTR("【轴操作面板】"),UITools.GTR("【运动到点】"), UITools.BtnStateDic[BtnState.Break]));

            isMoveToPointPress = false;

            if (!isMovePointStartSuccess) return;
            MelraLia.MController.GetInstance().GetMotion().MoveToPointStop();
        }

        private void moveToPointCompletedHandler(object mMoveStatus, EventArgs nothing)
        {
        }
        #endregion
    }
}
