/*
 * Encrypts and decrypts data with Rijndael, using a 32-byte key and a 16-byte IV that are each
 * built from a string by space-padding it and cutting its UTF-8 bytes to length. Both directions
 * come in byte-array and Base64-text forms. The string overloads turn text into UTF-8 bytes and
 * pass it to the byte overloads, and decryption reverses that chain. Errors inside the crypto
 * streams are swallowed and come back as null or string.Empty instead of exceptions. The directory
 * and file methods run each file through JsonHelper's encrypt or decrypt calls, which use
 * JsonHelper's shared key and vector, and write the result back to the same path through
 * FileHelper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// AES加密解密
    /// </summary>
    public class AESHelper
    {
        #region AES

        /// <summary>
        /// AES加密成base64数据
        /// </summary>
        /// <param name="plainBytes">需要加密的byte数组</param>
        /// <param name="Key">密钥</param>
        /// <param name="Vector">向量</param>
        /// <returns></returns>
        public static string AESEncryptToBase64(byte[] plainBytes, string Key, string Vector)
        {
            // Key.PadRight(32) appends spaces up to 32 characters, and only the first 32 UTF-8
            // bytes are kept. For example, "abc" becomes "abc" plus 29 spaces. Longer keys are cut
            // to 32 bytes, and a multi-byte character can be split at the cut. A 32-byte key
            // selects 256-bit AES. A null Key throws here, before the try block.
            byte[] bKey = new byte[32];
            Array.Copy(Encoding.UTF8.GetBytes(Key.PadRight(bKey.Length)), bKey, bKey.Length);
            byte[] bVector = new byte[16];
            // With a null or empty Vector the IV keeps its newly allocated contents; otherwise it
            // is padded and cut to 16 bytes in the same way as the key. AESDecryptFromBase64 uses
            // the same rule, so the two match for round trips.
            if (!string.IsNullOrEmpty(Vector))
            {
                Array.Copy(Encoding.UTF8.GetBytes(Vector.PadRight(bVector.Length)), bVector, bVector.Length);
            }

            byte[] Cryptograph = null; // 加密后的密文
            // Rijndael.Create uses the SymmetricAlgorithm defaults: a 128-bit block, CBC mode and
            // PKCS7 padding. The output is the input rounded up to the next multiple of 16 bytes,
            // so 20 bytes give 32, and 16 bytes also give 32 because a whole padding block is
            // added.
            Rijndael RM = Rijndael.Create();
            try
            {
                using (MemoryStream Memory = new MemoryStream())
                {
                    using (CryptoStream Encryptor = new CryptoStream(Memory,
                        RM.CreateEncryptor(bKey, bVector), CryptoStreamMode.Write))
                    {
                        // 将数据写入加密流(CryptoStream)，来进行加密
                        Encryptor.Write(plainBytes, 0, plainBytes.Length);
                        // FlushFinalBlock writes the last, padded block. If Memory were read
                        // before this call, the ciphertext would lack that block and decryption
                        // would reject it.
                        Encryptor.FlushFinalBlock();

                        Cryptograph = Memory.ToArray();
                    }
                }
            }
            catch
            {
                // Any exception from the cipher or the stream is swallowed, and the caller sees
                // only the empty-string result below.
                Cryptograph = null;
            }

            if (Cryptograph != null)        // 返回加密后的密文（它是一个字节数组）
                return Convert.ToBase64String(Cryptograph);
            else
                return string.Empty;
        }

        /// <summary>
        /// AES加密成base64数据
        /// </summary>
        /// <param name="Data">需要加解密的字符串</param>
        /// <param name="Key">密钥</param>
        /// <param name="Vector">向量</param>
        /// <returns></returns>
        public static string AESEncryptToBase64(string Data, string Key, string Vector)
        {
            // Text is encoded as UTF-8, which matches the UTF-8 decoding in AESDecryptFromBase64.
            // A null Data throws here.
            Byte[] plainBytes = Encoding.UTF8.GetBytes(Data);
            return AESEncryptToBase64(plainBytes, Key, Vector);
        }

        /// <summary>
        /// AES加密成Bytes数据
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Key"></param>
        /// <param name="Vector"></param>
        /// <returns></returns>
        public static byte[] AESEncryptToBytes(byte[] Data, string Key, string Vector)
        {
            // 转化字符为Key byte[32]
            byte[] bKey = new byte[32];
            // Same key derivation as in AESEncryptToBase64.
            Array.Copy(Encoding.UTF8.GetBytes(Key.PadRight(bKey.Length)), bKey, bKey.Length);

            // 转化向量为Iv Byte[16]
            byte[] bVector = new byte[16];
            // Unlike the Base64 overloads, this method always pads Vector, so Vector must be
            // non-null. An empty string gives an IV of 16 spaces instead of the default bytes.
            // Data encrypted here with an empty Vector therefore decrypts with AESDecrypt but not
            // with AESDecryptFromBase64.
            Array.Copy(Encoding.UTF8.GetBytes(Vector.PadRight(bVector.Length)), bVector, bVector.Length);

            byte[] Cryptograph = null; // 加密后的密文
            Rijndael RM = Rijndael.Create();
            try
            {
                // 开辟一块内存流
                using (MemoryStream Memory = new MemoryStream())
                {
                    // 把内存流对象包装成加密流对象
                    using (CryptoStream Encryptor = new CryptoStream(Memory,
                        RM.CreateEncryptor(bKey, bVector), CryptoStreamMode.Write))
                    {
                        // 明文数据写入加密流
                        Encryptor.Write(Data, 0, Data.Length);
                        Encryptor.FlushFinalBlock();

                        Cryptograph = Memory.ToArray();
                    }
                }
            }
            catch
            {
                // A failure returns null. Callers such as EncryptDirToBytes check for null before
                // writing.
                Cryptograph = null;
            }

            // 返回加密后的密文（它是一个字节数组）
            return Cryptograph;
        }

        /// <summary>
        /// AES加密成Bytes数据
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Key"></param>
        /// <param name="Vector"></param>
        /// <returns></returns>
        public static byte[] AESEncryptToBytes(string Data, string Key, string Vector)
        {
            // The UTF-8 bytes of the text go to the byte overload, and its null-on-failure result
            // is passed through unchanged.
            Byte[] plainBytes = Encoding.UTF8.GetBytes(Data);
            return AESEncryptToBytes(plainBytes, Key, Vector);
        }

        /// <summary>
        /// AES解密Base64密文为string
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Key"></param>
        /// <param name="Vector"></param>
        /// <returns></returns>
        public static string AESDecryptFromBase64(string Data, string Key, string Vector)
        {
            // Base64 decoding runs outside the try block, so malformed or null Data throws to the
            // caller instead of returning string.Empty. Only cipher errors, such as a wrong key or
            // bad padding, become the empty result.
            byte[] cryptographBytes = Convert.FromBase64String(Data);
            // 转化字符为Key byte[32]
            byte[] bKey = new byte[32];
            Array.Copy(Encoding.UTF8.GetBytes(Key.PadRight(bKey.Length)), bKey, bKey.Length);

            // 转化向量为Iv Byte[16]
            byte[] bVector = new byte[16];
            if (!string.IsNullOrEmpty(Vector))
            {
                Array.Copy(Encoding.UTF8.GetBytes(Vector.PadRight(bVector.Length)), bVector, bVector.Length);
            }

            byte[] original = null; // 解密后的明文
            Rijndael RM = Rijndael.Create();
            try
            {
                // 开辟一块内存流，存储密文
                using (MemoryStream Memory = new MemoryStream(cryptographBytes))
                {
                    // 把内存流对象包装成加密流对象   
                    using (CryptoStream Decryptor = new CryptoStream(Memory,
                        RM.CreateDecryptor(bKey, bVector), CryptoStreamMode.Read))
                    {
                        // 明文存储区 // 明文流
                        using (MemoryStream originalMemory = new MemoryStream())
                        {
                            // In Read mode the CryptoStream yields plaintext in chunks. The loop
                            // copies up to 1024 bytes at a time until Read returns 0, which
                            // happens after the last block's padding has been checked and removed.
                            byte[] Buffer = new byte[1024];
                            int readBytes = 0;
                            while ((readBytes = Decryptor.Read(Buffer, 0, Buffer.Length)) > 0)
                            {
                                originalMemory.Write(Buffer, 0, readBytes);
                            }

                            original = originalMemory.ToArray();
                        }
                    }
                }
            }
            catch
            {
                original = null;
            }
            // An empty return can mean either a failed decryption or plaintext that really was
            // empty; the return value does not tell the two apart.
            if (original == null)
                return string.Empty;

            return Encoding.UTF8.GetString(original);
        }

        /// <summary>
        /// AES解密Bytes密文为Bytes
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Key"></param>
        /// <param name="Vector"></param>
        /// <returns></returns>
        public static byte[] AESDecrypt(byte[] Data, string Key, string Vector)
        {
            // 转化字符为Key byte[32]
            byte[] bKey = new byte[32];
            // Key and IV are both padded unconditionally here, as in AESEncryptToBytes, so a null
            // Key or Vector throws before decryption starts.
            Array.Copy(Encoding.UTF8.GetBytes(Key.PadRight(bKey.Length)), bKey, bKey.Length);
            // 转化向量为Iv Byte[16]
            byte[] bVector = new byte[16];
            Array.Copy(Encoding.UTF8.GetBytes(Vector.PadRight(bVector.Length)), bVector, bVector.Length);

            byte[] original = null; // 解密后的明文
            Rijndael RM = Rijndael.Create();
            try
            {
                // 开辟一块内存流，存储密文
                using (MemoryStream Memory = new MemoryStream(Data))
                {
                    // 把内存流对象包装成加密流对象   
                    using (CryptoStream Decryptor = new CryptoStream(Memory,
                        RM.CreateDecryptor(bKey, bVector), CryptoStreamMode.Read))
                    {
                        // 明文存储区 // 明文流
                        using (MemoryStream originalMemory = new MemoryStream())
                        {
                            byte[] Buffer = new byte[1024];
                            int readBytes = 0;
                            while ((readBytes = Decryptor.Read(Buffer, 0, Buffer.Length)) > 0)
                            {
                                originalMemory.Write(Buffer, 0, readBytes);
                            }

                            original = originalMemory.ToArray();
                        }
                    }
                }
            }
            catch
            {
                original = null;
            }

            // null means decryption failed. Ciphertext that held only a padding block gives an
            // empty array.
            return original;
        }

        /// <summary>
        /// AES解密Bytes密文为string
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Key"></param>
        /// <param name="Vector"></param>
        /// <returns></returns>
        public static string AESDecryptToString(byte[] Data, string Key, string Vector)
        {
            // Calls AESDecrypt and turns its null failure result into string.Empty.
            byte[] bytes = AESDecrypt(Data, Key, Vector);
            if (bytes != null)
            {
                return System.Text.Encoding.UTF8.GetString(bytes);
            }
            return string.Empty;
        }

        /// <summary>
        /// 加密指定目录下所有文件为Bytes
        /// </summary>
        /// <param name="sourceDir">标准化的目录</param>
        public static void EncryptDirToBytes(string sourceDir)
        {
            // Files are collected per directory from FileHelper.GetAllDirs, and each one is
            // encrypted in place.
            List<string> dirs = FileHelper.GetAllDirs(sourceDir);
            foreach (string dir in dirs)
            {
                List<string> files = FileHelper.GetAllFilesPath(dir);
                foreach (string file in files)
                {
                    if (!string.IsNullOrEmpty(file))
                    {
                        // EncFileToBytes encrypts with JsonHelper's key and vector. The file is
                        // overwritten only when bytes come back, so a file that fails to encrypt
                        // keeps its original contents.
                        byte[] bytes = JsonHelper.EncFileToBytes(file);
                        if (bytes != null)
                        {
                            FileHelper.WriterFile(bytes, file);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 加密指定目录下所有文件为Bytes
        /// </summary>
        /// <param name="sourceDir">标准化的目录</param>
        /// <param name="fileNames">需要加密的文件名称，需要带.Json,为空全部加密</param>
        public static void EncryptFilesToBytes(string sourceDir,
            List<string> fileNames = null)
        {
            List<string> files = FileHelper.GetAllFilesPath(sourceDir);
            foreach (var file in files)
            {
                // fileNames is compared exactly and case-sensitively with the name part of each
                // path: "a.json" matches ".../a.json" but not ".../A.json". A null list selects
                // every file, while an empty list selects none.
                if (fileNames != null)
                {
                    bool result = fileNames.Exists(p => p == Path.GetFileName(file));
                    if (!result)
                    {
                        continue;
                    }
                }

                // Same write-only-on-success rule as in EncryptDirToBytes.
                byte[] bytes = JsonHelper.EncFileToBytes(file);
                if (bytes != null)
                {
                    FileHelper.WriterFile(bytes, file);
                }
            }
        }

        /// <summary>
        /// 加密指定目录下所有文件为Base64
        /// </summary>
        /// <param name="sourceDir">标准化的目录</param>
        public static void EncryptDirToBase64(string sourceDir)
        {
            List<string> dirs = FileHelper.GetAllDirs(sourceDir);
            foreach (string dir in dirs)
            {
                List<string> files = FileHelper.GetAllFilesPath(dir);
                foreach (string file in files)
                {
                    // The Base64 text is written as it is, including the empty string that
                    // AESEncryptToBase64 returns when encryption fails.
                    string base64 = JsonHelper.EncFileToBase64(file);
                    FileHelper.WriteEncryptData(base64, file);
                }
            }
        }

        /// <summary>
        /// 加密指定目录下所有文件为Base64
        /// </summary>
        /// <param name="sourceDir">标准化的目录</param>
        /// <param name="fileNames">需要加密的文件名称，需要带.Json,为空全部加密</param>
        public static void EncryptFilesToBase64(string sourceDir,
            List<string> fileNames = null)
        {
            List<string> files = FileHelper.GetAllFilesPath(sourceDir);
            foreach (var file in files)
            {
                // Same name filter as in EncryptFilesToBytes.
                if (fileNames != null)
                {
                    bool result = fileNames.Exists(p => p == Path.GetFileName(file));
                    if (!result)
                    {
                        continue;
                    }
                }

                string base64 = JsonHelper.EncFileToBase64(file);
                FileHelper.WriteEncryptData(base64, file);
            }
        }

        /// <summary>
        /// 解密指定目录下所有文件
        /// </summary>
        /// <param name="sourceDir">目录</param>
        public static void DecryptDir(string sourceDir)
        {
            List<string> dirs = FileHelper.GetAllDirs(sourceDir);
            foreach (string dir in dirs)
            {
                List<string> files = FileHelper.GetAllFilesPath(dir);
                foreach (string file in files)
                {
                    // Each file is read as Base64 text, decrypted with JsonHelper's key and
                    // vector, and the JSON text replaces the file. A file that is not valid Base64
                    // throws and stops the remaining files. A key or padding failure passes
                    // string.Empty to WriteJsonDataToFile.
                    string strjson = JsonHelper.DecBase64File(file);
                    FileHelper.WriteJsonDataToFile(strjson, file);
                }
            }
        }

        /// <summary>
        /// 解密指定目录下所有文件
        /// </summary>
        /// <param name="sourceDir">目录</param>
        /// <param name="fileNames">需要解密的文件名称，需要带.Json,为空全部解密</param>
        public static void DecryptFiles(string sourceDir, List<string> fileNames = null)
        {
            List<string> files = FileHelper.GetAllFilesPath(sourceDir);
            foreach (var file in files)
            {
                if (fileNames != null)
                {
                    bool result = fileNames.Exists(p => p == Path.GetFileName(file));
                    if (!result)
                    {
                        continue;
                    }
                }

                // Same name filter and decrypt-then-rewrite step as in DecryptDir.
                string strjson = JsonHelper.DecBase64File(file);
                FileHelper.WriteJsonDataToFile(strjson, file);
            }
        }
        #endregion
    }
}
