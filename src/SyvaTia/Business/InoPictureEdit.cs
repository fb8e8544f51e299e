using DevExpress.XtraEditors;

namespace SyvaTia.Business
{
    /// <summary>
    /// A DevExpress picture editor used for the IDE's illustrations and status images.
    /// </summary>
    public class InoPictureEdit : PictureEdit
    {
    }
}
