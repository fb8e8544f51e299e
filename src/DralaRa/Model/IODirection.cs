namespace DralaRa.Model
{
    /// <summary>
    /// 标签的输入输出方向
    /// </summary>
    public enum IODirection
    {
        Input,
        Output
    }
}
