/*
 * Holds a homing result: an axis, a status and two absolute zero positions. It converts to and
 * from a 12-byte unmanaged block and can be copied into another instance.
 */
namespace MelraLia
{
    public class M_ST_HOMING_RES
    {
        public short axis;
        public short status;
        public int[] zeroAbsPos;//2个轴

        public M_ST_HOMING_RES() 
        {
            axis = 0;
            status = 0;

            zeroAbsPos = new int[2];
        }

        /// <summary>
        /// Resets the values without replacing zeroAbsPos, so references already held to that array
        /// stay valid.
        /// </summary>
        public void Init() 
        {
            axis = 0;
            status = 0;
            for (int i = 0; i < zeroAbsPos.Length; i++)
            {
                zeroAbsPos[i] = 0;
            }
        }

        /// <summary>
        /// The two shorts sit at offsets 0 and 2, and zeroAbsPos[i] at 4 + 4i, so the two entries
        /// land at 4 and 8. The loop is bounded by zeroAbsPos.Length, so these offsets hold only
        /// while the array keeps its length of 2.
        /// </summary>
        public unsafe void FromUm(tagHomingRes* res)
        {
            axis = *(short*)res;
            status = *(short*)((byte*)res + 2);
            for (int i = 0; i < zeroAbsPos.Length; i++)
            {
                zeroAbsPos[i] = *(int*)((byte*)res + 4 + i * 4);
            }
        }

        public unsafe void ToUm(tagHomingRes* res)
        {
            *(short*)res = axis;
            *(short*)((byte*)res + 2) = status;
            for (int i = 0; i < zeroAbsPos.Length; i++)
            {
                *(int*)((byte*)res + 4 + i * 4) = zeroAbsPos[i];
            }
        }

        /// <summary>
        /// Writes into other's existing array, which needs at least as many entries as this one.
        /// </summary>
        public void CopyTo(ref M_ST_HOMING_RES other)
        {
            other.axis = axis;
            other.status = status;
            for (int i = 0; i < zeroAbsPos.Length; i++)
            {
                other.zeroAbsPos[i] = zeroAbsPos[i];
            }
        }
    }
}
