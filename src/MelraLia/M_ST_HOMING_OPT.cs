/*
 * Carries three shorts, axis, dir and cmd. They are copied to and from a 6-byte unmanaged block or
 * into another instance.
 */
namespace MelraLia
{
    public class M_ST_HOMING_OPT
    {
        public short axis;
        public short dir;
        public short cmd;

        public M_ST_HOMING_OPT()
        {
            Init();
        }

        public void Init()
        {
            axis = 0;
            dir = 0;
            cmd = 0;
        }

        /// <summary>
        /// Reads axis at offset 0, dir at 2 and cmd at 4, with no padding between them.
        /// </summary>
        public unsafe void FromUm(tagHomingSts* opt)
        {
            axis = *(short*)opt;
            dir = *(short*)((byte*)opt + 2);
            cmd = *(short*)((byte*)opt + 4);
        }

        public unsafe void ToUm(tagHomingSts* opt)
        {
            *(short*)opt = axis;
            *(short*)((byte*)opt + 2) = dir;
            *(short*)((byte*)opt + 4) = cmd;
        }

        /// <summary>
        /// Copies the three values into an existing instance.
        /// </summary>
        public void CopyTo(ref M_ST_HOMING_OPT other)
        {
            other.axis = axis;
            other.dir = dir;
            other.cmd = cmd;
        }
    }
}
