/*
 * Keeps a list of user-defined warning texts for a project and stores it as indented JSON in a
 * file under the project directory. The constructor and New fill MaxUserWarningCount blank slots,
 * and RefreshData reloads from the file or resets to blanks when there is none. SaveData writes
 * the current list and clears Synchronized on success. IsExsitLabel lets an editor reject a text
 * that another row already uses.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class UserDefineWarings
    {
        /// <summary>
        /// Number of slots made when the list is created or reset; a list loaded from file keeps
        /// its own length.
        /// </summary>
        public const int MaxUserWarningCount = 16;
        /// <summary>
        /// 相对文件路径
        /// </summary>
        public const string RelativeName = @"Data\UserDefineWarning.jsn";

        /// <summary>
        /// RefreshData replaces this object when the file holds data, so references to the earlier
        /// instance no longer reflect the loaded list.
        /// </summary>
        public UserDefineWaringsData Data;

        private readonly RcProject _rcProject;

        public UserDefineWarings(RcProject rcProject)
        {
            _rcProject = rcProject;
            Data = new UserDefineWaringsData();

            for (int i = 0; i < MaxUserWarningCount; i++)
                Data.Warings.Add("");
        }

        /// <summary>
        ///保存及读取 时需要修改此函数
        /// </summary>
        public IDocument Document { get; set; }

        /// <summary>
        /// 同步控制器和工程文件
        /// </summary>
        public bool Synchronized { get; set; }

        /// <summary>
        /// 更新数据
        /// </summary>
        public void RefreshData()
        {
            // 读取文件，新文件没有数据，根据数据初始化缺省数据
            var projectDir = _rcProject.Dir;
            var filename = Path.Combine(projectDir, RelativeName);

            // With no file, the existing list is refilled in place with MaxUserWarningCount empty
            // texts rather than replaced.
            if (!File.Exists(filename))
            {
                Data.Warings.Clear();
                for (int i = 0; i < MaxUserWarningCount; i++)
                    Data.Warings.Add("");
                return;
            }

            var encode = EncodingType.GetType(filename); //获取文件编码
            // Read errors are not caught here and reach the caller.
            var name = File.ReadAllText(filename, encode);

            UserDefineWaringsData userDefineWaringsData = JsonConvert.DeserializeObject<UserDefineWaringsData>(name);

            // A file whose JSON is null leaves the current Data unchanged.
            if (userDefineWaringsData != null)
                Data = userDefineWaringsData;
            
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            try
            {
                // An empty project is not written and reports false.
                if (_rcProject.IsProjectEmpty()) // 空工程直接返回
                    return false;

                var projectDir = _rcProject.Dir;
                var filename = Path.Combine(projectDir, RelativeName);

                var dir = Path.GetDirectoryName(filename);
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                var data = JsonConvert.SerializeObject(Data, Formatting.Indented);

                FileHelper.Create(filename);
                File.WriteAllText(filename, data, new UTF8Encoding(false));

                // Synchronized is cleared after every successful save.
                Synchronized = false;

                return true;
            }
            catch (Exception ex)
            {
                // Any failure while writing is logged and reported as false.
                Logger.LogException(ex);

                return false;
            }
        }

        /// <summary>
        /// 新建
        /// </summary>
        /// <returns></returns>
        public bool New()
        {
            // Resets the list to blank slots before saving, so the result is SaveData's.
            Data.InitZero();
            return SaveData();
        }

        /// <summary>
        /// 文件是否存在
        /// </summary>
        /// <returns></returns>
        public bool FileExistCheck()
        {
            // An empty project always reports no file.
            if (_rcProject.IsProjectEmpty())
                return false;
            
            var projectDir = _rcProject.Dir;
            var fileName = Path.Combine(projectDir, RelativeName);
            return File.Exists(fileName);
        }

        /// <summary>
        /// 判断该项自定义标签是否被占用
        /// </summary>
        /// <param name="warnInfo"></param>
        /// <returns></returns>
        public bool IsExsitLabel(string warnInfo,int rowIndex)
        {
            // Only the first matching slot is compared with rowIndex. Example: with "Overheat" in
            // slot 0, checking "Overheat" for row 0 returns false and for row 3 returns true.
            if (Data.Warings.Contains(warnInfo))
            {
                var res = Data.Warings.FindIndex(t => t.Equals(warnInfo));
                if (rowIndex == res)//若判断是同一行会是true
                    return false;

                return true;
            }

            return false;

        }

    }
}
