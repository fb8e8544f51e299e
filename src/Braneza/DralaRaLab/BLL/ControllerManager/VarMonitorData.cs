/*
 * Keeps a tree of monitored program variables in a DataTable: each row is a node, and the ParentId
 * column links it to its parent, with Guid.Empty marking a root. AddVarStr is the entry point. It
 * asks RcInterpreter for the variable's kind and scope and expands arrays and structs into child
 * rows. Array expansion is capped at MaxArrCount elements per dimension, and the chosen ranges are
 * kept in the root's mask name, such as arr[0:9][0:4]. Range edits are checked by
 * CheckRangeMaskNameEditorInput and rebuilt by SetArrayIndexRange or SetArrayIndexRangeV2.
 * SaveToFile writes only one expanded element per array to JSON, and RefreshFromFile reloads the
 * file and re-expands each array from its root's mask name.
 */
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// The table itself is the shared state. Nodes are addressed by Guid through Rows.Find, which
    /// works because the constructor makes SelfId the primary key.
    /// </summary>
    public class VarMonitorData : DataTable
    {
        /// <summary>
        /// Relative to the directory of the active controller's default project; FullFileName
        /// combines the two.
        /// </summary>
        public const string RelativeName = @"Data\MonitorVars.jsn";
        public const string SelfId = "ID";
        public const string ParentId = "PrarentID";
        public const string Image = "Image";
        public const string Tag = "Tag";
        /// <summary>
        /// Caps the child nodes generated per array dimension, both when an array is first expanded
        /// and when a user edits a range.
        /// </summary>
        public const int MaxArrCount = 50;
        #region//各语言设置不同的名称

        public static readonly string Name = DTOTools.GTR("名称");
        public static readonly string Value = DTOTools.GTR("值");
        public static readonly string Info = DTOTools.GTR("说明");
        public static readonly string Type = DTOTools.GTR("类型");
        public static readonly string Location = DTOTools.GTR("位置");

        #endregion
        public const string AttrTaskIdName = "TaskID";//只针对任务级变量、程序级变量
        public const string AttrFileName = "File";
        public const string AttrFunctionName = "Function";//只针对程序级变量
        /// <summary>
        /// Key written into every location string by GetVarPosAttrsStr and looked up again by
        /// GetAttrStr in GetNodeInfoItem. Because it comes from DTOTools.GTR rather than a
        /// constant, a location string is only read back when it was written with the same key
        /// text.
        /// </summary>
        public readonly string AttrScopeType = DTOTools.GTR("作用域");

        //未识别
        public readonly string UndefineValue = DTOTools.GTR("未识别");

        /// <summary>
        /// With no project, this falls back to the bare relative path.
        /// </summary>
        public string FullFileName => Path.Combine(GetRcProject() == null ? string.Empty : GetRcProject().Dir, RelativeName);

        /// <summary>
        /// Rows.Add with an object array fills columns by position, so MonitorVarNodeInfo.ToObjArr
        /// must produce values in exactly this column order.
        /// </summary>
        public VarMonitorData()
        {
            Columns.Add(SelfId, typeof(Guid));
            Columns.Add(ParentId, typeof(Guid));

            Columns.Add(Name, typeof(string));
            Columns.Add(Value, typeof(string));
            Columns.Add(Info, typeof(string));

            Columns.Add(Location, typeof(string));
            Columns.Add(Image, typeof(int));
            Columns.Add(Type, typeof(int));
            Columns.Add(Tag, typeof(object));
            // A primary key is required for Rows.Find. Adding a second row with an existing SelfId
            // throws a ConstraintException.
            PrimaryKey = new DataColumn[] { Columns[SelfId] };
        }

        /// <summary>
        /// Adds one root row for the variable text and, for arrays and structs, the full child
        /// subtree. Returns the root's id, or Guid.Empty when the name is rejected. The location
        /// string built from scopeType, taskId, fileName and funcName is stored only on the root;
        /// GetNodeInfoItem reads it back through GetRootNode.
        /// </summary>
        public Guid AddVarStr(string cursorVarStr, string fileName = "", int taskId = -1, string funcName = "")
        {
            //变量类型及作用域
            int type = RcInterpreter.GetVarType(cursorVarStr);
            // A scope of -1 means RcInterpreter could not place the name in any scope, so nothing
            // is added.
            int scopeType = RcInterpreter.GetVarScopeType(cursorVarStr);
            //非法情况-返回不处理
            if (scopeType == -1)
            {
                //不是一个合法的变量名称 Logger
                Logger.PrintMessage(DTOTools.GTR("名称为{0}的变量名不可用，无法添加到监控列表").Replace("{0}", cursorVarStr??""));
                return Guid.Empty;
            }

            //准备参数

            Guid id = Guid.NewGuid();

            // ParentId Guid.Empty makes this a root, which is what IsCanDelete, SaveToFile and
            // RefreshFromFile select on.
            MonitorVarNodeInfo info = new MonitorVarNodeInfo
            {
                SelfId = id,
                ParentId = Guid.Empty,
                Name = cursorVarStr,
                Type = type,
                LocationInfo = GetVarPosAttrsStr(scopeType, taskId, fileName, funcName)
            };
            //往datatable 添加值
            if (type == 0) //基本变量
            {
                //赋值-只需要在添加的时候赋值一次-第一次赋值给节点成功，接下来赋值给UndefineValue 也成功
                //因为该vars进入连接后台，那么后台就会根据vars的地址去js获取信息；
                //存在datatable中的tag 只有初始赋值时候需要，其他时候都是null
                info.Value = UndefineValue;//基本变量添加一个节点就可以了
                // An indexed element such as arr[3] stays a single value node. Its Tag holds the
                // array info of the base name, taken from GetStrWithoutMidBrackets, when that name
                // has dimensions.
                if (cursorVarStr.EndsWith("]"))//带下标的基本变量
                {
                    string varCopy = GetStrWithoutMidBrackets(cursorVarStr);

                    // For arr[3], the lookup uses "arr", because everything from the first '[' is
                    // cut off.
                    TelveRia.M_ArrayInfo arrayInfo2 = RcInterpreter.GetArrayInfo(varCopy);
                    if (arrayInfo2.RowCount != 0)
                    {
                        info.Tag = arrayInfo2;
                    }
                }
                Rows.Add(info.ToObjArr());
            }
            else if (type == 1) //数组
            {
                // An array with no dimensions (RowCount 0) gets no row at all, but its freshly
                // created id is still returned.
                TelveRia.M_ArrayInfo arrayInfo = RcInterpreter.GetArrayInfo(cursorVarStr);

                if (arrayInfo.RowCount == 0) return id;

                // Example: with LenInfos 10 and 5, the root is named arr[0:9][0:4]. This mask name
                // is what the range methods and RefreshFromFile later parse.
                info.Name = GetNodeMaskName(cursorVarStr, arrayInfo);

                info.Value = "";
                info.Tag = arrayInfo;
                Rows.Add(info.ToObjArr());

                AddArraySubNode(id, cursorVarStr, arrayInfo);
            }
            else if (type == 3)//带下标的数组
            {
                // An indexed array has its attribute parts removed first, so the array info and
                // the child names are built from the cleaned text.
                String cursorVarStr1 = StringHelper.RemoveAllAttrs(cursorVarStr);

                TelveRia.M_ArrayInfo arrayInfo = RcInterpreter.GetArrayInfo(cursorVarStr1);

                if (arrayInfo.RowCount == 0) return id;

                info.Name = GetNodeMaskName(cursorVarStr1, arrayInfo);

                info.Value = "";
                info.Tag = arrayInfo;
                // Stored as type 1, so afterwards it is handled exactly like an ordinary array
                // root.
                info.Type = 1;
                Rows.Add(info.ToObjArr());

                AddArraySubNode(id, cursorVarStr1, arrayInfo);
            }
            else if (type == 2) //结构体
            {
                // GetStructInfo takes no name, so it is called right after UpdateStructInfo for
                // this variable. It yields member names mapped to member kinds.
                RcInterpreter.UpdateStructInfo(cursorVarStr);
                IDictionary<string, int> sub_structInfo = RcInterpreter.GetStructInfo();

                info.Value = "";
                Rows.Add(info.ToObjArr());

                // Members are added recursively, and arrays or structs inside the struct expand
                // the same way.
                AddStructSubNode(id, cursorVarStr, sub_structInfo);
            }
            else if (type == 4)
            {
                //不是一个合法的变量名称 Logger
                Logger.PrintMessage(DTOTools.GTR("名称为{0}的变量名不可用，无法添加到监控列表").Replace("{0}", cursorVarStr ?? ""));
                // Any kind other than 0 to 4 falls through and returns an id for which no row was
                // added.
                return Guid.Empty;
            }
            //返回节点ID
            return id;
        }

        //设置变量索引范围
        public void SetArrayIndexRange(Guid nodeId, String nodeName)
        {
            //考虑 mask及后缀
            var row = Rows.Find(nodeId);
            //大小
            TelveRia.M_ArrayInfo arrayInfo = (TelveRia.M_ArrayInfo)row[VarMonitorData.Tag];
            // Rebuilds the node's children to cover the ranges in nodeName, for example
            // arr[2:4][0:1]. The node's Tag must hold its M_ArrayInfo. When the number of ranges
            // differs from the array's dimension count, nothing changes. Otherwise every
            // descendant is deleted explicitly, since removing a row does not remove its children.
            // The children are then regenerated from the node's plain full name, which
            // GetNodeFullName produces with the range groups stripped, giving [2],[3],[4], each
            // with [0],[1].
            List<Int32[]> rangeInfos1 = GetRangInfoFromMaskName(nodeName);

            //大小-范围个数不满足
            if (rangeInfos1.Count != arrayInfo.RowCount) return;

            //子元素ID
            var subIds = GetAllSubNodes(nodeId);

            //先删除所有子元素
            foreach (var subId in subIds) DeleteNode(subId);

            //重新增加子元素 
            //ID
            String varStrNew = GetNodeFullName(nodeId);//   [0][0]
                                                       //[0:0][0:0]
            AddArraySubNode(nodeId, varStrNew, rangeInfos1);
        }

        /// <summary>
        /// Prunes an expanded array down to one path. It keeps the first element found by
        /// GetArrayFirstItemNodeId, that element's own subtree, and the intermediate nodes between
        /// it and nodeId. For arr[2][2] only [0] and [0][0] survive; [1], [0][1] and their children
        /// are deleted.
        /// </summary>
        public void ArrayRetainOnlyFirstItem(Guid nodeId)
        {
            //--当监控树结构中数组展开到最后一行 如 //   数组[2][2] [2][0] [0][0] 只保留[0][0] 其它全部删除
            Guid arrayFirstItemNodeId = GetArrayFirstItemNodeId(nodeId);
            MonitorVarNodeInfo firstItemInfo = GetNodeInfoWithId(arrayFirstItemNodeId);
            if (firstItemInfo == null) return;
            //保留的节点树节点id
            var reservedSubId = new List<Guid>();

            //保留了一部分
            Guid tmpParentId = firstItemInfo.ParentId;
            // Walks upward from the first element's parent and stops at nodeId, at a missing row,
            // or at a root. A stray chain therefore cannot loop forever.
            while (tmpParentId != nodeId)
            {
                reservedSubId.Add(tmpParentId);
                var info = GetNodeInfoWithId(tmpParentId);
                if (info == null)
                {
                    break;
                }
                tmpParentId = info.ParentId;
                if (tmpParentId == Guid.Empty)
                {
                    break;
                }
            }
            // The element's own descendants, such as struct members, are kept with it.
            reservedSubId.Add(arrayFirstItemNodeId);
            reservedSubId.AddRange(GetAllSubNodes(arrayFirstItemNodeId));

            // The descendant list is collected before any deletion, so removing rows cannot
            // disturb the walk.
            var allSubId = GetAllSubNodes(nodeId);
            foreach (var subId in allSubId)
            {
                if (!reservedSubId.Contains(subId)) DeleteNode(subId);
            }
        }

        //设置变量索引范围 V2-20220805
        public void SetArrayIndexRangeV2(Guid nodeId, String nodeName)
        {
            //考虑 mask及后缀
            var row = Rows.Find(nodeId);

            // Rebuilds children by cloning the existing first element, and its ancestors inside
            // this array, once per index in the new ranges. The old subtree ids are gathered first
            // and deleted only at the end, because the clones and CopySubNodes read the old first
            // element as their template. The node's Tag must hold its M_ArrayInfo, and only one to
            // three range dimensions produce new nodes.
            if (row == null)
                return;

            //子元素ID
            var subIds = GetAllSubNodes(nodeId);

            //大小
            TelveRia.M_ArrayInfo arrayInfo = (TelveRia.M_ArrayInfo)row[VarMonitorData.Tag];
            // Parsing follows GetRangInfoFromMaskName: groups without ':' are ignored, and
            // reversed bounds are swapped.
            List<Int32[]> rangeInfos = GetRangInfoFromMaskName(nodeName);
            //大小-范围个数不满足
            if (rangeInfos.Count != arrayInfo.RowCount) return;

            //ID
            Guid arrayFirstItemNodeId = GetArrayFirstItemNodeId(nodeId);
            // If the first element cannot be found, for example because an inner array node has no
            // children, the method returns before changing anything.
            MonitorVarNodeInfo firstItemInfo = GetNodeInfoWithId(arrayFirstItemNodeId);
            if (firstItemInfo == null) return;

            //需要复制的节点（不含子节点）

            //定义上下两维的变量
            if (rangeInfos.Count == 1)
            {
                // For a 1-D array the first element's ParentId is nodeId, so every copy attaches
                // straight to the array node. Example: [3:5] adds [3],[4],[5], each with a copy of
                // the element's subtree.
                for (int i0 = rangeInfos[0][0]; i0 <= rangeInfos[0][1]; i0++)
                {
                    String strIndex = $"[{i0}]";

                    //设置名称
                    MonitorVarNodeInfo newInfo = firstItemInfo.Copy();
                    newInfo.Name = strIndex;
                    newInfo.SelfId = Guid.NewGuid();

                    //添加节点
                    Rows.Add(newInfo.ToObjArr());

                    //添加子节点
                    CopySubNodes(firstItemInfo.SelfId, newInfo.SelfId);
                }
            }
            else if (rangeInfos.Count == 2)
            {
                //父节点
                MonitorVarNodeInfo parentInfo = GetNodeInfoWithId(firstItemInfo.ParentId);
                if (parentInfo == null) return;

                // For 2-D, copies of the first element's parent keep that parent's ParentId, which
                // is nodeId, and form the outer level. Copies of the element itself are
                // re-parented under each new outer node. For [1:2][0:1] this yields [1]{[0],[1]}
                // and [2]{[0],[1]}.
                for (int i0 = rangeInfos[0][0]; i0 <= rangeInfos[0][1]; i0++)
                {
                    String strIndex = $"[{i0}]";

                    //设置名称
                    MonitorVarNodeInfo newInfo = parentInfo.Copy();
                    newInfo.Name = strIndex;
                    newInfo.SelfId = Guid.NewGuid();

                    //添加节点
                    Rows.Add(newInfo.ToObjArr());

                    // Only the innermost clones get CopySubNodes, since the intermediate levels of
                    // the template are replaced rather than copied.
                    for (int i1 = rangeInfos[1][0]; i1 <= rangeInfos[1][1]; i1++)
                    {
                        String strIndex1 = $"[{i1}]";

                        //设置名称
                        MonitorVarNodeInfo newInfo1 = firstItemInfo.Copy();
                        newInfo1.Name = strIndex1;
                        newInfo1.SelfId = Guid.NewGuid();
                        newInfo1.ParentId = newInfo.SelfId;

                        //添加节点
                        Rows.Add(newInfo1.ToObjArr());

                        //添加子节点
                        CopySubNodes(firstItemInfo.SelfId, newInfo1.SelfId);
                    }
                }

            }
            else if (rangeInfos.Count == 3)
            {
                //父节点
                MonitorVarNodeInfo parentInfo = GetNodeInfoWithId(firstItemInfo.ParentId);
                if (parentInfo == null) return;

                // For 3-D, the template chain is the first element, its parent and its
                // grandparent. The grandparent's copies keep its ParentId, nodeId, and become the
                // outer level.
                MonitorVarNodeInfo parentInfo1 = GetNodeInfoWithId(parentInfo.ParentId);
                if (parentInfo1 == null) return;

                for (int i0 = rangeInfos[0][0]; i0 <= rangeInfos[0][1]; i0++)
                {
                    String strIndex = $"[{i0}]";

                    //设置名称
                    MonitorVarNodeInfo newInfo1 = parentInfo1.Copy();
                    newInfo1.Name = strIndex;
                    newInfo1.SelfId = Guid.NewGuid();

                    //添加节点
                    Rows.Add(newInfo1.ToObjArr());

                    for (int i1 = rangeInfos[1][0]; i1 <= rangeInfos[1][1]; i1++)
                    {
                        String strIndex1 = $"[{i1}]";

                        //设置名称
                        MonitorVarNodeInfo newInfo = parentInfo.Copy();
                        newInfo.Name = strIndex1;
                        newInfo.SelfId = Guid.NewGuid();
                        newInfo.ParentId = newInfo1.SelfId;

                        //添加节点
                        Rows.Add(newInfo.ToObjArr());

                        // The innermost loop adds rangeInfos[0] × rangeInfos[1] × rangeInfos[2]
                        // leaves in total, e.g. 2×2×3 = 12 for [0:1][0:1][0:2].
                        for (int i2 = rangeInfos[2][0]; i2 <= rangeInfos[2][1]; i2++)
                        {
                            String strIndex2 = $"[{i2}]";

                            //设置名称
                            MonitorVarNodeInfo newInfo2 = firstItemInfo.Copy();
                            newInfo2.Name = strIndex2;
                            newInfo2.SelfId = Guid.NewGuid();
                            newInfo2.ParentId = newInfo.SelfId;

                            //添加节点
                            Rows.Add(newInfo2.ToObjArr());

                            //添加子节点
                            CopySubNodes(firstItemInfo.SelfId, newInfo2.SelfId);
                        }
                    }
                }
            }


            //删除原有节点
            foreach (var subId in subIds) DeleteNode(subId);
        }

        //检查用户输入是否正确
        public void CheckRangeMaskNameEditorInput(Guid nodeId, string maskName)
        {
            //考虑 mask及后缀
            var row = Rows.Find(nodeId);
            //大小
            TelveRia.M_ArrayInfo arrayInfo = row[VarMonitorData.Tag] as TelveRia.M_ArrayInfo;

            // Throws an exception whose message comes from DTOTools.GTR, for display to the user,
            // rather than returning a result. Only nodes whose Tag holds array info pass this
            // point.
            if (arrayInfo == null)
                throw new Exception(DTOTools.GTR("未查找到数组信息"));

            // Requires at least one colon and an opening bracket, and that the text ends with ']'.
            string tmpName = maskName;
            //数组[4][5][3]
            if (string.IsNullOrWhiteSpace(tmpName) || !tmpName.Contains(":") ||
                !tmpName.Contains("[") || !tmpName.EndsWith("]"))
            {
                throw new Exception(DTOTools.GTR("输入的字符格式有误, 请输入如[0:9]的形式"));
            }

            // Bounds that are not numbers make Convert.ToInt32 throw a FormatException here, not
            // the message-bearing exceptions below.
            List<int[]> rangeInfos = GetRangInfoFromMaskName(tmpName);

            int index = 0;
            foreach (var rangeInfo in rangeInfos)
            {
                // Both ends must be below the dimension's length. With a length of 10, [0:9]
                // passes and [0:10] throws.
                if ((rangeInfo[0] >= arrayInfo.LenInfos[index]) || (!(rangeInfo[1] < arrayInfo.LenInfos[index])))
                {
                    throw new Exception(string.Format(DTOTools.GTR("输入的数组索引范围超限, 该数组第{0}维最大索引值为{1}"), index, arrayInfo.LenInfos[index] - 1));
                }
                // Limits each dimension to MaxArrCount elements inclusive. [0:49] (50 elements)
                // passes, and [0:50] (51 elements) throws.
                if (Math.Abs(rangeInfo[0] - rangeInfo[1]) > MaxArrCount - 1) //超个数
                {
                    throw new Exception(string.Format(DTOTools.GTR("输入的数组索引范围超限, 该数组第{0}维最多显示{1}个元素"), index, MaxArrCount));
                }
                index++;
            }
        }

        //检查索引模式编辑输入是否正确
        public static void CheckIndexMaskNameEditorInput(Guid nodeId, string oldName, string maskName)
        {
            // Indexes come back last dimension first, so the loop below reads them from the end to
            // compare each with the length of its own dimension.
            List<Int32> varIndexes = GetIndexInfoFromMaskName(maskName);
            // The array info is looked up from oldName with its attribute parts removed. The
            // dimension count it reports must equal the number of indexes typed in maskName.
            String varName = StringHelper.GetNameWithOutAttrs(oldName);
            var arrayInfo = RcInterpreter.GetArrayInfo(varName);

            //上面获取的NAME 必须包含下标名称(带中括号)

            if (arrayInfo.RowCount != varIndexes.Count)
                throw new Exception(DTOTools.GTR("变量的索引维数输入异常"));

            // Example: for arr[2][7] with lengths 3 and 8, the list is {7,2}. Dimension 0
            // therefore compares 2 with 3, and dimension 1 compares 7 with 8.
            for (int i = 0; i < arrayInfo.RowCount; i++)
            {
                if (varIndexes[arrayInfo.RowCount - 1 - i] >= arrayInfo.LenInfos[i])
                    throw new Exception(DTOTools.GTR("输入的数组索引范围超限，该数组第{0}维最大索引值为{1}").Replace("{0}", i.ToString()).Replace("{1}", (arrayInfo.LenInfos[i] - 1).ToString()));
            }
        }

        /// <summary>
        /// Reads bracketed indexes from the end of the text backwards, so the result lists the last
        /// dimension first. Example: "a[2][3]" gives {3,2}.
        /// </summary>
        public static List<Int32> GetIndexInfoFromMaskName(string maskName)
        {
            string tmpName = maskName;
            var indexs = new List<int>();
            // Stops as soon as the text no longer ends in ']'. Only a trailing run of index groups
            // is read.
            while (tmpName.EndsWith("]") && tmpName.Contains("["))
            {
                tmpName = tmpName.Remove(tmpName.LastIndexOf(']'));
                int rightIndex = tmpName.LastIndexOf('[');

                // Empty brackets such as "a[]" count as index 0.
                if (rightIndex + 1 > tmpName.Length - 1)
                {
                    indexs.Add(0);
                }
                else
                {
                    string indexStr = tmpName.Substring(rightIndex + 1);
                    try
                    {
                        // A non-numeric index also becomes 0 instead of failing.
                        int index = Convert.ToInt32(indexStr);
                        indexs.Add(index);
                    }
                    catch (Exception)
                    {
                        indexs.Add(0);
                    }
                }
                // Drops the parsed group, including its '[', so the next group becomes the new
                // tail.
                tmpName = tmpName.Remove(rightIndex);
            }
            return indexs;
        }

        /// <summary>
        /// Joins node names from the node up to its root. Range groups are stripped by GetNodeName,
        /// and index names are glued on while member names get a dot. Example: root arr[0:9], child
        /// [2], grandchild member x gives "arr[2].x". Any exception, such as a missing row, yields
        /// null.
        /// </summary>
        public string GetNodeFullName(Guid nodeId)
        {
            try
            {
                String name = GetNodeName(nodeId);

                Guid pnode = GetParentNode(nodeId);
                if (pnode == Guid.Empty) return name;

                // Each pass prefixes the parent's name and then moves one level up. The loop ends
                // when GetParentNode returns Guid.Empty, which happens at a root or for a missing
                // row.
                Guid cursorNode = pnode;
                String retStr = name;
                do
                {
                    String pName = GetNodeName(cursorNode);
                    if (retStr.StartsWith("["))
                        retStr = pName + retStr;
                    else
                        retStr = pName + "." + retStr;

                    Guid ppNode = GetParentNode(cursorNode);
                    cursorNode = ppNode;
                } while (cursorNode != Guid.Empty);

                return retStr;
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// Climbs parents until one reports Guid.Empty. A missing id therefore returns itself.
        /// </summary>
        public Guid GetRootNode(Guid nodeId)
        {
            Guid retId = nodeId;
            Guid pid = GetParentNode(nodeId);
            while (pid != Guid.Empty)
            {
                retId = pid;
                pid = GetParentNode(retId);
            }
            return retId;
        }

        /// <summary>
        /// Packages one node as a single-variable request: its full name plus the scope, task, file
        /// and function read from its root's location string. Returns null when the root has no
        /// location text.
        /// </summary>
        public MonitorVarTaskItem GetNodeInfoItem(Guid nodeId)
        {
            //公共属性
            String varName = GetNodeFullName(nodeId);

            string posAttrStrings = GetRootNodePositionInfo(nodeId);
            if (string.IsNullOrWhiteSpace(posAttrStrings)) return null;

            int varType = 0;
            int taskId = 0;
            string moduleName = "";
            string funcName = "";

            // The scope's display text is turned back into its number through VarScopeTypeInvDict.
            // An unknown text leaves 0.
            string varScopeStr = GetAttrStr(posAttrStrings, AttrScopeType);
            if (!string.IsNullOrWhiteSpace(varScopeStr))
            {
                if (RcInterpreter.VarScopeTypeInvDict.ContainsKey(varScopeStr))
                    varType = RcInterpreter.VarScopeTypeInvDict[varScopeStr];
            }

            string varTaskIdStr = GetAttrStr(posAttrStrings, AttrTaskIdName);
            // A TaskID that is not numeric makes Convert.ToInt32 throw to the caller.
            if (!string.IsNullOrWhiteSpace(varTaskIdStr)) taskId = Convert.ToInt32(varTaskIdStr);

            moduleName = GetAttrStr(posAttrStrings, AttrFileName);
            funcName = GetAttrStr(posAttrStrings, AttrFunctionName);

            // The dictionary value is null, so it carries only the variable name.
            MonitorVarTaskItem item = new MonitorVarTaskItem()
            {
                VarType = varType,
                TaskId = taskId,
                ModuleName = moduleName,
                FunctionName = funcName,
                VarCount = 1,
                Vars = new Dictionary<string, object>() { { varName, null } }
            };
            return item;
        }

        public string GetAttrStr(string attrsInfo, string attrName)
        {
            // Example: for "scope=X;TaskID=10;File=M" and attrName TaskID, the method returns
            // "10". A missing attribute returns an empty string. Replace removes every "name="
            // occurrence in the matched segment, not only the prefix.
            string[] groups = attrsInfo.Split(';');
            foreach (var gItem in groups)
            {
                if (gItem.StartsWith(attrName + "="))
                    return gItem.Replace(attrName + "=", "");
            }
            return "";
        }

        /// <summary>
        /// Location text is stored only on root rows, so child nodes inherit it from their root.
        /// </summary>
        public string GetRootNodePositionInfo(Guid nodeId)
        {
            Guid rootNodeId = GetRootNode(nodeId);
            DataRow row = Rows.Find(rootNodeId);
            if (row == null) return null;
            return row[VarMonitorData.Location] as string;
        }

        /// <summary>
        /// Compares using the same text conversion as SetNodeValue, so a value counts as unchanged
        /// exactly when writing it would store identical text. A null value compares as
        /// UndefineValue.
        /// </summary>
        public bool IsNodeValueDiff(Guid nodeId, object value)
        {
            DataRow row = Rows.Find(nodeId);
            //处理FB数据: 任务级\程序级\全局级
            string tmpValueStr = UndefineValue;
            // Interpolation formats through ToString, so numbers follow the current culture.
            if (value != null) tmpValueStr = $"{value}";
            return (tmpValueStr != (row[VarMonitorData.Value] as string));
        }

        /// <summary>
        /// Stores the value as text. A null value shows as UndefineValue rather than an empty cell.
        /// </summary>
        public void SetNodeValue(Guid nodeId, object value)
        {
            DataRow row = Rows.Find(nodeId);
            //处理FB数据: 任务级\程序级\全局级
            string tmpValueStr = UndefineValue;
            if (value != null) tmpValueStr = $"{value}";
            row[VarMonitorData.Value] = tmpValueStr;
        }

        /// <summary>
        /// True only for type 0 rows. An empty table, a missing id or a null Type cell all end in
        /// false, the last two through the catch.
        /// </summary>
        public bool IsValueNode(Guid nodeId)
        {
            try
            {
                if (this.Rows.Count == 0) return false;
                DataRow row = Rows.Find(nodeId);
                return ((int)row[VarMonitorData.Type] == 0);
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Only roots can be removed; elements and members belong to their root variable.
        /// </summary>
        public bool IsCanDelete(Guid nodeId)
        {
            DataRow row = Rows.Find(nodeId);
            return ((Guid)row[VarMonitorData.ParentId] == Guid.Empty);
        }

        /// <summary>
        /// Returns Guid.Empty both for roots and for ids that are not in the table.
        /// </summary>
        public Guid GetParentNode(Guid nodeId)
        {
            DataRow row = Rows.Find(nodeId);
            if (row == null) return Guid.Empty;
            return (Guid)row[VarMonitorData.ParentId];
        }

        /// <summary>
        /// Cuts at the first '[', e.g. "arr[3][2]" becomes "arr". Null, blank or bracket-free input
        /// is returned unchanged.
        /// </summary>
        public static string GetStrWithoutMidBrackets(string str)
        {
            if (string.IsNullOrWhiteSpace(str)) return str;
            string tmpStr = str;
            if (!tmpStr.Contains("[")) return tmpStr;
            int index = tmpStr.IndexOf('[');
            return tmpStr.Substring(0, index);
        }

        /// <summary>
        /// Writes the tree as a flat JSON list of nodes. Basic and struct roots are saved with
        /// their whole subtree. Array roots are saved with only the path to their first element and
        /// that element's subtree, because RefreshFromFile regenerates the rest from the root's
        /// mask name. Nothing is written without a non-empty project, and every exception is logged
        /// rather than thrown.
        /// </summary>
        public void SaveToFile()
        {
            try
            {
                //找到跟节点
                string strFind = $"{VarMonitorData.ParentId} = '{Guid.Empty}'";
                // Roots are the rows whose parent column equals Guid.Empty.
                DataRow[] rootRows = Select(strFind);

                List<MonitorVarNodeInfo> nodeInfos = new List<MonitorVarNodeInfo>();

                foreach (DataRow rootDataRow in rootRows)
                {
                    MonitorVarNodeInfo rootNodeInfo = new MonitorVarNodeInfo(rootDataRow);
                    if (rootNodeInfo.Type == (int)VarType.UNDEFINE)
                    {
                        continue;
                    }

                    if (rootNodeInfo.Type == (int)VarType.BasicVariable || rootNodeInfo.Type == (int)VarType.StructVariable)
                    {
                        nodeInfos.Add(rootNodeInfo);
                        AddChildNodeInfos(rootNodeInfo.SelfId, ref nodeInfos);
                    }
                    else if (rootNodeInfo.Type == (int)VarType.ArrayVariable || rootNodeInfo.Type == (int)VarType.IndexArrayVariable)
                    {
                        //考虑到用户操作过(数组展开比例)-另外还涉及到数组多维的问题
                        //非正常连续存储了
                        Guid arrayFirstItemNodeId = GetArrayFirstItemNodeId(rootNodeInfo.SelfId);
                        // An array whose first element cannot be found is left out of the file
                        // entirely.
                        MonitorVarNodeInfo firstItemInfo = GetNodeInfoWithId(arrayFirstItemNodeId);
                        if (firstItemInfo == null) continue;

                        nodeInfos.Add(rootNodeInfo);
                        // Intermediate levels are appended from the deepest upward. The order does
                        // not matter on load, because rows are linked by ids rather than by
                        // position.
                        Guid tmpParentId = firstItemInfo.ParentId;
                        while (tmpParentId != rootNodeInfo.SelfId)
                        {
                            MonitorVarNodeInfo parentInfo = GetNodeInfoWithId(tmpParentId);
                            if (parentInfo == null)
                            {
                                break;
                            }

                            nodeInfos.Add(parentInfo);
                            tmpParentId = parentInfo.ParentId;
                            if (tmpParentId == Guid.Empty) //完整变量的起始名称是 [
                            {
                                break;
                            }
                        }
                        // For arr[0:9][0:4] the saved nodes are the root, the outer [0], the inner
                        // [0] and its descendants.
                        nodeInfos.Add(firstItemInfo);
                        AddChildNodeInfos(firstItemInfo.SelfId, ref nodeInfos);
                    }
                }

                // The node list is built before this check, so an empty project discards it
                // without writing.
                RcProject prj = GetRcProject();
                if (prj == null || prj.IsProjectEmpty()) return;

                string content = JsonConvert.SerializeObject(nodeInfos, Formatting.Indented);
                FileHelper.Create(FullFileName); 
                // Written with Encoding.Default. RefreshFromFile detects the encoding instead of
                // assuming one.
                File.WriteAllText(FullFileName, content, System.Text.Encoding.Default);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Replaces the table with the saved nodes and then re-expands each array root to the
        /// ranges in its name, using SetArrayIndexRangeV2. Every exception is swallowed, so a bad
        /// file can leave the table empty or only partly loaded.
        /// </summary>
        public void RefreshFromFile()
        {
            try
            {
                // Cleared first, so a missing project or file leaves an empty table rather than
                // the previous one.
                Clear();
                RcProject prj = GetRcProject();
                if (prj == null || prj.IsProjectEmpty()) return;
                if (!File.Exists(FullFileName)) return;
                // EncodingType.GetType picks the encoding for reading, to match files written by
                // SaveToFile.
                var filecodeType = EncodingType.GetType(FullFileName);
                var jsonStr = File.ReadAllText(FullFileName, filecodeType);
                List<MonitorVarNodeInfo> saveInfos = JsonConvert.DeserializeObject<List<MonitorVarNodeInfo>>(jsonStr);
                if (saveInfos == null) return;
                foreach (var info in saveInfos)
                {
                    // A duplicate SelfId in the file throws a ConstraintException, which the outer
                    // catch swallows and which stops loading at that point.
                    Rows.Add(info.ToObjArr());
                }

                //找到跟节点
                string strFind = $"{VarMonitorData.ParentId} = '{Guid.Empty}'";
                // Roots are fetched after all rows are loaded, so the re-expansion sees the
                // complete saved tree.
                DataRow[] allRows = Select(strFind);

                foreach (DataRow rootDataRow in allRows)
                {
                    MonitorVarNodeInfo rootNodeInfo = new MonitorVarNodeInfo(rootDataRow);
                    if (rootNodeInfo.Type == (int)VarType.UNDEFINE ||
                        rootNodeInfo.Type == (int)VarType.BasicVariable ||
                        rootNodeInfo.Type == (int)VarType.StructVariable)
                    {
                        continue;
                    }

                    if (rootNodeInfo.Type == (int)VarType.ArrayVariable || rootNodeInfo.Type == (int)VarType.IndexArrayVariable)
                    {
                        // The root's Name is its mask, e.g. arr[0:9][0:4], so the saved single
                        // element is cloned back out to those ranges.
                        SetArrayIndexRangeV2(rootNodeInfo.SelfId, rootNodeInfo.Name);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Snapshot of a row as MonitorVarNodeInfo, or null for a missing id.
        /// </summary>
        private MonitorVarNodeInfo GetNodeInfoWithId(Guid nodeId)
        {
            DataRow row = Rows.Find(nodeId);
            if (row == null) return null;
            return new MonitorVarNodeInfo(row);
        }

        /// <summary>
        /// Each snapshot is passed through Copy before CopySubNodes rewrites its ids and parents.
        /// </summary>
        private List<MonitorVarNodeInfo> GetAllSubNodeInfosCopy(Guid nodeId)
        {
            List<Guid> allSubIds = GetAllSubNodes(nodeId);
            List<MonitorVarNodeInfo> allSubInfos = new List<MonitorVarNodeInfo>();
            foreach (var id in allSubIds)
            {
                MonitorVarNodeInfo info = GetNodeInfoWithId(id);
                if (info == null)
                {
                    continue;
                }
                allSubInfos.Add(info.Copy());
            }
            return allSubInfos;
        }

        /// <summary>
        /// Clones the whole subtree under srcNodeId beneath destNodeId with fresh ids and the same
        /// names. Example: S→A→B becomes D→A'→B'. Errors such as a duplicate key are swallowed, so
        /// a failed clone adds nothing.
        /// </summary>
        private void CopySubNodes(Guid srcNodeId, Guid destNodeId)
        {
            try
            {
                //子节点的信息,
                List<MonitorVarNodeInfo> allSubInfos = GetAllSubNodeInfosCopy(srcNodeId);
                //第一层子节点的父节点设置为目的节点
                //Name 保持不变
                foreach (var info in allSubInfos.Where(info => info.ParentId == srcNodeId))
                {
                    info.ParentId = destNodeId;
                }
                //第二层子节点的父节点设置为新增加的节点
                //检索到父节点是src-Sub的节点，修改为新增加节点
                foreach (var subNodeInfo in allSubInfos)
                {
                    // The children are re-pointed while this node still has its old SelfId, and
                    // its own id is replaced only after that. This keeps every link inside the
                    // copy consistent.
                    Guid newInfoId = Guid.NewGuid();
                    foreach (var info in allSubInfos.Where(info => info.ParentId == subNodeInfo.SelfId))
                    {
                        info.ParentId = newInfoId;
                    }
                    subNodeInfo.SelfId = newInfoId;
                }
                // Rows are added only after all ids are rewritten, so no copy clashes with its
                // source's primary key.
                foreach (var info in allSubInfos)
                {
                    Rows.Add(info.ToObjArr());
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Finds the element that stands as the template for the whole array. It returns arrayId
        /// itself when the node has no children, and the first child when that child is not an
        /// array.
        /// </summary>
        private Guid GetArrayFirstItemNodeId(Guid arrayId)
        {
            //判断是否是数组类型
            List<Guid> childIds = GetChildNodeIds(arrayId);
            if (childIds == null || childIds.Count == 0)
                return arrayId;
            //默认跟随第一个

            Guid childId = childIds[0];
            DataRow childRow = Rows.Find(childId);

            MonitorVarNodeInfo childInfo = new MonitorVarNodeInfo(childRow);
            // The first row that Select returns is used; siblings created by AddArraySubNode all
            // share one type.
            if (childInfo.Type != (int)VarType.ArrayVariable)
                return childInfo.SelfId;

            //重复 子节点是数组类型的，直接跟随子节点数组
            while (childInfo.Type == (int)VarType.ArrayVariable)
            {
                // Nested array levels are followed down through their first child. An array level
                // with no children yields Guid.Empty, which the callers treat as not found.
                childIds = GetChildNodeIds(childInfo.SelfId);
                if (childIds == null || childIds.Count == 0)
                    return Guid.Empty;
                childId = childIds[0];
                childRow = Rows.Find(childId);
                childInfo = new MonitorVarNodeInfo(childRow);
            }
            return childInfo.SelfId;

        }

        /// <summary>
        /// Appends every descendant in depth-first order, each node before its own children.
        /// </summary>
        private void AddChildNodeInfos(Guid parentNodeId, ref List<MonitorVarNodeInfo> nodeInfos)
        {
            //不是 数组及结构体类型
            //判断是否是数组类型
            List<Guid> childIds = GetChildNodeIds(parentNodeId);
            if (childIds == null || childIds.Count == 0) return;

            foreach (var childId in childIds)
            {
                DataRow childRow = Rows.Find(childId);
                if (childRow == null)
                {
                    continue;
                }
                MonitorVarNodeInfo childInfo = new MonitorVarNodeInfo(childRow);
                nodeInfos.Add(childInfo);
                AddChildNodeInfos(childId, ref nodeInfos);
            }
        }

        /// <summary>
        /// The active controller's default project; both FullFileName and the save and load methods
        /// depend on it.
        /// </summary>
        private RcProject GetRcProject()
        {
            Controller ctler = ControllerManager.GetActiveController();
            return ctler.GetDefaultRcProject();
        }

        /// <summary>
        /// Builds the root's location string. A global variable gets only the scope, as
        /// "scope=Global". A module variable gets "scope=..;TaskID=10;File=M". A function variable
        /// also gets "Function=F;" with a trailing separator. Any other scope, or a scope with no
        /// display name, gives an empty string.
        /// </summary>
        private string GetVarPosAttrsStr(int scopeType, int taskId, String moduelName, String functionName)
        {
            string ret = "";
            //三种类型，第一种只有作用域属性
            //以第二种任务级为例
            //作用域属性=任务级;TaskID=10;File=ModuleName
            try
            {
                switch (scopeType)
                {
                    case (int)VarScopeTypes.GlobalVar:
                        {
                            ret += $"{AttrScopeType}={RcInterpreter.VarScopeTypeDict[scopeType]}";
                        }
                        break;
                    case (int)VarScopeTypes.ModualVar:
                        {
                            ret += $"{AttrScopeType}={RcInterpreter.VarScopeTypeDict[scopeType]};";
                            ret += $"{AttrTaskIdName}={taskId};";
                            ret += $"{AttrFileName}={moduelName}";
                        }
                        break;
                    case (int)VarScopeTypes.FunctionVar:
                        {
                            ret += $"{AttrScopeType}={RcInterpreter.VarScopeTypeDict[scopeType]};";
                            ret += $"{AttrTaskIdName}={taskId};";
                            ret += $"{AttrFileName}={moduelName};";
                            ret += $"{AttrFunctionName}={functionName};";
                        }
                        break;
                }
            }
            catch (Exception) { }
            return ret;
        }

        private string GetNodeMaskName(string name, TelveRia.M_ArrayInfo arrayInfo)
        {
            //添加名称Mask
            string maskName = name;
            // Only three lengths are read, so masks cover at most three dimensions, and LenInfos
            // must have at least three entries.
            int[] limitIndexes = new int[3];
            for (int i = 0; i < limitIndexes.Length; i++)
            {
                limitIndexes[i] = arrayInfo.LenInfos[i];
                //默认节点个数 不能超过50个
                if (limitIndexes[i] > MaxArrCount) limitIndexes[i] = MaxArrCount;
                // The {0} inside the interpolation prints a literal 0. Zero lengths add no group:
                // lengths 10, 120 and 0 give name[0:9][0:49].
                if (limitIndexes[i] > 0) maskName += $"[{0}:{limitIndexes[i] - 1}]";
            }

            return maskName;
        }

        /// <summary>
        /// Recursively creates one child per index of the first dimension, up to MaxArrCount. Each
        /// child is passed the remaining dimensions. Example: a 10×5 array yields [0]..[9], each
        /// with [0]..[4].
        /// </summary>
        private void AddArraySubNode(Guid parentId, string parentName, TelveRia.M_ArrayInfo subArrayInfos)
        {
            //当前多维数组 取掉第一维的各个信息,用于传递给下一级
            TelveRia.M_ArrayInfo newSubArrayInfo = new TelveRia.M_ArrayInfo();
            // Shifts the lengths left to describe one element of this level. This relies on a new
            // M_ArrayInfo already holding a LenInfos array.
            newSubArrayInfo.RowCount = subArrayInfos.RowCount - 1;
            if (newSubArrayInfo.RowCount > 0)
            {
                for (int i = 1; i < subArrayInfos.LenInfos.Length; i++)
                    newSubArrayInfo.LenInfos[i - 1] = subArrayInfos.LenInfos[i];
            }

            IDictionary<string, int> sub_structInfo = new Dictionary<string, int>();

            // Dimension lengths beyond MaxArrCount are truncated, matching the ranges shown in
            // GetNodeMaskName.
            int maxLen = subArrayInfos.LenInfos[0];

            //最大3守50个
            if (maxLen > MaxArrCount) maxLen = MaxArrCount;

            int firstItemType = 0;
            // The type of element [0] is taken for all elements, so the interpreter is asked once
            // per level.
            if (maxLen > 0) firstItemType = RcInterpreter.GetVarType(parentName + "[0]");

            for (int i = 0; i < maxLen; i++)
            {
                string indexMaskName = $"[{i}]";
                string varStr = parentName + indexMaskName;

                Guid id = Guid.NewGuid();

                MonitorVarNodeInfo info = new MonitorVarNodeInfo
                {
                    SelfId = id,
                    ParentId = parentId,
                    Name = indexMaskName,
                    Type = firstItemType
                };

                // Leaf level: basic elements get the placeholder value and struct elements get
                // their members. Elements of any other kind add no row.
                if (newSubArrayInfo.RowCount == 0)
                {
                    if (firstItemType == (int)VarType.BasicVariable)
                    {
                        info.Value = UndefineValue;
                        Rows.Add(info.ToObjArr());
                    }
                    else if (firstItemType == (int)VarType.StructVariable)
                    {
                        info.Value = "";
                        Rows.Add(info.ToObjArr());
                        // Struct members are fetched once, from element [0], and reused for every
                        // other element.
                        if (sub_structInfo.Count == 0)
                        {
                            RcInterpreter.UpdateStructInfo(varStr);
                            sub_structInfo = RcInterpreter.GetStructInfo();
                        }
                        AddStructSubNode(id, varStr, sub_structInfo);
                    }
                }
                else
                {
                    info.Value = "";
                    // All siblings at this level share one newSubArrayInfo object as their Tag.
                    info.Tag = newSubArrayInfo;
                    Rows.Add(info.ToObjArr());

                    AddArraySubNode(id, varStr, newSubArrayInfo);
                }
            }
        }

        /// <summary>
        /// Adds one child per struct member, named by the member key, and builds full names as
        /// parent.member for interpreter lookups. Members of other kinds add no row.
        /// </summary>
        private void AddStructSubNode(Guid parentId, string parentName, IDictionary<string, int> structInfo)
        {
            foreach (var kv in structInfo)
            {
                string varName = parentName + "." + kv.Key;
                string maskName = kv.Key;
                Guid id = Guid.NewGuid();

                MonitorVarNodeInfo info = new MonitorVarNodeInfo
                {
                    SelfId = id,
                    ParentId = parentId,
                    Type = kv.Value,
                    Name = maskName
                };

                if (kv.Value == (int)VarType.BasicVariable)
                {
                    info.Value = UndefineValue;
                    Rows.Add(info.ToObjArr());
                }
                else if (kv.Value == (int)VarType.ArrayVariable)
                {
                    // An array member with no dimensions is skipped entirely, so no row appears
                    // for it.
                    TelveRia.M_ArrayInfo arrayInfo = RcInterpreter.GetArrayInfo(varName);
                    if (arrayInfo.RowCount == 0)
                    {
                        continue;
                    }

                    info.Name = GetNodeMaskName(maskName, arrayInfo);

                    info.Value = "";
                    info.Tag = arrayInfo;

                    Rows.Add(info.ToObjArr());

                    AddArraySubNode(id, varName, arrayInfo);
                }
                else if (kv.Value == (int)VarType.StructVariable)
                {
                    info.Value = "";
                    Rows.Add(info.ToObjArr());

                    // GetStructInfo is read right after UpdateStructInfo for this member, so
                    // nested members come from the nested struct.
                    RcInterpreter.UpdateStructInfo(varName);
                    IDictionary<string, int> sub_structInfo = RcInterpreter.GetStructInfo();

                    AddStructSubNode(id, varName, sub_structInfo);
                }
            }
        }

        /// <summary>
        /// 添加数组的子节点
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="parentName"></param>
        /// <param name="rangeInfos"></param>
        private void AddArraySubNode(Guid parentId, string parentName, List<Int32[]> rangeInfos)
        {
            // Works on a copy, so removing the first range does not change the caller's list,
            // which the loop below still reads.
            List<Int32[]> rangeInfos1 = new List<int[]>(rangeInfos);
            if (rangeInfos1.Count > 0) rangeInfos1.RemoveAt(0);
            IDictionary<string, int> sub_structInfo = new Dictionary<string, int>();

            // The first range must exist, or rangeInfos[0] throws. No MaxArrCount cap is applied
            // here; CheckRangeMaskNameEditorInput is the method that checks range size.
            int firstItemType = RcInterpreter.GetVarType(parentName + "[0]");
            // Bounds are inclusive: [2:4] gives [2], [3] and [4].
            for (int i = rangeInfos[0][0]; i <= rangeInfos[0][1]; i++)
            {
                string indexMaskName = $"[{i}]";
                string varStr = parentName + indexMaskName;

                Guid id = Guid.NewGuid();

                MonitorVarNodeInfo info = new MonitorVarNodeInfo
                {
                    SelfId = id,
                    ParentId = parentId,
                    Name = indexMaskName,
                    Type = firstItemType
                };

                // Leaf handling matches the array-info overload: basic elements get a placeholder
                // value, and struct members are fetched once.
                if (rangeInfos1.Count == 0)
                {
                    if (firstItemType == (int)VarType.BasicVariable)
                    {
                        info.Value = UndefineValue;
                        Rows.Add(info.ToObjArr());
                    }
                    else if (firstItemType == (int)VarType.StructVariable)
                    {
                        info.Value = "";
                        Rows.Add(info.ToObjArr());
                        if (sub_structInfo.Count == 0)
                        {
                            RcInterpreter.UpdateStructInfo(varStr);
                            sub_structInfo = RcInterpreter.GetStructInfo();
                        }
                        AddStructSubNode(id, varStr, sub_structInfo);
                    }
                }
                else
                {
                    // Inner nodes here get no Tag, unlike the array-info overload.
                    info.Value = "";
                    Rows.Add(info.ToObjArr());

                    AddArraySubNode(id, varStr, rangeInfos1);
                }
            }

        }

        /// <summary>
        /// Matches the exact stored Name, so for an array root that is the mask name, brackets
        /// included.
        /// </summary>
        private bool IsExsitRootNode(string nodeName)
        {
            string strFind = $"{VarMonitorData.ParentId} = '{Guid.Empty}'";
            DataRow[] rows = Select(strFind);
            return rows.Any(dr => (string)dr[VarMonitorData.Name] == nodeName);
        }

        /// <summary>
        /// Returns the row's name with every range group removed. Example: "arr[0:9][0:4]" becomes
        /// "arr[0:4]" and then "arr", while "[3]" and struct member names stay unchanged. A missing
        /// id throws.
        /// </summary>
        private string GetNodeName(Guid nodeId)
        {
            DataRow row = Rows.Find(nodeId);
            string name = (string)row[VarMonitorData.Name];
            //数组 [4][5][3] 掉最后一个起始 [
            //结构体 不含 [

            string tmpName = name;
            // Each pass removes the bracket group around the first ':' found, from the '[' before
            // it to the ']' after it.
            while (tmpName.Contains(":"))
            {
                int index = tmpName.IndexOf(':');
                int startIndex = tmpName.LastIndexOf('[', index);
                int endIndex = tmpName.IndexOf(']', index);
                tmpName = tmpName.Remove(startIndex, endIndex - startIndex + 1);
            }
            return tmpName.Trim();
        }

        /// <summary>
        /// Parses range groups from left to right, returning {start,end} pairs in dimension order.
        /// Example: "arr[5:2][3][0:1]" gives {2,5} and {0,1}.
        /// </summary>
        private List<Int32[]> GetRangInfoFromMaskName(string maskName)
        {
            string tmpName = maskName;
            List<Int32[]> rangeInfos = new List<int[]>();
            while (tmpName.Contains(":"))
            {
                // Each pass takes the first bracket group and then drops everything up to its ']'.
                // Text before the first '[', such as the variable name, is discarded.
                int indexLeft = tmpName.IndexOf('[');
                int indexRight = tmpName.IndexOf(']');
                string subStr = tmpName.Substring(indexLeft + 1, indexRight - indexLeft - 1);
                int index = subStr.IndexOf(':');
                // Plain index groups like [3] have no colon and are skipped without adding a
                // range.
                if (index < 0)
                {
                    tmpName = tmpName.Substring(indexRight + 1);
                    continue;
                }
                string val1Str = subStr.Substring(0, index);
                string val2Str = subStr.Substring(index + 1, subStr.Length - index - 1);
                int val1 = Convert.ToInt32(val1Str);
                int val2 = Convert.ToInt32(val2Str);
                // Reversed bounds are swapped, so the first value is never larger than the second.
                if (val1 <= val2)
                {
                    int[] range1 = { val1, val2 };
                    rangeInfos.Add(range1);
                }
                else
                {
                    int[] range2 = { val2, val1 };
                    rangeInfos.Add(range2);
                }
                tmpName = tmpName.Substring(indexRight + 1);
            }
            return rangeInfos;
        }

        /// <summary>
        /// Removes only this row, never its children, so callers delete the full descendant list
        /// themselves. Any exception is swallowed.
        /// </summary>
        private void DeleteNode(Guid nodeId)
        {
            try
            {
                DataRow row = Rows.Find(nodeId);
                //删除
                Rows.Remove(row);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Collects every descendant id. Direct children come first, followed by each child's own
        /// descendants in turn.
        /// </summary>
        private List<Guid> GetAllSubNodes(Guid nodeId)
        {
            List<Guid> childNodeIds = this.GetChildNodeIds(nodeId);
            List<Guid> allOfChildNodeIds = new List<Guid>(childNodeIds);
            if (childNodeIds != null)
            {
                foreach (Guid subNode in childNodeIds)
                {
                    List<Guid> subNodeIds = this.GetAllSubNodes(subNode);//如果子节点根本没有子节点 那么 subNodeIds 为null
                    if (subNodeIds == null)
                    {
                        continue;
                    }
                    foreach (Guid id in subNodeIds)
                        allOfChildNodeIds.Add(id);
                }
            }

            return allOfChildNodeIds;
        }

        /// <summary>
        /// The node must exist, since a missing row makes this throw. Children are found by a
        /// Select on the parent column.
        /// </summary>
        private List<Guid> GetChildNodeIds(Guid nodeId)
        {
            DataRow row = Rows.Find(nodeId);
            string strFine = $"{VarMonitorData.ParentId} = '{(Guid)row[VarMonitorData.SelfId]}'";
            DataRow[] subRows = Select(strFine);
            return subRows.Select(subRow => (Guid)subRow[VarMonitorData.SelfId]).ToList();
        }
    }
}
