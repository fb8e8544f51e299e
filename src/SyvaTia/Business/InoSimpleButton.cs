using DevExpress.XtraEditors;

namespace SyvaTia.Business
{
    /// <summary>
    /// A DevExpress push button used for the IDE's command buttons.
    /// </summary>
    public class InoSimpleButton : SimpleButton
    {
    }
}
