/*
 * Holds the watched-variable list as a flat DataTable that forms a tree: each row has its own Guid
 * key plus the Guid of its parent row, and top-level rows use Guid.Empty as parent. AddVarStr and
 * AddArrayWithIndexRange add a top-level row, ask RcInterpreter for the variable's type, array
 * dimensions and struct members, and expand arrays and structs into child rows through the
 * mutually recursive AddArraySubNode and AddStructSubNode. Array nodes show index ranges such as
 * "[0:9]" in their names, and GetNodeName strips these so GetNodeFullName can rebuild an
 * interpreter path. SetArrayIndexRange deletes and rebuilds a subtree for a new range, and
 * SetNodeValue writes display text into the Value cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using TelveRia;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 监控全局变量的数据表格
    /// </summary>
    public class MonitorGlobalVarData : DataTable
    {
        public const string SelfId = @"ID";

        /// <summary>
        /// This exact spelling is both the column name and the text used in the Select filters
        /// below.
        /// </summary>
        public const string ParentId = @"PrarentID";

        public const string Image = @"Image";

        public const string Tag = @"Tag";

        /// <summary>
        /// Text shown in the Value column of a scalar that has not been read yet, and for a null
        /// value.
        /// </summary>
        public readonly string UndefineValue = DTOTools.GTR("未识别");

        /// <summary>
        /// Upper limit on child rows per array dimension and on the width of a user-chosen index
        /// range.
        /// </summary>
        public const int MaxArrCount = 50;

        /// <summary>
        /// 名称
        /// </summary>
        public static readonly string Name = DTOTools.GTR("名称");
        /// <summary>
        /// 值
        /// </summary>
        public static readonly string Value = DTOTools.GTR("值");
        /// <summary>
        /// 说明
        /// </summary>
        public static readonly string Info = DTOTools.GTR("说明");
        /// <summary>
        /// 类型
        /// </summary>
        public static readonly string Type = DTOTools.GTR("类型");

        /// <summary>
        /// Columns are added in the same order that MonitorGlobalVarNodeInfo.ToObjArr fills its
        /// array, because Rows.Add(object[]) assigns values by position.
        /// </summary>
        public MonitorGlobalVarData()
        {
            Columns.Add(SelfId, typeof(Guid));
            Columns.Add(ParentId, typeof(Guid));
            Columns.Add(Name, typeof(string));
            Columns.Add(Value, typeof(string));
            Columns.Add(Info, typeof(string));
            Columns.Add(Image, typeof(int));
            Columns.Add(Type, typeof(int));
            Columns.Add(Tag, typeof(object));

            // The primary key on SelfId is what lets Rows.Find look up nodes by Guid throughout
            // this class.
            this.PrimaryKey = new DataColumn[] { Columns[SelfId] };
        }

        /// <summary>
        /// 添加一个新的变量 并返回ID
        /// </summary>
        /// <param name="cursorVarStr"></param>
        /// <returns></returns>
        public Guid AddVarStr(string cursorVarStr)
        {
            int varType = RcInterpreter.GetVarType(cursorVarStr);

            int varScope = RcInterpreter.GetVarScopeType(cursorVarStr);
            // Any nonzero scope is refused and logged, returning Guid.Empty without adding a row.
            if (varScope != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("名称为{0}的变量名不可用，无法添加到监控列表").Replace(@"{0}", cursorVarStr));
                return Guid.Empty;
            }

            var selfId = Guid.NewGuid();
            var nodeInfo = new MonitorGlobalVarNodeInfo { SelfId = selfId, ParentId = Guid.Empty, Name = cursorVarStr, Type = varType, Value = "" };

            // Scalars start with the UndefineValue text until a value is written.
            if (varType == (int)M_VarType.Variable)
            {
                nodeInfo.Value = UndefineValue;
                // For an element such as "arr[3]", the name before the first bracket is looked up,
                // and if that array has dimensions its info is kept in Tag.
                if (cursorVarStr.EndsWith("]"))
                {
                    string attributeName = GetStrWithoutMidBrackets(cursorVarStr);
                    var arrayInfo = RcInterpreter.GetArrayInfo(attributeName);
                    if (arrayInfo.RowCount != 0)
                        nodeInfo.Tag = arrayInfo; // 当数组属性为visible类型的
                }

                Rows.Add(nodeInfo.ToObjArr());
            }
            else if (varType == (int)M_VarType.Array)
            {
                var arrayInfo = RcInterpreter.GetArrayInfo(cursorVarStr);
                if (arrayInfo.RowCount == 0) // 如果返回的数组信息是空的，就不添加到列表
                    return Guid.Empty;

                // Example: "arr" with lengths [10,0,0] is shown as "arr[0:9]".
                nodeInfo.Name = GetNodeMaskName(cursorVarStr, arrayInfo);
                nodeInfo.Value = "";
                nodeInfo.Tag = arrayInfo;
                Rows.Add(nodeInfo.ToObjArr());

                AddArraySubNode(selfId, cursorVarStr, arrayInfo);
            }
            else if (varType == (int)M_VarType.Strucre)
            {
                // GetStructInfo takes no argument, so this update call must come first to select
                // the struct it describes.
                RcInterpreter.UpdateStructInfo(cursorVarStr);
                IDictionary<string, int> structInfo = RcInterpreter.GetStructInfo();

                nodeInfo.Value = "";
                Rows.Add(nodeInfo.ToObjArr());

                AddStructSubNode(selfId, cursorVarStr, structInfo);
            }
            else if (varType == 4)
            {
                Logger.PrintMessage(DTOTools.GTR("名称为{0}的变量名不可用，无法添加到监控列表").Replace(@"{0}", cursorVarStr));
                return Guid.Empty;
            }

            // A type not handled by any branch above adds no row, yet the new id is still
            // returned.
            return selfId;
        }

        /// <summary>
        /// 添加结构下的子节点
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="parentName"></param>
        /// <param name="structInfo"></param>
        private void AddStructSubNode(Guid parentId, string parentName, IDictionary<string, int> structInfo)
        {
            // Each entry maps a member name to its type id. Child rows show the short name, while
            // interpreter lookups use the dotted path such as "s.pos"; members of any other type
            // get no row.
            foreach (var member in structInfo)// keyname  keytype
            {
                string memberFullName = parentName + @"." + member.Key;
                string memberName = member.Key;
                var subSelfId = Guid.NewGuid();
                var subInfo = new MonitorGlobalVarNodeInfo { SelfId = subSelfId, ParentId = parentId, Type = member.Value, Name = memberName, Value = "" };
                if (member.Value == (int)M_VarType.Variable)
                {
                    subInfo.Value = UndefineValue;
                    Rows.Add(subInfo.ToObjArr());
                }
                else if (member.Value == (int)M_VarType.Array)
                {
                    var subArrayInfos = RcInterpreter.GetArrayInfo(memberFullName);
                    if (subArrayInfos.RowCount == 0) // 当数组为空 新工程添加第一个变量时 会出现 这种情况
                    {
                        continue;
                    }

                    subInfo.Name = GetNodeMaskName(memberName, subArrayInfos);
                    subInfo.Value = "";
                    subInfo.Tag = subArrayInfos;
                    Rows.Add(subInfo.ToObjArr());

                    AddArraySubNode(subSelfId, memberFullName, subArrayInfos);
                }
                else if (member.Value == (int)M_VarType.Strucre)
                {
                    subInfo.Value = "";
                    Rows.Add(subInfo.ToObjArr());

                    // A nested struct re-selects the interpreter's current struct with its own
                    // dotted path before recursing.
                    RcInterpreter.UpdateStructInfo(memberFullName);
                    IDictionary<string, int> subStructInfos = RcInterpreter.GetStructInfo();
                    AddStructSubNode(subSelfId, memberFullName, subStructInfos);
                }
            }
        }

        /// <summary>
        /// 添加数组下的子节点
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="parentName"></param>
        /// <param name="subArrayInfos"></param>
        private void AddArraySubNode(Guid parentId, string parentName, M_ArrayInfo subArrayInfos)
        {
            // Builds the array info one level down, with one fewer dimension and the lengths
            // shifted left. Example: RowCount 2 with LenInfos [3,4,0] gives RowCount 1 with
            // LenInfos starting [4,0].
            var newSubInfos = new M_ArrayInfo();
            newSubInfos.RowCount = subArrayInfos.RowCount - 1;
            if (newSubInfos.RowCount > 0)
            {
                for (int i = 1; i < subArrayInfos.LenInfos.Length; i++)
                    newSubInfos.LenInfos[i - 1] = subArrayInfos.LenInfos[i];
            }

            IDictionary<string, int> structInfo = new Dictionary<string, int>();

            // The first dimension's length decides how many child rows this level gets, capped at
            // MaxArrCount.
            int repeatTimes = subArrayInfos.LenInfos[0];
            if (repeatTimes > MaxArrCount)// 节点下最多添加MaxArrCount个子节点 如果数组过大 任然只添加MaxArrCount个
                repeatTimes = MaxArrCount;

            // Stays 0 when the first dimension is empty, and then the loop below adds nothing.
            int baseVarType = 0;// 基础元素类型
            if (repeatTimes > 0)
                baseVarType = RcInterpreter.GetVarType(parentName + @"[0]"); // 得到该数组基础单元的类型 bool类型 int类型 struct类型等等。。。

            for (int i = 0; i < repeatTimes; i++)
            {
                string nodeMaskName = string.Format("[{0}]", i);
                var nodeFullName = parentName + nodeMaskName;

                var subSelfId = Guid.NewGuid();
                var subInfo = new MonitorGlobalVarNodeInfo { SelfId = subSelfId, ParentId = parentId, Name = nodeMaskName, Type = baseVarType, Value = "" };
                // Leaf elements are created only at the last dimension; otherwise each child is an
                // intermediate node that carries the shifted array info and recurses.
                if (newSubInfos.RowCount == 0)
                {
                    if (baseVarType == (int)M_VarType.Variable)//基础元素类型
                    {
                        subInfo.Value = UndefineValue;
                        Rows.Add(subInfo.ToObjArr());
                    }
                    else if (baseVarType == (int)M_VarType.Strucre)
                    {
                        subInfo.Value = "";
                        Rows.Add(subInfo.ToObjArr());

                        // Member info is fetched for the first struct element and reused for the
                        // rest, because all elements share one type.
                        if (structInfo.Count == 0)
                        {
                            RcInterpreter.UpdateStructInfo(nodeFullName);
                            structInfo = RcInterpreter.GetStructInfo();
                        }

                        AddStructSubNode(subSelfId, nodeFullName, structInfo);
                    }
                }
                else
                {
                    subInfo.Value = "";
                    // Every intermediate child at this level shares the same newSubInfos instance
                    // as its Tag.
                    subInfo.Tag = newSubInfos;
                    Rows.Add(subInfo.ToObjArr());

                    AddArraySubNode(subSelfId, nodeFullName, newSubInfos);
                }
            }
        }

        /// <summary>
        /// 获得节点的遮罩名称 只会修改上限索引 不会修改下限索引  
        /// </summary>
        /// <param name="name"></param>
        /// <param name="arrayInfo"></param>
        /// <returns></returns>
        private string GetNodeMaskName(string name, M_ArrayInfo arrayInfo)
        {
            string maskName = name;
            // Only the first three dimensions are used, and each upper bound is clamped to
            // MaxArrCount - 1 while the lower bound stays 0. Example: "m" with LenInfos [100,3,0]
            // becomes "m[0:49][0:2]".
            int[] lenInfos = new int[3];

            for (int i = 0; i < lenInfos.Length; i++)
            {
                lenInfos[i] = arrayInfo.LenInfos[i];
                if (lenInfos[i] > MaxArrCount)
                    lenInfos[i] = MaxArrCount;
                if (lenInfos[i] > 0)//如果为0  则不显示第i维索引
                    maskName += string.Format(@"[{0}:{1}]", 0, lenInfos[i] - 1);
            }
            return maskName;
        }


        #region 用户添加的数组节点和结构节点 需要设置索引区间遮罩 或 添加或删除节点

        /// <summary>
        /// Follows ParentId links upward until it reaches a row whose parent is Guid.Empty; a
        /// top-level id returns itself.
        /// </summary>
        public Guid GetRootNode(Guid nodeId)
        {
            var cursorId = nodeId;
            Guid parentId = GetParentNode(nodeId);
            while (parentId != Guid.Empty)
            {
                cursorId = parentId;
                parentId = GetParentNode(cursorId);
            }
            return cursorId;
        }

        public List<string> GetRootNodeNames()
        {
            // Top-level rows are found by matching the parent column against the text form of
            // Guid.Empty; rows with blank names are skipped.
            string filter = string.Format(@"{0} = '{1}'", ParentId, Guid.Empty);
            DataRow[] rows = this.Select(filter);
            List<string> rootVarNames = new List<string>();
            foreach (DataRow dr in rows)
            {
                string nodeName = dr[Name] as string;
                if (string.IsNullOrWhiteSpace(nodeName))
                {
                    continue;
                }
                rootVarNames.Add(nodeName);
            }
            return rootVarNames;
        }

        /// <summary>
        /// Returns the text before the first '[', so "arr[2][3]" gives "arr"; null, blank or
        /// bracket-free input comes back unchanged.
        /// </summary>
        public static string GetStrWithoutMidBrackets(string str)
        {
            if (string.IsNullOrWhiteSpace(str)) // 如果是空串直接返回
                return str; 

            string res = str;
            if (!res.Contains("[")) // 如果不包含有中括号 则返回未修改过的字符串
                return res;
            
            int index = res.IndexOf('[');
            var strWithoutMidBrackets = res.Substring(0, index);
            return strWithoutMidBrackets;
        }


        /// <summary>
        /// 对比nodeId的值是否和value相同
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool IsNodeValueDiff(Guid nodeId, object value)
        {
            // A null value is compared as UndefineValue, the same text SetNodeValue stores for
            // null, so both sides are compared in one text form.
            string v = UndefineValue;
            if (value != null)
                v = string.Format("{0}", value);

            string old = (Rows.Find(nodeId))[Value] as string;

            if (v != old)
                return true;
            return false;
        }

        /// <summary>
        /// 设置nodeId的值
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="value"></param>
        public void SetNodeValue(Guid nodeId, object value)
        {
            // The value is stored as its string.Format text.
            string v = UndefineValue;
            if (value != null)
                v = string.Format("{0}", value);

            (Rows.Find(nodeId))[Value] = v;
        }

        /// <summary>
        /// 检查对话框的输入
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="maskName"></param>
        public void CheckRangeMaskNameEditorInput(Guid nodeId, string maskName)
        {
            // Only nodes whose Tag holds array info can take a range. Every validation failure is
            // reported by throwing an Exception with translated text, so callers must catch it.
            DataRow node = Rows.Find(nodeId);
            var arrayInfo = node[Tag] as M_ArrayInfo;

            if (arrayInfo == null)
                throw new Exception(DTOTools.GTR("未查找到数组信息"));

            string regStr = maskName;
            // The format check only requires a colon, an opening bracket and a closing bracket at
            // the end.
            if (string.IsNullOrWhiteSpace(regStr) || !(regStr.Contains(@":") && regStr.Contains(@"[") && regStr.EndsWith(@"]")))
            {
                throw new Exception(DTOTools.GTR("输入的字符格式有误, 请输入如[0:9]的形式"));
            }
            
            List<int[]> indexs = GetRangInfoFromMaskName(regStr);
            // Range groups are matched to dimensions in order, so the n-th group is checked
            // against the n-th length.
            int dim = 0;
            foreach (var rangeInfo in indexs)
            {
                // Example: for a dimension of length 10, "[0:9]" passes and "[0:10]" throws,
                // naming 9 as the largest index.
                if (rangeInfo[0] >= arrayInfo.LenInfos[dim] || rangeInfo[1] >= arrayInfo.LenInfos[dim])
                {
                    throw new Exception(string.Format(DTOTools.GTR("输入的数组索引范围超限, 该数组第{0}维最大索引值为{1}"), dim, arrayInfo.LenInfos[dim] - 1));
                }
                // A span wider than MaxArrCount elements is rejected; for example, "[0:50]" holds
                // 51 elements and throws.
                if (Math.Abs(rangeInfo[0] - rangeInfo[1]) > (MaxArrCount - 1))
                {
                    throw new Exception(string.Format(DTOTools.GTR("输入的数组索引范围超限, 该数组第{0}维最多显示{1}个元素"), dim, MaxArrCount));
                }
                dim++;
            }
        }

        /// <summary>
        /// 从遮罩名称中获取范围区间信息
        /// </summary>
        /// <param name="maskName"></param>
        /// <returns></returns>
        List<int[]> GetRangInfoFromMaskName(string maskName)
        {
            // Scans bracket groups from left to right while any colon remains, skipping groups
            // without a colon and ignoring text outside brackets. Each range is stored as {low,
            // high}, with the bounds swapped when needed. Example: "a[2][5:1][0:3]" yields {1,5}
            // and {0,3}.
            string regStr = maskName;
            var indexs = new List<int[]>();
            while (regStr.Contains(@":"))
            {
                var leftIndex = regStr.IndexOf(@"[");
                var rightIndex = regStr.IndexOf(@"]");

                var rangeStr = regStr.Substring(leftIndex + 1, rightIndex - leftIndex - 1);
                var indexOfColon = rangeStr.IndexOf(@":");
                if (indexOfColon < 0)
                {
                    regStr = regStr.Substring(rightIndex + 1);
                    continue;
                }

                string lowerStr = rangeStr.Substring(0, indexOfColon);
                string upperStr = rangeStr.Substring(indexOfColon + 1, rangeStr.Length - indexOfColon - 1);
                // Bounds that are not numbers make Convert.ToInt32 throw.
                int lower = Convert.ToInt32(lowerStr);
                int upper = Convert.ToInt32(upperStr);
                if (lower <= upper)
                {
                    int[] rangeInfo = {lower, upper};
                    indexs.Add(rangeInfo);
                }
                else
                {
                    int[] rangeInfo = {upper, lower};
                    indexs.Add(rangeInfo);
                }

                regStr = regStr.Substring(rightIndex + 1);
            }
            return indexs;
        }

        /// <summary>
        /// 当node是根结点的直接子节点时才可删除
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public bool IsCanDelete(Guid nodeId)
        {
            // Only top-level rows count as deletable.
            DataRow node = Rows.Find(nodeId);
            return ((Guid)node[ParentId]) == Guid.Empty;
        }

        /// <summary>
        /// 节点可修改值或可双击查看详细信息
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public bool IsValueNode(Guid nodeId)
        {
            // For a missing node Rows.Find returns null, and the exception that follows is caught
            // here and reported as false.
            try
            {
                if (Rows.Count == 0)
                    return false;

                DataRow node = Rows.Find(nodeId);
                return ((int)node[Type]) == (int)M_VarType.Variable;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private string GetNodeName(Guid nodeId)
        {
            DataRow node = Rows.Find(nodeId);
            string nodeName = (string)node[Name];

            // Removes each "[a:b]" group around every colon and keeps plain indexes. For example,
            // "arr[0:9]" gives "arr", while "[3]" stays "[3]".
            string regStr = nodeName;
            while (regStr.Contains(@":"))
            {
                int indexOfColon = regStr.IndexOf(@":");
                int leftIndex = regStr.LastIndexOf(@"[", indexOfColon);
                int rightIndex = regStr.IndexOf(@"]", indexOfColon);
                regStr = regStr.Remove(leftIndex, rightIndex - leftIndex + 1);
            }
            return regStr.Trim(); // 去除左右的所有空格
        }

        public Guid GetParentNode(Guid nodeId)
        {
            DataRow node = Rows.Find(nodeId);
            return (Guid)node[ParentId];
        }

        private List<Guid> GetChildNodes(Guid nodeId)
        {
            DataRow node = Rows.Find(nodeId);

            // Direct children are the rows whose parent column equals this row's key.
            string filter = string.Format(@"{0} = '{1}'", ParentId, (Guid)node[SelfId]);
            DataRow[] subNodes = this.Select(filter);
            return subNodes.Select(subRow => (Guid)subRow[SelfId]).ToList();
        }

        private List<Guid> GetAllSubNodes(Guid nodeId)
        {
            var childNodeIds = GetChildNodes(nodeId);
            // The loop walks a copy because descendants are appended to childNodeIds during
            // iteration. The result lists direct children first, then deeper levels.
            var retNodeIds = new List<Guid>(childNodeIds);
            if (retNodeIds != null)
            {
                foreach (var childNodeId in retNodeIds)
                {
                    var allSubNodeIds = GetAllSubNodes(childNodeId);
                    if (allSubNodeIds == null)
                        continue;

                    foreach (var id in allSubNodeIds)
                        childNodeIds.Add(id);
                }
            }
            return childNodeIds;
        }
        
        private void DeleteNode(Guid nodeId)
        {
            DataRow node = Rows.Find(nodeId);
            this.Rows.Remove(node);
        }

        public void SetArrayIndexRange(Guid nodeId, string nodeName)
        {
            DataRow node = Rows.Find(nodeId);
            // The Tag must hold array info, or this cast throws.
            var arrayInfo = (M_ArrayInfo)node[Tag];
            List<int[]> indexs = GetRangInfoFromMaskName(nodeName);
            // The range must give one group per array dimension, otherwise the node keeps its
            // old subtree.
            if (indexs.Count != arrayInfo.RowCount)// 表示数组的表格模式 与 添加到监控数据表格中的维度不相等
                return;

            // All descendants are removed first, then the subtree is rebuilt from the parsed
            // ranges under the node's stripped full path; the node's own row is kept.
            var subIds = GetAllSubNodes(nodeId);
            foreach (var id in subIds)
                DeleteNode(id);

            string nodeFullName = GetNodeFullName(nodeId);

            AddArraySubNode(nodeId, nodeFullName, indexs);
        }

        /// <summary>
        /// 添加用户需要的数组节点
        /// </summary>
        /// <param name="nodeName"></param>
        public void AddArrayWithIndexRange(string nodeName)
        {
            // Input without a colon, an opening bracket or a closing bracket at the end is
            // ignored.
            if (!(nodeName.Contains(":") && nodeName.Contains("[")) || !nodeName.EndsWith("]"))
                return;

            // Finds the '[' that opens the first range group; for "arr[0:4][1:2]" this is index 3.
            var lastIndexOfLeftBracket = nodeName.LastIndexOf('[', nodeName.IndexOf(':'));
            // Removes every range group from the first one onward, so the part left is the bare
            // array name for the dimension count to match.
            string arrName = nodeName.Remove(lastIndexOfLeftBracket);

            M_ArrayInfo arrayInfo = RcInterpreter.GetArrayInfo(arrName);
            int varType = RcInterpreter.GetVarType(arrName);
            List<int[]> indexs = GetRangInfoFromMaskName(nodeName);
            if (indexs.Count != arrayInfo.RowCount)
                return;

            // The new top-level row keeps the full text with its ranges as its name and stores the
            // array info in Tag.
            var selfInfo = new MonitorGlobalVarNodeInfo { SelfId = Guid.NewGuid(), ParentId = Guid.Empty, Name = nodeName, Type = varType, Tag = arrayInfo };
            Rows.Add(selfInfo.ToObjArr());

            // Children are built from the bare name, so their interpreter paths read like
            // "arr[0][1]".
            AddArraySubNode(selfInfo.SelfId, arrName, indexs);

        }
        /// <summary>
        /// 添加数组子节点 更名信息
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="parentName"></param>
        /// <param name="rangeInfos"></param>
        private void AddArraySubNode(Guid parentId, string parentName, List<int[]> rangeInfos)
        {
            // The first range is used at this level and the rest are passed down. Example: ranges
            // {1,2} and {0,1} give children "[1]" and "[2]", each with children "[0]" and "[1]".
            List<int[]> subRangeInfos = new List<int[]>(rangeInfos);
            if (subRangeInfos.Count > 0)
                subRangeInfos.RemoveAt(0);

            IDictionary<string, int> structInfo = new Dictionary<string, int>();

            // An empty range list throws at rangeInfos[0] below.
            int baseVarType = RcInterpreter.GetVarType(parentName + @"[0]");//数组基础元素类型
            // Bounds are inclusive, and this overload applies no MaxArrCount cap; the span limit
            // is enforced in CheckRangeMaskNameEditorInput.
            for (int i = rangeInfos[0][0]; i <= rangeInfos[0][1]; i++)
            {
                string nodeMaskName = string.Format("[{0}]", i);
                var nodeFullName = parentName + nodeMaskName;

                var subSelfId = Guid.NewGuid();
                var subInfo = new MonitorGlobalVarNodeInfo { SelfId = subSelfId, ParentId = parentId, Name = nodeMaskName, Type = baseVarType };
                if (subRangeInfos.Count == 0)
                {
                    if (baseVarType == (int)M_VarType.Variable)
                    {
                        subInfo.Value = UndefineValue;
                        Rows.Add(subInfo.ToObjArr());
                    }
                    else if (baseVarType == (int)M_VarType.Strucre)
                    {
                        subInfo.Value = "";
                        Rows.Add(subInfo.ToObjArr());

                        // As in the other overload, struct member info is fetched once and reused
                        // for every element.
                        if (structInfo.Count == 0)
                        {
                            RcInterpreter.UpdateStructInfo(nodeFullName);
                            structInfo = RcInterpreter.GetStructInfo();
                        }

                        AddStructSubNode(subSelfId, nodeFullName, structInfo);
                    }
                }
                else
                {
                    subInfo.Value = "";
                    Rows.Add(subInfo.ToObjArr());
                    AddArraySubNode(subSelfId, nodeFullName, subRangeInfos);
                }
            }

        }

        /// <summary>
        /// 得到节点的完整名称 
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public string GetNodeFullName(Guid nodeId)
        {
            try
            {
                // Builds the interpreter path by walking up through the ancestors, each name with
                // its range groups stripped. A name starting with '[' is joined directly and other
                // names after a dot, so root "s", child "arr[0:9]" and grandchild "[3]" give
                // "s.arr[3]".
                string curNodeName = GetNodeName(nodeId);

                Guid parentId = GetParentNode(nodeId);
                if (parentId == Guid.Empty)
                    return curNodeName;

                var cursorId = parentId;
                string fullName = curNodeName;
                do
                {
                    string parName = GetNodeName(cursorId);
                    if (fullName.StartsWith("["))
                        fullName = parName + fullName;
                    else
                        fullName = parName + @"." + fullName;
                    Guid next = GetParentNode(cursorId);
                    cursorId = next;
                } while (cursorId != Guid.Empty);

                return fullName;
            }
            catch (Exception)
            {
                // Any failure, such as a missing node, yields null.
                return null;
            }
        }

        #endregion
    }
}
