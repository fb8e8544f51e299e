/*
 * A user control where the user picks an object kind in one combo and a specific object in
 * another, then asks for information that is written into a read-only text box. Selection changes
 * and query clicks are raised as private events wired to a presenter that a DevExpress MVVMContext
 * creates with this view as its constructor argument. The constructor order matters: the context
 * must be set up before DoDataBind fetches the presenter, and InitView needs that presenter to
 * hand over the controller. Callers fill the object combo through SetObjsMenu and write output
 * through AppendText, which keeps the text bounded.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
#endregion

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 工具、工件、负载界面
    /// </summary>
    public partial class MonitorLoadView : XtraUserControl, IMonitorLoadView
    {
        #region 成员变量
        private MonitorLoadPresenter _presenter;
        private MVVMContext _mvvmContext;
        /// <summary>
        /// When the text reaches MaxLineCount lines, everything before line MaxLineCount -
        /// MinLineCount (3000 - 2000 = 1000) is cut, leaving roughly MinLineCount lines.
        /// </summary>
        private const int MaxLineCount = 3000;
        private const int MinLineCount = 2000;
        #endregion

        #region 事件
        private event EventHandler SelectTypeChanged;
        private event EventHandler InquireInfo;
        #endregion
        #region 构造函数
        public MonitorLoadView(DocumentInfo param)
        {
            InitializeComponent();
            // The item order defines the indexes 0, 1 and 2 that ObjType reports.
            comboType.Items.AddRange(new object[] { UITools.GTR("工具"), UITools.GTR("工件"), UITools.GTR("负载") });
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            DoAfterDisposed();
        }
        #endregion
        #region IView接口实现
        /// <summary>
        /// 控制器表现
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<MonitorLoadPresenter>(); }
        }
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext();
            _mvvmContext.ViewModelConstructorParameter = this;
            _mvvmContext.ViewModelType = typeof(MonitorLoadPresenter);
        }
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<MonitorLoadPresenter>(); //获取对应viewModel
            SelectTypeChanged += _presenter.OnSelectTypeChanged;
            InquireInfo += _presenter.OnInquireInfo;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }
        public void SetObjsMenu(object[] items)
        {
            comboObj.Items.Clear();
            comboObj.Items.AddRange(items);
            // The item array must not be empty, since setting index 0 on an empty list throws.
            comboObj.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns -1 while nothing is selected, and the same holds for ObjId.
        /// </summary>
        public int ObjType
        {
            get { return comboType.SelectedIndex; }
        }
        public int ObjId
        {
            get { return comboObj.SelectedIndex; }
        }

        bool _isFirstInquire = true;
        public void AppendText(string text)
        {
            richTextBox.AppendText("\r\n" + text);

            //刷新文本框
            richTextBox.Select(richTextBox.TextLength, 0);//光标定位到文本最后
            richTextBox.ScrollToCaret();//滚动到光标处

            if (richTextBox.Lines.Length >= MaxLineCount)
            {
                int index = richTextBox.GetFirstCharIndexFromLine(MaxLineCount-MinLineCount);
                richTextBox.Select(0, index);
                richTextBox.SelectedText = " ...\r\n";                               //替换最早的行
                richTextBox.Select(richTextBox.Text.Length, 0);
                richTextBox.ScrollToCaret();
            }
        }
        #endregion

        #region private function
        private void InitView(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
            // The as cast leaves the controller null when Tag holds anything else.
            _presenter.Controller = param.Tag as Braneza.DralaRaLab.BLL.ControllerManager.Controller;
        }
        #endregion

        #region Event Function
        private void MonitorLoadView_Load(object sender, EventArgs e)
        {
            // Moving off -1 fires SelectedIndexChanged, so the presenter receives the initial
            // type.
            comboType.SelectedIndex = 0;
        }

        private void comboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is passed as the event sender.
            EventTrigger.TriggerEvent(SelectTypeChanged, comboType.SelectedIndex, EventArgs.Empty);
        }


        private void btnInquire_Click(object sender, EventArgs e)
        {
            // Only the first query wipes the existing text; later results are appended below
            // earlier ones.
            if (_isFirstInquire) richTextBox.Text = "";
            _isFirstInquire = false;
            EventTrigger.TriggerEvent(InquireInfo, null, EventArgs.Empty);
        }

        private void richTextBox_VScroll(object sender, EventArgs e)
        {
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
                richTextBox.Clear();//清空
        }

                
        #endregion
    }
}
