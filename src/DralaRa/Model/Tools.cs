namespace DralaRa.Model
{
    /// <summary>
    /// Builds Result objects: Tools.BuildResult(code, msg) or code.BuildResult(msg).
    /// </summary>
    public static class Tools
    {
        public static Result BuildResult(this ResultCode code, string message = "")
        {
            return new Result { Code = code, Message = message };
        }

        public static Result<T> BuildResult<T>(T data, ResultCode code, string message)
        {
            return new Result<T> { Data = data, Code = code, Message = message };
        }
    }
}
