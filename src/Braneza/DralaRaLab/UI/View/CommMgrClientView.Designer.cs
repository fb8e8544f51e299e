using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System;
using System.Data;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View {
  public partial class CommMgrClientView : XtraUserControl {
    public event EventHandler ClientNewConnEvent;
    public event EventHandler ClientCloseEvent;
    public event EventHandler ClientRefreshDataEvent;
    public System.Collections.Generic.List<ControlItemShowStrategy> ListControlItem = new System.Collections.Generic.List<ControlItemShowStrategy>();
    public System.Collections.Generic.List<Control> ListControlButton = new System.Collections.Generic.List<Control>();
    public CommMgrClientView() {
      InitializeComponent();
    }
    public UI.Presenter.CommunicationManagerPresenter Presenter { get; set; }
    public void BindEvent(UI.Presenter.CommunicationManagerPresenter presenter) {
      Presenter = presenter;
      ClientNewConnEvent += presenter.OnClientNewConn;
      ClientCloseEvent += presenter.OnClientCloseEvent;
      ClientRefreshDataEvent += presenter.OnRefreshData;

      editClientPort.InvalidValue += presenter.OnEditorInvalidValue;
      editClientPort.Validating += presenter.OnAsClient_ClientPortEditorValidating;
      editClientPort.KeyUp += presenter.OnEditorKeyUp;
      editServerPort.InvalidValue += presenter.OnEditorInvalidValue;
      editServerPort.Validating += presenter.OnAsClient_ServerPortEditorValidating;
      editServerPort.KeyUp += presenter.OnEditorKeyUp;
      editServerIp.KeyUp += presenter.OnEditorKeyUp;
    }
    public void UnbindEvent(UI.Presenter.CommunicationManagerPresenter presenter) {
      Presenter = null;
      btnRefresh.Click -= btnRefresh_Click;
      btnClose.Click -= btnClose_Click;
      btnNewConn.Click -= btnNewConn_Click;
      ClientNewConnEvent -= presenter.OnClientNewConn;
      ClientCloseEvent -= presenter.OnClientCloseEvent;
      ClientRefreshDataEvent -= presenter.OnRefreshData;

      editClientPort.InvalidValue -= presenter.OnEditorInvalidValue;
      editClientPort.Validating -= presenter.OnAsClient_ClientPortEditorValidating;
      editClientPort.KeyUp -= presenter.OnEditorKeyUp;

      editServerPort.InvalidValue -= presenter.OnEditorInvalidValue;
      editServerPort.Validating -= presenter.OnAsClient_ServerPortEditorValidating;
      editServerPort.KeyUp -= presenter.OnEditorKeyUp;

      editServerIp.KeyUp -= presenter.OnEditorKeyUp;
    }
    public void GetListControl() {
      GetListControlButton(this);
      foreach (Control ctrl in ListControlButton) {
        if (ctrl.Name == "btnRefresh") { continue; }
        ListControlItem.Add(new ControlItemShowStrategy(ctrl, Presenter.Controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true, RepeatMode = false, UserMode = (MelraLia.M_EUSER_MODE)3 });
      }
    }
    public void GetListControlButton(Control control) {
      foreach (Control ctrl in control.Controls) {
        if (ctrl is SimpleButton) { ListControlButton.Add(ctrl); }
        if (ctrl.Controls.Count > 0) { GetListControlButton(ctrl); }
      }
    }

    public void BindDt(DataTable dt) {
      gridControl.DataSource = dt;
      for (int j = 0; j < gridView.Columns.Count; j++) {
        gridView.Columns[j].OptionsColumn.AllowEdit = false;
      }
      // 更新
      gridView.RefreshData();
    }
    public DataRow FocusDataRow {
      get { return gridView.GetFocusedDataRow(); }
    }
    public void InitControls() {
      try {
        gridView.OptionsView.ColumnAutoWidth = false;
      }
      catch (Exception) {
      }
    }
    public string RemoteServerIp {
      get => editServerIp.Text;
      set => editServerIp.Text = value;
    }
    public int RemoteServerPort {
      get => Convert.ToInt32(editServerPort.Text);
      set => editServerPort.Text = $"{value}";
    }
    public int ClientPort {
      get => Convert.ToInt32(editClientPort.Text);
      set => editClientPort.Text = $"{value}";
    }
    private void btnNewConn_Click(object sender, EventArgs e) {
      EventTrigger.TriggerEvent(ClientNewConnEvent, null, null);
    }
    private void btnRefresh_Click(object sender, EventArgs e) {
      EventTrigger.TriggerEvent(ClientRefreshDataEvent, null, null);
    }
    public void SetLoseFocus() { labelControl1.Focus(); }
    public void SetFocusRow(int index) {
      if (index < gridView.RowCount) { gridView.FocusedRowHandle = index; }
    }
    private void btnClose_Click(object sender, EventArgs e) {
      EventTrigger.TriggerEvent(ClientCloseEvent, null, null);
    }
  }
}
