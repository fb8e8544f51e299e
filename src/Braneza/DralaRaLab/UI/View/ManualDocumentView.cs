using System;
using System.Diagnostics;
using System.IO;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Document tab of a manual (InoApplication.OpenManualDocument): the DocumentInfo's Name is the
    /// manual's full path under Manuals, its Text the file name. The page names the file and opens
    /// it in the system's viewer for its file type.
    /// </summary>
    public class ManualDocumentView : XtraUserControl
    {
        private LabelControl labelFile;
        private SimpleButton btnOpen;

        public ManualDocumentView(DocumentInfo param)
        {
            InitializeComponent();
            Name = param.Name;
            Text = param.Text;
            FilePath = param.Name;
            bool exists = File.Exists(FilePath);
            labelFile.Text = exists ? FilePath : UITools.GTR("手册不存在") + ": " + FilePath;
            btnOpen.Enabled = exists;
            btnOpen.Click += btnOpen_Click;
        }

        /// <summary>
        /// The manual's full path.
        /// </summary>
        public string FilePath { get; private set; }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(FilePath) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("手册打开失败");
                Logger.LogException(ex);
            }
        }

        private void InitializeComponent()
        {
            this.labelFile = new DevExpress.XtraEditors.LabelControl();
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelFile
            // 
            this.labelFile.Location = new System.Drawing.Point(20, 20);
            this.labelFile.Name = "labelFile";
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(20, 50);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(120, 27);
            this.btnOpen.Text = UITools.GTR("打开");
            // 
            // ManualDocumentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.btnOpen);
            this.Name = "ManualDocumentView";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }
    }
}
