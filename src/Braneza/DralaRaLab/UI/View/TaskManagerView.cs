using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 任务管理: the sixteen task slots of the controller in a grid (number, name, active, state,
    /// entry program, type), with start and stop for the focused task. A click on the active cell
    /// asks the presenter to switch the task's activation.
    /// </summary>
    public partial class TaskManagerView : DevExpress.XtraEditors.XtraUserControl, ITaskManagerView
    {
        private event EventHandler ViewLoadEvent;
        private event EventHandler StartClicked;
        private event EventHandler StopClicked;
        private event EventHandler ActiveStatusChange;
        private event EventHandler FocusedTaskChanged;

        private MVVMContext _mvvmContext;
        private TaskManagerPresenter _presenter;

        /// <summary>
        /// The presenter reads Controller in its constructor, so the controller is taken from the
        /// document's tag before the MVVM context creates the presenter in DoDataBind.
        /// </summary>
        public TaskManagerView(DocumentInfo param)
        {
            Controller = param.Tag as Controller;
            SyncContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            Name = param.Name;
            Text = param.Text;
            DoAfterDisposed();
        }

        public Controller Controller { get; set; }

        public SynchronizationContext SyncContext { get; private set; }

        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<TaskManagerPresenter>(); }
        }

        /// <summary>
        /// The task number of the focused row; -1 when no row is focused.
        /// </summary>
        public int FocusTaskId
        {
            get
            {
                var row = gridView.GetFocusedDataRow();
                return row == null ? -1 : Convert.ToInt32(row[TaskManagerPresenter.TaskNumFieldName]);
            }
        }

        public string FocusTypeStr
        {
            get
            {
                var row = gridView.GetFocusedDataRow();
                return row == null ? "" : row[TaskManagerPresenter.TaskTypeFieldName] as string;
            }
        }

        public bool BtnStartEnable { set { btnStart.Enabled = value; } }

        public bool BtnStopEnable { set { btnStop.Enabled = value; } }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext() { ViewModelConstructorParameter = this, ViewModelType = typeof(TaskManagerPresenter) };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<TaskManagerPresenter>();
            this.Load += _presenter.OnViewLoad;
            ViewLoadEvent += _presenter.OnViewLoadEvent;
            StartClicked += _presenter.OnStartClick;
            StopClicked += _presenter.OnStopClick;
            ActiveStatusChange += _presenter.OnActiveStatusChange;
            FocusedTaskChanged += _presenter.OnRefreshBtnEnableShow;
            this.Enter += _presenter.OnFormActivateChanged;
            this.HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            this.HandleDestroyed += (sender, args) =>
            {
                if (gridControl != null)
                    gridControl.DataSource = null;
            };
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        public void BindDt(DataTable dt)
        {
            gridControl.DataSource = dt;
        }

        /// <summary>
        /// Every column is read-only; the active column changes only through the presenter.
        /// </summary>
        public void InitControls()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView.Columns)
                column.OptionsColumn.AllowEdit = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ColumnAutoWidth = true;
        }

        public void InitGridView()
        {
            gridView.RefreshData();
        }

        /// <summary>
        /// The entry program of the focused task.
        /// </summary>
        public string GetFileNameFromView(string rcPathCode)
        {
            var row = gridView.GetFocusedDataRow();
            return row == null ? "" : row[TaskManagerPresenter.ProgramNameFieldName] as string;
        }

        public void ShowFrameWaiting(string caption, string description)
        {
            FormsManage.CreateWaitingForm(caption, description);
        }

        public void CloseFrameWaiting()
        {
            FormsManage.CloseWaitingForm();
        }

        private void TaskManagerView_Load(object sender, EventArgs e)
        {
            ViewLoadEvent?.Invoke(sender, e);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            StartClicked?.Invoke(sender, e);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopClicked?.Invoke(sender, e);
        }

        private void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column != null && e.Column.FieldName == TaskManagerPresenter.ActiveFieldName)
                ActiveStatusChange?.Invoke(sender, e);
        }

        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            FocusedTaskChanged?.Invoke(sender, e);
        }
    }
}
