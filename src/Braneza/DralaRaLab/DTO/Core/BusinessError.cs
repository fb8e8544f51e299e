namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 业务级错误记录
    /// </summary>
    /// <remarks>
    /// PathCode 格式为:ModuleCode + FunctionCode + BusinessCode + ErrorCode<br>
    ///     ModuleCode:模块Code<br>
    ///     FunctionCode:模块对应的子功能Code<br>
    ///     BusinessCode:子功能对应的具体业务Code<br>
    ///     ErrorCode:业务对应的错误Code<br>
    /// 同一个 ModuleCode 的各个文件对 ErrorCode 的分配范围为:<br>
    /// 0x8 ~ 0x31 : 数据库错误<br>
    /// 0x32 ~ 0x96 : 业务逻辑错误<br>
    /// </remarks>
    public class BusinessError
    {
        /// <summary>
        /// PathCode 格式为:ModuleCode + FunctionCode + BusinessCode + ErrorCode
        /// </summary>
        public string PathCode { get; set; }
        /// <summary>
        /// 默认错误消息
        /// </summary>
        public string DefaultErrorMsg { get; set; }
    }
}
