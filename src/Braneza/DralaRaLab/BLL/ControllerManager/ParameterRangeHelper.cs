/*
 * Holds parameter ranges for a robot model, read from a per-model JSON file, and answers min, max
 * and default lookups by a parameter's structure name and parameter name. RefreshFromFile builds
 * the file name from the controller's model name, then uses the connection state and the last file
 * loaded to decide whether to read the file again. ReadDataToList fills the shared list that every
 * lookup searches. The same refresh also loads, once, a list of servo UI parameters from a library
 * JSON file. One shared instance from GetInstance carries this state between calls.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ParameterRangeHelper
    {
        /// <summary>
        /// 参数范围数据集合
        /// </summary>
        private List<ParameterRangeModel> _paraMetersDataModels;
        private static readonly object _syncRoot = new object();
        private static ParameterRangeHelper _instance = null;
        /// <summary>
        /// 范围文件名
        /// </summary>
        private string _parameterRangeFileName = null;

        /// <summary>
        /// Servo UI parameter list. It is loaded at most once and stays null when its source file
        /// or stParam node is missing, in which case each refresh tries again.
        /// </summary>
        private List<ServoUIParam> _servoUIParam = null;
        private ParameterRangeHelper()
        {
        }

        /// <summary>
        /// 获取当前对象实例
        /// </summary>
        /// <returns></returns>
        public static ParameterRangeHelper GetInstance()
        {
            if (_instance == null)
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new ParameterRangeHelper(); // work is done here
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// 设置文件名
        /// </summary>
        /// <param name="fileName">文件名字</param>
        private void setJsonFileName(string fileName)
        {
            // The name is recorded before the read, so a file whose read throws still counts as
            // loaded. The list is emptied first, so lookups fall back to their defaults rather
            // than using the previous model's ranges.
            _parameterRangeFileName = fileName;
            _paraMetersDataModels = new List<ParameterRangeModel>();
        }

        /// <summary>
        /// 刷新数据(只对max min default 进行刷新，刷新失败赋值一个最大值，显示不可修改)
        /// </summary>
        /// <param name="controller">控制器</param>
        public void RefreshFromFile(Controller controller, bool isConnectInit = false)
        {
            try
            {
                string robotName = controller.RobotStructName;
                // Old-format names are converted with GetRobotName(..., true) before the file name
                // <RobotParameterRangePath>/<name>.json is built.
                if (RobotParamTypeHelper.IsOldRobotName(robotName))
                {
                    robotName = RobotParamTypeHelper.GetRobotName(robotName, true);
                }

                string fileName = System.IO.Path.Combine(RobotParamCommonData.RobotParameterRangePath, robotName + ".json");

                // While disconnected, the file is reloaded only when it exists and differs from
                // the one last loaded. If it is missing, the ranges already loaded stay in place.
                if (!controller.IsConnected())
                {
                    if (File.Exists(fileName) && _parameterRangeFileName != fileName)
                    {
                        setJsonFileName(fileName);
                        var res = ReadDataToList(fileName);
                        if (res == null)
                        {
                            Logger.PrintError("未找到对应机型" + robotName + "的范围数据");
                        }
                    }
                }
                else
                {
                    if (File.Exists(fileName))
                    {
                        // While connected, an existing file is read only on the first load or when
                        // isConnectInit is set, so later connected refreshes keep the loaded list
                        // even if the file name differs.
                        if (_parameterRangeFileName == null || isConnectInit)
                        {
                            Logger.LogTranslatedMessage($"初始化机型参数范围，是否连接初始化:{isConnectInit}");

                            setJsonFileName(fileName);
                            ReadDataToList(fileName);
                        }
                    }
                    else
                    {
                        // A missing file is logged only outside connection initialisation.
                        if (!isConnectInit)
                            Logger.LogError("未获取到机型" + robotName + "的范围数据，请确认版本是否匹配！");
                    }
                }

                // Runs after either branch, even when no range file was loaded.
                initServoUIParam();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
            }
        }

        private void initServoUIParam()
        {
            if (_servoUIParam == null)
            {
                // The servo definition file sits in the RobotLibrary folder under the current
                // directory and is read with ReadDataFromFile, not the NoEncrypt reader used for
                // range files.
                string servoFileName = Path.Combine(Environment.CurrentDirectory, RobotParamCommonData.RobotLibrary, "MachineParamsUItest.json");
                if (!File.Exists(servoFileName))
                {
                    Logger.LogError("文件" + servoFileName + "，不存在，无法解析伺服参数！");
                    return;
                }
                string servoJsonData = JsonHelper.ReadDataFromFile(servoFileName);
                List<RobotParamNode> list = JsonConvert.DeserializeObject<List<RobotParamNode>>(servoJsonData);
                if (list != null)
                {
                    List<RobotParamNode> dataList = RobotParamHelper.ExpandRobotParamNodes(list);

                    if (dataList != null)
                    {
                        // Only the first expanded node whose Definition is "stParam" is used. The
                        // ToString text of its Value is deserialized as the servo parameter list.
                        var item = dataList.FirstOrDefault(p => p.Definition == "stParam");
                        if (item != null)
                        {
                            _servoUIParam = JsonConvert.DeserializeObject<List<ServoUIParam>>(item.Value.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the shared list itself, or null when it has not been loaded.
        /// </summary>
        public List<ServoUIParam> GetServoUIParams()
        {
            return _servoUIParam;
        }

        /// <summary>
        /// Clearing the recorded name makes the next RefreshFromFile read the file again, connected
        /// or not, as long as the file exists.
        /// </summary>
        public void ResetParameterRangeFile()
        {
            _parameterRangeFileName = null;
        }

        /// <summary>
        /// 读入数据
        /// </summary>
        /// <param name="jsonFilePath">配置文件路径</param>
        private List<ParameterRangeModel> ReadDataToList(string jsonFilePath)
        {
            // An empty result or an empty list returns null and leaves the list that
            // setJsonFileName emptied. A deserialization error propagates to RefreshFromFile,
            // which logs it.
            string data = JsonHelper.ReadDataFromFileNoEncrypt(jsonFilePath);
            List<ParameterRangeModel> list = JsonConvert.DeserializeObject<List<ParameterRangeModel>>(data);
            if (list != null && list.Count > 0)
            {
                // The models pass through RobotParamHelper.ExpandRobotParamNodes, and that result
                // is the list the lookups search by NodePathName.
                List<ParameterRangeModel> res = RobotParamHelper.ExpandRobotParamNodes(list);
                _paraMetersDataModels = res;
                return res;
            }
            return null;
        }

        /// <summary>
        /// 获取Json范围数据的最小值
        /// </summary>
        /// <param name="paraName">参数名字</param>
        /// <param name="paraStructName">代码结构体名</param>
        /// <returns>表格指定行的最小值</returns>
        public double GetMinValue(string paraName, string paraStructName)
        {
            double res = Double.MinValue;
            try
            {
                if (_paraMetersDataModels != null)
                {
                    // Entries match when NodePathName is the structure name, then "->", then the
                    // parameter name: structure "Axis" and name "Speed" look for "Axis->Speed".
                    // The first match wins, and no match returns Double.MinValue.
                    var data = _paraMetersDataModels.FirstOrDefault(p => p.NodePathName == paraStructName + "->" + paraName);
                    if (data != null)
                    {
                        // A null MinValue throws here; the exception is logged and
                        // Double.MinValue is returned.
                        if (data.MinValue.Equals("-∞") || data.MinValue.Equals("﹣∞"))
                        {
                            res = Double.MinValue;
                        }
                        else
                        {
                            res = Convert.ToDouble(data.MinValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return res;
        }

        /// <summary>
        /// 获取Json范围数据的最大值
        /// </summary>
        /// <param name="paraName">参数名字</param>
        /// <param name="paraStructName">代码结构体名</param>
        /// <returns>表格指定行的最大值</returns>
        public double GetMaxValue(string paraName, string paraStructName)
        {
            double res = Double.MaxValue;
            try
            {
                if (_paraMetersDataModels != null)
                {
                    var data = _paraMetersDataModels.FirstOrDefault(p => p.NodePathName == paraStructName + "->" + paraName);
                    if (data != null)
                    {
                        // "+∞" or "∞" means unbounded. A missing entry, a null MaxValue or
                        // unparsable text also gives Double.MaxValue, and any exception is logged.
                        if (data.MaxValue.Equals("+∞") || data.MaxValue.Equals("∞"))
                        {
                            res = Double.MaxValue;
                        }
                        else
                        {
                            res = Convert.ToDouble(data.MaxValue);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return res;
        }

        /// <summary>
        /// 获取Json范围数据的默认值
        /// </summary>
        /// <param name="paraName">参数名字</param>
        /// <param name="paraStructName">代码结构体名</param>
        /// <returns>表格指定行的默认值</returns>
        public double GetDefaultValue(string paraName, string paraStructName)
        {
            // The entry's Value field serves as the default. No match gives 0, and a failure after
            // a match is logged and also gives 0.
            double res = 0;
            try
            {
                if (_paraMetersDataModels != null)
                {
                    var data = _paraMetersDataModels.FirstOrDefault(p => p.NodePathName == paraStructName + "->" + paraName);
                    if (data != null)
                    {
                        if (data.Value.Equals("+∞") || data.Value.Equals("∞"))
                        {
                            res = Double.MaxValue;
                        }
                        else if (data.Value.Equals("-∞"))
                        {
                            res = Double.MinValue;
                        }
                        else
                        {
                            res = Convert.ToDouble(data.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return res;
        }

        /// <summary>
        /// Integer form of GetMinValue: same path match and infinity markers, but Convert.ToInt32
        /// rejects fractions and values outside int range, which are logged and give
        /// Int32.MinValue.
        /// </summary>
        public int GetIntMinValue(string paraName, string paraStructName)
        {
            int res = Int32.MinValue;
            try
            {
                if (_paraMetersDataModels != null)
                {
                    var data = _paraMetersDataModels.FirstOrDefault(p => p.NodePathName == paraStructName + "->" + paraName);
                    if (data != null)
                    {
                        if (data.MinValue.Equals("-∞") || data.MinValue.Equals("﹣∞"))//1为全角负号
                        {
                            res = Int32.MinValue;
                        }
                        else
                        {
                            res = Convert.ToInt32(data.MinValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return res;
        }
        /// <summary>
        /// 获取表格对应列参数的最大值
        /// </summary>
        /// <param name="paraName">参数名字</param>
        /// <param name="paraStructName">代码结构体名</param>
        /// <returns>表格指定行的最大值</returns>
        public int GetIntMaxValue(string paraName, string paraStructName)
        {
            int res = Int32.MaxValue;
            try
            {
                if (_paraMetersDataModels != null)
                {
                    var data = _paraMetersDataModels.FirstOrDefault(p => p.NodePathName == paraStructName + "->" + paraName);
                    if (data != null)
                    {
                        if (data.MaxValue.Equals("+∞") || data.MaxValue.Equals("∞"))
                        {
                            res = Int32.MaxValue;
                        }
                        else
                        {
                            // Only whole-number text converts. "2.5" or a value beyond int range
                            // is logged and leaves Int32.MaxValue.
                            res = Convert.ToInt32(data.MaxValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return res;
        }
    }
}
