using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View.AutoSetHoming
{
    /// <summary>
    /// 单轴（或J3J4）回零窗口：开始/停止回零、急停、应用零点，显示状态和零点
    /// </summary>
    public class HomingForm : XtraForm
    {
        private readonly AutoSetHomingSubView _parentView;
        internal InoLabelControl labelState;
        internal InoLabelControl labelModifyZero;
        internal InoLabelControl labelCurZero;
        internal InoSimpleButton btnStartHoming;
        internal InoSimpleButton btnStopHoming;
        internal InoSimpleButton btnEmergencyStop;
        internal InoSimpleButton btnApply;

        public HomingForm(AutoSetHomingSubView parentView, string jointName)
        {
            _parentView = parentView;
            Text = UITools.GTR("回零校准") + " " + jointName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            labelState = new InoLabelControl { Name = "labelState" };
            labelModifyZero = new InoLabelControl { Name = "labelModifyZero" };
            labelCurZero = new InoLabelControl { Name = "labelCurZero" };
            btnStartHoming = new InoSimpleButton { Name = "btnStartHoming", Text = UITools.GTR("开始回零") };
            btnStopHoming = new InoSimpleButton { Name = "btnStopHoming", Text = UITools.GTR("停止回零") };
            btnEmergencyStop = new InoSimpleButton { Name = "btnEmergencyStop", Text = UITools.GTR("急停") };
            btnApply = new InoSimpleButton { Name = "btnApply", Text = UITools.GTR("应用") };
            btnStartHoming.Click += (s, e) => _parentView.View.StartHoming();
            btnStopHoming.Click += (s, e) => _parentView.View.StopHoming();
            btnEmergencyStop.Click += (s, e) => _parentView.View.TrigEmergencyStop();
            btnApply.Click += (s, e) => _parentView.View.Apply();
            var panel = new InoTableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, AutoSize = true };
            panel.Controls.AddRange(new Control[] { labelState, labelModifyZero, labelCurZero, btnStartHoming, btnStopHoming, btnEmergencyStop, btnApply });
            Controls.Add(panel);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public bool StartHomingButtonEnabled
        {
            get { return btnStartHoming.Enabled; }
            set { btnStartHoming.Enabled = value; }
        }

        public void StateShow(string state)
        {
            labelState.Text = state;
        }

        public void UpdateModifyZero(int[] zeroAbsPos)
        {
            labelModifyZero.Text = UITools.GTR("修改后零点") + ": " + (zeroAbsPos == null ? "" : string.Join(", ", zeroAbsPos.Select(v => v.ToString()).ToArray()));
        }

        public void UpdateCurAbsZero(int[] curZeroPos)
        {
            labelCurZero.Text = UITools.GTR("当前零点") + ": " + (curZeroPos == null ? "" : string.Join(", ", curZeroPos.Select(v => v.ToString()).ToArray()));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // 关闭后窗口对象复用，只隐藏
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                _parentView.OnHomingFormClosed();
            }
            base.OnFormClosing(e);
        }
    }
}
