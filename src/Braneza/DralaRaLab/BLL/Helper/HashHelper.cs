/*
 * Computes the MD5 digest of a string's UTF-8 bytes and returns it as uppercase hexadecimal,
 * either all 16 bytes or the middle 8 bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// 摘要 哈希计算
    /// </summary>
    public class HashHelper
    {
        /// <summary>
        /// 16位或32位的散列值
        /// </summary>
        /// <param name="input"></param>
        /// <param name="code">16或32</param>
        /// <returns></returns>
        public static string GetMD5(string input, int code = 16)
        {
            string outPut = string.Empty;
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            try
            {
                // BitConverter.ToString(hash, 4, 8) gives bytes 4 through 11 as "AB-CD-...".
                // Removing the dashes leaves 16 hex characters, equal to characters 8 to 23 of the
                // 32-character form.
                if (code == 16)
                {
                    string sustr = BitConverter.ToString(md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(input)), 4, 8);
                    sustr = sustr.Replace("-", "");
                    outPut = sustr.ToUpper();
                }

                // Each of the 16 bytes becomes two uppercase hex digits, 32 characters in total. A
                // code other than 16 or 32 matches neither branch and returns string.Empty.
                if (code == 32)
                {
                    byte[] data = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(input));
                    StringBuilder sbu = new StringBuilder();
                    foreach (byte b in data)
                    {
                        sbu.Append(b.ToString("X2"));
                    }

                    outPut = sbu.ToString().ToUpper();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The hasher is disposed on both the success path and the failure path.
                if (md5Hasher != null) md5Hasher.Dispose();
            }

            return outPut;
        }
    }
}
