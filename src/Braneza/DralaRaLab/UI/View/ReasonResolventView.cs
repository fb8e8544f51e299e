/*
 * Shows a fault's reason and its handling steps in two memo boxes, stacked in a borderless layout,
 * each with a translated caption aligned to the top. The text is set once at construction and
 * never changed by this class.
 */
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.View
{
    public class ReasonResolventView : XtraUserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private MemoEdit resolventMemoEdit;
        private MemoEdit reasonMemoEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem 故障原因;
        private DevExpress.XtraLayout.LayoutControlItem 处理方法;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parameterless constructor leaves both memo boxes empty.
        /// </summary>
        public ReasonResolventView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The reason and resolvent text is shown unchanged; escaped newline sequences are not
        /// converted here as they are in ErrorDetailInfoView.
        /// </summary>
        public ReasonResolventView(string reason, string resolvent)
        {
            // Must run before the two assignments, because it creates the memo boxes they write
            // to.
            InitializeComponent();
            reasonMemoEdit.Text = reason;
            resolventMemoEdit.Text = resolvent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The reason item starts at the top with height 233, and the resolvent item starts
        /// directly below at 233, so the two split the control roughly in half.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            resolventMemoEdit = new MemoEdit();
            reasonMemoEdit = new MemoEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            故障原因 = new DevExpress.XtraLayout.LayoutControlItem();
            处理方法 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)resolventMemoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)reasonMemoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)故障原因).BeginInit();
            ((System.ComponentModel.ISupportInitialize)处理方法).BeginInit();
            SuspendLayout();
            // layoutControl1
            layoutControl1.Controls.Add(resolventMemoEdit);
            layoutControl1.Controls.Add(reasonMemoEdit);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(778, 489);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = UITools.GTR("layoutControl1");
            // resolventMemoEdit
            resolventMemoEdit.Location = new System.Drawing.Point(84, 245);
            resolventMemoEdit.Name = "resolventMemoEdit";
            resolventMemoEdit.Size = new System.Drawing.Size(682, 232);
            resolventMemoEdit.StyleController = layoutControl1;
            resolventMemoEdit.TabIndex = 5;
            // reasonMemoEdit
            reasonMemoEdit.Location = new System.Drawing.Point(84, 12);
            reasonMemoEdit.Name = "reasonMemoEdit";
            reasonMemoEdit.Size = new System.Drawing.Size(682, 229);
            reasonMemoEdit.StyleController = layoutControl1;
            reasonMemoEdit.TabIndex = 4;
            // layoutControlGroup1
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {故障原因, 处理方法});
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(778, 489);
            layoutControlGroup1.TextVisible = false;
            // 故障原因
            故障原因.AppearanceItemCaption.Options.UseTextOptions = true;
            故障原因.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            故障原因.Control = reasonMemoEdit;
            故障原因.Location = new System.Drawing.Point(0, 0);
            故障原因.Name = "故障原因";
            故障原因.Size = new System.Drawing.Size(758, 233);
            故障原因.Text = UITools.GTR("故障原因：");
            故障原因.TextSize = new System.Drawing.Size(60, 14);
            // 处理方法
            处理方法.AppearanceItemCaption.Options.UseTextOptions = true;
            处理方法.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            处理方法.Control = resolventMemoEdit;
            处理方法.CustomizationFormText = UITools.GTR("处理方法");
            处理方法.Location = new System.Drawing.Point(0, 233);
            处理方法.Name = "处理方法";
            处理方法.Size = new System.Drawing.Size(758, 236);
            处理方法.Text = UITools.GTR("处理方法：");
            处理方法.TextSize = new System.Drawing.Size(60, 14);
            // ReasonResolventView
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "ReasonResolventView";
            Size = new System.Drawing.Size(778, 489);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)resolventMemoEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)reasonMemoEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)故障原因).EndInit();
            ((System.ComponentModel.ISupportInitialize)处理方法).EndInit();
            ResumeLayout(false);
        }
    }
}
