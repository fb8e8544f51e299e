using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 下拉选择框与示意图片
    /// </summary>
    public class ComboxPictureView : XtraUserControl
    {
        public MethodComboxView combox;
        public PictureEdit pictureEdit;

        public ComboxPictureView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示图片文件；先释放原图片
        /// </summary>
        public void SetImage(string imageName)
        {
            Image old = pictureEdit.Image;
            pictureEdit.Image = Image.FromFile(imageName);
            if (old != null) old.Dispose();
        }

        private void InitializeComponent()
        {
            this.combox = new MethodComboxView();
            this.pictureEdit = new PictureEdit();
            this.SuspendLayout();
            // 
            // combox
            // 
            this.combox.Dock = DockStyle.Top;
            this.combox.Name = "combox";
            // 
            // pictureEdit
            // 
            this.pictureEdit.Dock = DockStyle.Fill;
            this.pictureEdit.Name = "pictureEdit";
            // 
            // ComboxPictureView
            // 
            this.Controls.Add(this.pictureEdit);
            this.Controls.Add(this.combox);
            this.Name = "ComboxPictureView";
            this.Size = new System.Drawing.Size(320, 260);
            this.ResumeLayout(false);
        }
    }
}
