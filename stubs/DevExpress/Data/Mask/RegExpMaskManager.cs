// Stand-in for DevExpress.Data.Mask.RegExpMaskManager (DevExpress WinForms): the regular-expression mask engine.
// The code only names it as MaskSettings.Set("MaskManagerType", typeof(RegExpMaskManager)); the editors read that type.
namespace DevExpress.Data.Mask
{
    public class RegExpMaskManager
    {
    }
}
