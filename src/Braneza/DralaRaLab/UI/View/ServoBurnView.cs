using System;
using System.Data;
using System.Text;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 伺服烧录: pick a burn file, tick the chips of the file to burn, start or stop the burn and
    /// follow its progress. The ticked rows go to the presenter as their indexes, for example
    /// "0,2,3".
    /// </summary>
    public partial class ServoBurnView : DevExpress.XtraEditors.XtraUserControl, IServoBurnView
    {
        /// <summary>
        /// The tick column added to the chip table of the burn file.
        /// </summary>
        public static readonly string SelectedFieldName = UITools.GTR("选择");

        private event EventHandler SelectBurnFileClicked;
        private event EventHandler<StringEventArgs> BurnChipSelected;
        private event EventHandler BurnStartClicked;
        private event EventHandler BurnStopClicked;

        private MVVMContext _mvvmContext;
        private ServoBurnPresenter _presenter;
        private DataTable _chipInfo;

        public ServoBurnView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            Controller = param.Tag as Controller;
            Name = param.Name;
            Text = param.Text;
            SetUiControlEnablity(true);
            DoAfterDisposed();
        }

        public Controller Controller { get; set; }

        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<ServoBurnPresenter>(); }
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext() { ViewModelConstructorParameter = this, ViewModelType = typeof(ServoBurnPresenter) };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ServoBurnPresenter>();
            this.Load += _presenter.OnViewLoad;
            SelectBurnFileClicked += _presenter.OnSelectBurnFile;
            BurnChipSelected += _presenter.OnBurnChipSelcted;
            BurnStartClicked += _presenter.OnBurnStart;
            BurnStopClicked += _presenter.OnBurnStop;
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

        public void SetBurnFileText(string strBurnFileName)
        {
            textBurnFile.Text = strBurnFileName;
        }

        /// <summary>
        /// Shows the chips of the burn file, none of them ticked yet.
        /// </summary>
        public void ShowChipInfo(DataTable chipInfo)
        {
            _chipInfo = chipInfo;
            if (!_chipInfo.Columns.Contains(SelectedFieldName))
                _chipInfo.Columns.Add(SelectedFieldName, typeof(bool)).SetOrdinal(0);
            foreach (DataRow row in _chipInfo.Rows)
                row[SelectedFieldName] = false;
            gridControl.DataSource = _chipInfo;
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView.Columns)
                column.OptionsColumn.AllowEdit = column.FieldName == SelectedFieldName;
        }

        public void SetUiControlEnablity(bool bEnable)
        {
            btnSelectFile.Enabled = bEnable;
            btnStart.Enabled = bEnable;
            gridControl.Enabled = bEnable;
        }

        public void SetBurnProgress(int nPercent)
        {
            progressBurn.Position = Math.Max(0, Math.Min(100, nPercent));
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            SelectBurnFileClicked?.Invoke(sender, e);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            BurnStartClicked?.Invoke(sender, e);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            BurnStopClicked?.Invoke(sender, e);
        }

        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == null || e.Column.FieldName != SelectedFieldName || _chipInfo == null)
                return;
            var selection = new StringBuilder();
            for (int i = 0; i < _chipInfo.Rows.Count; i++)
            {
                if (_chipInfo.Rows[i][SelectedFieldName] is bool selected && selected)
                    selection.Append(selection.Length > 0 ? "," : "").Append(i);
            }
            BurnChipSelected?.Invoke(this, new StringEventArgs(selection.ToString()));
        }
    }
}
