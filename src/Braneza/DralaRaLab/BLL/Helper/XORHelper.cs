/*
 * Scrambles and restores file and string content by XORing each byte with a repeating static key
 * and storing the result as Base64 text. The same XOR loop serves both directions. The key
 * position restarts at zero for each file or string, so decoding must start from the first byte of
 * the payload. Two text layouts occur: a bare Base64 body, as written by EncryptFileContent, and a
 * body prefixed with its byte count in parentheses, as produced by EncryptContent and checked by
 * the single-file decoders. Files are listed and written through FileHelper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Braneza.DralaRaLab.BLL.Helper
{
    public class XORHelper
    {
        /// <summary>
        /// Each character is cast to byte, which keeps only its low eight bits. Byte i of a payload
        /// uses character i modulo the key length.
        /// </summary>
        private static string key = "XOR_KEY_PLACEHOLDER";

        /// <summary>
        /// 加密文件夹的内容
        /// </summary>
        /// <param name="filePath"></param>
        public static void EncryptFileContent(string filePath)
        {
            // Every file of every directory FileHelper returns is rewritten in place. Running this
            // twice encodes already-encoded content again.
            List<string> allDirs = FileHelper.GetAllDirs(filePath);

            foreach (var singleDir in allDirs)
            {
                List<string> allFilePath = FileHelper.GetAllFilesPath(singleDir);
                foreach (var singlePath in allFilePath)
                {
                    byte[] bFileContent = File.ReadAllBytes(singlePath);

                    for (int i = 0; i < bFileContent.Length; i++)
                    {
                        // The key cycles: with a four-character key, bytes 0 and 4 both use key
                        // character 0.
                        bFileContent[i] ^= (byte)key[i % key.Length];
                    }
                    // No (n) prefix is written, and Base64 never contains ')', so
                    // DecryptSingleFile and DecryptSingleFileContent return -1 for this output.
                    // DecryptFileContent and DecBase64File_UTF8 accept it.
                    string encModel = Convert.ToBase64String(bFileContent);
                    FileHelper.WriteEncryptData(encModel, singlePath);
                }
            }
        }

        /// <summary>
        /// 解密文件夹内容
        /// </summary>
        /// <param name="filePath"></param>
        public static void DecryptFileContent(string filePath)
        {
            List<string> allDirs = FileHelper.GetAllDirs(filePath);

            foreach (var singleDir in allDirs)
            {
                List<string> allFilePath = FileHelper.GetAllFilesPath(singleDir);
                foreach (var singlePath in allFilePath)
                {
                    try
                    {
                        // The whole text must be Base64. A file carrying a (n) prefix, or one that
                        // was never encoded, fails FromBase64String and is skipped by the catch
                        // before anything is written.
                        string base64FileContent = File.ReadAllText(singlePath, Encoding.Default);
                        byte[] bfileContent = Convert.FromBase64String(base64FileContent);

                        for (int i = 0; i < bfileContent.Length; i++)
                        {
                            bfileContent[i] ^= (byte)key[i % key.Length];
                        }
                        // The bytes are turned into text with the system default code page, which
                        // is the same encoding EncryptContent uses to produce its bytes.
                        string jsonConten = Encoding.Default.GetString(bfileContent);
                        FileHelper.WriteJsonDataToFile(jsonConten, singlePath);

                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// When fileNames is null, every file FileHelper returns for sourceDir is processed.
        /// Otherwise, only files whose name, extension included, exactly equals a list entry are
        /// decoded. There is no catch, so one file that fails to decode stops the loop and leaves
        /// the remaining files untouched.
        /// </summary>
        public static void DecryptFiles_UTF8(string sourceDir, List<string> fileNames = null)
        {
            List<string> files = FileHelper.GetAllFilesPath(sourceDir);
            foreach (var file in files)
            {
                if (null != fileNames)
                {
                    if (!fileNames.Exists(p => p == Path.GetFileName(file)))
                    {
                        continue;
                    }
                }

                string json = DecBase64File_UTF8(file);
                FileHelper.WriteJsonDataToFile(json, file);
            }
        }

        public static string DecBase64File_UTF8(string jsonPath)
        {
            string enc_Content = File.ReadAllText(jsonPath, Encoding.UTF8);
            // Everything up to and including the first ')' is dropped without checking the count.
            // With no ')', idx is -1 and the whole text is kept, so both bare and prefixed bodies
            // decode.
            int idx = enc_Content.IndexOf(')');
            enc_Content = enc_Content.Substring(idx + 1, enc_Content.Length - (idx + 1));
            byte[] fileContentBytes = Convert.FromBase64String(enc_Content);
            for (int i = 0; i < fileContentBytes.Length; i++)
            {
                fileContentBytes[i] ^= (byte)key[i % key.Length];
            }
            return Encoding.UTF8.GetString(fileContentBytes);
        }

        /// <summary>
        /// 这是加密字符串的通用方法，用于加密的时候已知解密方法
        /// </summary>
        /// <param name="origin"></param>
        /// <returns></returns>
        public static int EncryptContent(ref string origin)
        {
            // The prefix holds the byte count after encoding with the default code page, not the
            // character count. For example, three single-byte characters give (3) followed by four
            // Base64 characters. The method always returns 0 and hands back the result through
            // origin.
            byte[] bOrgContent = Encoding.Default.GetBytes(origin);
            for (int i = 0; i < bOrgContent.Length; i++)
            {
                bOrgContent[i] ^= (byte)key[i % key.Length];
            }
            string metaData = "(" + bOrgContent.Length.ToString() + ")";
            origin = metaData + Convert.ToBase64String(bOrgContent);
            return 0;
        }

        /// <summary>
        /// 加密文件解码，但是不写回文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="retStr"></param>
        /// <returns></returns>
        public static int DecryptSingleFileContent(string filePath, ref string retStr)
        {
            try
            {
                // Cleared first, so retStr is empty on every non-zero return.
                retStr = string.Empty;
                string encContent = File.ReadAllText(filePath, Encoding.Default);
                int idx = encContent.IndexOf(')');
                if (-1 == idx)
                    return -1;
                string metaStr = encContent.Substring(0, idx + 1);
                metaStr = metaStr.TrimEnd(')');
                metaStr = metaStr.TrimStart('(');
                // A non-numeric count throws and is reported as 255, as are invalid Base64 and
                // read errors.
                int metaDataSize = Convert.ToInt32(metaStr);
                encContent = encContent.Substring(idx + 1);

                byte[] jsonBytes = Convert.FromBase64String(encContent);
                // -2 means the decoded length differs from the stored count; for example, a (5)
                // prefix over a four-byte body.
                if (metaDataSize != jsonBytes.Length)
                    return -2;

                for (int i = 0; i < jsonBytes.Length; i++)
                {
                    jsonBytes[i] ^= (byte)key[i % key.Length];
                }

                retStr = Encoding.Default.GetString(jsonBytes);
                return 0;
            }
            catch (Exception ex)
            {
                return 255; //未知错误
            }
        }

        /// <summary>
        /// Uses the same checks and return codes as DecryptSingleFileContent, but writes the
        /// decoded text back over filePath instead of returning it. On a non-zero result, this
        /// method does not write the file.
        /// </summary>
        public static int DecryptSingleFile(string filePath)
        {
            try
            {
                string encContent = File.ReadAllText(filePath, Encoding.Default);
                int idx = encContent.IndexOf(')');
                if (-1 == idx)
                    return -1;

                string metaStr = encContent.Substring(0, idx + 1);
                metaStr = metaStr.TrimEnd(')');
                metaStr = metaStr.TrimStart('(');
                int metaDataSize = Convert.ToInt32(metaStr);

                encContent = encContent.Substring(idx + 1);

                byte[] jsonBytes = Convert.FromBase64String(encContent);
                if (metaDataSize != jsonBytes.Length)
                    return -2;

                for (int i = 0; i < jsonBytes.Length; i++)
                {
                    jsonBytes[i] ^= (byte)key[i % key.Length];
                }
                string jsonContent = Encoding.Default.GetString(jsonBytes);
                FileHelper.WriteJsonDataToFile(jsonContent, filePath);
                return 0;
            }
            catch (Exception ex)
            {
                return 255; //未知错误
            }
        }
    }
}
