using System;
using System.Collections.Generic;
using System.Data;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 配置参数: one row of a parameter page (name, value, range, group levels). The parameter
    /// pages keep the object itself in the FieldParamObject column to map a row back to it.
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Column names of the parameter tables.
        /// </summary>
        public const string FieldParamName = "ParamName";
        public const string FieldParamRange = "ParamRange";
        public const string FieldParamObject = "ParamObject";
        public const string FieldGroupLevelNameA = "GroupLevelNameA";
        public const string FieldGroupLevelNameB = "GroupLevelNameB";

        private object _value;

        /// <summary>
        /// Sub-parameters shown right after this one.
        /// </summary>
        protected List<Parameter> Children { get; } = new List<Parameter>();

        public string Name { get; set; }

        public string Caption { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// 一级分组名
        /// </summary>
        public string GroupLevelNameA { get; set; }

        /// <summary>
        /// 二级分组名
        /// </summary>
        public string GroupLevelNameB { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// A disabled parameter is not shown (nor are its children).
        /// </summary>
        public bool Enable { get; set; } = true;

        /// <summary>
        /// 参数值. Setting another value marks the parameter as modified and not saved.
        /// </summary>
        public object Value
        {
            get { return _value; }
            set
            {
                value = Accepted(value);
                if (Equals(_value, value))
                {
                    return;
                }
                _value = value;
                Modified = true;
                Saved = false;
            }
        }

        /// <summary>
        /// The value as this parameter holds it; the value given by default.
        /// </summary>
        protected virtual object Accepted(object value)
        {
            return value;
        }

        /// <summary>
        /// 值已修改 (since the last ClearModifyState)
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// 已保存到控制器
        /// </summary>
        public bool Saved { get; set; }

        /// <summary>
        /// 清理参数修改状态
        /// </summary>
        public virtual void ClearModifyState()
        {
            Modified = false;
            foreach (Parameter child in Children)
            {
                child.ClearModifyState();
            }
        }

        /// <summary>
        /// Whether the value may be taken; every value by default.
        /// </summary>
        public virtual bool IsValueValid(object value)
        {
            return true;
        }

        /// <summary>
        /// 取值范围的显示文本
        /// </summary>
        public virtual string GetRange()
        {
            return string.Empty;
        }

        /// <summary>
        /// The value entry at index: a coordinate's pose values, then its arm types; a parameter
        /// without sub-parameters is its own single entry. Null where there is none.
        /// </summary>
        public Parameter this[int index]
        {
            get
            {
                if (Children.Count == 0) return index == 0 ? this : null;
                return index >= 0 && index < Children.Count ? Children[index] : null;
            }
        }

        /// <summary>
        /// The number of value entries (see the indexer).
        /// </summary>
        public int Count()
        {
            return Children.Count == 0 ? 1 : Children.Count;
        }

        /// <summary>
        /// The grid editor for this entry's value.
        /// </summary>
        public virtual CellEditorType EditorType
        {
            get { return CellEditorType.String; }
        }

        public bool HasChildren()
        {
            return Children.Count > 0;
        }

        public void Foreach(Action<Parameter> action)
        {
            foreach (Parameter child in Children)
            {
                action(child);
            }
        }

        public void Foreach(DataTable table, Action<DataTable, Parameter> action)
        {
            foreach (Parameter child in Children)
            {
                action(table, child);
            }
        }

        public override string ToString()
        {
            return _value == null ? string.Empty : _value.ToString();
        }
    }
}
