using DevExpress.XtraEditors;

namespace SyvaTia.Business
{
    /// <summary>
    /// A DevExpress captioned group box that holds a block of related settings.
    /// </summary>
    public class InoGroupControl : GroupControl
    {
    }
}
