namespace MelraLia
{
    public unsafe partial class MController
    {
        /// <summary>
        /// 控制器是否允许当前的操作（保养设置、阈值设置、备份）
        /// </summary>
        public bool ControllerOperationValid(M_ControllerOperationType operationType)
        {
            return _controller->ControllerOperationValid((ushort)operationType);
        }
    }
}
