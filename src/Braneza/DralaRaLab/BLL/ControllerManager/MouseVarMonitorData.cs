/*
 * Stores a variable-monitor tree as a flat DataTable. Each row is one node keyed by a Guid ID and
 * linked to its parent through ParentID, with Guid.Empty marking a root. AddVarStr classifies a
 * variable name with RcInterpreter and adds the root row and its children: each array dimension
 * expands into one row per index, up to MaxArrCount, and each structure expands into one row per
 * member, recursively. GetNodeFullName rebuilds the access path from the parent chain, which is
 * the key for requests and replies. The root's Location string stores the variable's scope, task,
 * module and function.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using TelveRia;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class MouseVarMonitorData : DataTable
    {

        /// <summary>
        /// The column names for Name, Value, Info, Type and Location are whatever DTOTools.GTR
        /// returns. The ID, ParentID, Image and Tag columns use fixed names.
        /// </summary>
        public static readonly string Name = DTOTools.GTR("名称");
        public static readonly string Value = DTOTools.GTR("值");
        public static readonly string Info = DTOTools.GTR("说明");
        public static readonly string Type = DTOTools.GTR("类型");
        public static readonly string Location = DTOTools.GTR("位置");

        /// <summary>
        /// This text is stored for values that have not been received yet or came back null.
        /// </summary>
        public static readonly string UndefineValue = DTOTools.GTR("未识别");

        public const string SelfId = "ID";

        public const string ParentId = "ParentID";
        public const string Image = "Image";
        public const string Tag = "Tag";

        /// <summary>
        /// This caps both the number of child rows created for each dimension and the range shown
        /// in mask names. Elements beyond it get no row.
        /// </summary>
        public const int MaxArrCount = 50;

        public const string AttrTaskIdName = "TaskID";
        public const string AttrFileName = "File";
        public const string AttrFunctionName = "Function";
        /// <summary>
        /// This is the key of the scope entry in the Location string, and GetAttrStr searches for
        /// the same text.
        /// </summary>
        public readonly string AttrScopeType = DTOTools.GTR("作用域");

        public MouseVarMonitorData()
        {
            // Rows.Add(object[]) assigns values by position, so the column order here must match
            // the order in MouseVarMonitorNodeInfo.ToObjArr.
            Columns.Add(SelfId, typeof(Guid));
            Columns.Add(ParentId, typeof(Guid));
            Columns.Add(Name, typeof(string));
            Columns.Add(Value, typeof(string));
            Columns.Add(Info, typeof(string));
            Columns.Add(Location, typeof(string));
            Columns.Add(Image, typeof(int));
            Columns.Add(Type, typeof(int));
            Columns.Add(Tag, typeof(object));
            // With the ID column as primary key, Rows.Find can look a node up by its Guid, which
            // every lookup in this class relies on.
            base.PrimaryKey = new DataColumn[] { Columns[SelfId] };
        }


        /// <summary>
        /// Returns the root node's ID. It returns Guid.Empty when the scope type is -1, the
        /// variable is an Enum, or an exception is caught and logged.
        /// </summary>
        public Guid AddVarStr(string cursorVarStr, string fileName = "", int taskId = -1, string funcName = "")
        {
            try
            {
                var varTypeId = RcInterpreter.GetVarType(cursorVarStr);
                int varScopeType = RcInterpreter.GetVarScopeType(cursorVarStr);

                if (varScopeType == -1)
                {
                    Logger.PrintMessage(DTOTools.GTR("名称为{0}的变量名不可用，无法查看变量值").Replace("{0}", cursorVarStr));
                    return Guid.Empty;
                }

                var thisNodeId = Guid.NewGuid();

                MouseVarMonitorNodeInfo nodeInfo = new MouseVarMonitorNodeInfo
                {
                    SelfId = thisNodeId,
                    ParentId = Guid.Empty,
                    Name = cursorVarStr,
                    Type = varTypeId,
                    LocationInfo = GetVarPosAttrsStr(varScopeType, taskId, fileName, funcName)
                };

                if (varTypeId == (int)M_VarType.Variable)
                {
                    nodeInfo.Value = UndefineValue;
                    // A name ending in "]" is an element such as v[2]. The array info of the base
                    // name v is attached as Tag when it has dimensions.
                    if (cursorVarStr.EndsWith("]"))
                    {
                        var mIdx = GetStrWithoutMidBrackets(cursorVarStr);
                        var mInfo = RcInterpreter.GetArrayInfo(mIdx);
                        if (mInfo.RowCount != 0)
                            nodeInfo.Tag = mInfo;
                    }
                    Rows.Add(nodeInfo.ToObjArr());
                }
                else if (varTypeId == (int)M_VarType.Array)
                {
                    var mArrInfo = RcInterpreter.GetArrayInfo(cursorVarStr);
                    // When the array has no dimensions, the new ID is returned without adding any
                    // row.
                    if (mArrInfo.RowCount == 0)
                        return thisNodeId;
                    // For example, name arr with lengths 3 and 4 becomes "arr[0:2][0:3]".
                    nodeInfo.Name = GetNodeMaskName(cursorVarStr, mArrInfo);
                    nodeInfo.Value = "";
                    nodeInfo.Tag = mArrInfo;

                    Rows.Add(nodeInfo.ToObjArr());
                    AddArraySubNode(thisNodeId, cursorVarStr, mArrInfo);
                }
                else if (varTypeId == (int)M_VarType.ArrayDef)
                {
                    // Attributes are removed from the name before the lookup. The stripped name is
                    // used for both the node name and its child rows.
                    var nameNoAttrs = StringHelper.RemoveAllAttrs(cursorVarStr);
                    var mArrInfo = RcInterpreter.GetArrayInfo(nameNoAttrs);
                    if (mArrInfo.RowCount == 0)
                        return thisNodeId;
                    nodeInfo.Name = GetNodeMaskName(nameNoAttrs, mArrInfo);
                    nodeInfo.Value = "";
                    nodeInfo.Tag = mArrInfo;
                    // Array variants are stored with the Array kind so they follow the same
                    // array handling.
                    nodeInfo.Type = (int)M_VarType.Array;//没有考虑多维数组情况
                    Rows.Add(nodeInfo.ToObjArr());
                    AddArraySubNode(thisNodeId, nameNoAttrs, mArrInfo);
                }
                else if (varTypeId == (int)M_VarType.Strucre)
                {
                    // UpdateStructInfo must run before GetStructInfo, which returns a map from
                    // member name to type ID for that structure.
                    RcInterpreter.UpdateStructInfo(cursorVarStr);
                    var subStructInfo = RcInterpreter.GetStructInfo();
                    nodeInfo.Value = "";

                    Rows.Add(nodeInfo.ToObjArr());
                    AddStructSubNode(thisNodeId, cursorVarStr, subStructInfo);
                }
                else if (varTypeId == (int)M_VarType.Enum)
                {
                    Logger.PrintMessage(DTOTools.GTR("名称为{0}的变量名不可用，无法查看变量值").Replace("{0}", cursorVarStr));
                    return Guid.Empty;
                }

                return thisNodeId;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return Guid.Empty;
            }

        }

        /// <summary>
        /// 获取变量位置属性信息  
        /// </summary>
        /// <param name="scopeType"></param>
        /// <param name="taskId"></param>
        /// <param name="moduelName"></param>
        /// <param name="functionName"></param>
        /// <returns></returns>
        private string GetVarPosAttrsStr(int scopeType, int taskId, string moduelName, string functionName)
        {
            //-----------
            //全局变量
            //----------
            //作用域=0

            //---------------
            //基础作用域变量
            //---------------
            //作用域=1;Task=0;模块=Teach2;

            //-----------
            //普通变量
            //-----------
            //作用域=2;Task=0;模块=Teach2;函数=MAIN

            var retVal = "";
            try
            {
                // For example, scope 1, task 0 and module M give "<scope caption>=<scope
                // name>;TaskID=0;File=M". Scope 2 also appends "Function=F;", ending with a
                // semicolon. Scope 0 gives only the scope entry, and any other value gives "". If
                // the scope is missing from VarScopeTypeDict, the exception is swallowed and
                // whatever was built so far is returned.
                switch (scopeType)
                {
                    case 0:
                        retVal += $"{AttrScopeType}={RcInterpreter.VarScopeTypeDict[scopeType]}";
                        break;
                    case 1:
                        retVal += $"{AttrScopeType}={RcInterpreter.VarScopeTypeDict[scopeType]};";
                        retVal += $"{AttrTaskIdName}={taskId};";
                        retVal += $"{AttrFileName}={moduelName}";
                        break;
                    case 2:
                        retVal += $"{AttrScopeType}={RcInterpreter.VarScopeTypeDict[scopeType]};";
                        retVal += $"{AttrTaskIdName}={taskId};";
                        retVal += $"{AttrFileName}={moduelName};";
                        retVal += $"{AttrFunctionName}={functionName};";
                        break;
                    default:
                        break;

                }
            }
            catch (Exception) { }


            return retVal;
        }


        /// <summary>
        /// Returns the text before the first "[", so "v[2][3]" gives "v". Null, blank and
        /// bracket-free strings are returned unchanged.
        /// </summary>
        public static string GetStrWithoutMidBrackets(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
                return str;
            var raw = str;
            if (raw.Contains("[") == false)
                return raw;
            int idx = raw.IndexOf('[');
            return raw.Substring(0, idx);
        }


        /// <summary>
        /// 用mask野蛮取巧定义数组类型的"名称"，可以节省^_^
        /// 如mask定义为：myVar[0:5][0:8]
        /// </summary>
        /// <param name="name">自身名称i</param>
        /// <param name="arrayInfo">长度信息</param>
        private string GetNodeMaskName(string name, M_ArrayInfo arrayInfo)
        {
            string retStr = name;
            int[] retIdxs = new int[3];
            // Only the first three dimension lengths are read. A length of zero or less adds no
            // range, and a length of 80 is capped to 50, giving "[0:49]".
            for (int i = 0; i < retIdxs.Length; i++)
            {
                retIdxs[i] = arrayInfo.LenInfos[i];

                if (retIdxs[i] > MaxArrCount)
                    retIdxs[i] = MaxArrCount;

                if (retIdxs[i] > 0)
                    retStr += $"[{0}:{retIdxs[i] - 1}]";
            }
            return retStr;
        }

        /// <summary>
        /// 添加子数组结点
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="parentName"></param>
        /// <param name="subArrayInfos"></param>
        private void AddArraySubNode(Guid parentId, string parentName, M_ArrayInfo subArrayInfos)
        {
            // The child info drops the first dimension: lengths 3, 4 with RowCount 2 give children
            // RowCount 1 with lengths shifted left to 4.
            var subInfo = new M_ArrayInfo();
            subInfo.RowCount = subArrayInfos.RowCount - 1;
            if (subInfo.RowCount > 0)
            {
                for (int j = 1; j < subArrayInfos.LenInfos.Length; j++)
                {
                    subInfo.LenInfos[j - 1] = subArrayInfos.LenInfos[j];
                }
            }

            IDictionary<string, int> subStructInfo = new Dictionary<string, int>();
            // Only the first dimension's length, capped at MaxArrCount, decides how many child
            // rows are created at this level.
            int subLen = subArrayInfos.LenInfos[0];
            if (subLen > MaxArrCount)
                subLen = MaxArrCount;

            // The element type is read once, from index [0], and applied to every sibling.
            int firInnerElementTypeId = 0;
            if (subLen > 0)
                firInnerElementTypeId = RcInterpreter.GetVarType(parentName + "[0]");

            for (int i = 0; i < subLen; i++)
            {
                string eleName = $"[{i}]";

                // curName is the full path, such as "a[1]", used for interpreter lookups. The row
                // itself stores only "[1]".
                string curName = $"{parentName}[{i}]" ;
                var thisNodeId = Guid.NewGuid();
                MouseVarMonitorNodeInfo nodeInfo = new MouseVarMonitorNodeInfo
                {
                    SelfId = thisNodeId,
                    ParentId = parentId,
                    Name = eleName,
                    Type = firInnerElementTypeId,
                    Value = ""
                };

                // At the last dimension, a Variable element becomes a value row and a structure
                // element gets member rows. The member map is fetched once, from the first
                // element, and reused for all siblings. Other element types add no row.
                if (subInfo.RowCount == 0)
                {
                    if (firInnerElementTypeId == (int)M_VarType.Variable)
                    {
                        nodeInfo.Value = UndefineValue;
                        Rows.Add(nodeInfo.ToObjArr());
                    }
                    else if (firInnerElementTypeId == (int)M_VarType.Strucre)
                    {
                        nodeInfo.Value = "";
                        Rows.Add(nodeInfo.ToObjArr());
                        if (subStructInfo.Count == 0)
                        {
                            RcInterpreter.UpdateStructInfo(curName);
                            subStructInfo = RcInterpreter.GetStructInfo();
                        }

                        AddStructSubNode(thisNodeId, curName, subStructInfo);
                    }
                }
                else
                {
                    nodeInfo.Value = "";
                    // Every sibling row gets the same subInfo object as its Tag. Recursion then
                    // expands the remaining dimensions.
                    nodeInfo.Tag = subInfo;
                    Rows.Add(nodeInfo.ToObjArr());
                    AddArraySubNode(thisNodeId, curName, subInfo);
                }
            }
        }

        //添加结构体结点
        private void AddStructSubNode(Guid parentId, string parentName, IDictionary<string, int> structInfo)
        {
            foreach (var item in structInfo)
            {
                string eleName = item.Key;
                // The full path, such as "s.member", is used for interpreter lookups. The row
                // stores only the member name.
                string curName = $"{parentName}.{eleName}";
                var thisNodeId = Guid.NewGuid();
                MouseVarMonitorNodeInfo nodeInfo = new MouseVarMonitorNodeInfo
                {
                    SelfId = thisNodeId,
                    ParentId = parentId,
                    Type = item.Value,//弃用vartype，简化
                    Name = eleName,
                    Value = ""
                };

                if (item.Value == (int)M_VarType.Variable)
                {
                    nodeInfo.Value = UndefineValue;
                    Rows.Add(nodeInfo.ToObjArr());
                }
                else if (item.Value == (int)M_VarType.Array)
                {
                    var mArrInfo = RcInterpreter.GetArrayInfo(curName);
                    if (mArrInfo.RowCount == 0)
                    {
                        // An array member with no dimensions is left out, with no row.
                        continue;
                    }
                    nodeInfo.Name = GetNodeMaskName(eleName, mArrInfo);
                    nodeInfo.Value = "";
                    nodeInfo.Tag = mArrInfo;

                    Rows.Add(nodeInfo.ToObjArr());
                    AddArraySubNode(thisNodeId, curName, mArrInfo);
                }
                else if (item.Value == (int)M_VarType.Strucre)
                {
                    nodeInfo.Value = "";
                    Rows.Add(nodeInfo.ToObjArr());
                    // A nested structure is queried by its full path before its members are added
                    // recursively.
                    RcInterpreter.UpdateStructInfo(curName);
                    var subStructInfo = RcInterpreter.GetStructInfo();
                    AddStructSubNode(thisNodeId, curName, subStructInfo);
                }
            }
        }

        /// <summary>
        /// 判断结点是否为值结点，只有值结点才需要发送监控
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public bool IsValueNode(Guid nodeId)
        {
            try
            {
                // An empty table, an unknown ID, or any exception returns false.
                if (Rows.Count == 0)
                    return false;
                var dr = Rows.Find(nodeId);
                if (dr == null)
                    return false;
                return (int)dr[Type] == (int)M_VarType.Variable;
            }
            catch (Exception)
            {

            }
            return false;
        }


        /// <summary>
        /// 获取全限定名
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public string GetNodeFullName(Guid nodeId)
        {
            try
            {
                // The name is built by walking up to the root. For example, leaf "x" with parent
                // "[1]" and grandparent "a[0:2]" gives "[1].x" and then "a[1].x". A "." is
                // inserted unless the part built so far starts with "[".
                string subName = GetNodeName(nodeId);
                Guid parentId = GetParentNode(nodeId);
                if (parentId == Guid.Empty)
                    return subName;
                Guid nextId = parentId;
                string retName = subName;

                do
                {
                    string curName;
                    curName = GetNodeName(nextId);
                    if (retName.StartsWith("["))
                        retName = curName + retName;
                    else
                        retName = curName + "." + retName;

                    var tagId = GetParentNode(nextId);
                    nextId = tagId;
                } while (nextId != Guid.Empty);

                return retName;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // Returns null when a lookup along the chain throws, for example for an unknown
                // ID.
                return null;
            }
        }


        public bool IsNodeValueDiff(Guid nodeId, object value)
        {
            // Values are compared as text, and null counts as UndefineValue. The node must exist,
            // because Find returns null for an unknown ID.
            string strVal = MouseVarMonitorData.UndefineValue;
            if (value != null)
                strVal = $"{value}";
            var oldVal = Rows.Find(nodeId)[Value] as string;
            return strVal != oldVal;
        }

        public void SetNodeValue(Guid nodeId, object value)
        {
            // The value is stored as text through string interpolation. Null becomes
            // UndefineValue.
            string strVal = MouseVarMonitorData.UndefineValue;
            if (value != null)
                strVal = $"{value}";
            Rows.Find(nodeId)[Value] = strVal;
        }
        public string GetNodeName(Guid nodeId)
        {
            var dr = Rows.Find(nodeId);
            var oriName = (string)dr[Name];
            //有些结点定义了掩膜名称，需要处理这些掩膜
            string retName = oriName;
            // Every bracket group containing ":" is removed, so "a[0:2][0:3]" becomes "a" while an
            // element name such as "[1]" is unchanged. This requires each ":" to sit inside
            // brackets.
            while (retName.Contains(":"))
            {
                int mskPos = retName.IndexOf(':');
                int bgnPos = retName.LastIndexOf('[', mskPos);
                int endPos = retName.IndexOf(']', mskPos);
                retName = retName.Remove(bgnPos, endPos - bgnPos + 1);
            }
            return retName.Trim();
        }


        public Guid GetParentNode(Guid nodeId)
        {
            var dr = Rows.Find(nodeId);
            // Roots return Guid.Empty. An unknown ID throws, because Find returns null.
            return (Guid)dr[ParentId];
        }


        /// <summary>
        /// 示教有时候需要添加相应任务或函数的变量监控，需要用到此函数
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public MonitorVarTaskItem GetNodeInfoItem(Guid nodeId)
        {
            //取得全名
            var fullName = GetNodeFullName(nodeId);

            //根据根结点的附加信息取得任务ID和函数名
            var locInfo = GetRootNodePositionInfo(nodeId);
            // Without a location string on the root, no request item can be built, so null is
            // returned.
            if (string.IsNullOrWhiteSpace(locInfo))
                return null;
            int scope = 0;
            int taskId = 0;
            string fileName = "";
            string fucName = "";
            // The scope name is mapped back to its number through VarScopeTypeInvDict. An unknown
            // or missing name leaves scope 0.
            var scopeTypeStr = GetAttrStr(locInfo, AttrScopeType);
            if (!string.IsNullOrWhiteSpace(scopeTypeStr))
            {
                if (RcInterpreter.VarScopeTypeInvDict.ContainsKey(scopeTypeStr))
                    scope = RcInterpreter.VarScopeTypeInvDict[scopeTypeStr];
            }
            var taskIdStr = GetAttrStr(locInfo, AttrTaskIdName);
            if (!string.IsNullOrWhiteSpace(taskIdStr))
                taskId = Convert.ToInt32(taskIdStr);
            fileName = GetAttrStr(locInfo, AttrFileName);
            fucName = GetAttrStr(locInfo, AttrFunctionName);
            //定义项
            MonitorVarTaskItem item = new MonitorVarTaskItem
            {
                VarType = scope,
                TaskId = taskId,
                ModuleName = fileName,
                FunctionName = fucName,
                VarCount = 1,
                Vars = new Dictionary<string, object>
                {
                   { fullName,null}
                }
            };

            return item;
        }


        public string GetRootNodePositionInfo(Guid nodeId)
        {
            var rootId = GetRootNode(nodeId);
            var dr = Rows.Find(rootId);
            if (dr == null)
                return null;
            return dr[Location] as string;
        }

        /// <summary>
        /// Splits on ";" and returns the text after "name=" from the first term that starts with
        /// it. For example, "TaskID=3" gives "3". Returns "" when no term matches.
        /// </summary>
        public string GetAttrStr(string attrsInfo, string attrName)
        {
            var terms = attrsInfo.Split(';');
            foreach (var item in terms)
            {
                if (item.StartsWith(attrName + "="))
                    return item.Replace(attrName + "=", "");
            }
            return "";
        }


        /// <summary>
        /// Follows ParentID links until one is Guid.Empty and returns the last node reached. The
        /// starting node must exist in the table.
        /// </summary>
        private Guid GetRootNode(Guid nodeId)
        {
            var curNode = nodeId;
            var parentNode = GetParentNode(nodeId);

            while (parentNode != Guid.Empty)
            {
                curNode = parentNode;
                parentNode = GetParentNode(curNode);
            }
            return curNode;
        }


        /// <summary>
        /// 对应的变量监控树上的一个数据结点（数据行）的数据结构描述
        /// 用于方便添加数据行
        /// </summary>
        internal class MouseVarMonitorNodeInfo
        {
            private int _type;

            public Guid SelfId { get; set; }

            public Guid ParentId { get; set; }

            public string Name { get; set; }

            public string Value { get; set; }

            public string Info { get; set; }

            public string LocationInfo { get; set; }
            public int Image { get; set; }

            /// <summary>
            /// Setting Type also sets Info to its caption from RcInterpreter.VarTypeDict, so every
            /// type ID used must be a key there.
            /// </summary>
            public int Type
            {
                get
                {
                    return _type;
                }
                set
                {
                    _type = value;
                    Info =RcInterpreter.VarTypeDict[Type];
                }
            }

            public M_ArrayInfo Tag { get; set; }
            public MouseVarMonitorNodeInfo()
            { }

            /// <summary>
            /// Info is not read from the row; it is derived again through the Type setter.
            /// </summary>
            public MouseVarMonitorNodeInfo(DataRow dr)
            {
                SelfId = (Guid)dr[MouseVarMonitorData.SelfId];
                ParentId = (Guid)dr[MouseVarMonitorData.ParentId];
                Name = dr[MouseVarMonitorData.Name] as string;
                Value = dr[MouseVarMonitorData.Value] as string;
                LocationInfo = dr[MouseVarMonitorData.Location] as string;
                Image = (int)dr[MouseVarMonitorData.Image];
                Type = (int)dr[MouseVarMonitorData.Type];
                Tag = dr[MouseVarMonitorData.Tag] as M_ArrayInfo;
            }

            /// <summary>
            /// The order here must match the column order added in the MouseVarMonitorData
            /// constructor.
            /// </summary>
            public object[] ToObjArr()
            {
                var objList = new List<object>()
                {
                    SelfId,
                    ParentId,
                    Name,
                    Value,
                    Info,
                    LocationInfo,
                    Image,
                    Type,
                    Tag
                };
                return objList.ToArray();
            }

            /// <summary>
            /// Info is filled again through the Type setter. Tag goes through M_ArrayInfo.Copy
            /// instead of being assigned directly.
            /// </summary>
            public MouseVarMonitorNodeInfo Copy()
            {
                var newNode = new MouseVarMonitorNodeInfo()
                {
                    SelfId = SelfId,
                    ParentId = ParentId,
                    Name = Name,
                    Value = Value,
                    LocationInfo = LocationInfo,
                    Image = Image,
                    Type = Type
                };
                if (Tag != null)
                    newNode.Tag = Tag.Copy();
                return newNode;
            }
        }
    }
}
