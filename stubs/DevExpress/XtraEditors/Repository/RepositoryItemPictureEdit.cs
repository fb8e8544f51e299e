// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit (DevExpress WinForms): how a picture
// editor fits its image.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;

        public PictureSizeMode SizeMode
        {
            get => sizeMode;
            set { sizeMode = value; OnPropertiesChanged(); }
        }

        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool EnableLODImages { get; set; }

        public override BaseEdit CreateEditor() => new PictureEdit(this);
    }
}
