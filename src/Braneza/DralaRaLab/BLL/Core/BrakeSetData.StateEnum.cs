namespace Braneza.DralaRaLab.BLL.Core
{
    public partial class BrakeSetData
    {
        /// <summary>The brake command sent (State): open releases the joint's brake, close engages it.</summary>
        public enum StateEnum : byte
        {
            StateOpen = 0,
            StateClose = 1
        }
    }
}
