/*
 * A WinForms page that edits a workpiece height per object number and passes every user action to
 * an ObjHeightCalibPresenter by raising private events the presenter subscribes to. The
 * constructor sets things up in order: the designer controls first, then an MVVMContext that
 * builds the presenter with this view as its constructor argument, then the event wiring, then the
 * controller hand-off and a disposal hook. Reads and writes of the selected number, the height
 * text and the image go through public members the presenter can call.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.UI;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    public partial class ObjHeightCalibPage : XtraUserControl, IObjHeightCalibPage, IStepPage
    {
        private event EventHandler ViewLoadEvent;
        private event EventHandler RefreshDataEvent;
        private event EventHandler SaveDataEvent;
        private event EventHandler SelectObjNumChanged;
        private event EventHandler GetCurHeightEvent;
        private event EventHandler SettingsChangedEvent;

        private ObjHeightCalibPresenter _presenter;
        private MVVMContext _mvvmContext;

        public ObjHeightCalibPage(object controller)
        {
            InitializeComponent();
            // Must run before DoDataBind, which reads _mvvmContext to get the presenter.
            InitMvvmContext();
            this.DoDataBind();
            this.Load += new EventHandler(OnViewLoad);
            // _presenter is set only by DoDataBind above; the 'as' cast hands the presenter null
            // when the argument is not a Controller.
            _presenter.Controller = controller as Controller;
            DoAfterDisposed();
        }
        public int CurSeletObjNum
        {
            // The items are the boxed ints 0 to 15 added in OnViewLoad, so this cast unboxes the
            // selected object number.
            get { return (int)comboObjNum.SelectedItem; }
        }

        public double ObjHeight
        {
            get { return Convert.ToDouble(this.editHeight.Text);}
            // Three decimals match the designer's f3 mask, e.g. 12.5 is shown as "12.500".
            set { this.editHeight.Text = string.Format("{0:F3}", value); }
        }

        private void OnViewLoad(object sender, EventArgs e)
        {
            // Raised before the combo is filled, so the presenter's load handler runs while the
            // object list is still empty.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
            for (int i = 0; i < 16; i++)
                comboObjNum.Properties.Items.Add(i);
            comboObjNum.SelectedIndex = 0;
            // Edit rights are applied on load and again from ViewShowRefresh.
            RefreshControlShow();
        }

        private void Language()
        {
            this.labelControl1.Text = UITools.GTR("工件高度");
            this.btnGetCurHeight.Text = UITools.GTR("取当前高度");
            this.labelControl3.Text = UITools.GTR("工件编号");
        }

        #region 接口实现

        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<ObjHeightCalibPresenter>(); }
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext() { ViewModelConstructorParameter = this, ViewModelType = typeof(ObjHeightCalibPresenter) };
        }

        public void DoDataBind()
        {
            // Each private event below is subscribed once here to the matching presenter handler,
            // so raising it calls the presenter directly.
            _presenter = _mvvmContext.GetViewModel<ObjHeightCalibPresenter>();
            this.ViewLoadEvent += _presenter.OnViewLoad;
            this.RefreshDataEvent += _presenter.OnRefreshData;
            this.SaveDataEvent += _presenter.OnSaveData;
            this.SelectObjNumChanged += _presenter.OnSelectObjNumChanged;
            this.GetCurHeightEvent += _presenter.OnGetCurHeight;
            this.SettingsChangedEvent += _presenter.OnSettingsChanged;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            RefreshControlShow();
        }

        public void DoAfterDisposed()
        {
            // Releases the context when the control is disposed; the null check guards against a
            // repeat run.
            this.Disposed += (sender, args) => {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion 接口实现

        #region 根据权限显示控件

        private void RefreshControlShow()
        {
            // When Authority is false, the height box and the fetch button are disabled, and the
            // object combo stays usable.
            bool authority = _presenter.Authority;
            editHeight.Enabled = authority;
            btnGetCurHeight.Enabled = authority;
        }

        #endregion 根据权限显示控件

        #region IView实现

        string IView.Name
        { 
            get => base.Name;
            set => base.Name = value;
        }

        public void PageEnter()
        {
            EventTrigger.TriggerEvent(RefreshDataEvent, null, EventArgs.Empty);
        }

        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            // Both flags travel as the sender, with isForce at index 0 and isInquireSave at index
            // 1, so the presenter must read them in that order.
            bool[] isForceAIsInquireSave = new bool[] { isForce, isInquireSave };
            EventTrigger.TriggerEvent(this.SaveDataEvent, isForceAIsInquireSave, EventArgs.Empty);
        }

        #endregion IView实现

        #region 抽象实现
        /// <summary>
        /// 设置对应图片
        /// </summary>
        /// <param name="fileName">图片名称</param>
        public void SetImage(string fileName)
        {
            // Image.FromFile keeps the file open for as long as the image is alive.
            this.pictureEdit.Image = System.Drawing.Image.FromFile(fileName);
        }
        #endregion 抽象实现

        #region 数据更改事件

        private void comboObjNum_SelectedValueChanged(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(SelectObjNumChanged, null, EventArgs.Empty);
        }

        private void btnGetCurHeight_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetCurHeightEvent, null, EventArgs.Empty);
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            // Wired in the designer to editHeight.EditValueChanged, so every height edit notifies
            // the presenter.
            EventTrigger.TriggerEvent(this.SettingsChangedEvent, null, EventArgs.Empty);
        }
        #endregion 数据更改事件
    }
}
