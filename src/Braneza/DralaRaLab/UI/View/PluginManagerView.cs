/*
 * Shows the installed plugins in a grid and lets the user tick one of them. The ticked item is
 * exposed to the presenter through SelectePlugins and IsSelectePlugin. The constructor has to run
 * in a fixed order: InitMvvmContext must come before DoDataBind, because DoDataBind takes the
 * presenter from _mvvmContext and hooks it to the form's Load and to the three private button
 * events. The presenter pushes rows in through UpdateViewBy, which moves the work onto the UI
 * thread. When the control is disposed, OnViewDisposed removes the same handlers again.
 */
using DevExpress.Data.Linq.Helpers;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class PluginManagerView : UserControl, IPluginManagerView
    {
        /// <summary>
        /// Created with this control as the view-model constructor parameter, so the presenter it
        /// resolves is given this view.
        /// </summary>
        private MVVMContext _mvvmContext;
        private PluginManagerViewPresenter _presenter;
        /// <summary>
        /// 记录插件管理器界面上显示的插件数据
        /// </summary>
        BindingList<PluginParamsItem> pluginItemList;
        /// <summary>
        /// The checkbox handler clears this list before adding, so it holds at most one plugin.
        /// </summary>
        List<PluginParamsItem> selectePluginList;
        /// <summary>
        /// Remembers the checkbox cell that is currently ticked, so that ticking another row can
        /// untick it.
        /// </summary>
        DataGridViewCheckBoxCell _lastSelecteItem = null;
        /// <summary>
        /// 所选的插件数据
        /// </summary>
        public List<PluginParamsItem> SelectePlugins
        {
            get
            {
                return selectePluginList;
            }
            set
            {
                selectePluginList = value;
            }
        }
        bool _isSelectePlugin = false;
        /// <summary>
        /// Setting this also enables or disables the Uninstall and Update buttons, which gives the
        /// presenter a single switch for selection state.
        /// </summary>
        public bool IsSelectePlugin
        {
            get
            {
                return _isSelectePlugin;
            }
            set
            {
                _isSelectePlugin = value;
                IsBtnAvailable(_isSelectePlugin);
            }
        }
        private void IsBtnAvailable(bool val)
        {
            // Runs through Invoke so that the buttons are changed on the UI thread, even when the
            // setter is called from elsewhere.
            this.Invoke(new Action(() =>
            {
                btnPluginUnInstall.Enabled = val;
                btnUpdate.Enabled = val;
            }));
        }

        #region 防双击
        DateTime lastCheckBoxClickTime = DateTime.MinValue;
        TimeSpan minClickInterval = TimeSpan.FromSeconds(0.7);
        #endregion

        public Controller Controller { get; private set; }

        /// <summary>
        /// Controller is null when param.Tag is not a Controller.
        /// </summary>
        public PluginManagerView(DocumentInfo param)
        {
            InitializeComponent();
            Name = param.Name;
            Text = param.Text;
            Controller = param.Tag as Controller;
            InitializeData();
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
        }
        private void InitializeData()
        {
            // Turned off so that only the five designer columns appear, each bound by its
            // DataPropertyName, for example "Name" to PluginName.
            dgvPluginData.AutoGenerateColumns = false;
            dgvPluginData.AllowUserToAddRows = false; //不显示添加提示行
            dgvPluginData.AllowUserToDeleteRows = false;
            dgvPluginData.ReadOnly = false;
            // The designer marks this column read-only, and this line undoes that so the user can
            // toggle the checkbox.
            IsSelecte.ReadOnly = false;
            // A double click on cell content goes to the same handler, so each click of a fast
            // double click still updates the selection.
            dgvPluginData.CellContentDoubleClick += dgvPluginData_CellContentClick;

            dgvPluginData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvPluginData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            SelectePlugins = new List<PluginParamsItem>();
            dgvPluginData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0, 140, 192);
            // Both buttons start disabled until a plugin is ticked.
            btnUpdate.Enabled = btnPluginUnInstall.Enabled = false;

            foreach (DataGridViewRow row in dgvPluginData.Rows)
            {
                DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)row.Cells["IsSelecte"];
                checkBoxCell.Value = false;//采用默认单位未选中初始化每个checkbox
            }
            foreach (DataGridViewColumn c in dgvPluginData.Columns)
            {
                c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            dgvPluginData.Columns[0].HeaderText = UITools.GTR("选择");
            dgvPluginData.Columns[1].HeaderText = UITools.GTR("名称");
            dgvPluginData.Columns[2].HeaderText = UITools.GTR("版本");
            dgvPluginData.Columns[3].HeaderText = UITools.GTR("说明");
            dgvPluginData.Columns[4].HeaderText = UITools.GTR("状态");

            btnPluginInstall.Text = UITools.GTR("安装");
            btnPluginUnInstall.Text = UITools.GTR("卸载");
            btnUpdate.Text = UITools.GTR("升级");
        }
        public IPresenter<IView> Presenter => this._mvvmContext.GetViewModel<PluginManagerViewPresenter>();
        public void DoAfterDisposed()
        {
            this.Disposed += OnViewDisposed;
        }
        public void DoDataBind()
        {
            this._presenter = this._mvvmContext.GetViewModel<PluginManagerViewPresenter>();
            this.Load += _presenter.OnViewLoad;
            this.BtnPluginInstallClickEvent += _presenter.OnPluginInstallAsync;
            this.BtnPluginUnInstallClickEvent += _presenter.OnPluginUnInstall;
            this.BtnPluginUpdateClickEvent += _presenter.OnPluginUpdate;
        }
        public void InitMvvmContext()
        {
            this._mvvmContext = new MVVMContext() { ViewModelConstructorParameter = this, ViewModelType = typeof(PluginManagerViewPresenter) };
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }
        #region 界面刷新    
        /// <summary>
        /// Any exception raised while refreshing is caught and dropped, so the caller never sees a
        /// failure.
        /// </summary>
        public void UpdateViewBy(List<PluginParamsItem> data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        RefreshViewData(data);
                    }));
                }
                else
                {
                    RefreshViewData(data);
                }
            }
            catch
            {
            }
        }
        private void RefreshViewData(List<PluginParamsItem> data)
        {
            // Detaching the old source first makes the grid drop its previous rows before the new
            // list is built.
            dgvPluginData.DataSource = null;//清零
            List<PluginParamsItem> pList = new List<PluginParamsItem>();
            // For null or empty data, DataSource stays null, so the grid shows nothing while
            // pluginItemList keeps its previous list.
            if (data != null && data.Count > 0)
            {
                foreach (var item in data)
                {
                    // Only items whose Status is not 0 become rows. For statuses 1, 0 and 2, two
                    // rows are shown. Every item in data, filtered or not, has its Name and
                    // Description replaced in place by the translated text.
                    if (item.Status != 0) pList.Add(item);
                    item.Name = PluginManager.GetInstance().LanguageGTR().PluginGTR(item.Name);
                    item.Description = PluginManager.GetInstance().LanguageGTR().PluginGTR(item.Description);
                }
                pluginItemList = new BindingList<PluginParamsItem>(pList);
                dgvPluginData.DataSource = pluginItemList;

                // Scrolls so that the last row is in view.
                if (dgvPluginData.RowCount > 0)
                    dgvPluginData.FirstDisplayedScrollingRowIndex = dgvPluginData.RowCount - 1;
            }
        }

        #endregion

        #region 按钮事件
        /// <summary>
        /// The three events stay private. DoDataBind subscribes the presenter's handlers to them,
        /// and the click methods below only forward to them.
        /// </summary>
        private event EventHandler BtnPluginInstallClickEvent;
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(BtnPluginUpdateClickEvent, sender, e);
        }
        private event EventHandler BtnPluginUnInstallClickEvent;
        private void btnPluginUnInstall_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(BtnPluginUnInstallClickEvent, sender, e);
        }
        private event EventHandler BtnPluginUpdateClickEvent;

        private void btnPluginInstall_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(BtnPluginInstallClickEvent, sender, e);
        }
        #endregion

        #region checkbox事件
        /// <summary>
        /// Keeps single selection by hand. Ticking a row unticks the previous cell, turns the flag
        /// on and makes the row's item the only entry. Unticking clears the flag and removes the
        /// item. For example, ticking row 2 and then row 4 sets row 2's cell to false and leaves
        /// SelectePlugins holding only row 4's item.
        /// </summary>
        private void dgvPluginData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                DataGridView dgv = (DataGridView)sender;
                // Compares cell references to tell whether the click was in column 0, the checkbox
                // column.
                if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex] == dgv.Rows[e.RowIndex].Cells[0])//判断事件发生列
                {
                    DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    PluginParamsItem selecteItem = (PluginParamsItem)dgvPluginData.Rows[e.RowIndex].DataBoundItem;
                    // EditedFormattedValue is read instead of Value, because during a content
                    // click the new checked state has not yet been committed to the cell.
                    bool val = (bool)(checkBoxCell.EditedFormattedValue);
                    if (val)
                    {
                        #region 单选
                        if (_lastSelecteItem != null)
                        {
                            _lastSelecteItem.Value = false;
                        }
                        IsSelectePlugin = true;
                        SelectePlugins.Clear();
                        _lastSelecteItem = checkBoxCell;
                        if (selecteItem != null) SelectePlugins.Add(selecteItem);
                        #endregion
                    }
                    else
                    {
                        #region 单选
                        _lastSelecteItem = null;
                        IsSelectePlugin = false;
                        if (SelectePlugins.Contains(selecteItem)) SelectePlugins.Remove(selecteItem);
                        #endregion
                    }
                }
            }

        }
        #endregion

        #region 行号
        /// <summary>
        /// Paints a 1-based row number, right-aligned and vertically centred, into the row header,
        /// using its width minus 4 pixels. Row index 0 is painted as "1".
        /// </summary>
        private void dgvPluginData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //在这个事件里动态绘制序号
            Rectangle rect = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgvPluginData.RowHeadersWidth - 4,
                e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgvPluginData.RowHeadersDefaultCellStyle.Font,
                 rect, dgvPluginData.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);//VerticalCenter 垂直居中  Right右对齐

            // Every cell in the painted row is set to centred alignment each time that row is
            // painted.
            foreach (DataGridViewColumn c in dgvPluginData.Columns)
            {
                dgvPluginData.Rows[e.RowIndex].Cells[c.Index].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        #endregion
        //双击结束编辑
        private void dgvPluginData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Commits any pending checkbox edit, so the cell's Value matches what the user
                // sees.
                dgvPluginData.EndEdit();
            }
        }

        /// <summary>
        /// Disposes the MVVM context, removes the presenter handlers through the _presenter
        /// reference kept in DoDataBind, and unticks the last ticked cell.
        /// </summary>
        private void OnViewDisposed(object sender, EventArgs args)
        {
            if (_mvvmContext != null) _mvvmContext.Dispose();
            _mvvmContext = null;
            this.BtnPluginInstallClickEvent -= _presenter.OnPluginInstallAsync;
            this.BtnPluginUnInstallClickEvent -= _presenter.OnPluginUnInstall;
            this.BtnPluginUpdateClickEvent -= _presenter.OnPluginUpdate;
            if (_lastSelecteItem != null) _lastSelecteItem.Value = false;
        }
    }
}
