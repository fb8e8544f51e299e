/*
 * Hosts a grid of connection rows, a port editor and four command buttons, and forwards each
 * button click as an event to a CommunicationManagerPresenter. BindEvent must run before
 * GetListControl, because GetListControl reads Presenter.Controller; UnbindEvent removes the same
 * handlers and clears Presenter. The presenter feeds rows in through BindDt and reads back
 * FocusDataRow and ServerPort. GetListControl walks the control tree, collects every SimpleButton
 * and wraps each one except the refresh button in a ControlItemShowStrategy, so their enabled
 * state can follow the user's authority.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class CommMgrServerView : DevExpress.XtraEditors.XtraUserControl
    {
        #region 属性字段

        #region 控件集合

        /// <summary>
        /// 保存所有需要升权的控件的集合
        /// </summary>
        public System.Collections.Generic.List<ControlItemShowStrategy> ListControlItem = new System.Collections.Generic.List<ControlItemShowStrategy>();

        /// <summary>
        /// 保存所有按钮控件
        /// </summary>
        public System.Collections.Generic.List<Control> ListControlButton = new System.Collections.Generic.List<Control>();

        #endregion

        #endregion

        /// <summary>
        /// 关闭服务器
        /// </summary>
        public event EventHandler CloseServerEvent;

        /// <summary>
        /// 开启服务器
        /// </summary>
        public event EventHandler OpenServerEvent;

        /// <summary>
        /// 断开连接
        /// </summary>
        public event EventHandler ServerDisconnEvent;

        /// <summary>
        /// 刷新数据
        /// </summary>
        public event EventHandler RefreshDataEvent;

        public CommMgrServerView()
        {
            // InitializeComponent builds the layout and hooks the click handlers; the port editor
            // starts at "1234" with a regex mask of one to five digits.
            InitializeComponent();
        }


        /// <summary>
        /// 设置非固定列
        /// </summary>
        public void InitControls()
        {
            try
            {
                // This is set before the column lookup, so it still takes effect if the lookup
                // below fails.
                gridView.OptionsView.ColumnAutoWidth = false;

                // The named column exists only once BindDt has supplied data that contains it; any
                // exception here, such as a missing column, is swallowed.
                gridView.Columns[CommunicationManagerPresenter.IndexName].Visible = false;
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// 服务器端口
        /// </summary>
        public int ServerPort
        {
            get
            {
                // An empty editor yields 0 rather than an exception.
                if (string.IsNullOrEmpty(editPort.Text)) return 0;
                // The mask limits input to five digits, so "8080" gives 8080 and "99999" gives
                // 99999; nothing here caps the value at a port range.
                return Convert.ToInt32(editPort.Text);
            }
            set => editPort.Text = $@"{value}";
        }

        /// <summary>
        /// 当前视图的Presenter
        /// </summary>
        public CommunicationManagerPresenter Presenter { get; set; }

        /// <summary>
        /// 绑定当前视图的Presenter
        /// </summary>
        /// <param name="presenter"></param>
        public void BindEvent(CommunicationManagerPresenter presenter)
        {
            // Presenter is assigned first so that GetListControl can later reach
            // Presenter.Controller.
            Presenter = presenter;
            CloseServerEvent += presenter.OnServerClose;
            OpenServerEvent += presenter.OnServerOpen;
            ServerDisconnEvent += presenter.OnServerDisconnEvent;
            RefreshDataEvent += presenter.OnRefreshData;

            editPort.InvalidValue += presenter.OnEditorInvalidValue;
            editPort.Validating += presenter.OnAsServer_PortEditorValidating;
            editPort.KeyUp += presenter.OnEditorKeyUp;
        }

        /// <summary>
        /// 解绑当前视图的Presenter
        /// </summary>
        /// <param name="presenter"></param>
        public void UnbindEvent(CommunicationManagerPresenter presenter)
        {
            // Pass the same presenter instance that was bound, since -= removes a delegate only
            // when both target and method match.
            Presenter = null;
            CloseServerEvent -= presenter.OnServerClose;
            OpenServerEvent -= presenter.OnServerOpen;
            ServerDisconnEvent -= presenter.OnServerDisconnEvent;
            RefreshDataEvent -= presenter.OnRefreshData;

            editPort.InvalidValue -= presenter.OnEditorInvalidValue;
            editPort.Validating -= presenter.OnAsServer_PortEditorValidating;
            editPort.KeyUp -= presenter.OnEditorKeyUp;
        }

        /// <summary>
        /// 将添加到ListControlButton中的，放进ListControlItem
        /// </summary>
        public void GetListControl()
        {
            // Neither list is cleared, so each call appends the buttons again.
            GetListControlButton(this);

            foreach (Control btn in ListControlButton)
            {
                // The refresh button is matched by its Name string and left out, so it is never
                // placed under authority control.
                if (btn.Name == "btnRefresh") continue;
                // Every other button is enabled or disabled by the strategy, which is built with
                // authority on, repeat mode off and the factory user mode.
                ListControlItem.Add(new ControlItemShowStrategy(btn, Presenter.Controller, ControlItemShowStrategy.Type.Enble)
                {
                    CtrlAuthority = true,
                    RepeatMode = false,
                    UserMode = MelraLia.M_EUSER_MODE.USER_FACTORY,
                });
            }
        }

        /// <summary>
        /// 获取控件下的所有按钮
        /// </summary>
        /// <param name="control"></param>
        public void GetListControlButton(Control control)
        {
            // The buttons sit inside inoTableLayoutPanel1, not directly on this control, so only
            // the recursion below reaches them.
            foreach (Control control1 in control.Controls)
            {
                if (control1 is DevExpress.XtraEditors.SimpleButton)
                {
                    ListControlButton.Add(control1);
                }

                if (control1.Controls.Count > 0)
                {
                    // 递归
                    GetListControlButton(control1);
                }
            }
        }

        #region 控件事件

        /// <summary>
        /// 关闭服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCloseServer_Click(object sender, EventArgs e)
        {
            // Subscribers receive a null sender and null arguments; this applies to all four
            // buttons.
            EventTrigger.TriggerEvent(CloseServerEvent, null, null);
        }

        /// <summary>
        /// 开启服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenServer_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(OpenServerEvent, null, null);
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDisconn_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ServerDisconnEvent, null, null);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(RefreshDataEvent, null, null);
        }

        #endregion

        #region 功能封装

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="dt"></param>
        public void BindDt(DataTable dt)
        {
            // The grid generates its columns from dt, so the loop below runs over the new columns.
            gridControl.DataSource = dt;

            // 关闭gridView内部数据修改
            for (int index = 0; index < gridView.Columns.Count; ++index)
            {
                // Every column is made read-only, so the grid only displays data.
                gridView.Columns[index].OptionsColumn.AllowEdit = false;
            }

            gridView.RefreshData();
        }

        /// <summary>
        /// 当前选中的行的数据行
        /// </summary>
        public DataRow FocusDataRow => gridView.GetFocusedDataRow();

        /// <summary>
        /// 设置当前视图失去焦点
        /// </summary>
        public void SetLoseFocus()
        {
            // Moves focus onto the label so that no editor in the view keeps it.
            labelPort.Focus();
        }

        /// <summary>
        /// 设置选中行
        /// </summary>
        /// <param name="index"></param>
        public void SetFocusRow(int index)
        {
            // Only the upper bound is checked: with 3 rows, index 3 is ignored and index 2 is
            // focused, while a negative index is passed through unchanged.
            if (index < gridView.RowCount)
            {
                gridView.FocusedRowHandle = index;
            }
        }

        #endregion
    }
}
