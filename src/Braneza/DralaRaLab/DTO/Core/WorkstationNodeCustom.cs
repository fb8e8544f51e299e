/*
 * Names the columns of the workstation tree table and the type each one holds, for example ID
 * holding Guid. The WorkstationNodeData row constructor reads a DataRow by these names and unboxes
 * to these types, so changing a name or type here without matching the table makes that
 * constructor throw.
 */
using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 工作站树结点 自定义格式转换
    /// </summary>
    public class WorkstationNodeCustom
    {
        public const string KeyFieldName = "ID";
        public static Type KeyFielldType { get { return typeof(Guid); } }

        public const string ParentFieldName = "ParentID";
        public static Type ParentFieldType { get { return typeof(Guid); } }

        public const string SelfName = "Name";
        public static Type SelfNameType { get { return typeof(string); } }

        public const string NodeTypeName = "NodeType";
        public static Type NodeTypeType { get { return typeof(uint); } }

        public const string PathCodeName = "PathCode";
        public static Type PathCodeType { get { return typeof(string); } }

        public const string ImageIndexFieldName = "ImageIndexFieldName";
        public static Type SelectImageIndexType { get { return typeof(int); } }

        public const string TagName = "Tag";
        public static Type TagType { get { return typeof(WorkstationNodeDataTag); } }
    }
}
