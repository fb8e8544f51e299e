namespace DralaRa.Model
{
    /// <summary>
    /// 操作结果: a code and a message for the user.
    /// </summary>
    public class Result
    {
        public ResultCode Code { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// 带数据的操作结果
    /// </summary>
    public class Result<T> : Result
    {
        public T Data { get; set; }
    }
}
