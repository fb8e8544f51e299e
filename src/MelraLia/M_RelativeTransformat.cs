/*
 * Wraps a single pose and converts it by reading the relative-transform pointer as a tagPosture
 * pointer at the same address.
 */
namespace MelraLia
{
    public class M_RelativeTransformat
    {
        public M_Pose Transformat;

        public M_RelativeTransformat()
        {
            Transformat = new M_Pose();
        }

        public unsafe void FromUm(_RELATIVE_TRANSFORMAT_* um)
        {
            // This only works because the pose data starts at offset 0 of the unmanaged block.
            Transformat.FromUm((tagPosture*)um);
        }
        public unsafe void ToUm(_RELATIVE_TRANSFORMAT_* um)
        {
            Transformat.ToUm((tagPosture*)um);
        }
    }
}
