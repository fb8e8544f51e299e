// Stand-in for DevExpress.XtraEditors.Controls.PictureSizeMode (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Controls
{
    public enum PictureSizeMode
    {
        Clip,
        Zoom,
        Squeeze
    }
}
