/*
 * Shows the work-origin parameters in a grouped grid and tracks which numbered work origin the
 * focused row belongs to. The constructor builds a presenter through a DevExpress MVVMContext,
 * hands it the controller from the document info, and registers disposal of the context. The Load
 * handler then fills and groups the grid and starts listening for focus changes. Each focus change
 * records the row handle and parses the origin number from the last character of the row's group
 * name, which GetCurrentZeroPointIndex returns. The operate panel from CreateOperatePanel forwards
 * its read, move and stop requests to the presenter.
 */
using DevExpress.XtraGrid.Views.Base;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.View;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class WorkOriginSettingsView : SimpleParamSetView, IWorkOriginSettingsView
    {
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext = null;
        private WorkOriginSettingsPresenter _presenter = null;
        public IPresenter<IView> Presenter { get; private set; }

        private int CurrentZeroPointIndex { get; set; }
        public bool IsFocusedRowChangedByCode { get; set; }
        private int _focusedRowHandle = 0;

        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        /// <summary>
        /// InitMvvmContext must run before DoDataBind, which pulls the presenter from the context,
        /// and the presenter must exist before its Controller is set; the index stays -1 until a
        /// row is read.
        /// </summary>
        public WorkOriginSettingsView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            _presenter.Controller = param.Tag as Controller;
            CurrentZeroPointIndex = -1;
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(WorkOriginSettingsPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<WorkOriginSettingsPresenter>();
            Presenter = _presenter;
        }
        #endregion

        #region 接口实现
        string IView.Name { get { return this.Name; } set { this.Name = value; } }
        public void ViewShowRefresh(object controller, uint refreshType) { }
        /// <summary>
        /// When the control is disposed, the MVVMContext is disposed and the field cleared, so a
        /// second Disposed call finds null and does nothing.
        /// </summary>
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion

        #region 重写
        /// <summary>
        /// Builds the work-origin variant of ZeroPointSetView and routes its current-value, move
        /// and stop events to presenter handlers, so _presenter must already be set, as it is once
        /// the constructor has run.
        /// </summary>
        public override Control CreateOperatePanel()
        {
            var operatePanel = new ZeroPointSetView();
            operatePanel.SetViewState(ZeroPointSetView.ZeroSetViewState.WorkOrigin);
            operatePanel.GetCurrentEvent += _presenter.GetCurrentValue;
            operatePanel.MoveToPointEvent += _presenter.MoveToPointHandle;
            operatePanel.StopToPointEvent += _presenter.StopToPointHandle;

            return operatePanel;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Rows are grouped by the two level-name fields before data is loaded, and focus changes
        /// are subscribed only after the refresh and the group expansion.
        /// </summary>
        private void WorkOriginSettingsView_Load(object sender, EventArgs e)
        {
            InitBaseView(_presenter.Parameters);

            AddColumnGroup(Parameter.FieldGroupLevelNameA, null);
            AddColumnGroup(Parameter.FieldGroupLevelNameB, null);

            _presenter.RefreshData(this, EventArgs.Empty);

            this.ExpandAllGroups();
            MainGridView.FocusedRowChanged += mainGrigView_FocusedRowChanged;
            MainGridView.FocusedRowHandle = 0;
            // Reads the index directly for row 0 instead of relying on the focus event.
            GetZeroPointIndex();
        }

        /// <summary>
        /// Parses the origin number from the last character of the focused row's group-A name, so a
        /// name ending in '3' gives 3 and a name ending in '12' gives 2. A non-digit last character
        /// makes Convert.ToInt32 throw, which is logged and leaves CurrentZeroPointIndex unchanged.
        /// </summary>
        private void GetZeroPointIndex()
        {
            var row = MainGridView.GetDataRow(MainGridView.FocusedRowHandle);
            if (row != null)
            {
                var name = row[Parameter.FieldGroupLevelNameA].ToString();
                if (string.IsNullOrWhiteSpace(name))
                {
                    return;
                }

                try
                {
                    int no = Convert.ToInt32(name[name.Length - 1].ToString());
                    if (no < 0)
                    {
                        return;
                    }
                    CurrentZeroPointIndex = no;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    Logger.PrintTranslatedError("无法获取工作原点编号");
                }
            }
        }

        private void mainGrigView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Focus moves made while IsFocusedRowChangedByCode is set leave both the saved handle
            // and the index untouched.
            if (IsFocusedRowChangedByCode) return;
            if (e.FocusedRowHandle > -7)
            {
                // Saved so SelectCurrentRow can put focus back on this row later.
                _focusedRowHandle = e.FocusedRowHandle;
            }
            // Uses the same parsing as GetZeroPointIndex on the newly focused row; when no data
            // row comes back, the index is kept.
            var row = MainGridView.GetDataRow(e.FocusedRowHandle);
            if (row != null)
            {
                var name = row[Parameter.FieldGroupLevelNameA].ToString();
                if (string.IsNullOrWhiteSpace(name))
                {
                    return;
                }

                try
                {
                    int no = Convert.ToInt32(name[name.Length - 1].ToString());
                    if (no < 0)
                    {
                        return;
                    }
                    CurrentZeroPointIndex = no;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    Logger.PrintTranslatedError("无法获取工作原点编号");
                }
            }
        }

        public int GetCurrentZeroPointIndex()
        {
            return CurrentZeroPointIndex;
        }

        public void ExpandGroups()
        {
            this.ExpandAllGroups();
        }

        /// <summary>
        /// Restores focus and selection to the handle last stored by the focus handler, or 0 if
        /// none has been stored.
        /// </summary>
        public void SelectCurrentRow()
        {
            MainGridView.FocusedRowHandle = _focusedRowHandle;
            MainGridView.SelectRow(_focusedRowHandle);
        }

        public int TopRowIndex
        {
            get
            {
                return MainGridView.TopRowIndex;
            }

            set
            {
                MainGridView.TopRowIndex = value;
            }
        }

        public void ResizeWidth()
        {

            // Columns stretch to fit the grid only for a virtual controller; otherwise they keep
            // their own widths.
            if (RobotController.IsVritualController)
                MainGridView.OptionsView.ColumnAutoWidth = true;
            else
                MainGridView.OptionsView.ColumnAutoWidth = false;
            // Pins the first two columns to the left; the empty catch leaves the layout as it is
            // when the grid has fewer than two columns.
            try
            {
                MainGridView.Columns[0].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                MainGridView.Columns[1].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            }
            catch
            {
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets size and scaling and attaches the Load handler that fills the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WorkOriginSettingsView";
            this.Size = new System.Drawing.Size(622, 401);
            this.Load += new System.EventHandler(this.WorkOriginSettingsView_Load);
            this.ResumeLayout(false);
        }
    }
}
