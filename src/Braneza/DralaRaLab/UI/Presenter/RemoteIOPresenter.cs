/*
 * Shows the fieldbus remote IO configuration as a table of name, value, direction and bit length.
 * RefreshData resets FieldBusIo, initialises _funcMgr's reference function list and parses the IO
 * config file at the view's path into FieldBusIo. For each parsed entry, it then fills in
 * direction and name from that reference list and builds RemoteIODt from the result. OnViewLoad
 * runs the whole load before View.InitControls, so the controls are set up after the table exists,
 * and a settings change repeats the same sequence.
 */
using System.Data;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RemoteIOPresenter : Presenter<IRemoteIOView>
    {
        public Controller Controller { get; set; }

        /// <summary>
        /// Rebuilt from scratch on every refresh, with one row per entry whose Length is positive.
        /// </summary>
        public DataTable RemoteIODt;

        private FieldBusFunIoCfgIo _funcMgr = new FieldBusFunIoCfgIo();

        /// <summary>
        /// Replaced with a new object at the start of each refresh, so entries from an earlier load
        /// never survive a later load that fails.
        /// </summary>
        public SubFieldBusFunIoCfgIo FieldBusIo = new SubFieldBusFunIoCfgIo();

        /// <summary>
        /// The file must split into exactly two non-empty parts around this marker, and the second
        /// part is parsed as JSON.
        /// </summary>
        private const String END_INFO = "EndFileInfo";
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="view"></param>
        public RemoteIOPresenter(IRemoteIOView view) : base(view)
        {
        }

        public void OnViewLoad(object sender, System.EventArgs e)
        {
            RefreshData();
            View.InitControls();
        }

        public void RefreshData()
        {
            FieldBusIo = new SubFieldBusFunIoCfgIo();
            _funcMgr.Initial();
            ReadIoFile();
            InitDT();
        }

        public void SettingsChangedEvent(object sender, System.EventArgs e)
        {
            OnViewLoad(sender, e);
        }

        private void ReadIoFile()
        {
            string exInfo = string.Empty;
            if (!File.Exists(View.IoConfigFilePath))
            {
                exInfo = DTOTools.GTR("文件不存在");
                CommFunClass.ShowError("IO" + exInfo);
            }
            else
            {
                string fileInfo = FileHelper.ReadFileData(View.IoConfigFilePath);
                // RemoveEmptyEntries drops empty pieces. A marker at the very start or end
                // therefore yields one part, and two markers yield three, and both cases fail the
                // count check below.
                var splitInfo = fileInfo.Split(new string[] { END_INFO }, StringSplitOptions.RemoveEmptyEntries);
                exInfo = "IO" + DTOTools.GTR("文件格式错误，解析失败");

                if (splitInfo.Length != 2)
                {
                    CommFunClass.ShowError(exInfo);
                }
                else
                {
                    string taughtPointStr = splitInfo[1];
                    try
                    {
                        // MissingMemberHandling.Error makes any JSON property without a matching
                        // member throw. The catch then shows the exception message above the
                        // format error.
                        SubFieldBusFunIoCfgIo ioCfgIo = JsonConvert.DeserializeObject<SubFieldBusFunIoCfgIo>(taughtPointStr, new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Error });
                        if (ioCfgIo == null)
                        {
                            CommFunClass.ShowError(exInfo);
                            return;
                        }
                        FieldBusIo = ioCfgIo;
                        // i holds the entry count taken once. An entry whose FuncId exists in the
                        // reference list and whose Length is positive takes that entry's IoType
                        // and Name. Every other entry becomes Error and is named with the GTR'd
                        // unrecognised text plus "ID" and its number, for example "ID7" for FuncId
                        // 7.
                        for (int i = FieldBusIo.BusIoFuncMap.Count, j = 0; j < i; j++)
                        {
                            int funcId = FieldBusIo.BusIoFuncMap[j].FuncId;
                            var funcObjs = _funcMgr.BusIoFuncMap.Where(funcObj => funcObj.FuncId.Equals(funcId));
                            if (funcObjs.Any() && FieldBusIo.BusIoFuncMap[j].Length > 0)
                            {
                                FieldBusIo.BusIoFuncMap[j].IoType = funcObjs.FirstOrDefault().IoType;
                                FieldBusIo.BusIoFuncMap[j].Name = funcObjs.FirstOrDefault().Name;
                            }
                            else
                            {
                                FieldBusIo.BusIoFuncMap[j].IoType = IoInputOutputType.Error;
                                FieldBusIo.BusIoFuncMap[j].Name = DTOTools.GTR("未识别") + $"ID{funcId}";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);

                        exInfo = ex.Message + Environment.NewLine + exInfo;
                        CommFunClass.ShowError(exInfo);
                    }
                }
            }
        }

        private void InitDT()
        {
            RemoteIODt = new DataTable();
            RemoteIODt.Columns.Add(RemoteIODataStr.ParaFieldName, typeof(string));
            RemoteIODt.Columns.Add(RemoteIODataStr.ValueFieldName, typeof(string));
            RemoteIODt.Columns.Add(RemoteIODataStr.TypeFieldName, typeof(string));
            RemoteIODt.Columns.Add(RemoteIODataStr.LengthFieldName, typeof(string));

            foreach (FieldBusFuncObj funcObj in FieldBusIo.BusIoFuncMap)
            {
                if (funcObj.Length <= 0)
                {
                    continue;
                }

                string paramName = DTOTools.GTR(funcObj.Name);
                string ioTypeName = GetIoTypeName(funcObj.IoType);
                string bitLengthName = GetBitLengthName(funcObj.Length);
                string valueOption = string.Empty;
                // A MemAddr of -1 is shown as the literal text NULL instead of an address range.
                if (funcObj.MemAddr == -1)
                    valueOption = "NULL";
                else
                    valueOption = GetOptionString(funcObj.IoType, funcObj.Length, funcObj.MemAddr);
                RemoteIODt.Rows.Add(paramName, valueOption, ioTypeName, bitLengthName);
            }
        }

        /// <summary>
        /// 输入/输出类型
        /// </summary>
        /// <param name="type">枚举</param>
        /// <returns></returns>
        private string GetIoTypeName(IoInputOutputType type)
        {
            string strRes = string.Empty;
            switch (type)
            {
                case IoInputOutputType.In:
                    strRes = "1 - " + DTOTools.GTR("输入参数");
                    break;
                case IoInputOutputType.Out:
                    strRes = "2 - " + DTOTools.GTR("输出参数");         
                    break;
                default:
                    strRes = DTOTools.GTR("未识别");   // 未识别选项
                    break;
            }
            return strRes;
        }

        /// <summary>
        /// 获取参数长度
        /// </summary>
        /// <param name="bitLength">枚举</param>
        /// <returns></returns>
        private string GetBitLengthName(MemoryLength bitLength)
        {
            string bit = DTOTools.GTR("位");
            // The enum's numeric value is written with at least two digits, followed by the GTR'd
            // unit text, a dash and the member name. For example, a value of 8 starts with "08"
            // and a value of 16 with "16".
            return string.Format("{0}{1} - {2}", ((int)bitLength).ToString("d02"), bit, bitLength.ToString());
        }

        /// <summary>
        /// Bit shows the single address. Byte, Word and DWord show a range from addr to addr plus
        /// the numeric length minus 1, so addr 10 with a length value of 8 gives In[10~17]. A type
        /// other than In or Out adds no opening text, and any other length leaves the brackets
        /// empty.
        /// </summary>
        private string GetOptionString(IoInputOutputType type, MemoryLength bitLength, int addr)
        {
            StringBuilder stringBuilder = new StringBuilder();
            switch (type)
            {
                case IoInputOutputType.In:
                    stringBuilder.Append("In[");
                    break;
                case IoInputOutputType.Out:
                    stringBuilder.Append("Out[");
                    break;
            }
            switch (bitLength)
            {
                case MemoryLength.Bit:
                    stringBuilder.Append(addr);
                    break;
                case MemoryLength.Byte:
                case MemoryLength.Word:
                case MemoryLength.DWord:
                    stringBuilder.Append(string.Format("{0}~{1}", addr, addr + (int)bitLength - 1));
                    break;
            }
            stringBuilder.Append("]");
            return stringBuilder.ToString();
        }
    }
}
