/*
 * Keeps a list of five file names, filled in the constructor, and shares it through a lazily
 * created instance.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class ParamsPackageIntegrity
    {
        // singleton  
        private static ParamsPackageIntegrity instance = null;
        private static readonly object obj = new object();
        private List<string> _checkList;

        public static ParamsPackageIntegrity Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new ParamsPackageIntegrity();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The constructor is public, so a separately constructed object gets its own list rather
        /// than the shared one.
        /// </summary>
        public ParamsPackageIntegrity()
        {
            _checkList = new List<string>();
            _checkList.Add("dsp_pf.list");
            _checkList.Add("dsp_fw.list");
            _checkList.Add("dspfw_mapping.list");
            _checkList.Add("robotname_mapping.list");
            _checkList.Add("version");
        }

        /// <summary>
        /// 要计算的文件完整性的文件列表
        /// </summary>
        public List<string> CheckList
        {
            // Returns the stored list itself, so a caller's Add or Remove changes what every later
            // caller of this instance sees.
            get { return _checkList; }
        }
    }
}
