/*
 * Shows and edits the safe low-speed parameters held in BaseView.PresenterSpe.SafeLowSpeedPara: a
 * working mode, a stop category and a speed in mm/s. Data moves in two directions.
 * UpdateDataToView copies the stored values into the controls while the combo handlers are
 * detached. User edits go the other way: each combo change or validated speed sets one field and
 * calls WriteData at once. The constructor builds the controls and then InitView fills the combos
 * and attaches the handlers, so these steps must run in that order.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.DTO.Core;

#endregion

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Editing panel for the safe low-speed parameters; each combo or speed change is pushed
    /// through BaseView.PresenterSpe.WriteData immediately.
    /// </summary>
    public class SPSafeLowSpeedSettingSubview : UserControl
    {
        // UI线程同步上下文
        private SynchronizationContext _synContext = null;
        /// <summary>
        /// Owner view that supplies PresenterSpe. Every handler reads and writes SafeLowSpeedPara
        /// through it and then calls WriteData, so it must be set before any handler can fire.
        /// </summary>
        private SPSafeLowSpeedSettingView BaseView;

        private ComboBoxEdit workingcomboBox;
        private ComboBoxEdit stopcomboBox;
        private TextEdit valuetextEdit;
        private LabelControl labelControl1;
        private LabelControl workinglabel;
        private LabelControl stoplabel;
        private LabelControl valuelabel;
        private TableLayoutPanel tableLayoutPanel1;
        private IContainer components = null;

        #region public

        /// <summary>
        ///   获取或设置当前视图对应的控制器
        /// </summary>
        public Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller { get; set; }

        /// <summary>
        ///   控件列表，用于显示控件和重置。
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        #endregion public

        #region private

        /// <summary>
        /// Names the working-mode combo indexes 0, 1 and 2. The handler uses them only as case
        /// labels, so they must follow the item order built in InitView.
        /// </summary>
        private enum WorkingMode
        {
            NoTrigger,
            StayActive,
            IOTrigger
        }

        /// <summary>
        /// Names the stop-category combo indexes 0 and 1, in the same order as stopItems.
        /// </summary>
        private enum StopMode
        {
            ZeroType,
            OneType
        }

        #endregion private

        /// <summary>
        /// InitializeComponent creates the controls that InitView configures, so it has to come
        /// first. BaseView is stored before InitView attaches the handlers that use it.
        /// </summary>
        public SPSafeLowSpeedSettingSubview(SPSafeLowSpeedSettingView baseView)
        {
            InitializeComponent();
            BaseView = baseView;
            InitView();
        }

        /// <summary>
        /// This method is public and adds its handlers with +=, so a second call would attach them
        /// again and each selection change would write twice.
        /// </summary>
        public void InitView()
        {
            Dock = DockStyle.Fill;
            //初始化设置编辑框为只读
            valuetextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // Three decimal places, matching the "0.000" format used when the speed is shown, e.g.
            // 250 shows as 250.000.
            valuetextEdit.Properties.Mask.EditMask = "f3";
            // The mask also formats the displayed value, so text set by UpdateDataToView appears
            // with three decimals.
            valuetextEdit.Properties.UseMaskAsDisplayFormat = true;
            // The speed box starts disabled, so its Validating handler does not run until it is
            // enabled.
            valuetextEdit.Enabled = false;
            
            List<string> workingItems = new List<string>();
            // Insertion order fixes each item's index, which is also the value sent to the
            // controller; reordering these changes what gets written.
            workingItems.Insert(0, DTOTools.GTR("不生效"));
            workingItems.Insert(1, DTOTools.GTR("永久生效"));
            workingItems.Insert(2, DTOTools.GTR("I/O触发"));

            List<string> stopItems = new List<string>();
            stopItems.Insert(0, DTOTools.GTR("0类停机"));
            stopItems.Insert(1, DTOTools.GTR("1类停机"));

            workingcomboBox.Properties.Items.Clear();
            foreach (var label in workingItems)
            {
                workingcomboBox.Properties.Items.Add(label);
            }
            workingcomboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Handlers are attached only after these defaults are set, so initialisation writes
            // nothing to the controller.
            workingcomboBox.SelectedIndex = 1;


            stopcomboBox.Properties.Items.Clear();
            foreach (var label in stopItems)
            {
                stopcomboBox.Properties.Items.Add(label);
            }
            stopcomboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Category 0 stop is the default until UpdateDataToView loads controller data.
            stopcomboBox.SelectedIndex = 0;
            
            workingcomboBox.SelectedIndexChanged += WorkingcomboBox_SelectedIndexChanged;
            stopcomboBox.SelectedIndexChanged += StopcomboBox_SelectedIndexChanged;
            // 初始化同步上下文，为了确保与UI主线程同步
            _synContext = SynchronizationContext.Current;
        }

        private void WorkingcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; the default branch ignores it, so no
            // write happens.
            switch (workingcomboBox.SelectedIndex)
            {
                case (int)WorkingMode.NoTrigger:
                case (int)WorkingMode.StayActive:
                case (int)WorkingMode.IOTrigger:
                    // The combo index is written as the raw u8Active value, so item order must
                    // stay NoTrigger, StayActive, IOTrigger (0, 1, 2) to match WorkingMode.
                    BaseView.PresenterSpe.SafeLowSpeedPara.u8Active = (byte)workingcomboBox.SelectedIndex;
                    BaseView.PresenterSpe.WriteData();
                    break;
                default:
                    break;
            }
        }

        private void StopcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (stopcomboBox.SelectedIndex)
            {
                case (int)StopMode.ZeroType:
                case (int)StopMode.OneType:
                    // The index is written directly as u8StopCat: 0 selects category 0 stop, 1
                    // selects category 1.
                    BaseView.PresenterSpe.SafeLowSpeedPara.u8StopCat = (byte)stopcomboBox.SelectedIndex;
                    BaseView.PresenterSpe.WriteData();
                    break;
                default:
                    break;
            }
        }

        public void UpdateDataToView()
        {
            // The speed is shown with three decimals in the current culture, so 12.5 becomes
            // 12.500. The Validating handler parses with the same culture, so the decimal
            // separator matches on the way back.
            valuetextEdit.Text = BaseView.PresenterSpe.SafeLowSpeedPara.f64Speed.ToString("0.000");
            // Detach both handlers so that setting the indexes from controller data does not fire
            // a WriteData back to the controller; they are reattached below.
            workingcomboBox.SelectedIndexChanged -= WorkingcomboBox_SelectedIndexChanged;
            stopcomboBox.SelectedIndexChanged -= StopcomboBox_SelectedIndexChanged;
            // An out-of-range byte from the controller would make this assignment invalid, since
            // only indexes 0..1 (stop) and 0..2 (working) exist.
            stopcomboBox.SelectedIndex = (int)BaseView.PresenterSpe.SafeLowSpeedPara.u8StopCat;
            // Stop category is set before working mode. Because both handlers are detached,
            // neither assignment reaches WriteData.
            workingcomboBox.SelectedIndex = (int)BaseView.PresenterSpe.SafeLowSpeedPara.u8Active;
            workingcomboBox.SelectedIndexChanged += WorkingcomboBox_SelectedIndexChanged;
            stopcomboBox.SelectedIndexChanged += StopcomboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// 安全低速速度确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void valuetextEdit_Validating(object sender, CancelEventArgs e)
        {
            // Only valuetextEdit is wired to this handler in InitializeComponent, so the cast
            // holds.
            TextEdit tempTextEdit = (TextEdit)sender;
            // An empty box is accepted without writing, so the previously stored speed stays on
            // the controller.
            if (string.IsNullOrEmpty(tempTextEdit.Text))
                return;
            // Unparseable text cancels validation and keeps focus in the box; a parsed value is
            // stored and written at once, with no range check here.
            if (!double.TryParse(tempTextEdit.Text, out double value))
            {
                e.Cancel = true;
            }
            else
            {
                BaseView.PresenterSpe.SafeLowSpeedPara.f64Speed = value;
                BaseView.PresenterSpe.WriteData();
            }
        }

        public void InitControlItems()
        {

        }

        /// <summary>
        /// The designer container is disposed only when it was created, and base.Dispose releases
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls inside BeginInit/EndInit and SuspendLayout/ResumeLayout pairs, so
        /// property changes are applied together. The grid puts the labels in column 0 and the
        /// editors in column 1, with both combos spanning two columns and the mm/s label beside the
        /// speed box in column 2. The speed box shows 250 until data is loaded, and its Validating
        /// handler is attached here rather than in InitView.
        /// </summary>
        private void InitializeComponent()
        {
            workingcomboBox = new ComboBoxEdit();
            stopcomboBox = new ComboBoxEdit();
            valuetextEdit = new TextEdit();
            labelControl1 = new LabelControl();
            workinglabel = new LabelControl();
            stoplabel = new LabelControl();
            valuelabel = new LabelControl();
            tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)workingcomboBox.Properties).BeginInit();
            ((ISupportInitialize)stopcomboBox.Properties).BeginInit();
            ((ISupportInitialize)valuetextEdit.Properties).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // workingcomboBox
            // 
            workingcomboBox.Anchor = AnchorStyles.Left;
            tableLayoutPanel1.SetColumnSpan(workingcomboBox, 2);
            workingcomboBox.Location = new System.Drawing.Point(63, 5);
            workingcomboBox.Margin = new Padding(5);
            workingcomboBox.Name = "workingcomboBox";
            workingcomboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            workingcomboBox.Size = new System.Drawing.Size(118, 20);
            workingcomboBox.TabIndex = 0;
            // 
            // stopcomboBox
            // 
            stopcomboBox.Anchor = AnchorStyles.Left;
            tableLayoutPanel1.SetColumnSpan(stopcomboBox, 2);
            stopcomboBox.Location = new System.Drawing.Point(63, 35);
            stopcomboBox.Margin = new Padding(5);
            stopcomboBox.Name = "stopcomboBox";
            stopcomboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            stopcomboBox.Size = new System.Drawing.Size(118, 20);
            stopcomboBox.TabIndex = 1;
            // 
            // valuetextEdit
            // 
            valuetextEdit.Anchor = AnchorStyles.Left;
            valuetextEdit.EditValue = "250";
            valuetextEdit.Location = new System.Drawing.Point(63, 65);
            valuetextEdit.Margin = new Padding(5);
            valuetextEdit.Name = "valuetextEdit";
            valuetextEdit.Size = new System.Drawing.Size(77, 20);
            valuetextEdit.TabIndex = 2;
            valuetextEdit.Validating += new CancelEventHandler(valuetextEdit_Validating);
            // 
            // labelControl1
            // 
            labelControl1.Anchor = AnchorStyles.Left;
            labelControl1.Location = new System.Drawing.Point(150, 68);
            labelControl1.Margin = new Padding(5);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(30, 14);
            labelControl1.TabIndex = 3;
            labelControl1.Text = UITools.GTR("mm/s");
            // 
            // workinglabel
            // 
            workinglabel.Anchor = AnchorStyles.Left;
            workinglabel.Location = new System.Drawing.Point(5, 8);
            workinglabel.Margin = new Padding(5);
            workinglabel.Name = "workinglabel";
            workinglabel.Size = new System.Drawing.Size(48, 14);
            workinglabel.TabIndex = 4;
            workinglabel.Text = UITools.GTR("活动方式");
            // 
            // stoplabel
            // 
            stoplabel.Anchor = AnchorStyles.Left;
            stoplabel.Location = new System.Drawing.Point(5, 38);
            stoplabel.Margin = new Padding(5);
            stoplabel.Name = "stoplabel";
            stoplabel.Size = new System.Drawing.Size(48, 14);
            stoplabel.TabIndex = 5;
            stoplabel.Text = UITools.GTR("停机方式");
            // 
            // valuelabel
            // 
            valuelabel.Anchor = AnchorStyles.Left;
            valuelabel.Location = new System.Drawing.Point(5, 68);
            valuelabel.Margin = new Padding(5);
            valuelabel.Name = "valuelabel";
            valuelabel.Size = new System.Drawing.Size(24, 14);
            valuelabel.TabIndex = 6;
            valuelabel.Text = UITools.GTR("数值");
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(workingcomboBox, 1, 0);
            tableLayoutPanel1.Controls.Add(labelControl1, 2, 2);
            tableLayoutPanel1.Controls.Add(valuelabel, 0, 2);
            tableLayoutPanel1.Controls.Add(valuetextEdit, 1, 2);
            tableLayoutPanel1.Controls.Add(workinglabel, 0, 0);
            tableLayoutPanel1.Controls.Add(stoplabel, 0, 1);
            tableLayoutPanel1.Controls.Add(stopcomboBox, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(100, 60);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(186, 90);
            tableLayoutPanel1.TabIndex = 8;
            // 
            // SPSafeLowSpeedSettingSubview
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            DoubleBuffered = true;
            Name = "SPSafeLowSpeedSettingSubview";
            Padding = new Padding(100, 60, 5, 5);
            Size = new System.Drawing.Size(291, 155);
            ((ISupportInitialize)workingcomboBox.Properties).EndInit();
            ((ISupportInitialize)stopcomboBox.Properties).EndInit();
            ((ISupportInitialize)valuetextEdit.Properties).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
