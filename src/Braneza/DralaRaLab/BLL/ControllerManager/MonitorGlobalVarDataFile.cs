/*
 * Saves and loads the names of watched variables as an indented JSON string list, stored in a file
 * under the default project's directory. Both methods do nothing for an empty project. ReadData
 * also returns an empty list when the folder is missing, when the content is null, or when reading
 * or parsing throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using TelveRia;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class MonitorGlobalVarDataFile
    {
        private Controller _controller;
        private const string RelativeName = @"Data\MonitorGlobalVars.jsn";

        public MonitorGlobalVarDataFile(Controller controller)
        {
            _controller = controller;
        }

        /// <summary>
        /// The path is recomputed on every access from the controller's current default project.
        /// </summary>
        public string FullFileName => Path.Combine(_controller.GetDefaultRcProject().Dir, RelativeName);

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="rootVarNames"></param>
        public void SaveData(List<String> rootVarNames)
        {
            if(_controller.GetDefaultRcProject().IsProjectEmpty()) // 空工程直接返回
                return;

            var dir = Path.GetDirectoryName(FullFileName);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            var data = JsonConvert.SerializeObject(rootVarNames, Formatting.Indented);

            FileHelper.Create(FullFileName);
            // The file is written as UTF-8 without a byte order mark.
            File.WriteAllText(FullFileName, data, new UTF8Encoding(false));
        }

        /// <summary>
        /// 读取监控变量列表
        /// </summary>
        public List<String> ReadData()
        {
            var errList = new List<String>();
            if (_controller.GetDefaultRcProject().IsProjectEmpty()) // 空工程直接返回
                return errList;

            if (!Directory.Exists(Path.GetDirectoryName(FullFileName)))
                return errList;

            try
            {
                var encode = EncodingType.GetType(FullFileName); //获取文件编码类型
                var data = File.ReadAllText(FullFileName, encode);
                var list = JsonConvert.DeserializeObject<List<String>>(data);
                // A JSON null deserializes to null and is replaced by an empty list.
                return list ?? new List<String>();
            }
            catch (Exception)
            {
                // ignored
            }
            // Exceptions, including a missing file inside an existing folder, fall through to this
            // empty list.
            return errList;
        }

    }
}
