/*
 * A control that shows vision data for one conveyor belt: a belt combo box, a pause/refresh
 * toggle, a read-only grid and a rich text box of appended text. Its VisionDataPresenter comes
 * from an MVVMContext that receives the view as a constructor argument. The view forwards load,
 * belt change and belt click to the presenter through private events wired in DoDataBind. Public
 * methods fill the belt list, the grid source and the text, and they trim the text. The
 * presenter's Authority enables or disables the inputs. Disposal calls CloseMonitor on the
 * presenter before disposing the context.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
//单个传送带视觉数据
namespace Braneza.DralaRaLab.UI.View
{
    public partial class VisionDataView : XtraUserControl, IVisionDataView
    {
        private MVVMContext _mvvmContext;
        private VisionDataPresenter _presenter;
        private event EventHandler ViewLoadEvent;
        private event EventHandler BeltChangeEvent;
        private event EventHandler BeltClickEvent;
        //可显示的反馈状态行数
        public const int LINE_LIMIT = 300;
        /// <summary>
        /// The order matters: the context must exist before DoDataBind fetches the presenter, and
        /// the controller can only be assigned once the presenter exists. A controller that is not
        /// a Controller is assigned as null.
        /// </summary>
        public VisionDataView(object controller)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            //绑定控制器
            _presenter.Controller = controller as BLL.ControllerManager.Controller;
            DoAfterDisposed();
        }
        /// <summary>
        ///  当前的传送带编号（传送带默认编号是从1开始的,VD3K的传送带编号可以是2）
        /// </summary>
        public int CurConveyorNo
        {
            get
            {
                if (cmb_Belt.Text.StartsWith(UITools.GTR("传送带")))
                {
                    // The text after the prefix is parsed; for example "传送带12" gives 12. Any
                    // text without the translated prefix gives -1.
                    return Convert.ToInt32(cmb_Belt.Text.Substring(UITools.GTR("传送带").Length));
                }
                else
                    return -1;
            }
        }
        /// <summary>
        /// 当前实例的P层对象实例
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<VisionDataPresenter>(); }
        }
        /// <summary>
        /// 初始化MvvMContext，创建P层VisionDataPresenter实例
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext { ViewModelConstructorParameter = this, ViewModelType = typeof(VisionDataPresenter) };
        }
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<VisionDataPresenter>();
            // These private events are raised through EventTrigger from the control's own
            // handlers, so the presenter sees only view-level notifications.
            ViewLoadEvent += _presenter.OnViewLoad;
            BeltChangeEvent += _presenter.OnBeltChange;
            BeltClickEvent += _presenter.OnBeltClick;
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            refreshControlShow();
        }
        public void BindDataSource(DataTable dt)
        {
            // The columns are looped after the data source is assigned, so the columns created for
            // this table are the ones made read-only.
            connectStateGridControl.DataSource = dt;
            //设置网格所有列不可修改
            for (int i = 0; i < connectStateGridView.Columns.Count; i++)
            {
                connectStateGridView.Columns[i].OptionsColumn.AllowEdit = false;
            }
            //刷新网格
            connectStateGridView.RefreshData();
        }
        private void OnViewLoad(object sender, EventArgs e)
        {
            // Marking the wheel event handled stops scrolling over the combo box from changing the
            // selected belt.
            cmb_Belt.MouseWheel += (tmpSender, tmpE) => ((HandledMouseEventArgs)tmpE).Handled = true;
            refreshControlShow();
            EventTrigger.TriggerEvent(ViewLoadEvent, null, EventArgs.Empty);
        }
        private void Language()
        {
            btnPauseRefresh.Text = UITools.GTR("暂停");
        }
        public void SetGridViewAttribute()
        {
            //不允许自动占满故设置 用户可以手动放大缩小
            connectStateGridView.OptionsView.ColumnAutoWidth = false;
        }
        public void DoAfterDisposed()
        {
            this.Disposed += delegate (object sender, EventArgs args)
            {
                try
                {

                    // CloseMonitor runs before the context is disposed, while the presenter is
                    // still reachable through it.
                    _presenter.CloseMonitor();
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            };
        }
        //刷新相应控件状态
        private void refreshControlShow()
        {
            bool authority = _presenter.Authority;
            cmb_Belt.Enabled = authority;
            btnPauseRefresh.Enabled = authority;
        }
        /// <summary>
        /// 初始化皮带选择列表
        /// </summary>
        /// <param name="items"></param>
        public void SetCmbBeltItems(List<int> items)
        {
            // Each label is the translated prefix plus the number, the same format CurConveyorNo
            // parses. For example, [1, 2] gives two labels, and selecting index 0 can raise
            // SelectedIndexChanged and so BeltChangeEvent.
            cmb_Belt.Properties.Items.Clear();
            foreach (int i in items)
            {
                string tmpI = UITools.GTR("传送带") + i.ToString();
                cmb_Belt.Properties.Items.Add(tmpI);
            }
            cmb_Belt.SelectedIndex = 0;
        }
        /// <summary>
        /// 更新显示指定传送带的视觉数据
        /// </summary>
        /// <param name="appendStr"></param>
        public void VisionDataUpdate(string appendStr)
        {
            //1--不能直接使用visionDataShow.text+=appendStr;，
            //      这种做法会导致窗口往前闪烁。
            //2--select方法就是设置文本框中的光标位置；
            //      ScrollToCaret则是让文本框的界面拉到跟光标位置能看到为止
            //显示更新字符串
            visionDataShow.Text = appendStr;
            visionDataShow.Select(visionDataShow.Text.Length, 0);
            visionDataShow.ScrollToCaret();
        }
        /// <summary>VD项目需检测数据行数超出可显示数据行数 -> 删除前面的数据 保证新产生数据框可落在可视位置
        ///                       VD3K需保证可飞拍检数据框落在可视位置 -> 直接清空可视区域具体数据
        /// </summary>
        public void VisionDataLimit()
        {
            //当前行
            int nCurLine = visionDataShow.GetLineFromCharIndex(visionDataShow.Text.Length) + 1;
            //可显示行
            int nCanVisibleLine = visionDataShow.Height / visionDataShow.Font.Height;
            //如果当前行溢出 -> 加入竖直滚动条
            if (nCurLine > nCanVisibleLine)
            {
                visionDataShow.ScrollBars = RichTextBoxScrollBars.Vertical;
            }
            if (nCurLine > LINE_LIMIT)
            {
                //多加的行数整体删除
                if (nCurLine - LINE_LIMIT > 100)
                {
                    //选择删除的行
                    visionDataShow.Select(0, visionDataShow.GetFirstCharIndexFromLine(nCurLine - LINE_LIMIT));
                    //执行删除
                    visionDataShow.SelectedText = String.Empty;
                }
                //执行滚动到新增位置
                visionDataShow.Select(visionDataShow.Text.Length, 0);
                visionDataShow.ScrollToCaret();
                //刷新
                visionDataShow.Refresh();
            }
        }
        private void beltSelectedIndexChanged(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(BeltChangeEvent, null, EventArgs.Empty);
        }
        private void beltClicked(object sender, EventArgs e)
        {
            // The text is saved before the click event is raised; the loop then reselects the item
            // with the same label, because the presenter may rebuild the list. If no item matches,
            // the selection stays as the presenter left it.
            string selectedText = cmb_Belt.Text;
            EventTrigger.TriggerEvent(BeltClickEvent, null, EventArgs.Empty);
            foreach (object it in cmb_Belt.Properties.Items)
            {
                if ((string)it == selectedText)
                {
                    cmb_Belt.SelectedItem = it;
                }
            }
        }
        private void btnPauseRefreshClick(object sender, EventArgs e)
        {
            // The pause state lives only in the button text. If the text matches neither
            // translated word, the click does nothing.
            if (btnPauseRefresh.Text == UITools.GTR("暂停"))
            {
                _presenter.RefreshStatus = false;
                btnPauseRefresh.Text = UITools.GTR("刷新");
            }
            else if (btnPauseRefresh.Text == UITools.GTR("刷新"))
            {
                _presenter.RefreshStatus = true;
                btnPauseRefresh.Text = UITools.GTR("暂停");
            }
        }
    }
}
