namespace MelraLia
{
    public partial class MEtherCAT
    {
        /// <summary>
        /// 组态文件是否与当前控制柜类型匹配
        /// </summary>
        public unsafe bool IsMatchedCurrentBox(string fileName)
        {
            return _etherCat->IsMatchedCurrentBox(fileName) == 0;
        }
    }
}
