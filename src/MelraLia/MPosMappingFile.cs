using InoRobUtil;

namespace MelraLia
{
    /// <summary>
    /// 坐标系映射文件
    /// </summary>
    public unsafe partial class MPosMappingFile
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public MPosMappingFile() { }
        #endregion

   
    }
}
