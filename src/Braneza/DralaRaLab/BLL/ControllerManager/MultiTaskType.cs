namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// How an extra task runs: the values of MultiTaskInfo.TaskType (RcProject.SetTaskType).
    /// </summary>
    public static class MultiTaskType
    {
        /// <summary>静态任务: started with the controller and always running.</summary>
        public const uint BackgroundTask = 0u;

        /// <summary>动态任务: started and stopped by the program.</summary>
        public const uint DynamicTask = 1u;

        /// <summary>工控机任务: runs on the industrial PC.</summary>
        public const uint XqtTask = 2u;
    }
}
