/*
 * An output window that buffers log text from any thread and flushes it into a read-only
 * RichTextBox on a 150 ms UI timer. AppendText only queues PrintMsgItem entries under a lock.
 * OnTimer takes the whole queue, writes runs of same-coloured items as single appends, scrolls to
 * the end and trims the oldest lines once 3000 are reached. An MVVMContext creates
 * OutputViewPresenter, and double-clicks go to its OnLineClicked. A custom scroll bar follows the
 * editor, and keys or a context menu select, copy or clear the text.
 */
using System;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System.Threading.Tasks;

// 输出窗口V2：针对输出内容量大的场景，进行了大幅优化

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// One queued output entry, a level plus its text, defaulting to Print with empty content.
    /// </summary>
    internal class PrintMsgItem
    {
        public InoLogLevel Level;
        public string Content;

        public PrintMsgItem()
        {
            Level = InoLogLevel.Print;
            Content = "";
        }
        public PrintMsgItem Copy()
        {
            PrintMsgItem item = new PrintMsgItem();
            item.Level = this.Level;
            item.Content = this.Content;
            return item;
        }
    }
    public partial class OutputViewV2 : XtraUserControl, IOutputView
    {
        /// <summary>
        /// Public delegate field; DoDataBind adds the presenter's handler to it.
        /// </summary>
        public EventHandler LineClickedEvent;
        private MVVMContext _mvvmContext; //MVVM框架容器


        #region 成员
        private DevExpress.Utils.Menu.DXPopupMenu _popupMenu = new DevExpress.Utils.Menu.DXPopupMenu();
        /// <summary>
        /// Shared between AppendText, which may run on any thread, and OnTimer on the UI thread;
        /// every access holds _printItemsLock.
        /// </summary>
        private List<PrintMsgItem> _printItems = new List<PrintMsgItem>();
        private object _printItemsLock = new object();
        /// <summary>
        /// 输出窗口允许保留的最大行数
        /// </summary>
        private const int MaxLineCount = 3000;

        /// <summary>
        /// 清理后的大致行数
        /// </summary>
        private const int MinLineCount = 2000;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and OnTimer may touch msgEditor
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer _timer = null;


        /// <summary>
        /// Maps each level to its text colour. Message and Normal share DarkBlue, so consecutive
        /// items of those two levels merge into one append. A level missing here throws in OnTimer;
        /// the exception is logged, and that batch is lost because it was already cleared from the
        /// queue.
        /// </summary>
        private readonly Dictionary<InoLogLevel, Color> _appendColorDictV2 = new Dictionary<InoLogLevel, Color>()
                                                                  {
                                                                    {InoLogLevel.Message, Color.DarkBlue },
                                                                    {InoLogLevel.Normal, Color.DarkBlue },
                                                                    {InoLogLevel.Error, Color.Red},
                                                                    {InoLogLevel.Warning, Color.DarkOrange},
                                                                    {InoLogLevel.Print, Color.Black}
                                                                  };
        public SynchronizationContext SyncContext { get; private set; }
        #endregion

        public OutputViewV2()
        {
            InitializeComponent();

            InitMvvmContext(); //初始化mvvmContext
            DoDataBind();      // 执行数据绑定
            //禁用右键
            msgEditor.ContextMenu = null;
            // Captured on the constructing thread so OnSizeChanged can post its scroll back to the
            // UI thread.
            SyncContext = SynchronizationContext.Current;
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 150;
            _timer.Tick += new EventHandler(OnTimer);
            _timer.Start();

            this.VisibleChanged += OnViewVisibleChanged;
            this.SizeChanged += OnSizeChanged;

            DoAfterDisposed();
        }

        /// <summary>
        /// 窗口大小发生变化处理
        /// </summary>
        private async void OnSizeChanged(object sender, EventArgs e)
        {
            // Waits 20 ms on a pool thread, then posts the scroll-to-end to the UI thread so it
            // runs after the resize layout. Errors during the scroll are ignored.
            await Task.Run(() => {
                Thread.Sleep(20);
                SyncContext.Post(state =>
                {
                    try
                    {
                        int textlenth = msgEditor.Text.Length;
                        this.msgEditor.Select(textlenth, 0);
                        this.msgEditor.ScrollToCaret();
                    }
                    catch (Exception) { }
                }
                , null);
            });           
        }

        #region IOutputView 接口实现方法

        /// <summary>
        /// 初始化MvvmContext
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(OutputViewPresenter)
            };
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {
            // The context creates the presenter with this view as its constructor parameter.
            var viewModel = _mvvmContext.GetViewModel<OutputViewPresenter>();
            LineClickedEvent += viewModel.OnLineClicked;
        }
        #endregion
        /// <summary>
        /// 可视变化处理
        ///  在启动应用程序开始，视图窗口的布局处于两个工具栏之后，保证由于切换布局导致滚动条的重置
        /// </summary>
        private void OnViewVisibleChanged(object sender, EventArgs e)
        {
            // Moving the caret to the end makes ScrollToCaret show the newest output after a
            // layout switch.
            msgEditor.SelectionStart = msgEditor.TextLength;
            msgEditor.ScrollToCaret();
        }

        /// <summary>
        /// 控制器一次刷新完成通知视图接口
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }


        #region IPresenter的成员

        public IPresenter<IView> Presenter { get; private set; }

        #endregion


        #region  主动释放资源

        /// <summary>
        /// 将视图页面中的组件引用进行全部清空，主动释放界面资源
        /// </summary>
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                // Stops the timer first so no Tick reaches the editor after disposal.
                _timer.Stop();
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        #endregion


        #region 外部调用方法

        public void AppendText(InoLogLevel level, string msgsContent)
        {
            // The lock stops Add from racing with the copy-and-clear in OnTimer.
            lock (_printItemsLock)
            {
                try
                {
                    _printItems.Add(new PrintMsgItem() { Level = level, Content = msgsContent });
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            }
        }
        private void OnTimer(object sender, EventArgs e)
        {
            List<PrintMsgItem> items = null;
            // Snapshots and clears the queue under the lock, then renders outside it, so producers
            // are not blocked while the RichTextBox updates. An empty queue returns before any
            // scrolling.
            lock (_printItemsLock)
            {
                if (_printItems.Count == 0)
                    return;
                items = new List<PrintMsgItem>(_printItems);
                _printItems.Clear();
            }

            try
            {
                // The custom scroll bar is hidden at load and after a clear, so it is shown again
                // once output arrives.
                if (!vScrollBar.Visible)
                    vScrollBar.InitShow(true);
                
                StringBuilder sb = new StringBuilder();
                // Each round writes the longest run of items that share the first item's colour.
                // Example: Print "a", Print "b", Error "c", Print "d" produce three appends: "ab"
                // in black, "c" in red, "d" in black.
                while (items.Count > 0)
                {
                    this.msgEditor.Select(this.msgEditor.TextLength, 0);
                    sb.Clear();
                    // SelectionColor is set only when it differs. The inner loop then compares
                    // later items against this same colour.
                    if (msgEditor.SelectionColor != _appendColorDictV2[items[0].Level])
                    {
                        msgEditor.SelectionColor = _appendColorDictV2[items[0].Level];
                    }
                    sb.Append(items[0].Content);

                    int index = 1;
                    if (items.Count > 1)//有多行，组合在一起输出
                    {
                        for (; index < items.Count; index++)
                        {
                            if (msgEditor.SelectionColor != _appendColorDictV2[items[index].Level])
                            {
                                break;//颜色变化，则停止组合行
                            }
                            sb.Append(items[index].Content);
                        }
                    }
                    msgEditor.AppendText(sb.ToString());
                    // index is at least 1, so every round removes what it wrote and the loop
                    // always ends.
                    items.RemoveRange(0, index);
                }

                this.msgEditor.Select(this.msgEditor.TextLength, 0);
                this.msgEditor.ScrollToCaret();

                RemoveRedundantLines(); //去除多余行
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 获得当前内容
        /// </summary>
        public string Content { get { return msgEditor.Text; } }

        /// <summary>
        /// 获得当前光标位置
        /// </summary>
        public int CurrentPos { get { return msgEditor.SelectionStart; } }


        /// <summary>
        /// 去除多余行，超过最大行数时删除最前面的内容
        /// </summary>
        private void RemoveRedundantLines()
        {
            if (msgEditor.Lines.Length >= MaxLineCount)
            {
                int index = msgEditor.GetFirstCharIndexFromLine(MaxLineCount - MinLineCount);
                msgEditor.Select(0, index);
                msgEditor.SelectedText = " ...\r\n";
                this.msgEditor.Select(this.msgEditor.Text.Length, 0);
                msgEditor.ScrollToCaret();
            }
        }

        #endregion


        #region 事件处理
        private void msgEditor_DoubleClick(object sender, EventArgs e)
        {
            // The event carries no arguments; Content and CurrentPos expose the text and caret
            // position.
            EventTrigger.TriggerEvent(LineClickedEvent, null, null);
        }
        private void msgEditor_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys must equal exactly Control, so Ctrl+Shift+A does not match. Delete
            // clears all text and hides the scroll bar even though the editor is read-only.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.A)
            {
                msgEditor.SelectAll();
            }
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.C)
            {
                msgEditor.Copy();
            }
            if (e.KeyCode == Keys.Delete)
            {
                msgEditor.Clear();
                vScrollBar.Visible = false;
            }

            // Handled is set for every key, but KeyPress is not suppressed.
            e.SuppressKeyPress = false; //继续传递Ctrl+A/C按键给后续处理程序
            e.Handled = true;
        }

        private void msgEditor_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu. It is rebuilt on each click, so the labels are
            // translated afresh each time.
            if (e.Button != MouseButtons.Right) return;
            _popupMenu.Items.Clear();

            _popupMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(UITools.GTR("全选"), OnSelectAll));
            _popupMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(UITools.GTR("复制"), OnCopy));
            _popupMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(UITools.GTR("全部清除"), OnClearAll));
            _popupMenu.ShowPopup(msgEditor, e.Location);
        }
        private void OnClearAll(object sender, EventArgs e)
        {
            msgEditor.Clear();
            vScrollBar.Visible = false;
        }
        private void OnCopy(object sender, EventArgs e)
        {
            msgEditor.Copy();
        }
        private void OnSelectAll(object sender, EventArgs e)
        {
            msgEditor.SelectAll();
        }

        #endregion

        private void msgEditor_VScroll(object sender, EventArgs e)
        {
            // Resyncs the custom scroll bar with the editor's native scroll position through its
            // window handle.
            vScrollBar.RefreshShow(msgEditor.Handle);
        }

        private void OutputViewV2_Load(object sender, EventArgs e)
        {
            // Starts hidden; OnTimer shows it when the first output is flushed.
            vScrollBar.InitShow(false);
        }
    }
}
