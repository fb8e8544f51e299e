namespace DralaRa.Model
{
    /// <summary>
    /// 操作结果码: what a Result reports back instead of throwing.
    /// </summary>
    public enum ResultCode
    {
        /// <summary>成功</summary>
        Succ = 0,
        /// <summary>参数有误 (a null/empty argument or a wrong path/type)</summary>
        IllegalArgument,
        /// <summary>操作失败 (the input was read but is wrong or incomplete)</summary>
        OperationFailed,
        /// <summary>发生异常 (Message holds the exception text)</summary>
        ExceptionOccur
    }
}
