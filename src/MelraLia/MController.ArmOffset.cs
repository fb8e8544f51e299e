namespace MelraLia
{
    public unsafe partial class MController
    {
        /// <summary>
        /// 设置臂参数偏移模式
        /// </summary>
        public bool SetArmOffsetMode(byte armOffsetMode)
        {
            return DataSerManage.Store("ArmOffsetMode", armOffsetMode) == 0;
        }

        /// <summary>
        /// 读取臂参数偏移模式(SetArmOffsetMode写入的值)
        /// </summary>
        public bool GetArmOffsetMode(ref byte armOffsetMode)
        {
            return DataSerManage.Load("ArmOffsetMode", 0, ref armOffsetMode) == 0;
        }
    }
}
