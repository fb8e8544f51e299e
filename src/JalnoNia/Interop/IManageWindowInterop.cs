namespace JalnoNia.Interop
{
    /// <summary>
    ///  管理交互接口.
    /// </summary>
    /// <remarks>
    /// 功能：
    /// 1、读写某变量；
    /// 2、了解某变量信息
    /// </remarks>
    public interface IManageWindowInterop
    {
        /// <summary>
        /// 获取某变量的值
        /// </summary>
        /// <param name="varAddress">变量地址</param>
        /// <returns></returns>
        double GetVarValue(string varAddress);

        /// <summary>
        /// 写变量的值
        /// </summary>
        /// <param name="varAddress">变量的地址</param>
        /// <param name="value">变量的值</param>
        /// <returns></returns>
        bool WriteVarValue(string varAddress, double value);

        /// <summary>
        /// 读变量的值
        /// </summary>
        /// <param name="varAddress">变量的地址</param>
        /// <returns></returns>
        double ReadVarValue(string varAddress);

        /// <summary>
        /// 获取某变量的信息
        /// </summary>
        /// <param name="varAddress">变量的地址</param>
        /// <returns></returns>
        VariableInfo GetVarInfo(string varAddress);

        /// <summary>
        /// 保存变量到存储路径(视图变量)--添加到工程文件
        /// </summary>
        /// <param name="strFilePath">文件路径</param>
        /// <param name="arrVars">变量的值</param>
        /// <returns></returns>
        void SaveVarsLocal(string strFilePath, ref VariableInfo[] arrVars);

        /// <summary>
        /// 把变量保存到界面,并下载到主控
        /// </summary>
        /// <param name="arrVars">变量集合</param>
        /// <returns></returns>
        void DownloadVars(ref VariableInfo[] arrVars);

    }

    /// <summary>
    /// Passed by value between this tool and the host; Items may hold the named choices for a
    /// variable.
    /// </summary>
    public struct VariableInfo
    {
        public string Name;
        /// <summary>
        /// Filled from an address string parsed as an integer.
        /// </summary>
        public int Addr;
        public double CurrentVal;
        public double MinVal;
        public double DefaultVal;
        public double MaxVal;
        /// <summary>
        /// Copied as given from the host; this code does not round with it.
        /// </summary>
        public int Precision;
        public string UnitName;
        public VariableItem[] Items;
    }

    public struct VariableItem
    {
        /// <summary>
        /// Each item pairs a value with its display name.
        /// </summary>
        public double ItemVal;
        public string ItemName;
    }

}
