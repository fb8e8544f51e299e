/*
 * Base user control for a coordinate-system parameter screen, built from a number combo, a method
 * combo, a main grid and a tab control holding a calibration-point grid and a load grid, each
 * beside a picture. The buttons close any open cell editors and then raise protected events, so
 * subclasses supply the actual calculate, save and clear work. A private flag marks unsaved edits:
 * it is set when any grid shows an editor, and cleared on save, on a combo selection or when the
 * user declines to save. When the number combo is about to change while the flag is set, the user
 * is offered a save. A flyout holding a PointOperateView sits over the calibration grid and is
 * rebuilt at a different height when the move type changes; teach, move and stop clicks go to
 * virtual hooks that do nothing here.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTreeList;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Config;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.Mvvm.Native;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class CsParamBaseView : XtraUserControl
    {
        /// <summary>
        /// Created in InitFlyoutPanel from Controller; its click events are routed to the virtual
        /// hooks below, and it is moved into each new flyout built by MoveMethodIndexChange.
        /// </summary>
        protected PointOperateView PointOperateView { get; private set; }

        /// <summary>
        /// Replaced by a new instance whenever MoveMethodIndexChange handles Movj, Movl or Jump, so
        /// a reference held earlier can point at a disposed panel.
        /// </summary>
        protected FlyoutPanel FlyoutPanel { get; private set; }

        /// <summary>
        /// Shared repository editors that subclasses can assign to grid columns; DoubleEdit takes
        /// masked decimals and IntEdit whole numbers from 0 to 15.
        /// </summary>
        protected RepositoryItemTextEdit DoubleEdit { get; private set; }
        protected RepositoryItemTextEdit IntEdit { get; private set; }

        /// <summary>
        /// True while the grids hold edits that have not been saved; comboCsNo_EditValueChanging
        /// reads it to decide whether to offer a save.
        /// </summary>
        private bool _isCellEditOrNoSave = false;
        public bool IsCellEditOrNoSave
        {
            // The setter can only raise the flag: once it is true, assigning false leaves it true.
            // For example, setting true and then false leaves true. Only the code in this class
            // clears it, and there is no getter.
            set { _isCellEditOrNoSave = _isCellEditOrNoSave ? _isCellEditOrNoSave : value; }
        }
        /// <summary>
        /// When a subclass sets this, comboCsNo_EditValueChanging returns at once and the save
        /// prompt is skipped.
        /// </summary>
        protected bool _isGripLoadParam = false;

        public CsParamBaseView(DocumentInfo param)
        {
            // Controller has to be set before InitFlyoutPanel, which builds PointOperateView from
            // it; when Tag is not an RcProject, Controller stays null and null is passed on.
            if (param.Tag is RcProject) Controller = (param.Tag as RcProject).Controller;
            InitializeComponent();
            InitFlyoutPanel();
            InitDoubleEdit();
            InitIntEdit();
            SetSimpleButtonAppearance(btnGetResult);
            SetSimpleButtonAppearance(btnSave);
            // One paint handler serves all three grids and draws a thin grey border around each.
            this.gridControl.Paint += new PaintEventHandler(gridControl_Paint);
            this.gridControlCalib.Paint += new PaintEventHandler(gridControl_Paint);
            this.gridControlLoad.Paint += new PaintEventHandler(gridControl_Paint);
            this.gridViewCalib.RowStyle += new RowStyleEventHandler(gridView_RowStyle);
            this.bandedGridViewLoad.RowStyle += new RowStyleEventHandler(gridView_RowStyle);
            this.gridViewMain.RowStyle += new RowStyleEventHandler(gridView_RowStyle);
            // EditValueChanging fires before the new number is applied, so an accepted save is
            // raised while the previous number is still selected.
            this.comboCsNo.EditValueChanging += new ChangingEventHandler(comboCsNo_EditValueChanging);
            this.btnGetResult.Click += new EventHandler(OnCalResult);
            this.btnSave.Click += new EventHandler(OnSaveData);
            this.btnClearCalibPts.Click += new EventHandler(OnClearCalibPts);
            // Despite the name, this only registers the HandleDestroyed handler; nothing is run
            // now.
            DoAfterDisposed();
        }

        private void DoAfterDisposed()
        {
            // Detaching the data sources when the handle goes away stops the grids from holding on
            // to or reacting to the bound tables after the view closes; a handle recreated
            // while the view stays open keeps them.
            this.HandleDestroyed += (object sender, EventArgs args) =>
            {
                if (!this.Disposing && !this.IsDisposed) return;
                if (gridControl != null) gridControl.DataSource = null;
                if (gridControlCalib != null) gridControlCalib.DataSource = null;
                if (gridControlLoad != null) gridControlLoad.DataSource = null;
            };
        }

        #region 点击事件

        /// <summary>
        /// Subclasses subscribe to these; each is raised through EventTrigger.TriggerEvent.
        /// ViewShownEditor is raised with a null sender and empty args.
        /// </summary>
        protected event System.EventHandler ViewShownEditor;
        protected event System.EventHandler CalResultEvent;
        protected event System.EventHandler SaveDataEvent;
        protected event System.EventHandler ClearCalibPtsEvent;

        /// <summary>
        /// Null when the document tag was not an RcProject; ClickTip and the button strategies call
        /// into it.
        /// </summary>
        protected Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller { get; set; }

        private void OnCalResult(object sender, EventArgs e)
        {
            // Closing the editors first commits a half-typed cell value to the bound data before
            // the subscribers read it.
            CloseEditors();
            EventTrigger.TriggerEvent(CalResultEvent, sender, e);
        }

        private void OnSaveData(object sender, EventArgs e)
        {
            CloseEditors();
            EventTrigger.TriggerEvent(SaveDataEvent, sender, e);
            // Cleared after the handlers return, so a SaveDataEvent handler still sees the flag as
            // true.
            _isCellEditOrNoSave = false;
        }

        private void OnClearCalibPts(object sender, EventArgs e)
        {
            CloseEditors();
            EventTrigger.TriggerEvent(ClearCalibPtsEvent, sender, e);
        }

        /// <summary>
        /// Public so outside code can also commit pending cell edits, for example before reading
        /// the grids' data.
        /// </summary>
        public void CloseEditors()
        {
            if (gridViewMain.IsEditing) gridViewMain.CloseEditor();
            if (gridViewCalib.IsEditing) gridViewCalib.CloseEditor();
            if (bandedGridViewLoad.IsEditing) bandedGridViewLoad.CloseEditor();
        }
        #endregion

        #region 显示方式动态实现


        /// <summary>
        /// Filled by GetListControlButton; both lists are only ever appended to, so each call to
        /// GetListControl adds the buttons and their strategies again.
        /// </summary>
        protected List<Control> ListControlButton = new List<Control>();


        protected List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();


        /// <summary>
        /// 点击按钮需要权限判断，调用该方式判断控件是否被禁用
        /// </summary>
        protected void GetListControl()
        {
            // The recursive walk reaches buttons nested inside layout panels, so all three buttons
            // inside panelOp are collected.
            GetListControlButton(this);
            foreach (Control control in ListControlButton)
            {
                // Each button gets an enable strategy with CtrlAuthority on, which lets
                // RefreshButton switch it on or off from Controller.
                ListControlItem.Add(new ControlItemShowStrategy(control, Controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true, Debugging = false, RepeatMode = false });
            }
        }

        protected void GetListControlButton(Control control)
        {
            foreach (Control subControl in control.Controls)
            {
                if (subControl is SimpleButton)
                {
                    ListControlButton.Add(subControl);
                }
                if (subControl.Controls.Count > 0)
                {
                    GetListControlButton(subControl);
                }
            }
        }

        protected void RefreshButton()
        {
            foreach (ControlItemShowStrategy strategy in ListControlItem)
            {
                // The strategy updates the control first; the button is then restyled to match the
                // Enabled state that results.
                strategy.RefreshShow(Controller, false);
                if (strategy.Control is SimpleButton)
                {
                    SimpleButton button = strategy.Control as SimpleButton;
                    if (button.Enabled) SetButtonEnableAppearance(button);
                    else SetButtonDisableAppearance(button);
                }
            }
        }

        private void SetButtonDisableAppearance(SimpleButton button)
        {
            // Set common properties.
            button.Appearance.BackColor = Color.FromArgb(242, 242, 242);
            button.Appearance.BackColor2 = Color.FromArgb(242, 242, 242);
            button.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseForeColor = false;
            // Set pressed button state appearance.
            button.AppearancePressed.BackColor = Color.FromArgb(48, 130, 70);
            button.AppearancePressed.BackColor2 = Color.FromArgb(48, 130, 70);
            button.AppearancePressed.ForeColor = Color.FromArgb(255, 255, 255);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.ButtonStyle = BorderStyles.HotFlat;
            button.ShowFocusRectangle = DefaultBoolean.False;
        }

        private void SetButtonEnableAppearance(SimpleButton button)
        {
            // Set common properties.
            button.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = Color.Black;

            button.BorderStyle = BorderStyles.UltraFlat;
            button.Appearance.ForeColor = Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // Set pressed button state appearance.
            button.AppearancePressed.BackColor = Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            button.ButtonStyle = BorderStyles.Style3D;
            button.ShowFocusRectangle = DefaultBoolean.False;
            button.AllowFocus = false;
        }
        #endregion

        #region 设置编辑列，样式
        /// <summary>
        /// Columns whose names appear in colunmArray keep their edit setting and every other column
        /// gets flag. For example, with columns A, B and C, an array {"A"} and flag false, B and C
        /// become read-only. Each table column needs a grid column of the same name, because the
        /// indexer is dereferenced directly.
        /// </summary>
        protected void SetColunmEdit(DataTable dataTable, GridView gridView, bool flag, string[] colunmArray)
        {
            foreach (DataColumn dc in dataTable.Columns)
            {
                if (!colunmArray.Contains(dc.ColumnName))
                {
                    gridView.Columns[dc.ColumnName].OptionsColumn.AllowEdit = flag;
                }
            }
        }

        /// <summary>
        /// Returns the inverse of Controller.ConfirmEditable(true): true means editing is not
        /// allowed.
        /// </summary>
        protected bool ClickTip()
        {
            return !Controller.ConfirmEditable(true);
        }

        /// <summary>
        /// Selected rows are drawn white on blue; HighPriority lets this override other row and
        /// cell appearance settings.
        /// </summary>
        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView view = sender as GridView;
            if (view.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
                e.HighPriority = true;
            }
        }

        private void gridControl_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.FromArgb(213, 213, 213), 1))
            {
                // Bounds is relative to the parent, so X and Y are reset to draw in the control's
                // own coordinates. Width and height are shrunk by one because DrawRectangle paints
                // the right and bottom edges at X+Width and Y+Height; for 1006 by 63 the rectangle
                // becomes 0,0,1005,62.
                Rectangle border = (sender as Control).Bounds;
                border.Width -= 1;
                border.Height -= 1;
                border.X = 0;
                border.Y = 0;
                e.Graphics.DrawRectangle(pen, border);
            }
        }

        private void SetSimpleButtonAppearance(SimpleButton button)
        {
            // Set common properties.
            button.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            // Set pressed button state appearance.
            button.AppearancePressed.BackColor = Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            button.ButtonStyle = BorderStyles.Style3D;
            button.ShowFocusRectangle = DefaultBoolean.False;
            button.AllowFocus = false;
        }


        #endregion

        #region 标定点界面及方式下拉框

        public void SetCsNoItems(string[] items)
        {
            SetComboItems(comboCsNo, items);
        }

        public void SetMethodItems(string[] items)
        {
            SetComboItems(comboMethod, items);
        }

        /// <summary>
        /// The list is replaced and the first item selected; for an empty array the list is just
        /// cleared and nothing is selected.
        /// </summary>
        private void SetComboItems(ComboBoxEdit edit, string[] items)
        {
            edit.Properties.Items.Clear();
            foreach (var item in items) edit.Properties.Items.Add(item);
            if (items.Length != 0)
                edit.SelectedItem = items[0];
        }

        #endregion

        #region 浮动窗口

        /// <summary>
        /// PointOperateView must exist before NewFlyoutPanel, which adds it and sizes the panel to
        /// its width. MoveMethodIndexChangeClick is assigned rather than added, so it replaces any
        /// earlier handler.
        /// </summary>
        private void InitFlyoutPanel()
        {
            PointOperateView = new PointOperateView(Controller, false);
            NewFlyoutPanel(29);
            this.gridControlCalib.Controls.Add(this.FlyoutPanel);
            PointOperateView.TeachPointClick += OnRecordPoint;
            PointOperateView.MoveToPointClick += OnMoveToPoint;
            PointOperateView.StopToPointClick += OnStopToPoint;
            PointOperateView.MoveMethodIndexChangeClick = MoveMethodIndexChange;
        }

        /// <summary>
        /// height is the only variable input: 29 for Movj, Movl and the initial panel, 54 for Jump.
        /// The panel belongs to gridControlCalib and closes when its owner hides or the user clicks
        /// outside it.
        /// </summary>
        private void NewFlyoutPanel(int height)
        {
            FlyoutPanel = new FlyoutPanel();
            this.FlyoutPanel.Appearance.BackColor = Color.Transparent;
            this.FlyoutPanel.Appearance.Options.UseBackColor = true;
            this.FlyoutPanel.Controls.Add(this.PointOperateView);
            this.FlyoutPanel.Location = new System.Drawing.Point(77, 11);
            this.FlyoutPanel.Name = "FlyoutPanel";
            this.FlyoutPanel.OptionsBeakPanel.BackColor = Color.Transparent;
            this.FlyoutPanel.OwnerControl = this.gridControlCalib;
            this.FlyoutPanel.Size = new System.Drawing.Size(this.PointOperateView.Width, height);
            this.FlyoutPanel.TabIndex = 10;
            this.FlyoutPanel.Options.AnchorType = PopupToolWindowAnchor.TopRight;
            this.FlyoutPanel.Options.AnimationType = PopupToolWindowAnimation.Slide;
            this.FlyoutPanel.Options.CloseOnHidingOwner = true;
            this.FlyoutPanel.Options.CloseOnOuterClick = true;
        }

        protected virtual void OnMoveToPoint(MoveType movetype, System.Collections.Generic.List<double> listJumpValue)
        {
        }

        protected virtual void OnStopToPoint(MoveType movetype)
        {
        }

        protected virtual void OnRecordPoint()
        {
        }

        /// <summary>
        /// Hides the current popup, keeps its location, builds a replacement where needed, re-hosts
        /// it in the calibration grid and shows it again.
        /// </summary>
        protected virtual void MoveMethodIndexChange(MoveType moveType)
        {
            FlyoutPanel.HidePopup(true);
            Point pLocation = FlyoutPanel.Options.Location;
            var oldPanel = FlyoutPanel;
            switch (moveType)
            {
                case MoveType.Movj:
                case MoveType.Movl:
                    NewFlyoutPanel(29);
                    break;
                case MoveType.Jump:
                    NewFlyoutPanel(54);
                    break;
                // JumpL keeps the existing panel, but it is still removed and re-added below.
                case MoveType.JumpL:
                    break;
                default:
                    break;
            }
            FlyoutPanel.Options.Location = pLocation;
            // Clear removes every child of gridControlCalib, not only the flyout; this drops the
            // old panel before the current one is added.
            this.gridControlCalib.Controls.Clear();
            this.gridControlCalib.Controls.Add(this.FlyoutPanel);
            // Adding PointOperateView to the new panel already moved it out of the old one, so
            // disposing the old panel does not dispose the shared view. Under JumpL both
            // references are the same panel and nothing is disposed.
            if (oldPanel != FlyoutPanel) oldPanel.Dispose();
            FlyoutPanel.ShowPopup();
        }

        #endregion
        #region 初始化显示网格
        /// <summary>
        /// formatStr is a numeric .NET format string, for example "0.000" for three decimals.
        /// </summary>
        protected void InitInputGridColDisplay(GridColumn col, string formatStr, bool allowEdit = true)
        {
            col.DisplayFormat.FormatType = FormatType.Numeric;
            col.DisplayFormat.FormatString = formatStr;
            col.OptionsColumn.AllowEdit = allowEdit;
        }
        protected void InitShowGridColDisplay(GridColumn col, bool allowEdit)
        {
            col.OptionsColumn.AllowEdit = allowEdit;
        }
        #endregion

        #region 输入框
        private void InitDoubleEdit()
        {
            DoubleEdit = new RepositoryItemTextEdit();
            DoubleEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // Numeric mask with up to seven integer digits and exactly three decimal places, for
            // example 12.5 shown as 12.500.
            DoubleEdit.Mask.EditMask = @"######0.000";
            DoubleEdit.Mask.AutoComplete = AutoCompleteType.Default;
            DoubleEdit.Mask.UseMaskAsDisplayFormat = true;
            DoubleEdit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            DoubleEdit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);
        }
        private void InitIntEdit()
        {
            IntEdit = new RepositoryItemTextEdit();
            IntEdit.Mask.MaskType = MaskType.RegEx;
            // The regex accepts either a single digit 0 to 9 or 10 to 15, so 15 is accepted and 16
            // or 20 is rejected.
            IntEdit.Mask.EditMask = @"[0-9]|(1[0-5])";
            IntEdit.Mask.AutoComplete = AutoCompleteType.Default;
            IntEdit.Mask.UseMaskAsDisplayFormat = true;
            IntEdit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            IntEdit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);
        }
        #endregion

        #region 辅助图片
        public void SetCalibImage(string imageName)
        {
            // Image.FromFile throws when the file is missing, and GDI+ keeps the file open for as
            // long as the image lives.
            pictureEditCalib.Image = Image.FromFile(imageName);
        }

        public void SetLoadImage(string imageName)
        {
            pictureEditLoad.Image = Image.FromFile(imageName);
        }
        #endregion

        #region 事件

        /// <summary>
        /// Opening an editor in any of the three grids counts as an unsaved change; the field is
        /// set directly, bypassing the setter's rule.
        /// </summary>
        private void ShownEditor(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ViewShownEditor, null, EventArgs.Empty);
            _isCellEditOrNoSave = true; 
        }
        protected void ControlsLostFocus()
        {
            // Focus is pushed to the label so the combos never keep it.
            labelCsNo.Focus();
        }
        private void combo_SelectedValueChanged(object sender, EventArgs e)
        {
            ControlsLostFocus();
            _isCellEditOrNoSave = false;
        }
        /// <summary>
        /// With AllowFocused off and the text editor hidden, entering a combo immediately hands
        /// focus back to the label.
        /// </summary>
        private void combo_Enter(object sender, EventArgs e)
        {
            ControlsLostFocus();
        }

        /// <summary>
        /// The change is never cancelled, since e.Cancel is not set. With unsaved edits, Yes runs
        /// the normal save path, which commits editors, raises SaveDataEvent and clears the flag;
        /// No clears the flag and discards nothing from the grid itself.
        /// </summary>
        private void comboCsNo_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_isGripLoadParam)
                return;
            if (_isCellEditOrNoSave)
            {
                if(Logger.ShowYesNoModal(UITools.GTR("是否保存当前界面的数据？"), UITools.GTR("提示")))
                {
                    OnSaveData(sender, e);
                }
                else
                {
                    _isCellEditOrNoSave = false;
                }
            }
        }
        #endregion
    }
}
