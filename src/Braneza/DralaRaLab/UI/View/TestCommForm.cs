/*
 * Drives six test commands from a form: each button sends one fixed ID, 0x0820 to 0x0825, through
 * one of three MelraLia.MCommonHelper calls (real-time, non-real-time or bulk data) on a pool
 * thread and awaits the integer result. After the await, each handler writes the ID, return value
 * and elapsed milliseconds into the text box in its own table row. The last four buttons also
 * write the returned content bytes as hex. Handlers share no state: each builds its own command
 * object and touches only its own box. The constructor's InitializeComponent call creates the
 * controls and wires the handlers before any click can arrive.
 */
using Braneza.DralaRaLab.BLL.Helper;
using System;
using System.Linq;
using System.Text;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 模拟仿真通道处理界面
    /// </summary>
    public class TestCommForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Each button sits in table column 0 and its result box in column 1 of the same row, rows
        /// 0 to 5 in ID order 0x0820 to 0x0825; each Click handler writes only to the box in its
        /// own row.
        /// </summary>
        private InoSimpleButton btnRealCmd;
        private InoSimpleButton btnRealCmdTimeout;
        private InoSimpleButton btnUnrealCmd;
        private InoSimpleButton btnUnrealCmdTimeout;
        private InoSimpleButton btnExtraData;
        private InoSimpleButton btnExtraDataTimeout;
        private System.Windows.Forms.TextBox textRealTime;
        private System.Windows.Forms.TextBox textRealCmdOvertime;
        private System.Windows.Forms.TextBox textUnrealCmd;
        private System.Windows.Forms.TextBox textUnrealCmdOverTime;
        private System.Windows.Forms.TextBox textExtraData;
        private System.Windows.Forms.TextBox textExtraDataTimeout;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        /// <summary>
        /// Holds designer-owned components for disposal; nothing in InitializeComponent adds to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TestCommForm()
        {
            // Must run before the form is shown: it creates every control field and attaches the
            // six Click handlers, and until it returns those fields are null.
            InitializeComponent();
        }

        /// <summary>
        /// 实时指令非超时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnRealCmd_Click(object sender, EventArgs e)
        {
            // The two real-time buttons differ only in the ID, 0x0820 or 0x0821, and the output
            // box; the ID selects the normal or timeout case.
            var cmd = new MelraLia.M_REALTIME_CMD();

            cmd.nId = 0x0820;

            // DateTime.Now is taken before the task starts, so the measured time includes thread
            // scheduling as well as the round trip.
            DateTime startTime = DateTime.Now;
            // The call runs on a pool thread so the UI stays responsive while the controller
            // answers; the await resumes on the UI thread, which is why the text box can be set
            // afterwards.
            int ret = await System.Threading.Tasks.Task.Run(() =>
            {
                // cmd is passed by ref into the lambda's captured copy, so values the call writes
                // back into cmd are seen after the await.
                return MelraLia.MCommonHelper.MRealCmdIo(ref cmd);
            });

            // The end time is read after the await has resumed, so the figure also covers the hop
            // back to the UI thread.
            var time = TimeDiff.ByMilliseconds(startTime, DateTime.Now);

            var sb = new StringBuilder();
            // X4 pads to four hex digits: an ID of 0x0820 prints as "ID=0x0820", and a return of 5
            // prints as "0x0005".
            sb.AppendLine($"ID=0x{cmd.nId:X4}{UITools.GTR("返回值")}=0x{ret:X4}{UITools.GTR("时间")}(ms) = {time}");
            // Assigning Text replaces the previous result in the box rather than appending to it.
            textRealTime.Text = sb.ToString();
        }

        /// <summary>
        /// 实时指令超时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnRealCmdTimeout_Click(object sender, EventArgs e)
        {
            // Each click builds a fresh command, so a second click before the first call returns
            // starts another call in parallel, and whichever finishes last sets the text.
            var cmd = new MelraLia.M_REALTIME_CMD();

            cmd.nId = 0x0821;

            DateTime startTime = DateTime.Now;
            int ret = await System.Threading.Tasks.Task.Run(() =>
            {
                return MelraLia.MCommonHelper.MRealCmdIo(ref cmd);
            });

            var time = TimeDiff.ByMilliseconds(startTime, DateTime.Now);

            var sb = new StringBuilder();
            sb.AppendLine($"ID=0x{cmd.nId:X4}{UITools.GTR("返回值")}=0x{ret:X4}{UITools.GTR("时间")}(ms) = {time}");
            textRealCmdOvertime.Text = sb.ToString();
        }

        /// <summary>
        /// 非实时指令非超时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnUnrealCmd_Click(object sender, EventArgs e)
        {
            var cmd = new MelraLia.M_UNREALTIME_CMD();

            cmd.nId = 0x0822;
            // nState is set to 0x02 in both non-real-time cases, so only the ID distinguishes the
            // normal and timeout commands.
            cmd.nState = 0x02;

            DateTime startTime = DateTime.Now;
            int ret = await System.Threading.Tasks.Task.Run(() =>
            {
                // The real-time handlers print only the header line, while the non-real-time and
                // bulk handlers also dump cmd.nContent as it stands after their call returns.
                return MelraLia.MCommonHelper.MUnRealCmdIo(ref cmd);
            });

            var time = TimeDiff.ByMilliseconds(startTime, DateTime.Now);

            var sb = new StringBuilder();
            sb.AppendLine($"ID=0x{cmd.nId:X4}{UITools.GTR("返回值")}=0x{ret:X4}{UITools.GTR("时间")}(ms) = {time}");
            // Only the normal non-real-time output puts a blank line between the header and the
            // returned bytes; the other two byte dumps start on the line right after the header.
            sb.AppendLine("");
            // Each byte prints as two hex digits and a space, so bytes 0x0A and 0xFF show as "0A
            // FF ".
            for (int i = 0; i < cmd.nContent.Length; i++)
            {
                sb.Append($"{cmd.nContent[i]:X2} ");
            }
            textUnrealCmd.Text = sb.ToString();
        }


        /// <summary>
        /// 非实时指令超时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnUnrealCmdTimeout_Click(object sender, EventArgs e)
        {
            var cmd = new MelraLia.M_UNREALTIME_CMD();

            cmd.nId = 0x0823;
            cmd.nState = 0x02;

            DateTime startTime = DateTime.Now;
            int ret = await System.Threading.Tasks.Task.Run(() =>
            {
                return MelraLia.MCommonHelper.MUnRealCmdIo(ref cmd);
            });

            var time = TimeDiff.ByMilliseconds(startTime, DateTime.Now);

            var sb = new StringBuilder();
            sb.AppendLine($"ID=0x{cmd.nId:X4}{UITools.GTR("返回值")}=0x{ret:X4}{UITools.GTR("时间")}(ms) = {time}");
            for (int i = 0; i < cmd.nContent.Length; i++)
            {
                sb.Append($"{cmd.nContent[i]:X2} ");
            }
            textUnrealCmdOverTime.Text = sb.ToString();
        }

        /// <summary>
        /// 大文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnExtraData_Click(object sender, EventArgs e)
        {
            var cmd = new MelraLia.M_EXTRA_DATA();

            // For bulk data the ID travels in nType rather than nId, and the header line prints
            // nType.
            cmd.nType = 0x0824;

            DateTime startTime = DateTime.Now;
            int ret = await System.Threading.Tasks.Task.Run(() =>
            {
                // Bulk data goes through MExtraDataIoR instead of the command helpers, with the
                // same ref-and-return pattern.
                return MelraLia.MCommonHelper.MExtraDataIoR(ref cmd);
            });

            var time = TimeDiff.ByMilliseconds(startTime, DateTime.Now);

            var sb = new StringBuilder();
            sb.AppendLine($"ID=0x{cmd.nType:X4}{UITools.GTR("返回值")}=0x{ret:X4}{UITools.GTR("时间")}(ms) = {time}");
            // The number of bytes printed is nContent.Length, so a 4-byte array yields twelve
            // characters, "00 01 02 03 ", ending in a space.
            for (int i = 0; i < cmd.nContent.Length; i++)
            {
                sb.Append($"{cmd.nContent[i]:X2} ");
            }
            textExtraData.Text = sb.ToString();
        }


        /// <summary>
        /// 大文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnExtraDataTimeout_Click(object sender, EventArgs e)
        {
            var cmd = new MelraLia.M_EXTRA_DATA();

            // 0x0825 is the timeout counterpart of 0x0824; the handler is otherwise the same as
            // the normal bulk-data case.
            cmd.nType = 0x0825;

            DateTime startTime = DateTime.Now;
            // If MExtraDataIoR throws, the exception is rethrown at the await, and because the
            // handler is async void it goes to the UI thread's exception handling instead of to a
            // caller.
            int ret = await System.Threading.Tasks.Task.Run(() =>
            {
                return MelraLia.MCommonHelper.MExtraDataIoR(ref cmd);
            });

            var time = TimeDiff.ByMilliseconds(startTime, DateTime.Now);

            var sb = new StringBuilder();
            sb.AppendLine($"ID=0x{cmd.nType:X4}{UITools.GTR("返回值")}=0x{ret:X4}{UITools.GTR("时间")}(ms) = {time}");
            for (int i = 0; i < cmd.nContent.Length; i++)
            {
                sb.Append($"{cmd.nContent[i]:X2} ");
            }
            // The box is set only once the whole dump is built, so no partial result is ever
            // shown.
            textExtraDataTimeout.Text = sb.ToString();
        }

        /// <summary>
        /// Dispose(true) comes from the public Dispose path; base.Dispose runs after the components
        /// so the form and its child controls are released last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components, so the
            // check skips disposal in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and lays them out; SuspendLayout at the start and
        /// ResumeLayout(false) with PerformLayout at the end make the panel and form compute layout
        /// once instead of after each property set. Button captions go through UITools.GTR and
        /// carry the command ID. Tab indexes run 5 to 10 over the buttons, then 11 to 16 over the
        /// result boxes, so Tab visits all buttons first.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRealCmd = new InoSimpleButton();
            this.btnRealCmdTimeout = new InoSimpleButton();
            this.btnUnrealCmd = new InoSimpleButton();
            this.btnUnrealCmdTimeout = new InoSimpleButton();
            this.btnExtraData = new InoSimpleButton();
            this.btnExtraDataTimeout = new InoSimpleButton();
            this.textRealTime = new System.Windows.Forms.TextBox();
            this.textRealCmdOvertime = new System.Windows.Forms.TextBox();
            this.textUnrealCmd = new System.Windows.Forms.TextBox();
            this.textUnrealCmdOverTime = new System.Windows.Forms.TextBox();
            this.textExtraData = new System.Windows.Forms.TextBox();
            this.textExtraDataTimeout = new System.Windows.Forms.TextBox();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRealCmd
            // 
            this.btnRealCmd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRealCmd.AutoSize = true;
            this.btnRealCmd.Location = new System.Drawing.Point(5, 5);
            this.btnRealCmd.Margin = new System.Windows.Forms.Padding(5);
            this.btnRealCmd.MinimumSize = new System.Drawing.Size(165, 65);
            this.btnRealCmd.Name = "btnRealCmd";
            this.btnRealCmd.Size = new System.Drawing.Size(165, 65);
            this.btnRealCmd.TabIndex = 5;
            this.btnRealCmd.Text = UITools.GTR("0x0820 实时 不超时");
            this.btnRealCmd.Click += new System.EventHandler(this.btnRealCmd_Click);
            // 
            // btnRealCmdTimeout
            // 
            this.btnRealCmdTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRealCmdTimeout.AutoSize = true;
            this.btnRealCmdTimeout.Location = new System.Drawing.Point(5, 80);
            this.btnRealCmdTimeout.Margin = new System.Windows.Forms.Padding(5);
            this.btnRealCmdTimeout.MinimumSize = new System.Drawing.Size(165, 65);
            this.btnRealCmdTimeout.Name = "btnRealCmdTimeout";
            this.btnRealCmdTimeout.Size = new System.Drawing.Size(165, 65);
            this.btnRealCmdTimeout.TabIndex = 6;
            this.btnRealCmdTimeout.Text = UITools.GTR(" 0x0821 实时   超时");
            this.btnRealCmdTimeout.Click += new System.EventHandler(this.btnRealCmdTimeout_Click);
            // 
            // btnUnrealCmd
            // 
            this.btnUnrealCmd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnUnrealCmd.AutoSize = true;
            this.btnUnrealCmd.Location = new System.Drawing.Point(5, 155);
            this.btnUnrealCmd.Margin = new System.Windows.Forms.Padding(5);
            this.btnUnrealCmd.MinimumSize = new System.Drawing.Size(165, 65);
            this.btnUnrealCmd.Name = "btnUnrealCmd";
            this.btnUnrealCmd.Size = new System.Drawing.Size(165, 65);
            this.btnUnrealCmd.TabIndex = 7;
            this.btnUnrealCmd.Text = UITools.GTR("0x0822 非实时 不超时 ");
            this.btnUnrealCmd.Click += new System.EventHandler(this.btnUnrealCmd_Click);
            // 
            // btnUnrealCmdTimeout
            // 
            this.btnUnrealCmdTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnUnrealCmdTimeout.AutoSize = true;
            this.btnUnrealCmdTimeout.Location = new System.Drawing.Point(5, 230);
            this.btnUnrealCmdTimeout.Margin = new System.Windows.Forms.Padding(5);
            this.btnUnrealCmdTimeout.MinimumSize = new System.Drawing.Size(165, 65);
            this.btnUnrealCmdTimeout.Name = "btnUnrealCmdTimeout";
            this.btnUnrealCmdTimeout.Size = new System.Drawing.Size(165, 65);
            this.btnUnrealCmdTimeout.TabIndex = 8;
            this.btnUnrealCmdTimeout.Text = UITools.GTR("0x0823 非实时   超时");
            this.btnUnrealCmdTimeout.Click += new System.EventHandler(this.btnUnrealCmdTimeout_Click);
            // 
            // btnExtraData
            // 
            this.btnExtraData.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnExtraData.AutoSize = true;
            this.btnExtraData.Location = new System.Drawing.Point(5, 305);
            this.btnExtraData.Margin = new System.Windows.Forms.Padding(5);
            this.btnExtraData.MinimumSize = new System.Drawing.Size(165, 65);
            this.btnExtraData.Name = "btnExtraData";
            this.btnExtraData.Size = new System.Drawing.Size(165, 65);
            this.btnExtraData.TabIndex = 9;
            this.btnExtraData.Text = UITools.GTR("0x0824 大文件 不超时 ");
            this.btnExtraData.Click += new System.EventHandler(this.btnExtraData_Click);
            // 
            // btnExtraDataTimeout
            // 
            this.btnExtraDataTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnExtraDataTimeout.AutoSize = true;
            this.btnExtraDataTimeout.Location = new System.Drawing.Point(5, 380);
            this.btnExtraDataTimeout.Margin = new System.Windows.Forms.Padding(5);
            this.btnExtraDataTimeout.MinimumSize = new System.Drawing.Size(165, 65);
            this.btnExtraDataTimeout.Name = "btnExtraDataTimeout";
            this.btnExtraDataTimeout.Size = new System.Drawing.Size(165, 65);
            this.btnExtraDataTimeout.TabIndex = 10;
            this.btnExtraDataTimeout.Text = UITools.GTR("0x0825 大文件   超时 ");
            this.btnExtraDataTimeout.Click += new System.EventHandler(this.btnExtraDataTimeout_Click);
            // 
            // textRealTime
            // 
            this.textRealTime.Location = new System.Drawing.Point(178, 3);
            this.textRealTime.Multiline = true;
            this.textRealTime.Name = "textRealTime";
            this.textRealTime.Size = new System.Drawing.Size(517, 68);
            this.textRealTime.TabIndex = 11;
            // 
            // textRealCmdOvertime
            // 
            this.textRealCmdOvertime.Location = new System.Drawing.Point(178, 78);
            this.textRealCmdOvertime.Multiline = true;
            this.textRealCmdOvertime.Name = "textRealCmdOvertime";
            this.textRealCmdOvertime.Size = new System.Drawing.Size(517, 68);
            this.textRealCmdOvertime.TabIndex = 12;
            // 
            // textUnrealCmd
            // 
            this.textUnrealCmd.Location = new System.Drawing.Point(178, 153);
            this.textUnrealCmd.Multiline = true;
            this.textUnrealCmd.Name = "textUnrealCmd";
            this.textUnrealCmd.Size = new System.Drawing.Size(517, 68);
            this.textUnrealCmd.TabIndex = 13;
            // 
            // textUnrealCmdOverTime
            // 
            this.textUnrealCmdOverTime.Location = new System.Drawing.Point(178, 228);
            this.textUnrealCmdOverTime.Multiline = true;
            this.textUnrealCmdOverTime.Name = "textUnrealCmdOverTime";
            this.textUnrealCmdOverTime.Size = new System.Drawing.Size(517, 68);
            this.textUnrealCmdOverTime.TabIndex = 14;
            // 
            // textExtraData
            // 
            this.textExtraData.Location = new System.Drawing.Point(178, 303);
            this.textExtraData.Multiline = true;
            this.textExtraData.Name = "textExtraData";
            this.textExtraData.Size = new System.Drawing.Size(517, 68);
            this.textExtraData.TabIndex = 15;
            // 
            // textExtraDataTimeout
            // 
            this.textExtraDataTimeout.Location = new System.Drawing.Point(178, 378);
            this.textExtraDataTimeout.Multiline = true;
            this.textExtraDataTimeout.Name = "textExtraDataTimeout";
            this.textExtraDataTimeout.Size = new System.Drawing.Size(517, 68);
            this.textExtraDataTimeout.TabIndex = 16;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btnRealCmd, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.textExtraDataTimeout, 1, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.btnRealCmdTimeout, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.textExtraData, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.btnUnrealCmd, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.textUnrealCmdOverTime, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.btnUnrealCmdTimeout, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.textUnrealCmd, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnExtraData, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textRealCmdOvertime, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnExtraDataTimeout, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.textRealTime, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 7;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(735, 502);
            this.inoTableLayoutPanel1.TabIndex = 18;
            // 
            // TestCommForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(745, 512);
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "TestCommForm";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = UITools.GTR("通讯测试");
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
