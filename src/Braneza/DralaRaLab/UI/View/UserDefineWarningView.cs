using System;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors.Repository;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 用户自定义报警: the sixteen user alarm texts of the project in a grid (number, text). Each
    /// accepted edit is saved by the presenter at once; a text that is too long or already used
    /// on another row is refused in the cell.
    /// </summary>
    public partial class UserDefineWarningView : DevExpress.XtraEditors.XtraUserControl, IUserDefineWarningView
    {
        private MVVMContext _mvvmContext;
        private UserDefineWarningPresenter _presenter;
        private RepositoryItemTextEdit _infoEdit;
        private bool _readOnly;

        public UserDefineWarningView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            DoAfterDisposed();
        }

        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<UserDefineWarningPresenter>(); }
        }

        /// <summary>
        /// A read-only page keeps its text column closed for editing.
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                var column = gridView.Columns[UserDefineWarningPresenter.InfoName];
                if (column != null)
                    column.OptionsColumn.AllowEdit = !value;
            }
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext() { ViewModelConstructorParameter = this, ViewModelType = typeof(UserDefineWarningPresenter) };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<UserDefineWarningPresenter>();
            this.Load += _presenter.OnViewLoad;
            gridView.CellValueChanged += _presenter.OnCellValueChanged;
            gridView.ShownEditor += _presenter.OnShownEditor;
            gridView.HiddenEditor += _presenter.OnHideEditor;
            this.HandleDestroyed += _presenter.OnViewDestroyed;
        }

        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
            _presenter.RcProject = param.Tag as RcProject;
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

        /// <summary>
        /// Binds the presenter's table; the number column is fixed, the text column is edited
        /// with a text editor unless the page is read-only.
        /// </summary>
        public void InitControls()
        {
            gridControl.DataSource = _presenter.DataTable;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ColumnAutoWidth = true;
            gridView.Columns[UserDefineWarningPresenter.NumFieldName].OptionsColumn.AllowEdit = false;
            gridView.Columns[UserDefineWarningPresenter.NumFieldName].Width = 70;

            _infoEdit = new RepositoryItemTextEdit();
            gridControl.RepositoryItems.Add(_infoEdit);
            var info = gridView.Columns[UserDefineWarningPresenter.InfoName];
            info.ColumnEdit = _infoEdit;
            info.OptionsColumn.AllowEdit = !_readOnly;
        }

        public void CloseEditors()
        {
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
        }

        public void SelectRow(int index)
        {
            if (index < 0 || index >= gridView.RowCount)
                return;
            gridView.ClearSelection();
            gridView.FocusedRowHandle = index;
            gridView.SelectRow(index);
        }

        /// <summary>
        /// A text holds at most MaxEnglishStrLen characters, or MaxChineseStrLen when it holds
        /// Chinese, and may not repeat the text of another row.
        /// </summary>
        private void gridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            var newValue = e.Value as string ?? "";
            if (newValue.Length == 0)
                return;

            int validLength = StringHelper.ContainChinese(newValue)
                ? UserDefineWarningPresenter.MaxChineseStrLen
                : UserDefineWarningPresenter.MaxEnglishStrLen;
            if (newValue.Length > validLength)
            {
                e.ErrorText = UITools.GTR("输入的字符长度不应大于{0}").Replace("{0}", validLength + "");
                e.Valid = false;
                return;
            }

            if (_presenter.IsContain(newValue, gridView.FocusedRowHandle))
            {
                e.ErrorText = UITools.GTR("输入的报警信息重复");
                e.Valid = false;
            }
        }
    }
}
