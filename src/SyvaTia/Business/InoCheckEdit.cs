using DevExpress.XtraEditors;

namespace SyvaTia.Business
{
    /// <summary>
    /// A DevExpress check editor used for the IDE's on/off options.
    /// </summary>
    public class InoCheckEdit : CheckEdit
    {
    }
}
