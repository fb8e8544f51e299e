/*
 * Shows a time-based progress bar that compares elapsed seconds with TotalTime, either on a host
 * form or inside its own modal FrameBlank. A WinForms timer drives it on the UI thread. Its first
 * tick records the start time and, when requested, opens the frame. Each tick then updates the
 * elapsed-time label, advances the bar and raises TimeTriggerEvent. Property setters, Finish and
 * End post their work to the synchronization context captured at construction. The confirm button
 * stays disabled until time runs out or Finish or End is called, and clicking it closes the
 * hosting window.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 进度条视图.
    /// </summary>
    public partial class ProgressView : XtraUserControl, IViewOperation
    {
        private readonly bool _isOpenInFrame ;
        private readonly string _caption;
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        private FrameBlank _frame;
        private bool _isInitialized = false;
        private double _usedTime;
        private const int PeriodTime = 500;
        /// <summary>
        /// 计时触发事件.
        /// </summary>
        public event EventHandler TimeTriggerEvent;
        /// <summary>
        /// 进度条显示视图构造方法.
        /// </summary>
        /// <param name="isOpenInFrame">是否以新窗口形式打开.</param>
        /// <param name="caption">标题.</param>
        public ProgressView(bool isOpenInFrame = false, string caption = "")
        {
            InitializeComponent();

            // Posted updates run on the constructing thread's context, so the view must be created
            // on the UI thread; a null context makes every Post call throw.
            _syncContext = SynchronizationContext.Current;
            _isOpenInFrame = isOpenInFrame;
            _caption = caption;
            _timer.Interval = PeriodTime;
            _timer.Tick += OnTimer;
            // Progress starts counting only at the first tick, 500 ms later, when the start time
            // is taken.
            _timer.Start();
            btnConfirm.Enabled = false;
            btnConfirm.Click += OnConfirm;
        }

        private double UsedTime
        {
            get
            {
                // The getter has a side effect: besides returning elapsed seconds it rewrites the
                // elapsed-time label with one decimal, e.g. 12340 ms becomes 12.34 and is shown as
                // 12.3.
                double sec = DateTime.Now.Subtract(_starTime).TotalMilliseconds;
                sec /= 1000;
                string secStr = sec.ToString("F1");
                labelTimeLong.Text = UITools.GTR("已用时长(s):") + " " + secStr;
                return sec;
            }
        }

        private void OnConfirm(object sender, EventArgs e)
        {
            _timer.Stop();
            if (_isOpenInFrame)
                _frame.Close();
            else
            {
                // When embedded, the parent is cast to XtraForm, so the view must sit directly on
                // such a form.
                var form = (XtraForm)Parent;
                form.Close();
            }
        }

        private void OnTimer(object sender, EventArgs e)
        {
            // The start time is taken on the first tick only; in frame mode the flag stays false
            // until the frame below has been created.
            if (!_isInitialized)
            {
                _starTime = DateTime.Now;
                if (!_isOpenInFrame)
                    _isInitialized = true;
            }
            _usedTime = UsedTime;

            if (_isOpenInFrame && !_isInitialized)
            {
                _frame = new FrameBlank(this, _caption);
                _isInitialized = true;
                _frame.MaximizeBox = false;
                _frame.MinimizeBox = false;
                _frame.CloseBox = false;
                _usedTime = 0;
                // ShowDialog holds this handler in a modal loop that keeps dispatching timer
                // ticks, so later ticks run re-entrantly with the flag already set; the rest of
                // this first call runs only after the frame closes.
                _frame.ShowDialog();
            }

            if (TotalTime > 0)
            {
                // TotalTime is in seconds, like the elapsed time: with TotalTime 20 and 5.3 s
                // used, per is 26.
                int per = (int)(_usedTime / TotalTime * 100);
                if (per > 99)//太长就是99.
                {
                    btnConfirm.Enabled = true;
                    // Reached once elapsed time hits TotalTime (per of 100 or more); with an
                    // outside trigger the bar is held at 99 so only Finish takes it to 100.
                    CurrentPosition = IsTriggerByOutside ? 99 : 100;
                }
                else
                    CurrentPosition = per;
            }

            // Setters are posted, so the getter still returns the last applied position; early
            // ticks ask for 1, and SetPostion ignores this once the bar is further along.
            if (CurrentPosition < 1)
                CurrentPosition = 1;

            EventTrigger.TriggerEvent(TimeTriggerEvent, this, EventArgs.Empty);
        }

        private SynchronizationContext _syncContext;

        /// <summary>
        /// 当前位置.
        /// </summary>
        public int CurrentPosition
        {
            get { return progressBarControl1.Position; }
            set { _syncContext.Post(SetPostion, value); }
        }

        private void SetPostion(object obj)
        {
            int pos = (int)obj;
            if (pos > 100)
                pos = 100;
            // The bar only moves forward and is capped at 100, so late or smaller posts never pull
            // it back.
            if (progressBarControl1.Position < pos)
                progressBarControl1.Position = pos;
        }

        /// <summary>
        /// 总时长.
        /// </summary>
        public int TotalTime { get; set; }

        /// <summary>
        /// 消息信息.
        /// </summary>
        public string MsgInfo
        {
            get { return labelMsg.Text; }
            set { _syncContext.Post(SetMsgInfo, value); }
        }

        private void SetMsgInfo(object obj)
        {
            labelMsg.Text = (string)obj;
            // An empty or whitespace message hides the label.
            labelMsg.Visible = !string.IsNullOrWhiteSpace(labelMsg.Text);
        }

        /// <summary>
        /// 是否外界触发. 默认false. 用于判断是否100%后触发100%响应事件
        /// </summary>
        public bool IsTriggerByOutside { get; set; }


        private DateTime _starTime;
        /// <summary>
        /// 完成.
        /// </summary>
        public void Finish()
        {
            _syncContext.Post(SetFinish, null);
        }

        private void SetFinish(object obj)
        {
            // This setter posts again, so the bar reaches 100 one message after the timer has
            // stopped.
            CurrentPosition = 100;
            _timer.Stop();
            btnConfirm.Enabled = true;
        }

        /// <summary>
        /// 结束进度条.
        /// </summary>
        public void End()
        {
            _syncContext.Post(SetEnd, null);
        }

        private void SetEnd(object state)
        {
            // Unlike Finish, this stops the timer without moving the bar.
            _timer.Stop();
            btnConfirm.Enabled = true;
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        public void OnCloseView(object obj, EventArgs e)
        {
        }
        /// <summary>
        /// 设置当前ProgressBar是否可见
        /// </summary>
        /// <param name="isVisiable"></param>
        public void SetProgressBarVisiable(bool isVisiable)
        {
            progressBarControl1.Visible = isVisiable;
        }
    }
}
