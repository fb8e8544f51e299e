namespace Braneza.DralaRaLab.BLL.Core
{
    public partial class Command
    {
        /// <summary>Commands every controller node answers.</summary>
        public static class ControllerCmdGlobal
        {
            /// <summary>Closes the link to the controller (a virtual controller is stopped after it).</summary>
            public const uint CmdClose = (uint)CommandType.DISCONNECT;
        }
    }
}
