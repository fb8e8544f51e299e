// Stand-in for DevExpress.Data.Mask.NumericMaskManager (DevExpress): named by type in MaskSettings.Set(
// "MaskManagerType", typeof(NumericMaskManager)) to select a numeric mask.
namespace DevExpress.Data.Mask
{
    public class NumericMaskManager
    {
    }
}
