/*
 * Writes fieldbus configuration JSON text to files under the application's startup folder and
 * reads it back, always with the system default encoding. Each write method first makes sure the
 * folder named by ComDataPath.FieldBusCfgJsonPath exists, then overwrites the whole target file;
 * the read method returns the whole file as one string.
 */
using Newtonsoft.Json;
using System.IO;
using System.Text;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using SyvaTia.Model;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;

namespace SyvaTia.Business
{
    /// <summary>
    /// 总线配置文件处理类
    /// </summary>
    public class FBusFileHelper
    {
        /// <summary>
        /// 保存canopen的json内容
        /// </summary>		
        /// <returns></returns>
        public static void WriteCanopenJsonData(string jsonData)
        {
            //保存文件夹
            if (!Directory.Exists(ComDataPath.FieldBusCfgJsonPath))
            {
                Directory.CreateDirectory(ComDataPath.FieldBusCfgJsonPath);
            }

            string startPath = Application.StartupPath;
            string fileName = Path.Combine(startPath, ComDataPath.CANopenJsonFilePath);

            // WriteAllText replaces any existing file, and only the FieldBusCfgJsonPath folder is
            // created above, so the folder of CANopenJsonFilePath must already exist or the write
            // throws.
            File.WriteAllText(fileName, jsonData, Encoding.Default);
        }

        /// <summary>
        /// 保存EDS的Json数据
        /// </summary>	
        /// <returns></returns>
        public static void WriteCanopenJsonEdsData(string jsonData)
        {
            //保存文件夹
            if (!Directory.Exists(ComDataPath.FieldBusCfgJsonPath))
            {
                Directory.CreateDirectory(ComDataPath.FieldBusCfgJsonPath);
            }

            string startPath = Application.StartupPath;
            string fileName = Path.Combine(startPath, ComDataPath.CANopenEdsFilePath);

            // Same steps as the CANopen write, but the text goes to the EDS data path.
            File.WriteAllText(fileName, jsonData, Encoding.Default);
        }

        /// <summary>
        /// 读取总线的json内容
        /// </summary>		
        /// <returns></returns>
        public static string ReadFieldBusJsonData(string relativePath)
        {
            string startPath = Application.StartupPath;
            string fileName = Path.Combine(startPath, relativePath);

            // Throws if the file does not exist; a rooted relativePath is used as given, because
            // Path.Combine keeps a rooted second argument.
            return File.ReadAllText(fileName, Encoding.Default);
        }

        /// <summary>
        /// 保存DeviceNet的json内容
        /// </summary>		
        /// <returns></returns>
        public static void WriteDeviceJsonData(string jsonData, string deviceFilePath)
        {
            //保存文件夹
            if (!Directory.Exists(ComDataPath.FieldBusCfgJsonPath))
            {
                Directory.CreateDirectory(ComDataPath.FieldBusCfgJsonPath);
            }

            string startPath = Application.StartupPath;
            // deviceFilePath comes from the caller, so this one method can write any bus file; its
            // folder is created here only if it is the FieldBusCfgJsonPath folder.
            string fileName = Path.Combine(startPath, deviceFilePath);

            File.WriteAllText(fileName, jsonData, Encoding.Default);
        }
    }
}
