/*
 * Reads a whole file into memory and passes its bytes, their count and the start value 0xFFFFFFFF
 * to MCrc32.MFromData, returning that value. Read failures reach the caller.
 */
using System;
using System.IO;


namespace Braneza.DralaRaLab.BLL.Core
{
    public class CrcHelper
    {

        public static uint GetCrc32FromFile(string filePath)
        {
            try
            {
                var bytes = File.ReadAllBytes(filePath);
                var mCrc32 = new MelraLia.MCrc32();
                return mCrc32.MFromData(bytes, (uint)bytes.Length, 0xFFFFFFFF);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


    }
}
