// Stand-in for DevExpress.Data.Mask.RegExpMaskManager (DevExpress): named by type in MaskSettings.Set(
// "MaskManagerType", typeof(RegExpMaskManager)) to select a regular-expression mask.
namespace DevExpress.Data.Mask
{
    public class RegExpMaskManager
    {
    }
}
