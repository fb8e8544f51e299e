/*
 * Reads and writes JSON files either as plain text or as AES-encrypted Base64 text, depending on
 * the shared static IsRobotJsonEncrypt flag. It also rewrites JSON files between single-line and
 * indented layout. Every serialization adds JsonConventerCustom, so doubles and floats are written
 * as plain decimals. Encryption and decryption go through AESHelper with the class's shared key
 * and vector, so reading a file back needs the same pair and the same flag setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// Json帮助类
    /// </summary>
    public class JsonHelper
    {
        #region Json文件是否加密
        /// <summary>
        /// Json文件是否加密
        /// true：加密 false: 不加密
        /// </summary>
        public static bool IsRobotJsonEncrypt = true;
        #endregion

        #region AES密码
        /// <summary>
        /// 密钥
        /// </summary>
        private static string key = "YOUR_AES_KEY";
        /// <summary>
        /// 向量
        /// </summary>
        private static string vector = "YOUR_AES_IV";
        #endregion

        #region Json文件读取
        /// <summary>
        /// 读取Json文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string ReadDataFromFile(string filePath)
        {
            // Json文件是否加密
            if (IsRobotJsonEncrypt)
            {
                // With encryption on, the file is read as Base64 text and decrypted. A key or
                // padding failure returns string.Empty instead of throwing, while text that is not
                // Base64 throws.
                return JsonHelper.DecBase64File(filePath);
            }
            else
                return System.IO.File.ReadAllText(filePath, Encoding.Default);
        }

        /// <summary>
        /// 读取未加密的Json文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string ReadDataFromFileNoEncrypt(string filePath)
        {
            return System.IO.File.ReadAllText(filePath, Encoding.Default);
        }        
        #endregion

        #region Json文件写入

        /// <summary>
        /// 写入Json文件
        /// 支持写入加密文件
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="jsonPath">Json文件物理路径</param>
        public static void WriteDataToFile(object obj, string jsonPath, Formatting formatting = Formatting.Indented)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.Converters.Add(new JsonConventerCustom());
            // The object is serialized once; the flag then decides whether the text is encrypted
            // to Base64 or written as it is.
            var strJson = JsonConvert.SerializeObject(obj, formatting, settings);
            // Json文件是否加密
            if (IsRobotJsonEncrypt)
            {
                string strBase64 = AESHelper.AESEncryptToBase64(strJson, key, vector);
                FileHelper.WriteEncryptData(strBase64, jsonPath);
            }
            else
            {
                FileHelper.WriteJsonDataToFile(strJson, jsonPath);
            }
        }

        /// <summary>
        /// 写入未加密Json文件
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="jsonPath">Json文件物理路径</param>
        public static void WriteDataToFileNoEncrypt(object obj, string jsonPath, Formatting formatting = Formatting.Indented)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.Converters.Add(new JsonConventerCustom());
            var strJson = JsonConvert.SerializeObject(obj, formatting, settings);
            FileHelper.WriteJsonDataToFile(strJson, jsonPath);
        }
        #endregion
        #region 加解密文件

        /// <summary>
        /// 加密Json文件为base64
        /// </summary>
        /// <param name="jsonPath">Json文件路径</param>
        /// <returns>加密后的base64</returns>
        public static string EncFileToBase64(string jsonPath)
        {
            // The source file is read with ReadEncryptData, the same reader used for Base64 files,
            // and encrypted with the shared key and vector.
            string strJson = FileHelper.ReadEncryptData(jsonPath);
            string strEnc = AESHelper.AESEncryptToBase64(strJson, key, vector);
            return strEnc;
        }

        /// <summary>
        /// 解密base64文件
        /// </summary>
        /// <param name="jsonPath">加密后的base64文件路径</param>
        /// <returns>base64解密后的Json字符串</returns>
        public static string DecBase64File(string jsonPath)
        {
            string strJsonB64 = FileHelper.ReadEncryptData(jsonPath);
            var strJson = AESHelper.AESDecryptFromBase64(strJsonB64, key, vector);
            return strJson;
        }

        /// <summary>
        /// 加密Json文件为Bytes
        /// </summary>
        /// <param name="jsonPath">Json文件路径</param>
        /// <returns>加密后的Bytes</returns>
        public static byte[] EncFileToBytes(string jsonPath)
        {
            // Byte form used by AESHelper.EncryptDirToBytes and EncryptFilesToBytes. It returns
            // null when encryption fails.
            byte[] bytesSrc = FileHelper.ReadJsonDataToBytes(jsonPath);
            var bytesEnc = AESHelper.AESEncryptToBytes(bytesSrc, key, vector);
            return bytesEnc;
        }

        #endregion

        #region Json文件格式化

        /// <summary>
        /// 压缩基础Json文件
        /// </summary>
        /// <param name="standardDir">标准化的实例目录</param>
        public static void CompressJsonFiles(string standardDir)
        {
            // Three fixed subfolders of standardDir are processed. Body and Controller are walked
            // through every directory from FileHelper.GetAllDirs, and ParameterRange through its
            // own file list only. A missing subfolder is skipped.
            string strBody = Path.Combine(standardDir, "Body");
            if (Directory.Exists(strBody))
            {
                List<string> dirs = FileHelper.GetAllDirs(strBody);
                foreach (var dir in dirs)
                {
                    List<string> files = FileHelper.GetAllFilesPath(dir);
                    foreach (var file in files)
                    {
                        CompressJsonFile(file);
                    }
                }
            }

            string strController = Path.Combine(standardDir, "Controller");
            if (Directory.Exists(strController))
            {
                List<string> dirs = FileHelper.GetAllDirs(strController);
                foreach (var dir in dirs)
                {
                    List<string> files = FileHelper.GetAllFilesPath(dir);
                    foreach (var file in files)
                    {
                        CompressJsonFile(file);
                    }
                }
            }

            string strRange = Path.Combine(standardDir, "ParameterRange");
            if (Directory.Exists(strRange))
            {
                List<string> files = FileHelper.GetAllFilesPath(strRange);
                foreach (var file in files)
                {
                    CompressJsonFile(file);
                }
            }
        }

        /// <summary>
        ///  压缩Json文件（去除换行等空格符）
        /// </summary>
        /// <param name="file">Json文件路径</param>
        private static void CompressJsonFile(string file)
        {
            if (string.IsNullOrWhiteSpace(file))
                return;

            // The extension check ignores case, so .JSON files are included and all other files in
            // these folders are left alone.
            if (!file.ToLower().EndsWith(".json"))
                return;

            if (!File.Exists(file))
                return;

            string[] strs = File.ReadAllLines(file, Encoding.Default);
            // A file with exactly one line is treated as already compressed and skipped. Reading
            // all lines here adds a second full read of the file below.
            if (strs == null || strs.Length == 1)
                return;

            string strOldJson = ReadDataFromFileNoEncrypt(file);
            // Deserializing without a target type gives a generic JSON token tree, which keeps the
            // content without needing its model. Malformed JSON throws and stops the caller's
            // loop.
            object objOldJson = JsonConvert.DeserializeObject(strOldJson);
            // Formatting.None writes the tree back on a single line, always unencrypted, whatever
            // the value of IsRobotJsonEncrypt.
            WriteDataToFileNoEncrypt(objOldJson, file, Formatting.None);
        }

        /// <summary>
        /// 压缩多个Json文件
        /// </summary>
        /// <param name="files">Json文件集合</param>
        public static void CompressJsonFiles(List<string> files)
        {
            // A null or empty list does nothing. Each file goes through the same filters as in the
            // folder walk.
            if (files == null || files.Count == 0)
                return;

            foreach (var file in files)
            {
                CompressJsonFile(file);
            }
        }

        /// <summary>
        /// 格式化基础Json文件
        /// </summary>
        /// <param name="standardDir">标准化的实例目录</param>
        public static void FormatJsonFiles(string standardDir)
        {
            // Walks the same three subfolders as the compressing overload but applies the opposite
            // layout.
            string strBody = Path.Combine(standardDir, "Body");
            if (Directory.Exists(strBody))
            {
                List<string> dirs = FileHelper.GetAllDirs(strBody);
                foreach (var dir in dirs)
                {
                    List<string> files = FileHelper.GetAllFilesPath(dir);
                    foreach (var file in files)
                    {
                        FormatJsonFile(file);
                    }
                }
            }

            string strController = Path.Combine(standardDir, "Controller");
            if (Directory.Exists(strController))
            {
                List<string> dirs = FileHelper.GetAllDirs(strController);
                foreach (var dir in dirs)
                {
                    List<string> files = FileHelper.GetAllFilesPath(dir);
                    foreach (var file in files)
                    {
                        FormatJsonFile(file);
                    }
                }
            }

            string strRange = Path.Combine(standardDir, "ParameterRange");
            if (Directory.Exists(strRange))
            {
                List<string> files = FileHelper.GetAllFilesPath(strRange);
                foreach (var file in files)
                {
                    FormatJsonFile(file);
                }
            }
        }

        /// <summary>
        ///  格式化Json文件(增加换行符)
        /// </summary>
        /// <param name="file">Json文件路径</param>
        private static void FormatJsonFile(string file)
        {
            if (string.IsNullOrWhiteSpace(file))
                return;

            if (!file.ToLower().EndsWith(".json"))
                return;

            if (!File.Exists(file))
                return;

            string[] strs = File.ReadAllLines(file, Encoding.Default);
            // Only files with at most one line are re-indented; files with more lines are taken as
            // already formatted.
            if (strs == null || strs.Length > 1)
                return;

            string strOldJson = ReadDataFromFileNoEncrypt(file);
            object objOldJson = JsonConvert.DeserializeObject(strOldJson);
            // Formatting.Indented spreads the tree over several lines, so a second run skips the
            // file.
            WriteDataToFileNoEncrypt(objOldJson, file, Formatting.Indented);
        }

        #endregion
    }
}
