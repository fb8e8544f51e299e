/*
 * Types for reading task run information and for setting a program start line. MTasksRunInfo holds
 * 16 MTaskRunInfoItem records, each created in the constructor with zero numbers and empty program
 * text. MLineNumOperationStu holds an operation type, a target and an MSetStartLineStu that it
 * creates itself, so the nested record is never null after construction.
 */
namespace MelraLia
{
    //获取任务运行信息（当前运行行号及任务状态等）
    //枚举类型
    public enum MTaskRunState
    {
        /// <summary>
        /// NONE is -1, followed by IDLE 0, RUNNING 1 and PAUSED 2 by implicit numbering.
        /// </summary>
        TASK_RUN_STU_NONE = -1,
        TASK_RUN_STU_IDLE = 0,
        TASK_RUN_STU_RUNNING,
        TASK_RUN_STU_PAUSED,
    };

    //任务运行信息
    public class MTaskRunInfoItem
    {
        /// <summary>
        /// Line numbers are 16-bit, so they range from 0 to 65535.
        /// </summary>
        public ushort StartLineNum;
        public ushort RunLineNum;
        public byte State;
        public byte BreakpointFlag;
        public string StartLineProgram;
        public string RunLineProgram;
        public MTaskRunInfoItem()
        {
            StartLineNum = 0;
            RunLineNum = 0;
            State = 0;
            BreakpointFlag = 0;
            StartLineProgram = "";
            RunLineProgram = "";
        }
    };

    //所有任务运行信息
    public class MTasksRunInfo
    {
        public MTaskRunInfoItem[] Infos;

        public MTasksRunInfo()
        {
            // Indexes 0 to 15 all hold fresh items.
            Infos = new MTaskRunInfoItem[16];
            for (uint i = 0; i < 16; ++i)
                Infos[i] = new MTaskRunInfoItem();
        }
    };

    public class MSetStartLineStu
    {
        public byte TaskId;
        public ushort LineNum;
        public string FileName;
        public MSetStartLineStu()
        {
            TaskId = 0;
            LineNum = 0;
            FileName = "";
        }
    };

    public class MLineNumOperationStu
    {
        public byte OperationType;
        public byte OperateObject;//起止行相关可修改
        public MSetStartLineStu SetStartLineInfo;//起点行相关
        public MLineNumOperationStu()
        {
            OperationType = 0;
            OperateObject = 0;
            SetStartLineInfo = new MSetStartLineStu();
        }
    }
}
