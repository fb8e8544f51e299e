namespace Braneza.DralaRaLab.BLL.Config
{
    /// <summary>
    /// Settings of the workstation tree. IconName maps an icon slot to the tree's image index;
    /// slot i shows image i (the builder gives the same numbers directly where it names no slot).
    /// </summary>
    public class WorkstationConfig
    {
        private const int IconCount = 64;
        private static readonly WorkstationConfig _instance = new WorkstationConfig();

        public int[] IconName { get; private set; }

        private WorkstationConfig()
        {
            IconName = new int[IconCount];
            for (int i = 0; i < IconCount; i++)
            {
                IconName[i] = i;
            }
        }

        public static WorkstationConfig Instance()
        {
            return _instance;
        }
    }
}
