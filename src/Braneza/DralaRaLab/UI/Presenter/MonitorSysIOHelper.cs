/*
 * Reads and builds the system I/O configuration, a list of input and output channel descriptions
 * for each cabinet type. GetSysIOCfgData loads SysIO.dat from Config/ControllerConfig under the
 * current working directory through MelraLia.MFieldBusFunIoCfgFile.FromFile, which returns JSON
 * text, then deserializes it strictly into SysIOCfgData. SetSysIOCfgData goes the other way:
 * WriteSysIoToFile writes a default configuration as indented JSON to SysIO.json, which is read
 * back and passed to ToFile to produce SysIO.dat. Both paths resolve files against
 * Environment.CurrentDirectory, so the result depends on the process working directory. Failures
 * are logged rather than thrown.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using DralaRa.Business;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class MonitorSysIOHelper
    {
        /// <summary>
        /// Maps FromFile result codes to log text; a code not listed here is logged as its number
        /// instead.
        /// </summary>
        public static Dictionary<int, string> ImportErrInfoDict = new Dictionary<int, string>
        {
            {1, DTO.Core.DTOTools.GTR("参数错误")},
            {2, DTO.Core.DTOTools.GTR("读取文件失败")},
            {12, DTO.Core.DTOTools.GTR("业务版本不匹配")},
            {8, DTO.Core.DTOTools.GTR("数据校验不通过")},
            {13, DTO.Core.DTOTools.GTR("文件格式不兼容")}
        };

        public static SysIOCfgData GetSysIOCfgData()
        {
            try
            {
                var fileNameFullPath = Path.Combine(
                    System.Environment.CurrentDirectory, "Config", "ControllerConfig","SysIO.dat");
                string strContent = string.Empty;
                MelraLia.MFileInfo objFileInfo = new MelraLia.MFileInfo();
                int result = MelraLia.MFieldBusFunIoCfgFile.FromFile(fileNameFullPath, ref strContent, ref objFileInfo);
                // Codes 0 and 8 both go on to parsing; every other code is logged and yields null.
                if (result != 0 && result != 8)
                {
                    if (ImportErrInfoDict.ContainsKey(result))
                        Logger.LogError(DTO.Core.DTOTools.GTR("读取系统I/O配置文件失败({0}")
                            .Replace("{0}", ImportErrInfoDict[result]??""));
                    else
                        Logger.LogError(DTO.Core.DTOTools.GTR("读取系统I/O配置文件失败({0}")
                            .Replace("{0}", result.ToString()??""));
                    return null;
                }
                // MissingMemberHandling.Error makes any JSON property without a matching member in
                // the classes below throw, so renaming a property breaks existing files; the
                // exception is caught and null is returned.
                var sysIOCfg = JsonConvert.DeserializeObject<SysIOCfgData>(strContent,
                    new JsonSerializerSettings
                    {
                        MissingMemberHandling = MissingMemberHandling.Error
                    });
                // Deserialization can still give null without throwing, for example when the text
                // is the JSON literal null.
                if (sysIOCfg == null)
                {
                    Logger.LogTranslatedError("系统I/O配置文件内容不匹配");
                    return null;
                }
                return sysIOCfg;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
        }

        private static void SetSysIOCfgData()
        {
            try
            {
                var fileNameFullPath = Path.Combine(
                    System.Environment.CurrentDirectory, "Config", "ControllerConfig","SysIO.json");
                // The JSON file must be written first, because its text is the input for the .dat
                // file written next.
                WriteSysIoToFile(fileNameFullPath);
                var strContent = File.ReadAllText(fileNameFullPath, Encoding.UTF8);

                MelraLia.MFileInfo objFileInfo = new MelraLia.MFileInfo();
                var fileNameFullPathDat = Path.Combine(
                    System.Environment.CurrentDirectory, "Config", "ControllerConfig","SysIO.dat");
                // The .dat file is written from the UTF-8 JSON text along with the two fixed
                // string arguments; the result of ToFile is not checked.
                MelraLia.MFieldBusFunIoCfgFile.ToFile(fileNameFullPathDat, strContent, "Robot", "S03.24");
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private static void WriteSysIoToFile(string fileFullName)
        {
            var sysIOCfg = new SysIOCfgData();
            // Sixteen input descriptions, shared by cabinet types 1 to 5; entries written as "-"
            // keep their channel position.
            List<string> listIn = new List<string>
            {
                DTO.Core.DTOTools.GTR("急停"), 
                DTO.Core.DTOTools.GTR("使能"), 
                DTO.Core.DTOTools.GTR("模式切换(示教/再现)"), 
                DTO.Core.DTOTools.GTR("启动确认信号"), 
                DTO.Core.DTOTools.GTR(DTO.Core.DTOTools.GTR("安全门")),
                DTO.Core.DTOTools.GTR(DTO.Core.DTOTools.GTR("安全门")),
                DTO.Core.DTOTools.GTR("ITP100使能"), 
                "-",
                DTO.Core.DTOTools.GTR("双回路使能"),
                "-",
                "-",
                "-",
                "-",
                "-",
                "-",
                "-"
            };
            var listParamIn = new List<SysIOParamData>();
            listIn.ForEach(v =>
            {
                listParamIn.Add(new SysIOParamData { Description = v });
            });
            // Sixteen output descriptions, also shared by cabinet types 1 to 5; list order gives
            // the channel order.
            List<string> listOut = new List<string>
            {
                "软STO",
                "机器人本体使能灯",
                "-",
                DTO.Core.DTOTools.GTR("EtherNet1连接指示(亮:连接/灭:未连接)"),
                DTO.Core.DTOTools.GTR("EtherNet1帧(闪烁:有数据/常亮:连接但没有数据)"),
                DTO.Core.DTOTools.GTR("EtherNet2连接指示(亮:连接/灭:未连接)"),
                DTO.Core.DTOTools.GTR("EtherNet2帧(闪烁:有数据/常亮:连接但没有数据)"),
                "-",
                "-",
                "-",
                "-",
                "-",
                "-",
                "-",
                "-",
                "-",
                
            };
            var listParamOut = new List<SysIOParamData>();
            listOut.ForEach(v =>
            {
                listParamOut.Add(new SysIOParamData { Description = v });
            });
            var listInOut = new List<SysIOInOutData>();
            // Produces cabinet types 1 to 6; types 1 to 5 all reference the same two lists, so a
            // change to one of them shows up in all five, while type 6 gets its own lists.
            for (int i = 1; i < 7; i++)
            {
                if (i == 6)
                {
                    // Cabinet type 6 inputs differ from the shared set at the fourth entry, which
                    // is "-".
                    List<string> listIn2 = new List<string>
                    {
                        DTO.Core.DTOTools.GTR("急停"), 
                        DTO.Core.DTOTools.GTR("使能"),
                        DTO.Core.DTOTools.GTR("模式切换(示教/再现)"), 
                        "-", 
                        DTO.Core.DTOTools.GTR("安全门"),
                        DTO.Core.DTOTools.GTR("安全门"),
                        DTO.Core.DTOTools.GTR("ITP100使能"),
                        "-",
                        DTO.Core.DTOTools.GTR("双回路使能"),
                        "-",
                        "-",
                        "-",
                        "-",
                        "-",
                        "-",
                        "-"
                    };
                    var listParamIn2 = new List<SysIOParamData>();
                    listIn2.ForEach(v =>
                    {
                        listParamIn2.Add(new SysIOParamData { Description = v });
                    });
                    // Cabinet type 6 outputs start with system run, alarm and enable indicators
                    // and add a robot body enable output at the ninth position.
                    List<string> listOut2 = new List<string>
                    {
                        DTO.Core.DTOTools.GTR("系统运行指示"), 
                        DTO.Core.DTOTools.GTR("系统报警指示灯"),
                        DTO.Core.DTOTools.GTR("系统使能指示"), 
                        DTO.Core.DTOTools.GTR("EtherNet1连接指示(亮:连接/灭:未连接)"),
                        DTO.Core.DTOTools.GTR("EtherNet1帧(闪烁:有数据/常亮:连接但没有数据)"),
                        DTO.Core.DTOTools.GTR("EtherNet2连接指示(亮:连接/灭:未连接)"),
                        DTO.Core.DTOTools.GTR("EtherNet2帧(闪烁:有数据/常亮:连接但没有数据)"),
                        "-", 
                        DTO.Core.DTOTools.GTR("机器人本体使能"), 
                        "-", 
                        "-", 
                        "-", 
                        "-", 
                        "-", 
                        "-", 
                        "-"
                    };
                    var listParamOut2 = new List<SysIOParamData>();
                    listOut2.ForEach(v =>
                    {
                        listParamOut2.Add(new SysIOParamData { Description = v });
                    });
                    listInOut.Add(new SysIOInOutData{CabinetType = i, In = listParamIn2, Out = listParamOut2});
                }
                else
                    listInOut.Add(new SysIOInOutData{CabinetType = i, In = listParamIn, Out = listParamOut});

            }
            sysIOCfg.InOut = listInOut;
            //写入文件
            JsonHelper.WriteDataToFileNoEncrypt(sysIOCfg, fileFullName, Formatting.Indented);
        }
    }
    
    
    /// <summary>
    /// Root of the JSON document; InOut holds one entry per cabinet type.
    /// </summary>
    public class SysIOCfgData
    {
        public List<SysIOInOutData> InOut { get; set; }
    }

    public class SysIOInOutData
    {
        /// <summary>
        /// Cabinet type number, 1 to 6 in the generated default file.
        /// </summary>
        public int CabinetType { get; set; }
        /// <summary>
        /// Input channel descriptions in channel order; the generated defaults hold 16 each for In
        /// and Out.
        /// </summary>
        public List<SysIOParamData> In { get; set; }
        public List<SysIOParamData> Out { get; set; }
    }

    public class SysIOParamData
    {
        public string Description { get; set; }
    }
}
