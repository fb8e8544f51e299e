/*
 * Holds one tree row in object form. Object initializers set its fields and ToObjArr turns it into
 * an array for MonitorGlobalVarData's Rows.Add, while the DataRow constructor reads a row back.
 * Setting Type also sets Info from RcInterpreter.VarTypeDict, so the description always follows
 * the type id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using TelveRia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 监控全局变量的数据表格的一行
    /// </summary>
    class MonitorGlobalVarNodeInfo
    {
        private int _type;

        #region 映射到数据表格中的列属性

        /// <summary>
        /// 唯一识别码
        /// </summary>
        public Guid SelfId { get; set; }

        /// <summary>
        /// 父结点 的 唯一识别码
        /// </summary>
        public Guid ParentId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Info { get; set; }

        /// <summary>
        /// 图片类型ID
        /// </summary>
        public int Image { get; set; }

        /// <summary>
        /// 类型ID
        /// </summary>
        public int Type
        {
            get { return _type; }
            set
            {
                _type = value;
                // Info is overwritten here, so an Info given in an initializer before Type is
                // lost.
                Info = RcInterpreter.VarTypeDict[Type];
            }
        }

        /// <summary>
        /// 额外信息
        /// </summary>
        public object Tag { get; set; }

        #endregion

        public MonitorGlobalVarNodeInfo()
        {
            
        }

        public MonitorGlobalVarNodeInfo(DataRow dr)
        {
            SelfId = (Guid)dr[MonitorGlobalVarData.SelfId];
            ParentId = (Guid)dr[MonitorGlobalVarData.ParentId];
            Name = dr[MonitorGlobalVarData.Name] as string;
            Value = dr[MonitorGlobalVarData.Value] as string;
            Image = (int)dr[MonitorGlobalVarData.Image];
            // Assigning Type recomputes Info, so the row's Info column is never read back.
            Type = (int)dr[MonitorGlobalVarData.Type];
            Tag = dr[MonitorGlobalVarData.Tag];
        }

        /// <summary>
        /// 转换成数据行对应的对象数组
        /// </summary>
        /// <returns></returns>
        public Object[] ToObjArr()
        {
            // Element order must match the column order in MonitorGlobalVarData's constructor,
            // because rows are filled by position.
            var arr = new List<Object>{SelfId, ParentId, Name, Value, Info,Image, Type, Tag};
            return arr.ToArray();
        }

    }
}
