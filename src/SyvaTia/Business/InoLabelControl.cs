using DevExpress.XtraEditors;

namespace SyvaTia.Business
{
    /// <summary>
    /// A DevExpress label control used for the IDE's captions and read-outs.
    /// </summary>
    public class InoLabelControl : LabelControl
    {
    }
}
