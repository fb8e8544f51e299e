/*
 * Converts robot parameter trees between the UI form, a list of RobotParamNode whose Items nest
 * further nodes, and keyed JSON objects for the controller, and edits those trees in place. Import
 * methods read a UI file, may rewrite derived limits and servo values, and then
 * GetParamFromUIParam builds nested ExpandoObject dictionaries keyed by Definition. Export methods
 * drop leaves whose Update flag is off, prune emptied containers, and then reuse that conversion
 * or build a flat safety item array. Helpers find nodes recursively by NamePath, ID or
 * DefinitionPath. Servo edits deserialize, change and reserialize the JSON text kept in a node's
 * Value. No static state is kept.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// All members are static and the class holds no fields, so calls can come in any order; the
    /// only things changed are the lists, nodes and files passed in.
    /// </summary>
    public class RobotParamHelper
    {
        #region Import

        /// <summary>
        /// Runs the full import pipeline in four steps. It recomputes the motion low/high limits,
        /// repacks the stServo-&gt;stParam servo JSON, and writes the changed tree back over
        /// sourceFilePath. Only then does it convert and write targeFilePath. Because the source is
        /// rewritten first, it already holds the repacked tree if the target write later fails.
        /// </summary>
        public static void TransUIParamToParamForExport(string sourceFilePath, string targeFilePath)
        {
            try
            {
                string jsonData = JsonHelper.ReadDataFromFile(sourceFilePath);
                List<RobotParamNode> robotParamNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);
                // Runs before GetParamFromUIParam so the limit nodes already carry values
                // recomputed from the source nodes' MinValue and MaxValue when they are converted.
                ModifyMotionParam(robotParamNodes);
                // Resolves to the one-argument overload, which rewrites the servo node's Value
                // into the package item shape; the other ModifyParamByNamePath overloads rename or
                // edit nodes by NamePath.
                ModifyParamByNamePath(robotParamNodes);
                JsonHelper.WriteDataToFile(robotParamNodes, sourceFilePath, Newtonsoft.Json.Formatting.Indented);
                IDictionary<string, object> robotParamForRc = GetParamFromUIParam(robotParamNodes);
                JsonHelper.WriteDataToFile(robotParamForRc, targeFilePath, Newtonsoft.Json.Formatting.Indented);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Converts a UI parameter tree to the controller form. When robotParamNodes is supplied,
        /// sourceFilePath is not read at all. isFromServoUI picks TransServoForUI, which prefers
        /// each servo item's setValue, over TransServo, which copies value.
        /// </summary>
        public static void TransUIParamToParam(string sourceFilePath, string targeFilePath
            , List<RobotParamNode> robotParamNodes = null, bool isFromServoUI = false)
        {
            try
            {
                if (robotParamNodes == null)
                {
                    string jsonData = JsonHelper.ReadDataFromFile(sourceFilePath);
                    robotParamNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);
                }

                // Covers a file whose content deserializes to no list; the target file is then
                // left untouched and nothing is thrown.
                if (robotParamNodes == null)
                {
                    return;
                }
                // isFromServoUI only changes how the stParam leaf is mapped; every other node
                // converts the same way.
                var robotParamForRc = GetParamFromUIParam(robotParamNodes, isFromServoUI);
                JsonHelper.WriteDataToFile(robotParamForRc, targeFilePath, Newtonsoft.Json.Formatting.Indented);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same flow as TransUIParamToParam, but it uses the NoEncrypt read and write helpers of
        /// JsonHelper and always uses TransServo, so servo items carry their value field.
        /// GetUpdateParamFromUIParam hands its filtered tree in here, so the source file is not
        /// read in that path.
        /// </summary>
        public static void TransUIParamToParamNoEncrypt(string sourceFilePath, string targeFilePath
            , List<RobotParamNode> robotParamNodes = null)
        {
            try
            {
                if (robotParamNodes == null)
                {
                    string jsonData = JsonHelper.ReadDataFromFileNoEncrypt(sourceFilePath);
                    robotParamNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);
                }

                if (robotParamNodes == null)
                {
                    return;
                }
                var robotParamForRc = GetParamFromUIParam(robotParamNodes);
                JsonHelper.WriteDataToFileNoEncrypt(robotParamForRc, targeFilePath, Newtonsoft.Json.Formatting.Indented);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the two-level controller object: each root node's Definition becomes a key whose
        /// value is a dictionary of its children, keyed by their Definition. Leaf children keep
        /// their Value, the stParam leaf is parsed as a servo list and mapped, and non-leaf
        /// children are recursed through getValue. Nodes are looked up again by Definition with
        /// FirstOrDefault, so when two siblings share a Definition, both turns of the loop write
        /// the first one's content to the same key.
        /// </summary>
        private static IDictionary<string, object> GetParamFromUIParam(List<RobotParamNode> robotParamNodes, bool isFromServoUI=false)
        {
            // ExpandoObject implements IDictionary<string, object>, so keys can come from runtime
            // strings while Json.NET still writes the result as an ordinary JSON object.
            dynamic robotParamForRc = new ExpandoObject();
            IDictionary<string, object> robotParamDic = (IDictionary<string, object>)robotParamForRc;
            var rootParamNames = robotParamNodes.Select(p => p.Definition).ToList();
            foreach (var rootParamName in rootParamNames)
            {
                var rootNode = robotParamNodes.FirstOrDefault(p => p.Definition == rootParamName);
                var paramNames = rootNode.Items.Select(p => p.Definition).ToList();
                dynamic rootParam = new ExpandoObject();
                IDictionary<string, object> rootParamDic = (IDictionary<string, object>)rootParam;
                foreach (var paramName in paramNames)
                {
                    var paramNode = rootNode.Items.FirstOrDefault(p => p.Definition == paramName);
                    if (paramNode == null)
                    {
                        continue;
                    }
                    if (paramNode.IsLeafParam)
                    {
                        // The servo leaf's Value holds the servo list as JSON text, so it is
                        // turned back into ServoUIParam objects before mapping.
                        if (paramName == "stParam")
                        {
                            // 伺服参数转换
                            var servoUIParams = JsonConvert.DeserializeObject<List<ServoUIParam>>(paramNode.Value.ToString());
                            if (isFromServoUI)
                                rootParamDic[paramName] = TransServoForUI(servoUIParams);
                            else
                                rootParamDic[paramName] = TransServo(servoUIParams);
                        }
                        else
                            rootParamDic[paramName] = paramNode.Value;
                    }
                    else
                    {
                        rootParamDic[paramName] = getValue(paramNode);
                    }
                }
                robotParamDic[rootParamName] = rootParamDic;
            }
            IDictionary<string, object> robotParam = robotParamForRc;
            return robotParam;
        }

        /// <summary>
        /// Turns a non-leaf node into an ExpandoObject keyed by child Definition. It recurses into
        /// non-array children and hands array children to getValueArray. Returns null when the node
        /// or its Items is null. Any exception while handling one child is swallowed, so that
        /// child's key is simply absent from the result.
        /// </summary>
        private static object getValue(RobotParamNode paramNode)
        {
            if (paramNode == null || paramNode.Items == null) return null;
            var paramNames = paramNode.Items.Select(p => p.Definition).ToList();
            dynamic param = new ExpandoObject();
            IDictionary<string, object> temp = param;
            foreach (var paramName in paramNames)
            {
                try
                {
                    var item = paramNode.Items.FirstOrDefault(p => p.Definition == paramName);
                    if (item == null)
                    {
                        continue;
                    }
                    if (item.IsLeafParam)
                    {
                        // Three definitions are renamed to controller key names, matching
                        // SpecialName; linkNum is left as is here and is only renamed inside
                        // getValueArray.
                        if (paramName == "iAvgTrqCheckFlag") temp["iAvrgTrqCheckFlag"] = item.Value;
                        else if (paramName == "ToolNum") temp["toolLoadNo"] = item.Value;
                        else if (paramName == "CVRMode") temp["CloseLoopVRMode"] = item.Value;
                        else
                            temp[paramName] = item.Value;
                    }
                    else
                    {
                        if (item.ObjectType == RobotParamObjectType.Array)
                        {
                            temp[paramName] = getValueArray(item.Items);
                        }
                        else
                        {
                            temp[paramName] = getValue(item);
                        }
                    }
                }
                catch (Exception )
                {

                }
            }
            return temp;
        }

        /// <summary>
        /// Maps each array element to an ExpandoObject of its children and returns null for a null
        /// or empty list. An element with no children hits continue before the assignment, so its
        /// slot stays null and the array length always equals items.Count. For three items where
        /// the second has no children, the result is [object, null, object].
        /// </summary>
        private static object[] getValueArray(List<RobotParamNode> items)
        {
            if (items == null || items.Count == 0) return null;
            object[] robotParamArray = new object[items.Count];
            for (var i = 0; i < items.Count; i++)
            {
                dynamic param = new ExpandoObject();
                IDictionary<string, object> temp = param;
                RobotParamNode robotParamNode = items[i];

                if (robotParamNode.Items == null || robotParamNode.Items.Count == 0) continue;
                foreach (var item in robotParamNode.Items)
                {
                    if (item.IsLeafParam)
                    {
                        // ToolNum gets a controller key chosen by searching its DefinitionPath. It
                        // becomes toolLoadNo under stToolLoadParam and gripLoadNo under
                        // stGripLoadParam, and stays ToolNum anywhere else.
                        if (item.Definition == "ToolNum" && item.DefinitionPath.Contains("stToolLoadParam")) temp["toolLoadNo"] = item.Value;
                        else if (item.Definition == "ToolNum" && item.DefinitionPath.Contains("stGripLoadParam")) temp["gripLoadNo"] = item.Value;
                        else if (item.Definition == "linkNum") temp["linkNo"] = item.Value;
                        else
                            temp[item.Definition] = item.Value;
                    }
                    else
                    {
                        // Only custom-typed children are recursed; a non-leaf child of any other
                        // object type, such as a nested array, gets no key in the element.
                        if (item.ObjectType == RobotParamObjectType.Custom)
                        {
                            temp[item.Definition] = getValue(item);
                        }
                    }
                }
                robotParamArray[i] = temp;
            }
            return robotParamArray;
        }

        /// <summary>
        /// Maps UI servo items to controller items, taking setValue unless it equals
        /// double.MinValue, which this code treats as no value set; currentValue is used then.
        /// Example: setValue double.MinValue with currentValue 12 gives 12, while setValue 15 gives
        /// 15. The byte cast lets only subindex values 0 to 255 through unchanged, and
        /// Convert.ToByte throws on a restartFlag outside that range. A null list returns null.
        /// </summary>
        private static List<ServoParam> TransServoForUI(List<ServoUIParam> servoUIParams)
        {
            if (servoUIParams == null) return null;
            List<ServoParam> servoParams = new List<ServoParam>();
            servoParams = servoUIParams.Select(p => new ServoParam
            {
                axis_index = p.axis_index,
                item_total = p.item_total,
                items = p.items.Select(pp => new SIMPLE_SERVO_FUNCTION_ITEM
                {
                    index = pp.index,
                    subindex = (byte)pp.subindex,
                    value = (pp.setValue != double.MinValue) ? pp.setValue : pp.currentValue,
                    targetsize = pp.targetsize,
                    u8DataType = pp.u8DataType,
                    u8RebootFlag = Convert.ToByte(pp.restartFlag)
                }).ToArray()
            }).ToList();
            return servoParams;
        }
        /// <summary>
        /// Same mapping as TransServoForUI except that value is copied straight from each item's
        /// value field; setValue and currentValue are not read.
        /// </summary>
        private static List<ServoParam> TransServo(List<ServoUIParam> servoUIParams)
        {
            if (servoUIParams == null) return null;
            List<ServoParam> servoParams = new List<ServoParam>();
            servoParams = servoUIParams.Select(p => new ServoParam
            {
                axis_index = p.axis_index,
                item_total = p.item_total,
                items = p.items.Select(pp => new SIMPLE_SERVO_FUNCTION_ITEM
                {
                    index = pp.index,
                    subindex = (byte)pp.subindex,
                    value = pp.value,
                    targetsize = pp.targetsize,
                    u8DataType = pp.u8DataType,
                    u8RebootFlag = Convert.ToByte(pp.restartFlag)
                }).ToArray()
            }).ToList();
            return servoParams;
        }
        #endregion

        #region Export

        /// <summary>
        /// Export pipeline for changed parameters. It fails with a translated message if the source
        /// file is missing and otherwise reads it through the NoEncrypt helper. It removes leaves
        /// whose Update flag is off, prunes emptied containers, and passes the pruned list to
        /// TransUIParamToParamNoEncrypt. The source file itself is not rewritten.
        /// </summary>
        public static void GetUpdateParamFromUIParam(string sourceFilePath, string targeFilePath)
        {
            try
            {
                if (!File.Exists(sourceFilePath))
                {
                    // DTOTools.GTR returns the translated message template, and its {0} is filled
                    // with Replace rather than string.Format; a null path becomes an empty string.
                    throw new Exception(DTOTools.GTR("文件:{0}不存在！").Replace("{0}", sourceFilePath ?? ""));
                }
                string jsonData = JsonHelper.ReadDataFromFileNoEncrypt(sourceFilePath);
                List<RobotParamNode> robotParamNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);
                // A file holding no list ends the export without error and leaves the target file
                // untouched.
                if (robotParamNodes == null) return;
                DeleteParamByUpdateProperty(robotParamNodes);

                // 剔除参数列表中为空的参数
                for (int i = 0; i < 5; i++)
                {
                    // Each pass removes only containers that are already empty, and a parent is
                    // tested before its children are pruned, so one pass clears one level.
                    // Example: A holding B holding an empty C needs three passes: C goes first,
                    // then B, then A. Chains of empty containers deeper than five levels keep
                    // their upper levels.
                    DeleteParamByNull(robotParamNodes);
                }

                // The pruned in-memory list is passed, so TransUIParamToParamNoEncrypt converts it
                // without reading sourceFilePath again.
                TransUIParamToParamNoEncrypt(sourceFilePath, targeFilePath, robotParamNodes);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Recursive filter on the Update flag. Containers, the nodes with non-null Items, are
        /// always kept and descended into, while leaves with Update false are removed. A kept leaf
        /// whose Name equals the GTR translation of the servo label has its servo JSON trimmed to
        /// items with isUpdate true. Containers this leaves empty are removed later by
        /// DeleteParamByNull.
        /// </summary>
        private static void DeleteParamByUpdateProperty(List<RobotParamNode> paramNodes)
        {
            if (paramNodes == null) return;
            // 从后往前，这样父节点删除便不会影响子节点
            for (int i = paramNodes.Count - 1; i >= 0; i--)
            {
                if (paramNodes[i].Items != null)
                {
                    DeleteParamByUpdateProperty(paramNodes[i].Items);
                }
                else
                {
                    if (!paramNodes[i].Update)
                    {
                        paramNodes.Remove(paramNodes[i]);
                    }
                    else if (paramNodes[i].Name == DTOTools.GTR("伺服参数"))
                    {
                        // The servo leaf is recognized by its translated display Name, not by
                        // Definition, so this branch depends on the text DTOTools.GTR returns.
                        var servoUIParams = JsonConvert.DeserializeObject<List<ServoUIParam>>(paramNodes[i].Value.ToString());
                        if (servoUIParams != null && servoUIParams.Count > 0)
                        {
                            foreach (var paramNode in servoUIParams)
                            {
                                var items = paramNode.items.Where(p => p.isUpdate == true).ToArray();
                                // item_total is recounted to match the trimmed array: an axis with
                                // ten items, three of them with isUpdate true, ends with
                                // item_total three and three items.
                                paramNode.item_total = items.Length;
                                paramNode.items = items;
                            }
                            paramNodes[i].Value = JsonConvert.SerializeObject(servoUIParams);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes every node whose Items is non-null and empty, and otherwise recurses into its
        /// Items. Leaves have null Items and are never removed here; a null child list ends the
        /// recursion at the first guard.
        /// </summary>
        private static void DeleteParamByNull(List<RobotParamNode> paramNodes)
        {
            if (paramNodes == null) return;
            // 从后往前，这样父节点删除便不会影响子节点
            for (int i = paramNodes.Count - 1; i >= 0; i--)
            {
                if (paramNodes[i].Items != null && paramNodes[i].Items.Count == 0)
                {
                    paramNodes.Remove(paramNodes[i]);
                }
                else
                {
                    DeleteParamByNull(paramNodes[i].Items);
                }
            }
        }

        /// <summary>
        /// Safety-parameter counterpart of GetUpdateParamFromUIParam. It applies the same Update
        /// filtering and pruning but does no servo trimming, and it keeps two header nodes while
        /// pruning. It ends in the flattened SAFE_PARAM_ITEM conversion. Errors are logged through
        /// Logger before being rethrown.
        /// </summary>
        public static void GetUpdateParamFromUIParamSafe(string sourceFilePath, string targeFilePath)
        {
            try
            {
                if (!File.Exists(sourceFilePath))
                {
                    throw new Exception(DTOTools.GTR("文件:{0}不存在！").Replace("{0}", sourceFilePath ?? ""));
                }
                string jsonData = JsonHelper.ReadDataFromFileNoEncrypt(sourceFilePath);
                var robotParamNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);
                if (robotParamNodes == null) return;

                DeleteParamByUpdatePropertySafe(robotParamNodes);

                // 剔除参数列表中为空的参数
                for (int i = 0; i < 5; i++)
                {
                    DeleteParamByNullSafe(robotParamNodes);
                }
                TransSafeUIParamToParamWithExpand(sourceFilePath, targeFilePath, robotParamNodes);

            }
            catch (Exception ex)
            {
                Logger.LogMessage(ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// Removes leaves whose Update flag is false and recurses into every container; unlike
        /// DeleteParamByUpdateProperty, no node gets servo handling.
        /// </summary>
        private static void DeleteParamByUpdatePropertySafe(List<RobotParamNode> paramNodes)
        {
            if (paramNodes == null) return;
            // 从后往前，这样父节点删除便不会影响子节点
            for (int i = paramNodes.Count - 1; i >= 0; i--)
            {
                if (paramNodes[i].Items != null)
                {
                    DeleteParamByUpdatePropertySafe(paramNodes[i].Items);
                }
                else
                {
                    if (!paramNodes[i].Update)
                    {
                        paramNodes.Remove(paramNodes[i]);
                    }
                }
            }
        }
        private static void DeleteParamByNullSafe(List<RobotParamNode> paramNodes)
        {
            if (paramNodes == null) return;
            // 从后往前，这样父节点删除便不会影响子节点
            for (int i = paramNodes.Count - 1; i >= 0; i--)
            {
                // u8SafeUpdateFlag and i32ItemTotal nodes are left alone entirely, neither removed
                // when empty nor descended into, so the flag node is still present when
                // TransUIFormJsonWithExpand reads it.
                if (paramNodes[i].Definition == "u8SafeUpdateFlag" || paramNodes[i].Definition == "i32ItemTotal")
                {

                }
                else if (paramNodes[i].Items != null && paramNodes[i].Items.Count == 0)
                {
                    // 如果是list
                    paramNodes.Remove(paramNodes[i]);
                }
                else
                {
                    DeleteParamByNullSafe(paramNodes[i].Items);
                }
            }
        }

        /// <summary>
        /// 属性数组展开 
        /// </summary>
        public static void TransSafeUIParamToParamWithExpand(string sourceFilePath, string targeFilePath
           , List<RobotParamNode> robotParamNodeGs = null)
        {
            try
            {
                // Reads the source only when no list is passed; GetUpdateParamFromUIParamSafe
                // always passes its pruned list, so on that path the file is read once.
                if (robotParamNodeGs == null)
                {
                    string jsonData = JsonHelper.ReadDataFromFileNoEncrypt(sourceFilePath);
                    robotParamNodeGs = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);

                }
                if (robotParamNodeGs == null)
                {
                    return;
                }
                //序列化安全打包数据
                Console.WriteLine("转换到UI格式成功");
                // The package's item array follows the order of ExpandRobotParamNodes, and the
                // whole package is written as one JSON object.
                SafeParamNode safePackageForRC = TransUIFormJsonWithExpand(robotParamNodeGs);

                Console.WriteLine("转换到机型json格式成功");

                JsonHelper.WriteDataToFileNoEncrypt(safePackageForRC, targeFilePath, Newtonsoft.Json.Formatting.Indented);
                Console.WriteLine("写入成功");
            }
            catch (Exception ex)
            {
                Logger.LogMessage(ex.ToString());
                throw ex;
            }
        }


        /// <summary>
        /// 打包安全参数数据 20220416修改：无模块化UI，不需要分组
        /// </summary>
        /// <param name="safeJsonParams"></param>
        /// <returns></returns>
        private static SafeParamNode TransUIFormJsonWithExpand(List<RobotParamNode> safeJsonParams)
        {
            // Flattens the tree into one SafeParamNode. The u8SafeUpdateFlag node supplies the
            // header flag, and every other node whose Indexes is not -1 becomes one
            // SAFE_PARAM_ITEM; nodes with Indexes -1 are skipped. If several flag nodes exist the
            // last one wins, and with none Convert.ToInt32(null) gives 0. Returns null for a null
            // list.
            if (safeJsonParams == null) return null;
            object safeUpdateFlag = null;
            int valueCount = 0;

            SAFE_PARAM_ITEM[] paramItems = new SAFE_PARAM_ITEM[0];
            Console.WriteLine("获取UIjson值开始");
            List<RobotParamNode> robotParamNodes = RobotParamHelper.ExpandRobotParamNodes(safeJsonParams);
            foreach (var item in robotParamNodes)
            {

                if (item.Definition == "u8SafeUpdateFlag")
                {
                    safeUpdateFlag = item.Value;
                }
                else if (item.Indexes != -1)
                {
                    // Convert.ToUInt16 and Convert.ToByte throw OverflowException for a negative
                    // index, an index above 65535 or a DataLength above 255; the exception is
                    // logged and rethrown by TransSafeUIParamToParamWithExpand.
                    SAFE_PARAM_ITEM safeParam = new SAFE_PARAM_ITEM
                    {
                        u16Index = Convert.ToUInt16(item.Indexes),
                        u16SubIndex = Convert.ToUInt16(item.SubIndexes),
                        u8TargetSize = Convert.ToByte(item.DataLength),
                        u8DataType = item.DataType,
                        f64Data = item.Value

                    };
                    // f64Data is first set to the raw Value and then overwritten with the Value
                    // text converted by DataTypeHelper for u8DataType, so the stored number
                    // follows the declared data type.
                    safeParam.f64Data = DataTypeHelper.GetValueByString(Convert.ToString(item.Value), safeParam.u8DataType);
                    // The array grows by one slot per item, keeping paramItems.Length equal to
                    // valueCount at every step.
                    Array.Resize(ref paramItems, paramItems.Length + 1);
                    paramItems[paramItems.Length - 1] = safeParam;
                    valueCount++;
                }
                else continue;

            }
            Console.WriteLine("获取UIjson值成功");

            // i32ItemTotal repeats the item count beside the array it describes.
            return new SafeParamNode
            {
                u8SafeUpdateFlag = Convert.ToInt32( safeUpdateFlag),
                stSafeParamsUnit = new SAFE_PARAM_UNIT
                {
                    i32ItemTotal = Convert.ToInt32(valueCount),
                    stSafeParamsItem = paramItems
                }
            };
        }

        #endregion

        #region Common

        /// <summary>
        /// Depth-first search for nodes whose ID and Definition both match, copying only Value.
        /// break stops only the current level, and the search keeps going into later siblings'
        /// subtrees after a deeper match. Matches in different branches can therefore each be
        /// updated. currentParanm must not be null.
        /// </summary>
        public static void UpdateParamValue(List<RobotParamNode> paramNodes, RobotParamNode currentParanm)
        {
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.ID == currentParanm.ID && paramNode.Definition == currentParanm.Definition)
                {
                    paramNode.Value = currentParanm.Value;
                    break;
                }
                else
                {
                    UpdateParamValue(paramNode.Items, currentParanm);
                }
            }
        }

        /// <summary>
        /// Adds the given node to the Items of the node whose NamePath matches, searching depth
        /// first. The same instance is added, not a copy, and if matches exist in more than one
        /// branch, it is added under each.
        /// </summary>
        public static void AddParamByNamePath(List<RobotParamNode> paramNodes, string namePath, RobotParamNode robotParamNode)
        {
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath == namePath)
                {
                    paramNode.Items.Add(robotParamNode);
                    break;
                }
                else
                {
                    AddParamByNamePath(paramNode.Items, namePath, robotParamNode);
                }
            }
        }

        public static void DeleteParamByNamePath(List<RobotParamNode> paramNodes, string namePath)
        {
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath == namePath)
                {
                    // break comes right after Remove, so the foreach enumerator is never advanced
                    // over the changed list, which would throw InvalidOperationException.
                    paramNodes.Remove(paramNode);
                    break;
                }
                else
                {
                    DeleteParamByNamePath(paramNode.Items, namePath);
                }
            }
        }

        /// <summary>
        /// Renames a node by setting Name and replacing the last NamePath segment after the final
        /// '-&gt;'. Example: 'Motion-&gt;Teach-&gt;Speed' renamed to 'Vel' has its last '-&gt;' at
        /// 13, keeps the first 15 characters and becomes 'Motion-&gt;Teach-&gt;Vel'. Descendant
        /// NamePaths and the ID are left as they are; ModifyParamChildNode also rewrites
        /// descendants.
        /// </summary>
        public static void ModifyParamByNamePath(List<RobotParamNode> paramNodes, string namePath, string paramName)
        {
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath == namePath)
                {
                    paramNode.Name = paramName;
                    int index = paramNode.NamePath.LastIndexOf("->");
                    if (index == -1)
                    {
                        paramNode.NamePath = paramName;
                    }
                    else
                    {
                        paramNode.NamePath = paramNode.NamePath.Substring(0, index + 2) + paramName;
                    }
                    break;
                }
                else
                {
                    ModifyParamByNamePath(paramNode.Items, namePath, paramName);
                }
            }
        }

        /// <summary>
        /// Reads the file through the default JsonHelper reader and flattens it. Returns true when
        /// any node has the given NamePath or, failing that, the given DefinitionPath. Blank
        /// arguments are not compared, so two blank arguments give false.
        /// </summary>
        public static bool IsParamExisted(string filePath, string namePath, string definitionPath)
        {
            string jsonData = JsonHelper.ReadDataFromFile(filePath);
            List<RobotParamNode> robotParamNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);
            var nameParamNames = RobotParamHelper.ExpandRobotParamNodes(robotParamNodes);
            if (nameParamNames != null)
            {
                if (!string.IsNullOrWhiteSpace(namePath) && nameParamNames.Exists(p => p.NamePath == namePath))
                {
                    return true;
                }
                else if (!string.IsNullOrWhiteSpace(definitionPath) && nameParamNames.Exists(p => p.DefinitionPath == definitionPath))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the editable fields of robotParam onto the node found at originalNamePath,
        /// rebuilding its last NamePath segment as the string overload does. The ID is recomputed
        /// from the new NamePath with HashHelper.GetMD5, so a rename changes the ID and lookups by
        /// the old ID no longer find the node. Items and descendant paths are not touched.
        /// </summary>
        public static void ModifyParamByNamePath(List<RobotParamNode> currentRobotParams, string originalNamePath, RobotParamNode robotParam)
        {
            if (currentRobotParams == null) return;
            foreach (var currentRobotParam in currentRobotParams)
            {
                if (currentRobotParam.NamePath == originalNamePath)
                {
                    currentRobotParam.Name = robotParam.Name;
                    int index = currentRobotParam.NamePath.LastIndexOf("->");
                    if (index == -1)
                    {
                        currentRobotParam.NamePath = robotParam.Name;
                    }
                    else
                    {
                        currentRobotParam.NamePath = currentRobotParam.NamePath.Substring(0, index + 2) + robotParam.Name;
                    }
                    currentRobotParam.DataType = robotParam.DataType;
                    currentRobotParam.ID = HashHelper.GetMD5(currentRobotParam.NamePath, 16);
                    currentRobotParam.Update = robotParam.Update;
                    currentRobotParam.Definition = robotParam.Definition;
                    currentRobotParam.DefinitionPath = robotParam.DefinitionPath;
                    currentRobotParam.Value = robotParam.Value;
                    break;
                }
                else
                {
                    ModifyParamByNamePath(currentRobotParam.Items, originalNamePath, robotParam);
                }
            }
        }

        /// <summary>
        /// 伺服参数变更时，参数有时增加，有时更新，此方法只针对参数变更，参数不变的情况
        /// </summary>
        /// <param name="paramNodes"></param>
        /// <param name="parentNamePath"></param>
        /// <param name="robotParamNode"></param>
        public static void AddOrUpdateParamByNamePath(List<RobotParamNode> paramNodes, string parentNamePath, RobotParamNode robotParamNode)
        {
            // Finds the parent by NamePath. If a child has robotParamNode's ID, its Value,
            // MinValue, MaxValue and Update are updated; otherwise robotParamNode itself is
            // appended. An existing child keeps its Name, Definition and paths. Every child
            // sharing that ID is updated.
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath == parentNamePath)
                {
                    var targetChildParamNode = paramNode.Items.FirstOrDefault(p => p.ID == robotParamNode.ID);
                    if (targetChildParamNode == null)
                    {
                        paramNode.Items.Add(robotParamNode);
                    }
                    else
                    {
                        foreach (var childParamNode in paramNode.Items)
                        {
                            if (childParamNode.ID == robotParamNode.ID)
                            {
                                childParamNode.Value = robotParamNode.Value;
                                childParamNode.MinValue = robotParamNode.MinValue;
                                childParamNode.MaxValue = robotParamNode.MaxValue;
                                childParamNode.Update = robotParamNode.Update;
                            }
                        }
                    }
                    break;
                }
                else
                {
                    AddOrUpdateParamByNamePath(paramNode.Items, parentNamePath, robotParamNode);
                }
            }
        }

        /// <summary>
        /// Appends a copy of servoUIItem to every axis in the servo JSON held by the node at
        /// namePath, then reserializes that JSON into Value. Each copy's num is that axis's highest
        /// existing num plus one: nums 1, 2 and 5 give 6. item_total is recounted from the new
        /// list.
        /// </summary>
        public static void AddParamByNamePath(List<RobotParamNode> paramNodes, string namePath, SERVO_PARAM_UI_ITEM servoUIItem)
        {
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath == namePath)
                {
                    var servoUIParams = JsonConvert.DeserializeObject<List<ServoUIParam>>(paramNode.Value.ToString());
                    if (servoUIParams == null || servoUIParams.Count == 0)
                    {
                        // A null or empty servo list only skips to the next sibling; the search is
                        // not stopped.
                        continue;
                    }
                    foreach (var servoUIParam in servoUIParams)
                    {
                        var items = servoUIParam.items.ToList();
                        var num = items.Select(p => p.num).Max() + 1;
                        // The serialize-then-deserialize round trip gives each axis its own copy
                        // of servoUIItem, so setting num for one axis does not change the copy
                        // held by another.
                        var axisItem = JsonConvert.DeserializeObject<SERVO_PARAM_UI_ITEM>(JsonConvert.SerializeObject(servoUIItem));
                        axisItem.num = num;
                        items.Add(axisItem);
                        servoUIParam.item_total = items.Count;
                        servoUIParam.items = items.ToArray();
                    }
                    paramNode.Value = JsonConvert.SerializeObject(servoUIParams);
                    break;
                }
                else
                {
                    AddParamByNamePath(paramNode.Items, namePath, servoUIItem);
                }
            }
        }

        /// <summary>
        /// Applies an edit of one servo item, matched by funcode, to every axis. Only fields that
        /// differ between source and servoUIItem are copied, so values that were not edited keep
        /// each axis's own setting. Example: source.value 10 and new value 20 give every axis 20,
        /// while an unchanged description keeps each axis's text. With no break, every node with
        /// this NamePath is processed.
        /// </summary>
        public static void ModifyParamByNamePath(List<RobotParamNode> paramNodes, string namePath, SERVO_PARAM_UI_ITEM source, SERVO_PARAM_UI_ITEM servoUIItem)
        {
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath == namePath)
                {
                    var servoUIParams = JsonConvert.DeserializeObject<List<ServoUIParam>>(paramNode.Value.ToString());
                    if (servoUIParams == null || servoUIParams.Count == 0)
                    {
                        continue;
                    }
                    foreach (var servoUIParam in servoUIParams)
                    {
                        var items = servoUIParam.items.ToList();
                        var item = items.Where(p => p.funcode == servoUIItem.funcode).FirstOrDefault();
                        if (item == null) continue;
                        if (source.description != servoUIItem.description) item.description = servoUIItem.description;
                        if (source.u8DataType != servoUIItem.u8DataType) item.u8DataType = servoUIItem.u8DataType;
                        if (source.value != servoUIItem.value) item.value = servoUIItem.value;
                        if (source.minUnit != servoUIItem.minUnit) item.minUnit = servoUIItem.minUnit;
                        if (source.minValue != servoUIItem.minValue) item.minValue = servoUIItem.minValue;
                        if (source.maxValue != servoUIItem.maxValue) item.maxValue = servoUIItem.maxValue;
                        if (source.restartFlag != servoUIItem.restartFlag) item.restartFlag = servoUIItem.restartFlag;
                        if (source.isUpdate != servoUIItem.isUpdate) item.isUpdate = servoUIItem.isUpdate;
                        if (source.isAllowUserModify != servoUIItem.isAllowUserModify) item.isAllowUserModify = servoUIItem.isAllowUserModify;
                        // items holds the same objects as the old array, so the edits are already
                        // applied; this only swaps in an equal array.
                        servoUIParam.items = items.ToArray();
                    }
                    paramNode.Value = JsonConvert.SerializeObject(servoUIParams);
                }
                else
                {
                    ModifyParamByNamePath(paramNode.Items, namePath, source, servoUIItem);
                }
            }
        }


        /// <summary>
        /// 按轴号修改伺服参数项
        /// </summary>
        /// <param name="paramNodes"></param>
        /// <param name="namePath"></param>
        /// <param name="source"></param>
        /// <param name="servoUIItem"></param>
        /// <param name="axisIndex"></param>
        public static void ModifyParamByNamePathCurIndex(List<RobotParamNode> paramNodes, string namePath, SERVO_PARAM_UI_ITEM source, SERVO_PARAM_UI_ITEM servoUIItem, int axisIndex)
        {
            // Same field-difference edit as the overload above, but only axes whose axis_index
            // equals axisIndex are changed.
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath == namePath)
                {
                    var servoUIParams = JsonConvert.DeserializeObject<List<ServoUIParam>>(paramNode.Value.ToString());
                    if (servoUIParams == null || servoUIParams.Count == 0)
                    {
                        continue;
                    }
                    foreach (var servoUIParam in servoUIParams)
                    {
                        // 根据轴号区分修改
                        if (servoUIParam.axis_index != axisIndex) continue;

                        var items = servoUIParam.items.ToList();
                        var item = items.Where(p => p.funcode == servoUIItem.funcode).FirstOrDefault();
                        if (item == null) continue;
                        if (source.description != servoUIItem.description) item.description = servoUIItem.description;
                        if (source.u8DataType != servoUIItem.u8DataType) item.u8DataType = servoUIItem.u8DataType;
                        if (source.value != servoUIItem.value) item.value = servoUIItem.value;
                        if (source.minUnit != servoUIItem.minUnit) item.minUnit = servoUIItem.minUnit;
                        if (source.minValue != servoUIItem.minValue) item.minValue = servoUIItem.minValue;
                        if (source.maxValue != servoUIItem.maxValue) item.maxValue = servoUIItem.maxValue;
                        if (source.restartFlag != servoUIItem.restartFlag) item.restartFlag = servoUIItem.restartFlag;
                        if (source.isUpdate != servoUIItem.isUpdate) item.isUpdate = servoUIItem.isUpdate;
                        if (source.isAllowUserModify != servoUIItem.isAllowUserModify) item.isAllowUserModify = servoUIItem.isAllowUserModify;
                        servoUIParam.items = items.ToArray();
                    }
                    paramNode.Value = JsonConvert.SerializeObject(servoUIParams);
                }
                else
                {
                    ModifyParamByNamePathCurIndex(paramNode.Items, namePath, source, servoUIItem, axisIndex);
                }
            }
        }


        /// <summary>
        /// Removes every item with servoUIItem's funcode from every axis and resets item_total to
        /// the remaining count, also on axes where nothing matched.
        /// </summary>
        public static void DeleteParamByNamePath(List<RobotParamNode> paramNodes, string namePath, SERVO_PARAM_UI_ITEM servoUIItem)
        {
            if (paramNodes == null) return;

            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath == namePath)
                {
                    var servoUIParams = JsonConvert.DeserializeObject<List<ServoUIParam>>(paramNode.Value.ToString());
                    if (servoUIParams == null || servoUIParams.Count == 0)
                    {
                        continue;
                    }
                    foreach (var servoUIParam in servoUIParams)
                    {
                        var items = servoUIParam.items.ToList();
                        if (items.Exists(p => p.funcode == servoUIItem.funcode))
                        {
                            items.RemoveAll(p => p.funcode == servoUIItem.funcode);
                        }
                        servoUIParam.item_total = items.Count;
                        servoUIParam.items = items.ToArray();
                    }
                    paramNode.Value = JsonConvert.SerializeObject(servoUIParams);
                }
                else
                {
                    DeleteParamByNamePath(paramNode.Items, namePath, servoUIItem);
                }
            }
        }



        /// <summary>
        /// Copies only index and subindex from servoUIItem onto the item with the same funcode in
        /// each axis; every other field and item_total stay as they were.
        /// </summary>
        public static void ModifyParamByNamePathOnlyIndex(List<RobotParamNode> paramNodes, string namePath, SERVO_PARAM_UI_ITEM servoUIItem)
        {
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath == namePath)
                {
                    var servoUIParams = JsonConvert.DeserializeObject<List<ServoUIParam>>(paramNode.Value.ToString());
                    if (servoUIParams == null || servoUIParams.Count == 0)
                    {
                        continue;
                    }
                    foreach (var servoUIParam in servoUIParams)
                    {
                        var items = servoUIParam.items.ToList();
                        var item = items.Where(p => p.funcode == servoUIItem.funcode).FirstOrDefault();
                        if (item == null) continue;
                        item.index = servoUIItem.index;
                        item.subindex = servoUIItem.subindex;
                        servoUIParam.items = items.ToArray();
                    }
                    paramNode.Value = JsonConvert.SerializeObject(servoUIParams);
                }
                else
                {
                    ModifyParamByNamePathOnlyIndex(paramNode.Items, namePath, servoUIItem);
                }
            }
        }

        /// <summary>
        /// Appends to the given list only; no NamePath or ID is set and nothing is checked for
        /// duplicates.
        /// </summary>
        public static void AddParamNode(List<RobotParamNode> paramNodes, RobotParamNode robotParamNode)
        {
            if (paramNodes == null) return;
            paramNodes.Add(robotParamNode);
        }

        /// <summary>
        /// Renames root nodes only, because the list passed in is not searched recursively. Each
        /// matching node gets paramName as both Name and full NamePath, and updateNamePath rewrites
        /// its descendants' paths. With no break, every root sharing that NamePath is renamed.
        /// </summary>
        public static void ModifyParamRootNode(List<RobotParamNode> paramNodes, string namePath, string paramName)
        {
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath != namePath)
                {
                    continue;
                }
                else
                {
                    paramNode.Name = paramName;
                    //NamePath
                    paramNode.NamePath = paramName;
                    updateNamePath(paramNode, namePath, paramName);
                }
            }
        }

        /// <summary>
        /// Rewrites the NamePath of all descendants with string.Replace, which swaps every
        /// occurrence of namePath anywhere in a path, not just a leading one. Example: renaming
        /// 'Axis' to 'Joint' turns 'Axis-&gt;Speed' into 'Joint-&gt;Speed'.
        /// </summary>
        private static void updateNamePath(RobotParamNode robotParamNode, string namePath, string newNamePath)
        {
            if (robotParamNode.Items == null) return;
            foreach (var chileNode in robotParamNode.Items)
            {
                chileNode.NamePath = chileNode.NamePath.Replace(namePath, newNamePath);
                if (chileNode.Items != null)
                {
                    updateNamePath(chileNode, namePath, newNamePath);
                }
            }
        }

        /// <summary>
        /// Renames a nested node's Name and last NamePath segment. When the path has a parent
        /// segment, descendants are rewritten through updateNamePath from the old path to the new
        /// one; a path without '-&gt;' changes only the node itself. break ends the search at the
        /// first level with a match.
        /// </summary>
        public static void ModifyParamChildNode(List<RobotParamNode> paramNodes, string namePath, string paramName)
        {
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath == namePath)
                {
                    paramNode.Name = paramName;
                    //NamePath
                    int index = paramNode.NamePath.LastIndexOf("->");
                    if (index == -1)
                    {
                        paramNode.NamePath = paramName;
                    }
                    else
                    {
                        paramNode.NamePath = paramNode.NamePath.Substring(0, index + 2) + paramName;
                        updateNamePath(paramNode, namePath, paramNode.NamePath);
                    }
                    break;
                }
                else
                {
                    ModifyParamChildNode(paramNode.Items, namePath, paramName);
                }
            }
        }


        /// <summary>
        /// Checks only the top-level list, so a nested node with that NamePath is not removed;
        /// break right after Remove keeps the enumerator off the changed list.
        /// </summary>
        public static void DeleteParamRootNode(List<RobotParamNode> paramNodes, string namePath)
        {
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath == namePath)
                {
                    paramNodes.Remove(paramNode);
                    break;
                }
            }
        }

        /// <summary>
        /// Same depth-first search and removal as DeleteParamByNamePath(paramNodes, namePath): the
        /// first match at a level is removed from its own list.
        /// </summary>
        public static void DeleteParamChildNode(List<RobotParamNode> paramNodes, string namePath)
        {
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.NamePath == namePath)
                {
                    paramNodes.Remove(paramNode);
                    break;
                }
                else
                {
                    DeleteParamChildNode(paramNode.Items, namePath);
                }
            }
        }

        /// <summary>
        /// Left-pads every run of digits to ten characters so an ordinary string sort follows
        /// numeric order. Example: 'R9' becomes 'R0000000009' and 'R10' becomes 'R0000000010', so
        /// R9 sorts first. Runs of ten digits or more stay as they are.
        /// </summary>
        public static string PadNumbers(string input)
        {
            return Regex.Replace(input, "[0-9]+", match => match.Value.PadLeft(10, '0'));
        }

        /// <summary>
        /// Flattens the tree and returns the first node whose ID, as text, equals id; null for a
        /// null list or a blank id. 'First' follows ExpandRobotParamNodes order, not plain
        /// depth-first order.
        /// </summary>
        public static RobotParamNode GetRobotParamNodeById(List<RobotParamNode> paramNodes, string id)
        {
            if (paramNodes == null || string.IsNullOrWhiteSpace(id)) return null;
            var nameParamNames = RobotParamHelper.ExpandRobotParamNodes(paramNodes);
            if (nameParamNames != null)
            {
                return nameParamNames.FirstOrDefault(p => p.ID.ToString() == id);
            }
            return null;
        }
        /// <summary>
        /// Same flattened first-match lookup comparing Name; when names repeat, only the first
        /// found is returned.
        /// </summary>
        public static RobotParamNode GetRobotParamNodeByName(List<RobotParamNode> paramNodes, string name)
        {
            if (paramNodes == null || string.IsNullOrWhiteSpace(name)) return null;
            var nameParamNames = RobotParamHelper.ExpandRobotParamNodes(paramNodes);
            if (nameParamNames != null)
            {
                return nameParamNames.FirstOrDefault(p => p.Name == name);
            }
            return null;
        }

        /// <summary>
        /// Compares Definition only; a Definition such as stJoint can sit under both stTeach and
        /// stPlayback, so whichever comes first in ExpandRobotParamNodes order is returned.
        /// </summary>
        public static RobotParamNode GetRobotParamNodeByDefinition(List<RobotParamNode> paramNodes, string definition)
        {
            if (paramNodes == null || string.IsNullOrWhiteSpace(definition)) return null;
            var nameParamNames = RobotParamHelper.ExpandRobotParamNodes(paramNodes);
            if (nameParamNames != null)
            {
                return nameParamNames.FirstOrDefault(p => p.Definition == definition);
            }
            return null;
        }

        /// <summary>
        /// Matches the full DefinitionPath, which tells apart nodes that share a Definition under
        /// different parents; returns the first match.
        /// </summary>
        public static RobotParamNode GetRobotParamNodeByDefinitionPath(List<RobotParamNode> paramNodes, string definitionPath)
        {
            if (paramNodes == null || string.IsNullOrWhiteSpace(definitionPath)) return null;
            var nameParamNames = RobotParamHelper.ExpandRobotParamNodes(paramNodes);
            if (nameParamNames != null)
            {
                return nameParamNames.FirstOrDefault(p => p.DefinitionPath == definitionPath);
            }
            return null;
        }

        /// <summary>
        /// Lists robot model folder names under parentPath, appending
        /// RobotParamCommonData.RobotParamBodyPath unless the path already contains that text
        /// anywhere. Names are sorted with PadNumbers so numbered folders come in numeric order.
        /// Returns null when parentPath is empty or does not exist.
        /// </summary>
        public static List<string> GetRobotNamesByParentPath(string parentPath)
        {
            if (string.IsNullOrEmpty(parentPath) || !Directory.Exists(parentPath)) return null;
            List<string> subDirNames = new List<string>();
            string robotBodyPath = parentPath;
            if (!parentPath.Contains(RobotParamCommonData.RobotParamBodyPath))
                robotBodyPath = Path.Combine(parentPath, RobotParamCommonData.RobotParamBodyPath);
            if (!string.IsNullOrEmpty(robotBodyPath))
            {
                subDirNames = FileHelper.GetAllDirNames(robotBodyPath);
            }
            subDirNames = subDirNames.OrderBy(p => PadNumbers(p)).ToList();
            return subDirNames;
        }

        /// <summary>
        /// Returns the UI parameter file path, found through FileHelper.GetSpecialFilePath, inside
        /// the subfolder whose name equals robotName exactly. Returns an empty string when the
        /// folder or path is missing.
        /// </summary>
        public static string GetRobotFilePathByParentPath(string parentPath, string robotName)
        {
            if (!string.IsNullOrWhiteSpace(parentPath) && Directory.Exists(parentPath))
            {
                List<string> subDirNames = FileHelper.GetAllDirNames(parentPath);
                foreach (var item in subDirNames)
                {
                    if (item == robotName)
                    {
                        return FileHelper.GetSpecialFilePath(Path.Combine(parentPath, item), RobotParamCommonData.RobotParamUIFileName);
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Finds the subfolder named robotName and classifies its files; null when parentPath is
        /// empty or no folder matches.
        /// </summary>
        public static RobotParamFileModel GetRobotFilePath(string parentPath, string robotName)
        {
            RobotParamFileModel robotParamFileModel = null;
            if (!string.IsNullOrEmpty(parentPath))
            {
                var subDirNames = FileHelper.GetAllDirNames(parentPath);
                foreach (var dirName in subDirNames)
                {
                    if (dirName == robotName)
                    {
                        robotParamFileModel = GetRobotFilePath(Path.Combine(parentPath, dirName));
                    }
                }
            }
            return robotParamFileModel;
        }

        /// <summary>
        /// Classifies every file in sourcePath by exact name. The UI file and the metadata file get
        /// their own properties, and any other file is taken as the parameter file, so with several
        /// other files the last one enumerated wins. Returns null for an empty path or a folder
        /// with no files; DirectoryInfo.GetFiles throws if the folder does not exist.
        /// </summary>
        public static RobotParamFileModel GetRobotFilePath(string sourcePath)
        {
            RobotParamFileModel robotParamFileModel = null;
            if (!string.IsNullOrEmpty(sourcePath))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(sourcePath);
                var files = directoryInfo.GetFiles();
                if (files != null && files.Length != 0)
                {
                    robotParamFileModel = new RobotParamFileModel();
                    foreach (var file in files)
                    {
                        if (file.Name == RobotParamCommonData.RobotParamUIFileName) robotParamFileModel.RobotParamUIFilePath = file.FullName;
                        else if (file.Name == RobotParamCommonData.MetaDataFileName) robotParamFileModel.MetaDataFilePath = file.FullName;
                        else
                            robotParamFileModel.RobotParamFilePath = file.FullName;
                    }
                }
            }
            return robotParamFileModel;
        }

        /// <summary>
        /// Returns the value from the last line starting with the package version key, split on '='
        /// with semicolons removed: 'KEY=abc;' gives 'abc'. Lines without exactly one '=' are
        /// ignored, and no trimming is done. A missing file or key gives an empty string.
        /// </summary>
        public static string GetVersionByVersionFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return string.Empty;
            }
            var defaultEncoding = EncodingType.GetType(fileName);
            string result = File.ReadAllText(fileName, defaultEncoding);
            // Splitting on each character of Environment.NewLine separately means that, where
            // NewLine is CR LF, each line break yields an extra empty entry; empty entries fail
            // StartsWith and are ignored.
            string[] lines = result.Split(Environment.NewLine.ToCharArray());
            string version = string.Empty;
            foreach (var line in lines)
            {
                if (line.StartsWith(RobotParamCommonData.ParamPackageVersionKey))
                {
                    var array = line.Split('=');
                    if (array.Length == 2) version = array[1].Replace(";", string.Empty);
                }
            }
            return version;
        }

        /// <summary>
        /// Reads the version, base version and compatible version from key=value lines into a new
        /// model. A missing file gives null, and a key that is not found leaves its property unset.
        /// Keys are tested in order, so a line starting with more than one key is taken by the
        /// first branch.
        /// </summary>
        public static RobotParamVersionModel GetVerModelByVersionFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            RobotParamVersionModel robotParamVersionModel = new RobotParamVersionModel();
            var defaultEncoding = EncodingType.GetType(fileName);
            string result = File.ReadAllText(fileName, defaultEncoding);
            string[] lines = result.Split(Environment.NewLine.ToCharArray());

            foreach (var line in lines)
            {
                // The '=' split is done before any key test, so only lines with exactly one '='
                // are considered for any key.
                var array = line.Split('=');
                if (array != null && array.Length == 2)
                {
                    if (line.StartsWith(RobotParamCommonData.ParamPackageVersionKey))
                    {
                        robotParamVersionModel.Version = array[1].Replace(";", string.Empty);
                    }
                    else if (line.StartsWith(RobotParamCommonData.ParamPackageBaseVersionKey))
                    {
                        robotParamVersionModel.BaseVersion = array[1].Replace(";", string.Empty);
                    }
                    else if (line.StartsWith(RobotParamCommonData.ParamPackageCompatibleVersionKey))
                    {
                        robotParamVersionModel.CompatibleVersion = array[1].Replace(";", string.Empty);
                    }
                }
            }
            return robotParamVersionModel;
        }

        /// <summary>
        /// Returns every node of the trees in one list holding the same instances, so changes made
        /// through the result change the tree. Order is each root, then all its direct children,
        /// then each child's descendants in turn. Example: root R with children A and B, where A
        /// holds A1 and B holds B1, gives R, A, B, A1, B1.
        /// </summary>
        public static List<RobotParamNode> ExpandRobotParamNodes(List<RobotParamNode> originalData)
        {
            List<RobotParamNode> expandedData = new List<RobotParamNode>();
            foreach (RobotParamNode node in originalData)
            {
                expandedData.Add(node);
                expandedData.AddRange(ExpandRobotParamNodes(node));
            }

            return expandedData;
        }


        /// <summary>
        /// Returns a node's direct children first and then, child by child, their own expansions; a
        /// null Items list gives an empty list.
        /// </summary>
        private static List<RobotParamNode> ExpandRobotParamNodes(RobotParamNode robotParamNode)
        {
            List<RobotParamNode> expandedData = new List<RobotParamNode>();
            if (robotParamNode.Items != null)
            {
                expandedData.AddRange(robotParamNode.Items);
                foreach (RobotParamNode child in robotParamNode.Items)
                {
                    expandedData.AddRange(ExpandRobotParamNodes(child));
                }
            }
            return expandedData;
        }

        /// <summary>
        /// Same flattening for ParameterRangeModel trees, with the same ordering and shared
        /// instances.
        /// </summary>
        public static List<ParameterRangeModel> ExpandRobotParamNodes(List<ParameterRangeModel> originalData)
        {
            List<ParameterRangeModel> expandedData = new List<ParameterRangeModel>();
            foreach (ParameterRangeModel node in originalData)
            {
                expandedData.Add(node);
                expandedData.AddRange(ExpandRobotParamNodes(node));
            }
            return expandedData;
        }

        private static List<ParameterRangeModel> ExpandRobotParamNodes(ParameterRangeModel robotParamNode)
        {
            List<ParameterRangeModel> expandedData = new List<ParameterRangeModel>();
            if (robotParamNode.Items != null)
            {
                expandedData.AddRange(robotParamNode.Items);
                foreach (ParameterRangeModel child in robotParamNode.Items)
                {
                    expandedData.AddRange(ExpandRobotParamNodes(child));
                }
            }
            return expandedData;
        }

        /// <summary>
        /// Flattens controller JSON into a dictionary keyed by '-&gt;'-joined paths, the keys
        /// ModifyRobotParamsUIJsonValue looks up by DefinitionPath. Scalars are keyed by their
        /// renamed leaf name. The stParam servo array, arrays without objects and empty objects are
        /// stored whole, while objects and object arrays are recursed. A key already present is
        /// never replaced, so the first value for a path wins.
        /// </summary>
        public static void GetRobotParamsKeyValue(List<JProperty> properties, Dictionary<string, object> dic, string name)
        {
            foreach (JProperty jProperty in properties)
            {
                if (jProperty.Value is JValue)
                {
                    // SpecialNameFromRc maps the controller key back to the UI Definition, such as
                    // toolLoadNo to ToolNum; with an empty name the key starts with '->'.
                    string keyItem = name + "->" + SpecialNameFromRc(jProperty.Name);
                    if (!dic.ContainsKey(keyItem))
                        dic.Add(keyItem, jProperty.Value);
                }
                else if (jProperty.Value is JArray)
                {
                    
                    // 伺服参数
                    if (jProperty.Name == "stParam")
                    {
                        // The servo array is stored whole under its path so
                        // ModifyRobotParamsUIJsonValue can parse it as a ServoParam list.
                        string paNamew=name + "->" + jProperty.Name;

                        if (!dic.ContainsKey(paNamew))
                            dic.Add(paNamew, jProperty.Value);
                        continue;
                    }
                    // An array counts as a leaf unless some element is a JSON object, so an array
                    // of numbers or of arrays is stored as one value.
                    var isLeafParam = true;
                    var jArrayParam = jProperty.Value as JArray;
                    foreach (JToken jToken in jArrayParam)
                    {
                        if (jToken is JObject)
                        {
                            isLeafParam = false;
                            break;
                        }
                    }
                    if (isLeafParam)
                    {
                        string paramNodeKey = name + "->" + jProperty.Name;
                        if (!dic.ContainsKey(paramNodeKey))
                            dic.Add(paramNodeKey, jProperty.Value);
                    }
                    else
                    {
                        foreach (JToken jToken in jArrayParam)
                        {
                            // Elements are numbered from 1: under name 'stRobot', element 0 of
                            // property 'stLink' gets prefix 'stRobot->stLink->stLink_1'. With an
                            // empty name, every element gets just the property name, so later
                            // elements' keys collide and are dropped by the ContainsKey checks.
                            var index = jArrayParam.IndexOf(jToken);
                            var dicChild = jToken.ToObject<JObject>().Properties();
                            if (dicChild.ToList().Count > 0)
                            {
                                string arrayPanam = jProperty.Name + "->" + jProperty.Name + "_" + (index + 1);
                                GetRobotParamsKeyValue(dicChild.ToList(), dic, string.IsNullOrEmpty(name) ? jProperty.Name : name + "->" + arrayPanam);
                            }
                            else
                            {
                                // An element object with no properties stores the whole array
                                // under the plain property path, added only once because of the
                                // ContainsKey check.
                                string paramNodeKey1 = name + "->" + jProperty.Name;
                                if (!dic.ContainsKey(paramNodeKey1))
                                    dic.Add(paramNodeKey1, jProperty.Value);
                            }
                        }
                    }
                }
                else if (jProperty.Value is JObject)
                {
                    var dicChild = jProperty.Value.ToObject<JObject>().Properties();
                    if (dicChild.ToList().Count > 0)
                    {
                        // For a top-level object, the empty name is replaced by the property name
                        // alone, so no leading '->' is produced on this path.
                        GetRobotParamsKeyValue(dicChild.ToList(), dic, string.IsNullOrEmpty(name) ? jProperty.Name : name + "->" + jProperty.Name);
                    }
                    else
                    {
                        string paramNodeKey2 = name + "->" + jProperty.Name;
                        if (!dic.ContainsKey(paramNodeKey2))
                            dic.Add(paramNodeKey2, jProperty.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Copies controller values into the UI tree. Each leaf whose DefinitionPath is a key gets
        /// that value. For the stParam leaf, every UI servo item instead gets currentValue from the
        /// controller item with the same axis_index, index and subindex. setValue and value in the
        /// servo JSON are left alone.
        /// </summary>
        public static void ModifyRobotParamsUIJsonValue(List<RobotParamNode> originalData, Dictionary<string, object> robotParamKeyValueDic)
        {
            List<RobotParamNode> expandedData = new List<RobotParamNode>();
            foreach (RobotParamNode childNode in originalData)
            {
                if (childNode.IsLeafParam)
                {
                    if (childNode.Definition == "stParam")
                    {
                        List<ServoParam> servoParamlist = null;
                        var key = childNode.DefinitionPath;

                        // The stored JArray is turned back into text and parsed as a ServoParam
                        // list.
                        if (!string.IsNullOrEmpty(key) && robotParamKeyValueDic.ContainsKey(key)) servoParamlist = JsonConvert.DeserializeObject<List<ServoParam>>(robotParamKeyValueDic[key].ToString());
                        var servoUIParams = JsonConvert.DeserializeObject<List<ServoUIParam>>(childNode.Value.ToString());
                        if (servoUIParams != null && servoUIParams.Count > 0 && servoParamlist != null && servoParamlist.Count > 0)
                        {
                            foreach (var servoUI in servoUIParams)
                            {
                                foreach (var uiItem in servoUI.items)
                                {
                                    // A controller list without this axis makes the lookup throw,
                                    // and the catch skips the item, leaving its currentValue as it
                                    // was.
                                    try
                                    {
                                        //在参数列表中查询当前的值
                                        var servoFunctionItem = servoParamlist.FirstOrDefault(p => p.axis_index == servoUI.axis_index).items
                                         .FirstOrDefault(p => p.index == uiItem.index && p.subindex == uiItem.subindex);
                                        if (servoFunctionItem != null) uiItem.currentValue = servoFunctionItem.value;
                                    }
                                    catch (Exception )
                                    {

                                    }

                                }
                            }
                            // Value is replaced with reserialized text only when both servo lists
                            // were non-empty; otherwise the servo JSON stays unchanged.
                            childNode.Value = JsonConvert.SerializeObject(servoUIParams);
                        }
                    }
                    else
                    {
                        var key = childNode.DefinitionPath;
                        // A leaf whose path is not in the dictionary keeps its current value.
                        if (!string.IsNullOrEmpty(key) && robotParamKeyValueDic.ContainsKey(key)) childNode.Value = robotParamKeyValueDic[key];
                    }
                }
                else
                {
                    ModifyRobotParamsUIJsonValue(childNode.Items, robotParamKeyValueDic);
                }
            }
        }

        /// <summary>
        /// Returns a new list holding the same items; only the top-level items are checked for
        /// stParam, not their descendants. A null or empty input gives an empty list.
        /// </summary>
        public static List<RobotParamNode> GetUploadData(List<RobotParamNode> models)
        {
            List<RobotParamNode> newModels = new List<RobotParamNode>();
            if (models != null && models.Count > 0)
            {
                foreach (var item in models)
                {
                    if (item.Definition == "stParam")
                    {
                        // The servo entry is marked as a servo value for upload. The item
                        // itself is changed in place.
                        item.RobotParamValueType = RobotParamValueType.JsonServoUpload;
                        newModels.Add(item);
                    }
                    else
                    {
                        newModels.Add(item);
                    }
                }
            }
            return newModels;
        }

        #endregion

        #region paramUITojson
        /// <summary>
        /// Reads the file with the NoEncrypt helper and returns the Value text of the first node,
        /// in ExpandRobotParamNodes order, whose Name equals desciption.
        /// </summary>
        public static string GetSpecialParamValueNoEncrypt(string sourcePath, string desciption)
        {
            string jsonData = JsonHelper.ReadDataFromFileNoEncrypt(sourcePath);
            return GetSpecialParamValue(jsonData, desciption);
        }

        /// <summary>
        /// Same lookup after reading with the default JsonHelper.ReadDataFromFile.
        /// </summary>
        public static string GetSpecialParamValueWithEncrypt(string sourcePath, string desciption)
        {
            string jsonData = JsonHelper.ReadDataFromFile(sourcePath);
            return GetSpecialParamValue(jsonData, desciption);
        }

        /// <summary>
        /// Returns an empty string when the JSON holds no list or no node has that Name.
        /// </summary>
        private static string GetSpecialParamValue(string jsonData, string desciption)
        {
            List<RobotParamNode> robotParamNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);
            if (robotParamNodes == null) return string.Empty;
            List<RobotParamNode> paramNodes = RobotParamHelper.ExpandRobotParamNodes(robotParamNodes);
            RobotParamNode robotParamNode = paramNodes.FirstOrDefault(p => p.Name == desciption);
            if (robotParamNode != null) return robotParamNode.Value.ToString();
            return string.Empty;
        }
        #endregion

        #region 振动抑制参数计算

        /// <summary>
        /// Writes four vibration sub-structures into the tree by reflection. For each public field,
        /// it takes the first flattened node whose DefinitionPath contains the section prefix plus
        /// the field name. That node's Value is set from GetValueByObject. The match is a substring
        /// test, not an equality test. Nodes are changed in place, and the method returns null in
        /// every case.
        /// </summary>
        public static List<RobotParamNode> UpdateVibraGyroParam(List<RobotParamNode> paramNodes, VibraGyroParam vibraGyroParam)
        {
            if (paramNodes == null || vibraGyroParam == null) return null;
            var nameParamNames = RobotParamHelper.ExpandRobotParamNodes(paramNodes);
            if (nameParamNames != null)
            {
                TGyroPara tGyroPara = vibraGyroParam.VibraTGyroPara;
                var prefix = "VibraTGyroPara->";
                FieldInfo[] temp = tGyroPara.GetType().GetFields();
                foreach (FieldInfo field in temp)
                {
                    // isLast marks the final field in GetFields order, whose JSON value is
                    // followed by '}' instead of ','.
                    var isLast = Array.IndexOf(temp, field) == (temp.Length - 1);
                    var paramNode = nameParamNames.FirstOrDefault(p => p.DefinitionPath.Contains(prefix + field.Name));
                    paramNode.Value = GetValueByObject(tGyroPara, field, isLast);
                }

                TCVRPara tCVRPara = vibraGyroParam.VibraTCVRPara;
                prefix = "VibraTCVRPara->";
                temp = tCVRPara.GetType().GetFields();
                foreach (FieldInfo field in temp)
                {
                    // CVRMode and ErrMode of the TCVRPara section are not written to the tree.
                    if (field.Name == "CVRMode" || field.Name == "ErrMode") continue;
                    var isLast = Array.IndexOf(temp, field) == (temp.Length - 1);
                    var paramNode = nameParamNames.FirstOrDefault(p => p.DefinitionPath.Contains(prefix + field.Name));
                    paramNode.Value = GetValueByObject(tCVRPara, field, isLast);
                }

                TSLVSPara tSLVSPara = vibraGyroParam.VibraTSLVSPara;
                prefix = "VibraTSLVSPara->";
                temp = tSLVSPara.GetType().GetFields();
                foreach (FieldInfo field in temp)
                {
                    var isLast = Array.IndexOf(temp, field) == (temp.Length - 1);
                    var paramNode = nameParamNames.FirstOrDefault(p => p.DefinitionPath.Contains(prefix + field.Name));
                    paramNode.Value = GetValueByObject(tSLVSPara, field, isLast);
                }
                TFFTPara tFFTPara = vibraGyroParam.VibraTFFTPara;
                prefix = "VibraTFFTPara->";
                temp = tFFTPara.GetType().GetFields();
                foreach (FieldInfo field in temp)
                {
                    var isLast = Array.IndexOf(temp, field) == (temp.Length - 1);
                    var paramNode = nameParamNames.FirstOrDefault(p => p.DefinitionPath.Contains(prefix + field.Name));
                    paramNode.Value = GetValueByObject(tFFTPara, field, isLast);
                }
            }
            return null;
        }

        /// <summary>
        /// Cuts the field's JSON text out of the serialized object and converts it with
        /// DataTypeHelper to the data type mapped from the field's .NET type.
        /// </summary>
        public static object GetValueByObject(object param, FieldInfo field, bool isLast)
        {
            string value = GetStringValueByObject(param, field, isLast);
            Type type = field.FieldType;
            return DataTypeHelper.GetValueByString(value, DataTypeHelper.GetDataType(type));
        }

        /// <summary>
        /// Extracts one field's raw JSON text by searching the serialized object, where Json.NET
        /// writes "name":value without spaces. The start lies just past the quoted name and colon.
        /// Simple fields end before the next ',' or, if last, '}'. Arrays end with and include ']',
        /// or ']]' for 2D double and float arrays. Example: {"Kp":1.5,"Ki":[1,2]} gives 1.5 for Kp
        /// and [1,2] for Ki. Custom-typed fields give empty text, and errors are logged and give
        /// empty text.
        /// </summary>
        public static string GetStringValueByObject(object param, FieldInfo field, bool isLast)
        {
            string value = "";
            try
            {
                var name = field.Name;
                Type type = field.FieldType;
                var objectType = RobotParamHelper.GetObjectType(type);
                var json = JsonConvert.SerializeObject(param);
                var suffix = "";
                if (objectType == RobotParamObjectType.Array)
                {
                    suffix = "]";
                    var dataType = DataTypeHelper.GetDataType(type);
                    if (dataType == RobotParamDataType.Double2DArray || dataType == RobotParamDataType.Float2DArray)
                    {
                        suffix = "]]";
                    }
                }
                else if (objectType == RobotParamObjectType.Simple)
                {
                    suffix = isLast ? "}" : ",";
                }
                // The field name goes through SpecialName first, and for ToolNum the search falls
                // back to gripLoadNo when toolLoadNo is not in the JSON.
                name = SpecialName(name);
                var titlePanam = "\"" + name + "\"";
                var nameIndex = json.IndexOf(titlePanam);
                if (nameIndex == -1 && field.Name == "ToolNum")
                {
                    name = "gripLoadNo";
                    titlePanam = "\"" + name + "\"";
                    nameIndex = json.IndexOf(titlePanam);
                }
                // Adding 1 skips the colon after the quoted name.
                var fromIndex = nameIndex + titlePanam.Length + 1;
                var index = json.IndexOf(suffix, fromIndex);
                if (objectType == RobotParamObjectType.Array)
                    value = json.Substring(fromIndex, index - fromIndex + suffix.Length);
                else if (objectType == RobotParamObjectType.Simple)
                    value = json.Substring(fromIndex, index - fromIndex + 1 - 1);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Logger.LogMessage(ex.ToString());
            }
            return value;
        }

        /// <summary>
        /// Arrays are checked first, then custom types; everything else, fundamental or not, is
        /// Simple.
        /// </summary>
        public static RobotParamObjectType GetObjectType(Type type)
        {
            if (type.IsArray) return RobotParamObjectType.Array;
            else if (TypeHelper.IsCustomType(type)) return RobotParamObjectType.Custom;
            else if (TypeHelper.IsFundamental(type)) return RobotParamObjectType.Simple;
            else return RobotParamObjectType.Simple;
        }


        /// <summary>
        /// UI-to-controller key renames; SpecialNameFromRc is the exact inverse of these four
        /// pairs, and gripLoadNo has an entry in neither.
        /// </summary>
        public static string SpecialName(string name)
        {
            if (name == "iAvgTrqCheckFlag") name = "iAvrgTrqCheckFlag";
            else if (name == "ToolNum") name = "toolLoadNo";
            else if (name == "linkNum") name = "linkNo";
            else if (name == "CVRMode") name = "CloseLoopVRMode";
            return name;
        }

        /// <summary>
        /// Controller-to-UI inverse of SpecialName, applied to scalar keys in
        /// GetRobotParamsKeyValue.
        /// </summary>
        public static string SpecialNameFromRc(string name)
        {
            if (name == "iAvrgTrqCheckFlag") name = "iAvgTrqCheckFlag";
            else if (name == "toolLoadNo") name = "ToolNum";
            else if (name == "linkNo") name = "linkNum";
            else if (name == "CloseLoopVRMode") name = "CVRMode";
            return name;
        }
        #endregion

        #region 运动层参数 - 计算平坦结构
        #region 增加伺服参数上下限和UIUpdate标记，加速度UIUpdate标记
        /// <summary>
        /// Recomputes the motion low/high limit values and writes the tree back to sourceFilePath
        /// with the default JsonHelper writer; passing robotParamNodes skips the read but still
        /// writes the file.
        /// </summary>
        public static void UIParamReCalculate(string sourceFilePath, List<RobotParamNode> robotParamNodes = null)
        {
            try
            {
                if (robotParamNodes == null)
                {
                    string jsonData = JsonHelper.ReadDataFromFile(sourceFilePath);
                    robotParamNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);
                }

                if (robotParamNodes == null)
                {
                    return;
                }
                ModifyMotionParam(robotParamNodes);
                JsonHelper.WriteDataToFile(robotParamNodes, sourceFilePath, Newtonsoft.Json.Formatting.Indented);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Searches depth first for the level holding stTeach or stPlayback. It then copies
        /// MinValue and MaxValue of the joint and Cartesian speed and acceleration nodes into the
        /// matching Low and High nodes of the limit sections, for both teach and playback. Paths
        /// are matched by exact DefinitionPath text. Each node not found is logged through
        /// Logger.LogError rather than thrown.
        /// </summary>
        private static void ModifyMotionParam(List<RobotParamNode> paramNodes)
        {
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                // When the first stTeach or stPlayback node is found, the teach and the playback
                // pairs are looked up among the direct children of their own section in that
                // list, and then the walk stops.
                if (paramNode.Definition == "stTeach" || paramNode.Definition == "stPlayback")
                {
                    // A missing section becomes an empty list, so its lookups only log not-found
                    // errors.
                    var teachItems = paramNodes.FirstOrDefault(p => p.Definition == "stTeach")?.Items ?? new List<RobotParamNode>();
                    var playbackItems = paramNodes.FirstOrDefault(p => p.Definition == "stPlayback")?.Items ?? new List<RobotParamNode>();
                    //Teach Joint速度上下限对应
                    var sourceParentDePath = "stMotion->stTeach->stJoint";
                    var targetParentDePath = "stMotion->stTeach->stJointLimit";
                    reCalcArrayParamLowHigh(teachItems, sourceParentDePath, sourceParentDePath + "->dMaxVel", targetParentDePath
                        , targetParentDePath + "->dMaxVelLow", targetParentDePath + "->dMaxVelHigh");
                    //Teach Joint加速度上下限对应
                    reCalcArrayParamLowHigh(teachItems, sourceParentDePath, sourceParentDePath + "->dMaxAcc", targetParentDePath
                        , targetParentDePath + "->dMaxAccLow", targetParentDePath + "->dMaxAccHigh");
                    //Teach Cartesian速度上下限对应
                    sourceParentDePath = "stMotion->stTeach->stCartesian";
                    targetParentDePath = "stMotion->stTeach->stCartesianLimit";
                    // The Cartesian acceleration targets are named dAccLow/dAccHigh and
                    // dRAccLow/dRAccHigh, without the Max prefix used by the velocity targets.
                    reCalcSimpleParamLowHigh(teachItems, sourceParentDePath, sourceParentDePath + "->dMaxVel", targetParentDePath
                        , targetParentDePath + "->dMaxVelLow", targetParentDePath + "->dMaxVelHigh");
                    //Teach Cartesian加速度上下限对应
                    reCalcSimpleParamLowHigh(teachItems, sourceParentDePath, sourceParentDePath + "->dMaxAcc", targetParentDePath
                        , targetParentDePath + "->dAccLow", targetParentDePath + "->dAccHigh");
                    //Teach Cartesian旋转速度上下限对应
                    reCalcSimpleParamLowHigh(teachItems, sourceParentDePath, sourceParentDePath + "->dMaxRVel", targetParentDePath
                        , targetParentDePath + "->dMaxRVelLow", targetParentDePath + "->dMaxRVelHigh");
                    //Teach Cartesian旋转加速度上下限对应
                    reCalcSimpleParamLowHigh(teachItems, sourceParentDePath, sourceParentDePath + "->dMaxRAcc", targetParentDePath
                        , targetParentDePath + "->dRAccLow", targetParentDePath + "->dRAccHigh");

                    //Playback Joint速度上下限对应
                    sourceParentDePath = "stMotion->stPlayback->stJoint";
                    targetParentDePath = "stMotion->stPlayback->stJointLimit";
                    reCalcArrayParamLowHigh(playbackItems, sourceParentDePath, sourceParentDePath + "->dMaxVel", targetParentDePath
                        , targetParentDePath + "->dMaxVelLow", targetParentDePath + "->dMaxVelHigh");
                    //Playback Joint加速度上下限对应
                    reCalcArrayParamLowHigh(playbackItems, sourceParentDePath, sourceParentDePath + "->dMaxAcc", targetParentDePath
                        , targetParentDePath + "->dMaxAccLow", targetParentDePath + "->dMaxAccHigh");
                    //Playback Cartesian速度上下限对应
                    sourceParentDePath = "stMotion->stPlayback->stCartesian";
                    targetParentDePath = "stMotion->stPlayback->stCartesianLimit";
                    reCalcSimpleParamLowHigh(playbackItems, sourceParentDePath, sourceParentDePath + "->dMaxVel", targetParentDePath
                        , targetParentDePath + "->dMaxVelLow", targetParentDePath + "->dMaxVelHigh");

                    //Playback Cartesian加速度上下限对应
                    reCalcSimpleParamLowHigh(playbackItems, sourceParentDePath, sourceParentDePath + "->dMaxAcc", targetParentDePath
                        , targetParentDePath + "->dAccLow", targetParentDePath + "->dAccHigh");
                    //Playback Cartesian旋转速度上下限对应
                    reCalcSimpleParamLowHigh(playbackItems, sourceParentDePath, sourceParentDePath + "->dMaxRVel", targetParentDePath
                        , targetParentDePath + "->dMaxRVelLow", targetParentDePath + "->dMaxRVelHigh");
                    //Playback Cartesian旋转加速度上下限对应
                    reCalcSimpleParamLowHigh(playbackItems, sourceParentDePath, sourceParentDePath + "->dMaxRAcc", targetParentDePath
                        , targetParentDePath + "->dRAccLow", targetParentDePath + "->dRAccHigh");
                    break;
                }
                else
                {
                    ModifyMotionParam(paramNode.Items);
                }
            }
        }

        /// <summary>
        /// Finds the source parent, target parent and source node in turn, logging and stopping at
        /// the first one missing; the low and high targets are then handled independently. MinValue
        /// and MaxValue are strings parsed with double.TryParse under the current culture, and text
        /// that does not parse, including null, gives 0. Example: MinValue '0.5' and MaxValue 'abc'
        /// set low to 0.5 and high to 0.
        /// </summary>
        private static void reCalcSimpleParamLowHigh(List<RobotParamNode> robotParamNodes, string sourceParentDePath, string sourceDePath
            , string targetParentDePath, string lowDePath, string highDePath)
        {
            // 查找源父节点
            var sourceParentNode = robotParamNodes.FirstOrDefault(p => p.DefinitionPath == sourceParentDePath);
            if (sourceParentNode != null)
            {
                var targetParentNode = robotParamNodes.FirstOrDefault(p => p.DefinitionPath == targetParentDePath);
                if (targetParentNode != null)
                {
                    var sourceNode = sourceParentNode.Items.FirstOrDefault(p => p.DefinitionPath == sourceDePath);
                    if (sourceNode != null)
                    {
                        var changeLowParam = targetParentNode.Items.FirstOrDefault(p => p.DefinitionPath == lowDePath);
                        var changeHighParam = targetParentNode.Items.FirstOrDefault(p => p.DefinitionPath == highDePath);
                        if (changeLowParam != null)
                        {
                            if (double.TryParse(sourceNode.MinValue, out double v1))
                            {
                                changeLowParam.Value = v1;
                            }
                            else
                            {
                                changeLowParam.Value = 0;
                            }
                        }
                        else
                        {
                            Logger.LogError(DTOTools.GTR("参数没有找到:{0}").Replace("{0}", lowDePath ?? ""));
                        }

                        if (changeHighParam != null)
                        {
                            if (double.TryParse(sourceNode.MaxValue, out double v2))
                            {
                                changeHighParam.Value = v2;
                            }
                            else
                            {
                                changeHighParam.Value = 0;
                            }
                        }
                        else
                        {
                            Logger.LogError(DTOTools.GTR("参数没有找到:{0}").Replace("{0}", highDePath ?? ""));
                        }
                    }
                    else
                    {
                        Logger.LogError(DTOTools.GTR("参数没有找到:{0}").Replace("{0}", sourceDePath ?? ""));
                    }
                }
                else
                {
                    Logger.LogError(DTOTools.GTR("参数没有找到:{0}").Replace("{0}", targetParentDePath ?? ""));
                }
            }
            else
            {
                Logger.LogError(DTOTools.GTR("参数没有找到:{0}").Replace("{0}", sourceParentDePath ?? ""));
            }
        }

        /// <summary>
        /// Same lookup chain as reCalcSimpleParamLowHigh, but MinValue and MaxValue hold
        /// comma-separated per-joint values, so the targets receive a List&lt;double&gt;. Blank
        /// entries are skipped, and entries that do not parse become 0: '1, ,x,2' gives [1, 0, 2].
        /// </summary>
        private static void reCalcArrayParamLowHigh(List<RobotParamNode> robotParamNodes, string sourceParentDePath, string sourceDePath
            , string targetParentDePath, string lowDePath, string highDePath)
        {
            // 查找源父节点
            var sourceParentNode = robotParamNodes.FirstOrDefault(p => p.DefinitionPath == sourceParentDePath);
            if (sourceParentNode != null)
            {
                var targetParentNode = robotParamNodes.FirstOrDefault(p => p.DefinitionPath == targetParentDePath);
                if (targetParentNode != null)
                {
                    var sourceNode = sourceParentNode.Items.FirstOrDefault(p => p.DefinitionPath == sourceDePath);
                    if (sourceNode != null)
                    {
                        var changeLowParam = targetParentNode.Items.FirstOrDefault(p => p.DefinitionPath == lowDePath);
                        var changeHighParam = targetParentNode.Items.FirstOrDefault(p => p.DefinitionPath == highDePath);

                        if (changeLowParam != null)
                        {
                            var unPackageMins = sourceNode.MinValue.Split(',');
                            var mins = new List<double>();
                            if (unPackageMins != null)
                            {
                                for (int i = 0; i < unPackageMins.Length; i++)
                                {
                                    if (string.IsNullOrWhiteSpace(unPackageMins[i])) continue;
                                    if (double.TryParse(unPackageMins[i], out double minDouble))
                                    {
                                        mins.Add(minDouble);
                                    }
                                    else
                                    {
                                        mins.Add(0);
                                    }
                                }
                            }
                            changeLowParam.Value = mins;
                        }
                        else
                        {
                            Logger.LogError(DTOTools.GTR("参数没有找到:{0}").Replace("{0}", lowDePath ?? ""));
                        }

                        if (changeHighParam != null)
                        {
                            var unPackageMaxs = sourceNode.MaxValue.Split(',');
                            var maxs = new List<double>();
                            if (unPackageMaxs != null)
                            {
                                for (int i = 0; i < unPackageMaxs.Length; i++)
                                {
                                    if (string.IsNullOrWhiteSpace(unPackageMaxs[i])) continue;
                                    if (double.TryParse(unPackageMaxs[i], out double maxDouble))
                                    {
                                        maxs.Add(maxDouble);
                                    }
                                    else
                                    {
                                        maxs.Add(0);
                                    }
                                }
                            }
                            changeHighParam.Value = maxs;
                        }
                        else
                        {
                            Logger.LogError(DTOTools.GTR("参数没有找到:{0}").Replace("{0}", highDePath ?? ""));
                        }
                    }
                    else
                    {
                        Logger.LogError(DTOTools.GTR("参数没有找到:{0}").Replace("{0}", sourceDePath ?? ""));
                    }
                }
                else
                {
                    Logger.LogError(DTOTools.GTR("参数没有找到:{0}").Replace("{0}", targetParentDePath ?? ""));
                }
            }
            else
            {
                Logger.LogError(DTOTools.GTR("参数没有找到:{0}").Replace("{0}", sourceParentDePath ?? ""));
            }
        }
        #endregion

        #region 增加伺服参数修改约束 交付导入前重新处理伺服参数UI
        /// <summary>
        /// 读取参数文件，将伺服参数转换为打包格式后写回文件
        /// </summary>
        /// <param name="sourceFilePath"></param>
        public static void ServoParamReGeneration(string sourceFilePath)
        {
            // Reads the file with the default JsonHelper reader, repacks the servo node through
            // the one-argument ModifyParamByNamePath and writes the tree back to the same path.
            string jsonData = JsonHelper.ReadDataFromFile(sourceFilePath);
            List<RobotParamNode> robotParamNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);
            ModifyParamByNamePath(robotParamNodes);
            JsonHelper.WriteDataToFile(robotParamNodes, sourceFilePath, Newtonsoft.Json.Formatting.Indented);
        }
        /// <summary>
        /// 将伺服参数节点的值转换为打包格式
        /// </summary>
        /// <param name="paramNodes"></param>
        public static void ModifyParamByNamePath(List<RobotParamNode> paramNodes)
        {
            // Finds every node whose DefinitionPath is exactly stServo->stParam and rewrites its
            // Value as JSON of ServoUIParamForPacakage objects, copying each item field by field.
            // setValue and currentValue are not among the copied fields, and item_total is copied,
            // not recounted. A matching node's own children are not searched, and a null or empty
            // servo list leaves the node unchanged.
            if (paramNodes == null) return;
            foreach (var paramNode in paramNodes)
            {
                if (paramNode.DefinitionPath == "stServo->stParam")
                {
                    var neetToMoveParams = new List<ServoUIParamForPacakage>();
                    var servoUIParams = JsonConvert.DeserializeObject<List<ServoUIParam>>(paramNode.Value.ToString());
                    if (servoUIParams == null || servoUIParams.Count == 0)
                    {
                        continue;
                    }
                    foreach (var servoUIParam in servoUIParams)
                    {
                        var tempParam = new ServoUIParamForPacakage
                        {
                            axis_index = servoUIParam.axis_index,
                            item_total = servoUIParam.item_total
                        };
                        var items = servoUIParam.items.ToList();
                        var iTtems = new List<ServoUIParamForPacakageItem>();
                        foreach(var item in items)
                        {
                            var tempSIm = new ServoUIParamForPacakageItem
                             {
                                 index = item.index,
                                 subindex = item.subindex,
                                 description = item.description,
                                 funcode = item.funcode,
                                 isAllowUserModify = item.isAllowUserModify,
                                 isUpdate = item.isUpdate,
                                 maxValue = item.maxValue,
                                 minUnit = item.minUnit,
                                 minValue = item.minValue,
                                 num = item.num,
                                 restartFlag = item.restartFlag,
                                 targetsize = item.targetsize,
                                 u8DataType = item.u8DataType,
                                 value = item.value,
                             };
                            iTtems.Add(tempSIm);
                        }                      
                        tempParam.items = iTtems.ToArray();
                        neetToMoveParams.Add(tempParam);
                    }
                    paramNode.Value = JsonConvert.SerializeObject(neetToMoveParams);
                }
                else
                {
                    ModifyParamByNamePath(paramNode.Items);
                }
            }
        }
        #endregion

        #endregion
    }
}
