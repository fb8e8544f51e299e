/*
 * Drives the zero-point repair calibration screen. It lists the calibration methods and shows a
 * table of taught points along with the joint and Cartesian pose of the focused point. From there
 * the user can capture the current robot position into a point, ask the presenter to calculate a
 * result, and write that result to the controller. ZeroPointRepairPresenter owns every DataTable
 * bound to the grids and does all controller work, while this control binds the tables and shows
 * the outcome. Three flags track the state: points changed, calculation done, and result applied.
 * They decide whether Apply proceeds and which prompts Back shows. UpdateView must be called on
 * each entry, and the constructor must run on the UI thread.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MelraLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Keeps the parent view for navigation and the presenter for data; both come through the
    /// constructor and are dereferenced directly, so they must not be null.
    /// </summary>
    public class ZeroPointRepairCalibrationView : DevExpress.XtraEditors.XtraUserControl
    {
        /// va索引
        int _currentViewIndex = 0;
        /// 零点修复总体View
        ZeroPointRepairView _baseView = null;
        /// 零点修复Presenter
        ZeroPointRepairPresenter _presenter = null;
        /// 跨线程
        SynchronizationContext _syncContext = null;
        /// <summary>
        /// Recomputed from the combo's current text on every read, so callers get the method shown
        /// at that moment, not the one shown when the view was opened.
        /// </summary>
        public MZeroPointRepairCalibMethod CalibMethod
        {
            get
            {
                // Falls back to P8_POINT_METHOD when no method name matches the combo text. If several names
                // matched, the last one in enum order would win.
                MZeroPointRepairCalibMethod repairCalibMethod = MZeroPointRepairCalibMethod.P8_POINT_METHOD;
                foreach (MZeroPointRepairCalibMethod item in Enum.GetValues(typeof(MZeroPointRepairCalibMethod)))
                {
                    // The combo holds display names, not enum values, so the method is found by
                    // comparing each name from CalibMethodNameSearch with the shown text.
                    if (_presenter.MZeroPointRepair.CalibMethodNameSearch(item).Equals(combCalibMethod.Text))
                        repairCalibMethod = item;
                }
                return repairCalibMethod;
            }
        }

        #region control
        /// 整体布局
        public InoTableLayoutPanel panelCalib;
        /// 标定结果表格
        public InoGroupControl groupCalibResult;
        /// 标定点表格
        public InoGroupControl groupCalibPoints;
        /// 标定点Grid
        public InoTableLayoutPanel inoTableLayoutPanel7;
        /// 标定点Grid移动按钮
        public InoSimpleButton btnCalibPoint;
        /// 标定点Grid
        public RenroRix gridPoints;
        /// 标定点Grid
        public GridView gridViewPoints;
        /// 标定方法文字
        public InoLabelControl labelCalibMethod;
        /// 标定方法下拉框
        public InoComboBoxEdit combCalibMethod;
        /// 返回按钮
        public InoSimpleButton btnCalibCancel;
        /// 标定计算按钮
        public InoSimpleButton btnCalibResultCount;
        /// 标定点的位姿
        public JPosBodyLabel jPosBodyLabel;
        /// 标定点文字
        public InoLabelControl inoLabelControl2;
        /// 误差文字
        public InoLabelControl inoLabelControl1;
        /// 误差平均文字
        public InoLabelControl inoLabelErrAve;
        /// 误差最大文字
        public InoLabelControl inoLabelErrMax;
        /// 绝对零点Grid
        public RenroRix gridAbsZero;
        /// 绝对零点Grid
        public GridView gridViewAbsZero;
        /// 零点修复值变化温度谐波分量Grid
        public RenroRix gridZeroPointChange;
        /// 零点修复值变化温度谐波分量Grid
        public GridView gridViewZeroPointChange;
        /// 写入控制器按钮
        public InoSimpleButton btnCalibApply;
        /// 标定方法布局
        private DevExpress.XtraEditors.PanelControl panelCalibMethod;
        /// 标定5点布局
        private DevExpress.XtraEditors.PanelControl panelPoints;
        /// 标定结果布局
        private DevExpress.XtraEditors.PanelControl panelCalibResult;
        /// 算出误差结果
        public InoLabelControl labelErrAve;
        /// 算出误差结果
        public InoLabelControl labelErrMax;
        /// 标定结果说明文字
        private System.Windows.Forms.RichTextBox richTextResult;
        /// 误差文字
        public InoLabelControl labelErr;
        /// <summary>
        /// Caption placed before labelErr in the first row of the error table.
        /// </summary>
        public InoLabelControl inoLabelControl3;
        /// <summary>
        /// Holds the point grid, the two pose labels and the capture and calculate buttons.
        /// </summary>
        private InoTableLayoutPanel inoTableLayoutPanel2;
        /// <summary>
        /// Holds the method label, the method combo and the Back button in one row.
        /// </summary>
        private InoTableLayoutPanel inoTableLayoutPanel1;
        /// <summary>
        /// Holds the three error captions in column 0 and their values in column 1.
        /// </summary>
        private InoTableLayoutPanel inoTableLayoutPanel3;
        /// <summary>
        /// Holds the three result grids with their captions, the remark text and the apply button.
        /// </summary>
        private InoTableLayoutPanel inoTableLayoutPanel4;
        /// <summary>
        /// Caption above gridToolPara.
        /// </summary>
        public InoLabelControl inoLabelControl4;
        /// 标定后的工具参数Grid
        public RenroRix gridToolPara;
        /// 标定后的工具参数Grid
        public GridView gridViewToolPara;
        /// <summary>
        /// Shows the Cartesian pose of the focused point; written only through RobPosBody.
        /// </summary>
        private RPosBodyLabel rPosBodyLabel;
        /// <summary>
        /// Stacks the error table above the result grids inside groupCalibResult.
        /// </summary>
        private InoTableLayoutPanel inoTableLayoutPanel5;
        #endregion
        /// 是否成功获取零点修复标定数据
        private bool _isExistCalibData = false;
        /// 标定点数据是否成功计算
        private bool _isCalibPointDataModified = false;
        /// 是否成功计算出标定结果
        private bool _isCalibSucess = false;
        /// 是否成功写入控制器标定结果
        private bool _isCalibResultApply = true;
        /// <summary>
        /// 关节位置
        /// </summary>
        public MelraLia.M_ZeroPointRepairPosData JPosBody
        {
            // Write-only; only the f64JPos joint values of the assigned data reach the label. Like
            // every control write, it must run on the UI thread.
            set
            {
                UITools.SetJPosLabelData(jPosBodyLabel, value.f64JPos);
            }
        }
        /// <summary>
        /// 笛卡尔位置
        /// </summary>
        public MelraLia.M_RobPos RobPosBody
        {
            // Write-only; the whole Cartesian pose is handed to the label helper.
            set
            {
                UITools.SetRPosLabelData(rPosBodyLabel, value);
            }
        }

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent adds no combo items, so SelectedIndexChanged, which needs
        /// _presenter, cannot fire before the presenter is stored below.
        /// </summary>
        public ZeroPointRepairCalibrationView(ZeroPointRepairView baseView, ZeroPointRepairPresenter presenter)
        {
            InitializeComponent();

            this._baseView = baseView;
            this._presenter = presenter;
            // Captured here so that work started on a background task can post back to this
            // thread. The view must therefore be constructed on the UI thread.
            this._syncContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// 更新对应的View
        /// </summary>
        /// <param name="viewIndex"></param>
        public void UpdateView(int viewIndex)
        {
            // Remembered so that BackZeroRepairHomePage can switch to the view just before this
            // one.
            this._currentViewIndex = viewIndex;
            // The presenter reloads the stored points first. Its success flag decides, in
            // setCalibControlsShow, how the point table is built.
            this._isExistCalibData = this._presenter.RefreshCalibratePoints(); //获取最新的数据
            this.setCalibControlsShow();
            // Grid settings and the format loops run after setCalibControlsShow has bound the
            // tables, so they act on the columns of the bound data.
            UIHelper.GridviewSettingForCalib(gridViewPoints);
            UIHelper.GridviewSettingZeroPointRepair(gridViewAbsZero);
            // Column 0 keeps its own format; only the value columns from index 1 on get
            // whole-number display.
            for (int i = 1; i < gridViewAbsZero.Columns.Count; i++)
            {
                // Whole-number display rounds, so a stored value of 12345.6 is shown as 12346.
                this.gridViewAbsZero.Columns[i].DisplayFormat.FormatType = FormatType.Numeric;
                this.gridViewAbsZero.Columns[i].DisplayFormat.FormatString = "0";
            }
            UIHelper.GridviewSettingZeroPointRepair(gridViewZeroPointChange);
            // Zero point changes and tool parameters are shown with three decimals, unlike the
            // whole-number absolute zeros.
            for (int i = 1; i < gridViewZeroPointChange.Columns.Count; i++)
            {
                // Three decimals, so 0.12345 is shown as 0.123.
                this.gridViewZeroPointChange.Columns[i].DisplayFormat.FormatType = FormatType.Numeric;
                this.gridViewZeroPointChange.Columns[i].DisplayFormat.FormatString = "0.000";
            }
            UIHelper.GridviewSettingZeroPointRepair(gridViewToolPara);
            for (int i = 1; i < gridViewToolPara.Columns.Count; i++)
            {
                this.gridViewToolPara.Columns[i].DisplayFormat.FormatType = FormatType.Numeric;
                this.gridViewToolPara.Columns[i].DisplayFormat.FormatString = "0.000";
            }
            // The texts are cleared on every entry so that errors and remarks from an earlier
            // visit are not shown. The three state flags are not reset here.
            this.richTextResult.Text = string.Empty;
            this.labelErr.Text = string.Empty;
            this.labelErrAve.Text = string.Empty;
            this.labelErrMax.Text = string.Empty;
            // The remark box is display-only and is filled by UpdateCalibResultRemark.
            this.richTextResult.ReadOnly = true;
            this.richTextResult.ScrollBars = RichTextBoxScrollBars.None;
        }

        /// <summary>
        /// 设置界面各个控件的显示内容
        /// </summary>
        private void setCalibControlsShow()
        {
            // Cleared first so repeated UpdateView calls do not add the method names a second
            // time.
            combCalibMethod.Properties.Items.Clear();
            // Enum order sets the combo order, so item 0 is the first value other than
            // P15_POINT_METHOD.
            foreach (MZeroPointRepairCalibMethod item in Enum.GetValues(typeof(MZeroPointRepairCalibMethod)))
            {
                // P15_POINT_METHOD is never offered in the list, so a user cannot choose it from here.
                if (item == MZeroPointRepairCalibMethod.P15_POINT_METHOD)
                {
                    continue;
                }
                // Items are display strings, and CalibMethod maps the chosen text back to an enum
                // value with this same lookup.
                string methodName = _presenter.MZeroPointRepair.CalibMethodNameSearch(item);
                combCalibMethod.Properties.Items.Add(methodName);
            }
            // With no items nothing is selected, and this step raises no SelectedIndexChanged.
            if (combCalibMethod.Properties.Items.Count > 0)
            {
                // Selecting the first item raises SelectedIndexChanged, so the presenter's
                // method-change handling runs during every refresh.
                combCalibMethod.SelectedItem = combCalibMethod.Properties.Items[0];
            }
            // The point table has to be built before it is bound on the next line.
            _presenter.SetCalibPointsDt(this._isExistCalibData);
            gridPoints.DataSource = _presenter.CalibPointsDt;
            // The pose labels show the stored pose of whichever row the grid focuses after
            // binding. If the table is empty, the labels keep their old text.
            DataRow row = gridViewPoints.GetFocusedDataRow();
            if (row != null)
            {
                // The presenter's Tag column carries the point object for each row, and its two
                // stored poses feed the labels.
                ZeroPointCalibMidPoints zeroPointCalibMidPoints = (ZeroPointCalibMidPoints)row[ZeroPointRepairPresenter.Tag];
                this.JPosBody = zeroPointCalibMidPoints.m_ZeroPointRepairPosData;
                this.RobPosBody = zeroPointCalibMidPoints.m_RobPos;
            }
            // Binding an empty result makes the three result grids start blank on every visit.
            _presenter.SetCalibResultDt(new M_ZeroPointRepairCalibResult());
            // Bound after SetCalibResultDt, so the grids pick up whatever tables that call left in
            // the presenter's properties.
            gridAbsZero.DataSource = _presenter.CalibAbsZeroPointDt;
            gridZeroPointChange.DataSource = _presenter.CalibZeroPointChangeDt;
            this.gridToolPara.DataSource = _presenter.CalibToolParamDt;
        }

        /// <summary>
        /// 根据标定的结果，更新备注显示内容
        /// </summary>
        /// <param name="isSuccess"></param>
        internal void UpdateCalibResultRemark(bool isSuccess)
        {
            // Any false value shows the failure text. Each text is two translated lines joined by
            // Environment.NewLine, so the wording depends on what DTOTools.GTR returns.
            if (isSuccess)
            {
                //更新备注为标定成功
                this.richTextResult.Text = $"{DTOTools.GTR("标定成功！")}{Environment.NewLine}{DTOTools.GTR("请将标定后的零点应用于控制器，验证实际的标定精度是否满足需求，若不满足，请重新标定。")}";
            }
            else
            {
                //更新备注为标定失败
                this.richTextResult.Text = $"{DTOTools.GTR("标定失败！")}{Environment.NewLine}{DTOTools.GTR("标定误差较大，建议重新标定标定，取点时两个点位姿态相差尽量大，对点时尽量准确。")}";
            }
        }

        /// <summary>
        /// 标定方法中选择结果变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combCalibMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid is rebound after the presenter handles the method change, so it shows the
            // point table for the new method.
            _presenter.CalibMethodChanged();
            gridPoints.DataSource = _presenter.CalibPointsDt;
        }

        /// <summary>
        /// 采集当前位置作为选中的标定点，稍后焦点移动到下一个标定点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibPoint_Click(object sender, EventArgs e)
        {
            // Exceptions from the presenter or the labels are logged and reported here instead of
            // leaving the click handler. If the throw comes before the flag line, the flag is not
            // set.
            try
            {
                // Empty holders that GetCurJPos fills through ref.
                M_ZeroPointRepairPosData zeroPointRepairPosData = new M_ZeroPointRepairPosData();
                M_RobPos rPos = new M_RobPos();
                // The display, the focus move and the modified flag change only when the presenter
                // reads a position. A false return leaves everything as it was.
                if (_presenter.GetCurJPos(ref zeroPointRepairPosData, ref rPos))
                {
                    this.JPosBody = zeroPointRepairPosData;
                    this.RobPosBody = rPos;
                    // The one-second wait runs off the UI thread so the window stays responsive.
                    // The focus change itself is marshalled back in GridViewNextFocus.
                    int focusedRowHandle = this.gridViewPoints.FocusedRowHandle;
                    // The handle is captured before the task starts. GridViewNextFocus compares it
                    // with the focus after the wait, so a row the user focused in the meantime is
                    // not overridden.
                    Task.Run(() => this.GridViewNextFocus(focusedRowHandle));
                    // Once this flag is set, leaving the screen asks for confirmation until a
                    // calculation succeeds.
                    _isCalibPointDataModified = true;
                }
            }
            catch (Exception ex)
            {
                // Full exception text goes to the log; the user output gets only the message.
                Logger.LogError(ex.ToString());
                Logger.PrintError($"{DTOTools.GTR("零点修复标定取点异常：")}{ex.Message}");
            }
        }
        /// <summary>
        /// Waits one second, then moves the focus to the row after rowHandle on the UI thread and
        /// shows that row's stored pose.
        /// </summary>
        private void GridViewNextFocus(int rowHandle)
        {
            // Runs on a pool thread and touches no control before Post, so only that thread is
            // blocked.
            Thread.Sleep(1000);
            // Post queues the lambda on the context captured in the constructor and returns at
            // once.
            _syncContext.Post((state) =>
            {
                // Example: capture on row 2, then the user clicks row 4 within the second; 4
                // differs from 2, so the focus stays on row 4.
                if (this.gridViewPoints.FocusedRowHandle != rowHandle) return;
                // On the last row, rowHandle + 1 points past the data. The focused row then yields
                // no DataRow and the method returns without changing the labels.
                this.gridViewPoints.FocusedRowHandle = rowHandle + 1;
                DataRow row = this.gridViewPoints.GetFocusedDataRow();
                if (row == null) return;
                object obj = row[ZeroPointRepairPresenter.Tag];
                if (obj == null) return;
                ZeroPointCalibMidPoints zeroPointCalibMidPoints = (ZeroPointCalibMidPoints)obj;
                this.JPosBody = zeroPointCalibMidPoints.m_ZeroPointRepairPosData;
                this.RobPosBody = zeroPointCalibMidPoints.m_RobPos;
            }, null);
        }

        /// <summary>
        /// 计算标定结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibResultCount_Click(object sender, EventArgs e)
        {
            // If CalculateCalibResult throws or returns false, every flag, grid and label keeps
            // its previous value.
            try
            {
                // Filled by the presenter through ref; f64Err, f64ErrAve and f64ErrMax are read
                // from it below.
                M_ZeroPointRepairCalibResult zeroPointRepairCalibResult = new M_ZeroPointRepairCalibResult();
                if (!_presenter.CalculateCalibResult(ref zeroPointRepairCalibResult))
                {
                    return;
                }
                _isCalibPointDataModified = false; //标定计算成功后，可修改的中间点数据标志位重置为初始值
                // Only the absolute zero grid is rebound here. The change and tool parameter grids
                // keep the tables bound in setCalibControlsShow.
                gridAbsZero.DataSource = _presenter.CalibAbsZeroPointDt;
                // The error array is printed with count - 1 entries: 7 for the offered methods and
                // 14 for P15_POINT_METHOD. For example, count 8 prints f64Err[0] to f64Err[6] as "[e0, e1,
                // ..., e6]". f64Err must hold at least that many values.
                int count = 8;
                // CalibMethod is read from the combo text at this point, so the count follows the
                // method shown now.
                if (this.CalibMethod == MZeroPointRepairCalibMethod.P15_POINT_METHOD)
                {
                    count = 15;
                }
                string str = "[";
                for (int i = 0; i < count - 1; i++)
                {
                    // Each entry uses three decimals, so 0.1234 prints as 0.123.
                    str += zeroPointRepairCalibResult.f64Err[i].ToString("0.000");
                    // No separator is added after the last printed entry, at index count - 2.
                    if (i == count - 2)
                        continue;
                    str += ", ";
                }
                str += "]";
                labelErr.Text = str;
                // Average and maximum use the same three-decimal format as the list.
                labelErrAve.Text = zeroPointRepairCalibResult.f64ErrAve.ToString("0.000");
                labelErrMax.Text = zeroPointRepairCalibResult.f64ErrMax.ToString("0.000");
                // These two flags unlock the apply button and make a later Back ask before the
                // result is discarded.
                this._isCalibSucess = true;
                this._isCalibResultApply = false;
            }
            catch (Exception ex)
            {
                // An exception here leaves _isCalibSucess as it was, so an earlier successful
                // calculation can still be applied.
                Logger.LogError(ex.ToString());
                Logger.PrintError($"{DTOTools.GTR("零点修复标定计算异常：")}{ex.Message}");
            }
        }

        /// <summary>
        /// 将标定的结果写入到控制器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Applying is only allowed after a successful calculation that has not yet been
                // written.
                if (!this._isCalibSucess)
                {
                    // Warns and stops before anything is sent to the controller.
                    CommFunClass.ShowDialogWarning(DTOTools.GTR("未成功完成标定计算，请先完成标定"), MessageBoxIcon.Warning);
                    return;
                }
                // If the write fails, the flags stay as they are, so the user can retry or be
                // warned on Back.
                if (!_presenter.CalibResultApply())
                {
                    return;
                }
                this._isCalibResultApply = true; //标定结果写入控制器成功后，标定结果标志位重置为初始值
                this._isCalibSucess = false; //标定结果已经应用后，标定计算结果为失败，避免再次应用结果

                Logger.PrintMessage(DTOTools.GTR("零点值写入控制器成功！"));
                // Navigates directly, without the confirmation prompts that btnCalibCancel_Click
                // shows.
                this.BackZeroRepairHomePage();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
                Logger.PrintError(DTOTools.GTR("零点值写入控制器异常：") + ex.Message);
            }
        }

        /// <summary>
        /// 返回到上一个界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibCancel_Click(object sender, EventArgs e)
        {
            // Unsaved points are asked about first, then an unapplied result. Answering No to
            // either prompt keeps the user on this screen.
            if (this._isCalibPointDataModified)
            {
                // ShowDialogYesNo waits for an answer. Only No stays on the screen; any other
                // result continues.
                DialogResult result = CommFunClass.ShowDialogYesNo(DTOTools.GTR("未完成标定，此时返回标定示教点数据将不保存，是否继续？"), MessageBoxIcon.Asterisk);
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            // Checked after the point prompt, so a user with both unsaved points and an unapplied
            // result answers two prompts in turn.
            if (!this._isCalibResultApply)
            {
                DialogResult result = CommFunClass.ShowDialogYesNo(DTOTools.GTR("标定结果未应用，此时返回标定结果将不保存，是否继续？"), MessageBoxIcon.Asterisk);
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            // Once the user confirms leaving, all three flags return to their initial state so the
            // next visit starts clean.
            this._isCalibPointDataModified = false; //放弃计算时，中间点数据被修改标志位重置为初始值
            this._isCalibResultApply = true; //标定结果标志位重置为初始值
            this._isCalibSucess = false; //重置为计算结果失败状态

            BackZeroRepairHomePage();
        }

        /// <summary>
        /// 点击返回暴露给外部的接口
        /// </summary>
        public void BackZeroRepairHomePage()
        {
            // Goes back to the view one index before this one. This relies on the parent placing
            // the home page directly before the calibration view.
            int viewIndex = this._currentViewIndex - 1;
            // Example: after UpdateView(2), Back switches the parent to view 1.
            this._baseView.SwitchView(viewIndex);
        }

        private void gridViewPoints_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Uses the focused row rather than the event's row handle. A click has already moved
            // the focus by the time this runs.
            DataRow row = gridViewPoints.GetFocusedDataRow();
            if (row == null) return;
            // Same lookup as in setCalibControlsShow: the Tag column's object provides both poses.
            ZeroPointCalibMidPoints zeroPointCalibMidPoints = (ZeroPointCalibMidPoints)row[ZeroPointRepairPresenter.Tag];
            this.JPosBody = zeroPointCalibMidPoints.m_ZeroPointRepairPosData;
            this.RobPosBody = zeroPointCalibMidPoints.m_RobPos;
        }

        private void gridViewPoints_RowStyle(object sender, RowStyleEventArgs e)
        {
            // sender is the view raising RowStyle, which is gridViewPoints, the only view wired to
            // this handler.
            GridView view = sender as GridView;
            // A selected row gets white text on blue. HighPriority lets this colouring take
            // precedence over the grid's own appearance settings.
            if (view.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);//设置字体颜色
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 140, 207);//设置背景颜色
                e.HighPriority = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose (disposing true); the base class
            // then releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCalib = new SyvaTia.Business.InoTableLayoutPanel();
            this.groupCalibResult = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel5 = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoTableLayoutPanel4 = new SyvaTia.Business.InoTableLayoutPanel();
            this.btnCalibApply = new SyvaTia.Business.InoSimpleButton();
            this.gridAbsZero = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewAbsZero = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridZeroPointChange = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewZeroPointChange = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.inoLabelControl1 = new SyvaTia.Business.InoLabelControl();
            this.richTextResult = new System.Windows.Forms.RichTextBox();
            this.inoLabelControl4 = new SyvaTia.Business.InoLabelControl();
            this.gridToolPara = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewToolPara = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.inoLabelControl2 = new SyvaTia.Business.InoLabelControl();
            this.inoTableLayoutPanel3 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelErrMax = new SyvaTia.Business.InoLabelControl();
            this.labelErrAve = new SyvaTia.Business.InoLabelControl();
            this.inoLabelErrMax = new SyvaTia.Business.InoLabelControl();
            this.labelErr = new SyvaTia.Business.InoLabelControl();
            this.inoLabelControl3 = new SyvaTia.Business.InoLabelControl();
            this.inoLabelErrAve = new SyvaTia.Business.InoLabelControl();
            this.groupCalibPoints = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.gridPoints = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewPoints = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnCalibResultCount = new SyvaTia.Business.InoSimpleButton();
            this.btnCalibPoint = new SyvaTia.Business.InoSimpleButton();
            this.jPosBodyLabel = new Braneza.DralaRaLab.UI.View.JPosBodyLabel();
            this.rPosBodyLabel = new Braneza.DralaRaLab.UI.View.RPosBodyLabel();
            this.inoTableLayoutPanel7 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelCalibMethod = new SyvaTia.Business.InoLabelControl();
            this.combCalibMethod = new SyvaTia.Business.InoComboBoxEdit();
            this.btnCalibCancel = new SyvaTia.Business.InoSimpleButton();
            this.panelCalibMethod = new DevExpress.XtraEditors.PanelControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.panelPoints = new DevExpress.XtraEditors.PanelControl();
            this.panelCalibResult = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupCalibResult)).BeginInit();
            this.groupCalibResult.SuspendLayout();
            this.inoTableLayoutPanel5.SuspendLayout();
            this.inoTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAbsZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAbsZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridZeroPointChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewZeroPointChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridToolPara)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewToolPara)).BeginInit();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCalibPoints)).BeginInit();
            this.groupCalibPoints.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combCalibMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCalibMethod)).BeginInit();
            this.panelCalibMethod.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPoints)).BeginInit();
            this.panelPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelCalibResult)).BeginInit();
            this.panelCalibResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCalib
            // 
            this.panelCalib.AutoSize = true;
            this.panelCalib.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCalib.ColumnCount = 5;
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCalib.Location = new System.Drawing.Point(215, 101);
            this.panelCalib.Margin = new System.Windows.Forms.Padding(0);
            this.panelCalib.Name = "panelCalib";
            this.panelCalib.RowCount = 9;
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.Size = new System.Drawing.Size(0, 0);
            this.panelCalib.TabIndex = 100;
            // 
            // groupCalibResult
            // 
            this.groupCalibResult.AutoSize = true;
            this.groupCalibResult.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupCalibResult.Controls.Add(this.inoTableLayoutPanel5);
            this.groupCalibResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCalibResult.Location = new System.Drawing.Point(2, 2);
            this.groupCalibResult.Margin = new System.Windows.Forms.Padding(5);
            this.groupCalibResult.Name = "groupCalibResult";
            this.groupCalibResult.Padding = new System.Windows.Forms.Padding(5);
            this.groupCalibResult.Size = new System.Drawing.Size(941, 309);
            this.groupCalibResult.TabIndex = 1;
            this.groupCalibResult.Text = UITools.GTR("标定结果");
            // 
            // inoTableLayoutPanel5
            // 
            this.inoTableLayoutPanel5.AutoScroll = true;
            this.inoTableLayoutPanel5.AutoSize = true;
            this.inoTableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel5.ColumnCount = 2;
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.Controls.Add(this.inoTableLayoutPanel4, 0, 1);
            this.inoTableLayoutPanel5.Controls.Add(this.inoTableLayoutPanel3, 0, 0);
            this.inoTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel5.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel5.Name = "inoTableLayoutPanel5";
            this.inoTableLayoutPanel5.RowCount = 3;
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.Size = new System.Drawing.Size(927, 274);
            this.inoTableLayoutPanel5.TabIndex = 113;
            // 
            // inoTableLayoutPanel4
            // 
            this.inoTableLayoutPanel4.AutoSize = true;
            this.inoTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel4.ColumnCount = 8;
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.Controls.Add(this.btnCalibApply, 6, 2);
            this.inoTableLayoutPanel4.Controls.Add(this.gridAbsZero, 0, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.gridZeroPointChange, 2, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.inoLabelControl1, 2, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.richTextResult, 6, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.inoLabelControl4, 4, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.gridToolPara, 4, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.inoLabelControl2, 0, 0);
            this.inoTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel4.Location = new System.Drawing.Point(0, 82);
            this.inoTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel4.Name = "inoTableLayoutPanel4";
            this.inoTableLayoutPanel4.RowCount = 4;
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.Size = new System.Drawing.Size(927, 192);
            this.inoTableLayoutPanel4.TabIndex = 113;
            // 
            // btnCalibApply
            // 
            this.btnCalibApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCalibApply.AutoSize = true;
            this.btnCalibApply.Location = new System.Drawing.Point(728, 162);
            this.btnCalibApply.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalibApply.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalibApply.Name = "btnCalibApply";
            this.btnCalibApply.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnCalibApply.Size = new System.Drawing.Size(109, 25);
            this.btnCalibApply.TabIndex = 0;
            this.btnCalibApply.Text = UITools.GTR("零点写入控制器");
            this.btnCalibApply.Click += new System.EventHandler(this.btnCalibApply_Click);
            // 
            // gridAbsZero
            // 
            this.gridAbsZero.Location = new System.Drawing.Point(5, 29);
            this.gridAbsZero.MainView = this.gridViewAbsZero;
            this.gridAbsZero.Margin = new System.Windows.Forms.Padding(5);
            this.gridAbsZero.Name = "gridAbsZero";
            this.gridAbsZero.OffsetRowHeightBeacuseOfUIDelegate = 0;
            this.inoTableLayoutPanel4.SetRowSpan(this.gridAbsZero, 2);
            this.gridAbsZero.Size = new System.Drawing.Size(233, 157);
            this.gridAbsZero.TabIndex = 102;
            this.gridAbsZero.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAbsZero});
            // 
            // gridViewAbsZero
            // 
            this.gridViewAbsZero.GridControl = this.gridAbsZero;
            this.gridViewAbsZero.Name = "gridViewAbsZero";
            this.gridViewAbsZero.OptionsCustomization.AllowSort = false;
            this.gridViewAbsZero.OptionsView.ShowGroupPanel = false;
            this.gridViewAbsZero.OptionsView.ShowIndicator = false;
            // 
            // gridZeroPointChange
            // 
            this.gridZeroPointChange.Location = new System.Drawing.Point(268, 29);
            this.gridZeroPointChange.MainView = this.gridViewZeroPointChange;
            this.gridZeroPointChange.Margin = new System.Windows.Forms.Padding(5);
            this.gridZeroPointChange.Name = "gridZeroPointChange";
            this.gridZeroPointChange.OffsetRowHeightBeacuseOfUIDelegate = 0;
            this.inoTableLayoutPanel4.SetRowSpan(this.gridZeroPointChange, 2);
            this.gridZeroPointChange.Size = new System.Drawing.Size(200, 158);
            this.gridZeroPointChange.TabIndex = 105;
            this.gridZeroPointChange.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewZeroPointChange});
            // 
            // gridViewZeroPointChange
            // 
            this.gridViewZeroPointChange.GridControl = this.gridZeroPointChange;
            this.gridViewZeroPointChange.Name = "gridViewZeroPointChange";
            this.gridViewZeroPointChange.OptionsCustomization.AllowSort = false;
            this.gridViewZeroPointChange.OptionsView.ShowGroupPanel = false;
            this.gridViewZeroPointChange.OptionsView.ShowIndicator = false;
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoLabelControl1.Appearance.Options.UseFont = true;
            this.inoLabelControl1.Location = new System.Drawing.Point(273, 5);
            this.inoLabelControl1.Margin = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new System.Drawing.Size(78, 14);
            this.inoLabelControl1.TabIndex = 99;
            this.inoLabelControl1.Text = UITools.GTR("零点角度变化");
            this.inoLabelControl1.UseMnemonic = false;
            // 
            // richTextResult
            // 
            this.richTextResult.BackColor = System.Drawing.Color.White;
            this.richTextResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextResult.Location = new System.Drawing.Point(728, 29);
            this.richTextResult.Margin = new System.Windows.Forms.Padding(5);
            this.richTextResult.Name = "richTextResult";
            this.richTextResult.Size = new System.Drawing.Size(194, 110);
            this.richTextResult.TabIndex = 114;
            this.richTextResult.Text = UITools.GTR("");
            // 
            // inoLabelControl4
            // 
            this.inoLabelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoLabelControl4.Appearance.Options.UseFont = true;
            this.inoLabelControl4.Location = new System.Drawing.Point(503, 5);
            this.inoLabelControl4.Margin = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.inoLabelControl4.Name = "inoLabelControl4";
            this.inoLabelControl4.Size = new System.Drawing.Size(91, 14);
            this.inoLabelControl4.TabIndex = 115;
            this.inoLabelControl4.Text = UITools.GTR("标定后工具参数");
            this.inoLabelControl4.UseMnemonic = false;
            // 
            // gridToolPara
            // 
            this.gridToolPara.Location = new System.Drawing.Point(498, 29);
            this.gridToolPara.MainView = this.gridViewToolPara;
            this.gridToolPara.Margin = new System.Windows.Forms.Padding(5);
            this.gridToolPara.Name = "gridToolPara";
            this.gridToolPara.OffsetRowHeightBeacuseOfUIDelegate = 0;
            this.inoTableLayoutPanel4.SetRowSpan(this.gridToolPara, 2);
            this.gridToolPara.Size = new System.Drawing.Size(200, 157);
            this.gridToolPara.TabIndex = 116;
            this.gridToolPara.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewToolPara});
            // 
            // gridViewToolPara
            // 
            this.gridViewToolPara.GridControl = this.gridToolPara;
            this.gridViewToolPara.Name = "gridViewToolPara";
            this.gridViewToolPara.OptionsCustomization.AllowSort = false;
            this.gridViewToolPara.OptionsView.ShowGroupPanel = false;
            this.gridViewToolPara.OptionsView.ShowIndicator = false;
            // 
            // inoLabelControl2
            // 
            this.inoLabelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoLabelControl2.Appearance.Options.UseFont = true;
            this.inoLabelControl2.Location = new System.Drawing.Point(10, 5);
            this.inoLabelControl2.Margin = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.inoLabelControl2.Name = "inoLabelControl2";
            this.inoLabelControl2.Size = new System.Drawing.Size(52, 14);
            this.inoLabelControl2.TabIndex = 100;
            this.inoLabelControl2.Text = UITools.GTR("绝对零点");
            this.inoLabelControl2.UseMnemonic = false;
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 3;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.labelErrMax, 1, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.labelErrAve, 1, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.inoLabelErrMax, 0, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.labelErr, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.inoLabelControl3, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.inoLabelErrAve, 0, 1);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 4;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(917, 72);
            this.inoTableLayoutPanel3.TabIndex = 117;
            // 
            // labelErrMax
            // 
            this.labelErrMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelErrMax.Location = new System.Drawing.Point(110, 53);
            this.labelErrMax.Margin = new System.Windows.Forms.Padding(5);
            this.labelErrMax.Name = "labelErrMax";
            this.labelErrMax.Size = new System.Drawing.Size(7, 14);
            this.labelErrMax.TabIndex = 113;
            this.labelErrMax.Text = UITools.GTR("0");
            this.labelErrMax.UseMnemonic = false;
            // 
            // labelErrAve
            // 
            this.labelErrAve.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelErrAve.Location = new System.Drawing.Point(110, 29);
            this.labelErrAve.Margin = new System.Windows.Forms.Padding(5);
            this.labelErrAve.Name = "labelErrAve";
            this.labelErrAve.Size = new System.Drawing.Size(7, 14);
            this.labelErrAve.TabIndex = 112;
            this.labelErrAve.Text = UITools.GTR("0");
            this.labelErrAve.UseMnemonic = false;
            // 
            // inoLabelErrMax
            // 
            this.inoLabelErrMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelErrMax.Location = new System.Drawing.Point(10, 53);
            this.inoLabelErrMax.Margin = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.inoLabelErrMax.Name = "inoLabelErrMax";
            this.inoLabelErrMax.Size = new System.Drawing.Size(90, 14);
            this.inoLabelErrMax.TabIndex = 110;
            this.inoLabelErrMax.Text = UITools.GTR("最大误差(mm)：");
            this.inoLabelErrMax.UseMnemonic = false;
            // 
            // labelErr
            // 
            this.labelErr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelErr.Location = new System.Drawing.Point(110, 5);
            this.labelErr.Margin = new System.Windows.Forms.Padding(5);
            this.labelErr.Name = "labelErr";
            this.labelErr.Size = new System.Drawing.Size(7, 14);
            this.labelErr.TabIndex = 116;
            this.labelErr.Text = UITools.GTR("0");
            this.labelErr.UseMnemonic = false;
            // 
            // inoLabelControl3
            // 
            this.inoLabelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl3.Location = new System.Drawing.Point(10, 5);
            this.inoLabelControl3.Margin = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.inoLabelControl3.Name = "inoLabelControl3";
            this.inoLabelControl3.Size = new System.Drawing.Size(90, 14);
            this.inoLabelControl3.TabIndex = 115;
            this.inoLabelControl3.Text = UITools.GTR("标定误差(mm)：");
            this.inoLabelControl3.UseMnemonic = false;
            // 
            // inoLabelErrAve
            // 
            this.inoLabelErrAve.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelErrAve.Location = new System.Drawing.Point(10, 29);
            this.inoLabelErrAve.Margin = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.inoLabelErrAve.Name = "inoLabelErrAve";
            this.inoLabelErrAve.Size = new System.Drawing.Size(90, 14);
            this.inoLabelErrAve.TabIndex = 109;
            this.inoLabelErrAve.Text = UITools.GTR("平均误差(mm)：");
            this.inoLabelErrAve.UseMnemonic = false;
            // 
            // groupCalibPoints
            // 
            this.groupCalibPoints.AutoSize = true;
            this.groupCalibPoints.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupCalibPoints.Controls.Add(this.inoTableLayoutPanel2);
            this.groupCalibPoints.Controls.Add(this.inoTableLayoutPanel7);
            this.groupCalibPoints.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupCalibPoints.Location = new System.Drawing.Point(0, 0);
            this.groupCalibPoints.Margin = new System.Windows.Forms.Padding(5);
            this.groupCalibPoints.Name = "groupCalibPoints";
            this.groupCalibPoints.Padding = new System.Windows.Forms.Padding(5);
            this.groupCalibPoints.Size = new System.Drawing.Size(945, 181);
            this.groupCalibPoints.TabIndex = 1;
            this.groupCalibPoints.Text = UITools.GTR("标定中间点");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 8;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.gridPoints, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.btnCalibResultCount, 4, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.btnCalibPoint, 2, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.jPosBodyLabel, 2, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.rPosBodyLabel, 2, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 7;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(931, 146);
            this.inoTableLayoutPanel2.TabIndex = 102;
            // 
            // gridPoints
            // 
            this.gridPoints.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridPoints.Location = new System.Drawing.Point(5, 5);
            this.gridPoints.MainView = this.gridViewPoints;
            this.gridPoints.Margin = new System.Windows.Forms.Padding(5);
            this.gridPoints.Name = "gridPoints";
            this.gridPoints.OffsetRowHeightBeacuseOfUIDelegate = 0;
            this.inoTableLayoutPanel2.SetRowSpan(this.gridPoints, 4);
            this.gridPoints.Size = new System.Drawing.Size(171, 136);
            this.gridPoints.TabIndex = 94;
            this.gridPoints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPoints});
            // 
            // gridViewPoints
            // 
            this.gridViewPoints.GridControl = this.gridPoints;
            this.gridViewPoints.Name = "gridViewPoints";
            this.gridViewPoints.OptionsView.ShowGroupPanel = false;
            this.gridViewPoints.OptionsView.ShowIndicator = false;
            this.gridViewPoints.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridViewPoints_RowClick);
            this.gridViewPoints.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewPoints_RowStyle);
            // 
            // btnCalibResultCount
            // 
            this.btnCalibResultCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCalibResultCount.AutoSize = true;
            this.btnCalibResultCount.Location = new System.Drawing.Point(316, 116);
            this.btnCalibResultCount.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalibResultCount.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalibResultCount.Name = "btnCalibResultCount";
            this.btnCalibResultCount.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnCalibResultCount.Size = new System.Drawing.Size(80, 25);
            this.btnCalibResultCount.TabIndex = 94;
            this.btnCalibResultCount.Text = UITools.GTR("标定计算");
            this.btnCalibResultCount.Click += new System.EventHandler(this.btnCalibResultCount_Click);
            // 
            // btnCalibPoint
            // 
            this.btnCalibPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCalibPoint.AutoSize = true;
            this.btnCalibPoint.Location = new System.Drawing.Point(206, 116);
            this.btnCalibPoint.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalibPoint.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalibPoint.Name = "btnCalibPoint";
            this.btnCalibPoint.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnCalibPoint.Size = new System.Drawing.Size(80, 25);
            this.btnCalibPoint.TabIndex = 93;
            this.btnCalibPoint.Text = UITools.GTR("修改位置");
            this.btnCalibPoint.Click += new System.EventHandler(this.btnCalibPoint_Click);
            // 
            // jPosBodyLabel
            // 
            this.inoTableLayoutPanel2.SetColumnSpan(this.jPosBodyLabel, 3);
            this.jPosBodyLabel.Location = new System.Drawing.Point(206, 5);
            this.jPosBodyLabel.Margin = new System.Windows.Forms.Padding(5);
            this.jPosBodyLabel.Name = "jPosBodyLabel";
            this.jPosBodyLabel.Size = new System.Drawing.Size(480, 16);
            this.jPosBodyLabel.TabIndex = 101;
            this.jPosBodyLabel.Text = UITools.GTR("J1:0.000 J2:0.000 J3:0.000 J4:0.000 J5:0.000 J6:0.000 ");
            // 
            // rPosBodyLabel
            // 
            this.inoTableLayoutPanel2.SetColumnSpan(this.rPosBodyLabel, 3);
            this.rPosBodyLabel.Location = new System.Drawing.Point(206, 31);
            this.rPosBodyLabel.Margin = new System.Windows.Forms.Padding(5);
            this.rPosBodyLabel.Name = "rPosBodyLabel";
            this.rPosBodyLabel.Size = new System.Drawing.Size(480, 16);
            this.rPosBodyLabel.TabIndex = 102;
            this.rPosBodyLabel.Text = UITools.GTR("X :0.000 Y :0.000 Z :0.000 A :0.000 B :0.000 C :0.000 ");
            // 
            // inoTableLayoutPanel7
            // 
            this.inoTableLayoutPanel7.AutoSize = true;
            this.inoTableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel7.ColumnCount = 6;
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel7.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel7.Name = "inoTableLayoutPanel7";
            this.inoTableLayoutPanel7.RowCount = 6;
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.Size = new System.Drawing.Size(20, 0);
            this.inoTableLayoutPanel7.TabIndex = 100;
            // 
            // labelCalibMethod
            // 
            this.labelCalibMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCalibMethod.Location = new System.Drawing.Point(5, 10);
            this.labelCalibMethod.Margin = new System.Windows.Forms.Padding(5);
            this.labelCalibMethod.Name = "labelCalibMethod";
            this.labelCalibMethod.Size = new System.Drawing.Size(48, 14);
            this.labelCalibMethod.TabIndex = 4;
            this.labelCalibMethod.Text = UITools.GTR("标定方法");
            this.labelCalibMethod.UseMnemonic = false;
            // 
            // combCalibMethod
            // 
            this.combCalibMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.combCalibMethod.Location = new System.Drawing.Point(63, 7);
            this.combCalibMethod.Margin = new System.Windows.Forms.Padding(5);
            this.combCalibMethod.Name = "combCalibMethod";
            this.combCalibMethod.Properties.AllowMouseWheel = false;
            this.combCalibMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combCalibMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combCalibMethod.Size = new System.Drawing.Size(150, 20);
            this.combCalibMethod.TabIndex = 5;
            this.combCalibMethod.SelectedIndexChanged += new System.EventHandler(this.combCalibMethod_SelectedIndexChanged);
            // 
            // btnCalibCancel
            // 
            this.btnCalibCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCalibCancel.AutoSize = true;
            this.btnCalibCancel.Location = new System.Drawing.Point(323, 5);
            this.btnCalibCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalibCancel.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalibCancel.Name = "btnCalibCancel";
            this.btnCalibCancel.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnCalibCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCalibCancel.TabIndex = 1;
            this.btnCalibCancel.Text = UITools.GTR("返回");
            this.btnCalibCancel.Click += new System.EventHandler(this.btnCalibCancel_Click);
            // 
            // panelCalibMethod
            // 
            this.panelCalibMethod.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelCalibMethod.Controls.Add(this.inoTableLayoutPanel1);
            this.panelCalibMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCalibMethod.Location = new System.Drawing.Point(0, 0);
            this.panelCalibMethod.Name = "panelCalibMethod";
            this.panelCalibMethod.Size = new System.Drawing.Size(945, 36);
            this.panelCalibMethod.TabIndex = 101;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btnCalibCancel, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelCalibMethod, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.combCalibMethod, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(945, 36);
            this.inoTableLayoutPanel1.TabIndex = 102;
            // 
            // panelPoints
            // 
            this.panelPoints.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelPoints.Controls.Add(this.groupCalibPoints);
            this.panelPoints.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPoints.Location = new System.Drawing.Point(0, 36);
            this.panelPoints.Name = "panelPoints";
            this.panelPoints.Size = new System.Drawing.Size(945, 183);
            this.panelPoints.TabIndex = 102;
            // 
            // panelCalibResult
            // 
            this.panelCalibResult.AutoSize = true;
            this.panelCalibResult.Controls.Add(this.groupCalibResult);
            this.panelCalibResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCalibResult.Location = new System.Drawing.Point(0, 219);
            this.panelCalibResult.Name = "panelCalibResult";
            this.panelCalibResult.Size = new System.Drawing.Size(945, 313);
            this.panelCalibResult.TabIndex = 103;
            // 
            // ZeroPointRepairCalibrationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelCalibResult);
            this.Controls.Add(this.panelPoints);
            this.Controls.Add(this.panelCalibMethod);
            this.Controls.Add(this.panelCalib);
            this.DoubleBuffered = true;
            this.Name = "ZeroPointRepairCalibrationView";
            this.Size = new System.Drawing.Size(945, 532);
            ((System.ComponentModel.ISupportInitialize)(this.groupCalibResult)).EndInit();
            this.groupCalibResult.ResumeLayout(false);
            this.groupCalibResult.PerformLayout();
            this.inoTableLayoutPanel5.ResumeLayout(false);
            this.inoTableLayoutPanel5.PerformLayout();
            this.inoTableLayoutPanel4.ResumeLayout(false);
            this.inoTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAbsZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAbsZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridZeroPointChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewZeroPointChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridToolPara)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewToolPara)).EndInit();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCalibPoints)).EndInit();
            this.groupCalibPoints.ResumeLayout(false);
            this.groupCalibPoints.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combCalibMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCalibMethod)).EndInit();
            this.panelCalibMethod.ResumeLayout(false);
            this.panelCalibMethod.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPoints)).EndInit();
            this.panelPoints.ResumeLayout(false);
            this.panelPoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelCalibResult)).EndInit();
            this.panelCalibResult.ResumeLayout(false);
            this.panelCalibResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
