// Stand-in for DevExpress.XtraEditors.PictureEdit (DevExpress WinForms): an image editor over a PictureBox;
// EditValue is the image (an Image, or image bytes), Image the shown picture.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : BaseEdit
    {
        public PictureEdit() : this(null) { }

        protected internal PictureEdit(RepositoryItem item) : base(item)
        {
            OnPropertiesChanged();
        }

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        protected PictureBox Box => (PictureBox)InnerControl;

        public Image Image
        {
            get => Box.Image;
            set => EditValue = value;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();

        protected override Control CreateInnerControl() => new PictureBox();

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (!(InnerControl is PictureBox box)) return;
            box.SizeMode = SizeModeFor(box.Image);
            box.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder || Properties.BorderStyle == BorderStyles.Default
                ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }

        protected override void ShowValue(object value)
        {
            Image image = value as Image;
            if (image == null && value is byte[] bytes && bytes.Length > 0)
            {
                try { image = Image.FromStream(new MemoryStream(bytes)); }
                catch (System.ArgumentException) { image = null; }
            }
            Box.Image = image;
            Box.SizeMode = SizeModeFor(image);
        }

        /// <summary>A control put on the picture (a caption, a number) shows over it, as over the editor's own painting.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != InnerControl) e.Control.BringToFront();
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            if (InnerControl is PictureBox box) box.SizeMode = SizeModeFor(box.Image);
        }

        private PictureBoxSizeMode SizeModeFor(Image image)
        {
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Zoom:
                    return PictureBoxSizeMode.Zoom;
                case PictureSizeMode.Squeeze:
                    // Squeeze shrinks a picture larger than the editor and leaves a smaller one as it is.
                    return image != null && (image.Width > Width || image.Height > Height)
                        ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
                default:
                    return PictureBoxSizeMode.CenterImage;
            }
        }
    }
}
