using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotDataManagerView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelCurrentVersion = new System.Windows.Forms.Label();
            this.labelRobotNums = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnTestMemory = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelTitle.Appearance.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelTitle.Appearance.Options.UseFont = true;
            this.labelTitle.Appearance.Options.UseForeColor = true;
            this.labelTitle.Location = new System.Drawing.Point(211, 98);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(136, 19);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = UITools.GTR("机型数据管理系统");
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(211, 160);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(84, 14);
            this.labelVersion.TabIndex = 2;
            this.labelVersion.Text = UITools.GTR("机型参数版本：");
            // 
            // labelCurrentVersion
            // 
            this.labelCurrentVersion.AutoSize = true;
            this.labelCurrentVersion.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelCurrentVersion.Location = new System.Drawing.Point(301, 158);
            this.labelCurrentVersion.Name = "labelCurrentVersion";
            this.labelCurrentVersion.Size = new System.Drawing.Size(162, 19);
            this.labelCurrentVersion.TabIndex = 3;
            this.labelCurrentVersion.Text = UITools.GTR("当前控制器机型名称");
            // 
            // labelRobotNums
            // 
            this.labelRobotNums.AutoSize = true;
            this.labelRobotNums.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelRobotNums.Location = new System.Drawing.Point(301, 207);
            this.labelRobotNums.Name = "labelRobotNums";
            this.labelRobotNums.Size = new System.Drawing.Size(94, 19);
            this.labelRobotNums.TabIndex = 5;
            this.labelRobotNums.Text = UITools.GTR("机型总个数");
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(223, 209);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = UITools.GTR("机型总个数：");
            // 
            // btnTestMemory
            // 
            this.btnTestMemory.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTestMemory.Location = new System.Drawing.Point(34, 479);
            this.btnTestMemory.Name = "btnTestMemory";
            this.btnTestMemory.Size = new System.Drawing.Size(92, 23);
            this.btnTestMemory.TabIndex = 6;
            this.btnTestMemory.Text = UITools.GTR("模拟内存泄漏");
            this.btnTestMemory.Visible = false;
            this.btnTestMemory.Click += new System.EventHandler(this.btnTestMemory_Click);
            // 
            // RobotDataManagerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnTestMemory);
            this.Controls.Add(this.labelRobotNums);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelCurrentVersion);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelTitle);
            this.Name = "RobotDataManagerView";
            this.Size = new System.Drawing.Size(834, 526);
            this.Load += new System.EventHandler(this.RobotDataManagerView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelTitle;
        private DevExpress.XtraEditors.LabelControl labelVersion;
        private Label labelCurrentVersion;
        private Label labelRobotNums;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnTestMemory;
    }
}
