/*
 * Keeps three arrays of 16 entries each: task names, arraybActive and arraybStartupByBoot.
 */
namespace MelraLia
{
    public class M_TaskConfig
    {
        public string[]
            arraystrTaskNames;
        public bool[]
            arraybActive;
        public bool[]
            arraybStartupByBoot;

        public M_TaskConfig()
        {
            // Names start as empty strings rather than null, so they can be read without a null
            // check. Both flag arrays start false.
            arraystrTaskNames = new string[16];
            for (int i = 0; i < 16; ++i)
                arraystrTaskNames[i] = "";

            arraybActive = new bool[16];
            for (int i = 0; i < 16; ++i)
                arraybActive[i] = false;

            arraybStartupByBoot = new bool[16];
            for (int i = 0; i < 16; ++i)
                arraybStartupByBoot[i] = false;
        }
    };
}
