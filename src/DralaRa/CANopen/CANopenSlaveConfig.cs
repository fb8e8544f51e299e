/*
 * Reads a CANopen slave's device description from an EDS file on disk. The path is checked first,
 * then parsed by an IniFileProcess, and the device info is read back from that same parsed
 * instance. ImportEds must fill the parser before GetCanOpenDeviceInfo reads from it, so both
 * steps share one IniFileProcess per request.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SyvaTia.Model;
using SyvaTia.Business;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.IBusiness;

namespace DralaRa.CANopen
{
    public class CANopenSlaveConfig : ICANopenSlaveConfig
    {

        /// <summary>
        /// 获取从站信息
        /// 将界面Memoinfo中指定的EDs文件的所有的DeviceInfo,DummyUsage等信息导入的CanOpenDeviceInfo 对象中
        /// </summary>
        /// <param name="sEdsFileName"></param>
        /// <returns></returns>
        public CANopenDeviceInfo GetCanOpenDeviceInfo(string sEdsFileName)
        {
            // A new parser is created for each call, so nothing from a file read earlier carries
            // over.
            IniFileProcess ini = new IniFileProcess();
            // A missing or unparsable file returns null, not a partly filled info object.
            if (this.ImportEds(ini, sEdsFileName))
            {
                return ini.GetCanOpenDeviceInfo();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通过导入EDS文件，将存储索引数据字典存储，用于读写索引值
        /// </summary>
        /// <param name="iniFileProcess"></param>
        /// <returns></returns>
        public bool ImportEds(IniFileProcess iniFileProcess, string sEdsFileName)
        {
            // A null, empty or non-existent path is logged and rejected without touching the
            // parser. The message template from DTOTools.GTR has its {0} replaced by the path.
            if (string.IsNullOrEmpty(sEdsFileName) || !System.IO.File.Exists(sEdsFileName))   // 判断sEdsFilePathName文件是否合法
            {
                LogHelper.LogMessage(DTOTools.GTR("文件{0}不存在").Replace("{0}", sEdsFileName));
                return false;
            }
            // Otherwise the result is whatever ParseIniFile reports for this file.
            return iniFileProcess.ParseIniFile(sEdsFileName, true);
        }

        public bool FillEdsFileToDeviceObject(string sFilePathName)
        {
            throw new NotImplementedException();
        }

        public int GetCanOpenNodeId()
        {
            throw new NotImplementedException();
        }

        public bool ReloadCanOpenSlave(IHardwareConfigProj hardConfig)
        {
            throw new NotImplementedException();
        }

        public bool SetCanOpenSlaveDefaultNodeID()
        {
            throw new NotImplementedException();
        }

        public bool SetPdoCobIdUserChangedDefault()
        {
            throw new NotImplementedException();
        }
    }

}
