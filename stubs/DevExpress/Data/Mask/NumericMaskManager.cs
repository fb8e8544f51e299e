// Stand-in for DevExpress.Data.Mask.NumericMaskManager (DevExpress WinForms): the numeric mask engine. The code
// only names it as MaskSettings.Set("MaskManagerType", typeof(NumericMaskManager)); the editors read that type.
namespace DevExpress.Data.Mask
{
    public class NumericMaskManager
    {
    }
}
