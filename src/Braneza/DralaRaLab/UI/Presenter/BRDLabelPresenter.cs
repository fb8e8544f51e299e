/*
 * Provides the editor logic for B, R and D variable labels. It builds three 256-row DataTables and
 * a three-node side tree, and fills the tables by index from LabelSettings.BVarLabels, RVarLabels
 * and DVarLabels. On every cell change, Save rebuilds fresh LabelItem arrays from the rows,
 * assigns them back to LabelSettings and calls SaveData. OnViewLoad must run before RefreshData,
 * Save or the Set methods, because those index into the tables it creates. While the view exists,
 * this presenter is registered as LabelSettings.BRDLabelDocument.
 */
using System;
using System.Data;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.XtraGrid.Views.Base;
using DralaRa.Business.Model.Project;
using Braneza.DralaRaLab.BLL.Helper;


namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// RcProject must be assigned before OnViewLoad, because the load, refresh, save and query
    /// methods dereference it. The tables and item arrays are public properties, so the view and
    /// other code can read them.
    /// </summary>
    public class BRDLabelPresenter : Presenter<IBRDLabelView>, IDocument ,IViewShowRefresh
    {
        //侧边树属性
        #region

        #region 用于Moudle内部引用画的侧边树

        /// <summary>
        /// 域名 名称
        /// </summary>
        public static readonly string SelfName = DTOTools.GTR("名称");

        /// <summary>
        /// 表名 标签
        /// </summary>
        public static readonly string LabelName = DTOTools.GTR("标签");

        /// <summary>
        /// 表名 描述
        /// </summary>
        public static readonly string DescriptionName = DTOTools.GTR("描述");

        #endregion
        /// <summary>
        /// 树形架构 关键字段
        /// </summary>
        public const string TreeKeyFieldName = "ID";

        /// <summary>
        /// 树形架构 关联字段
        /// </summary>
        public const string TreeParentFieldName = "ParentID";

        /// <summary>
        /// 树形架构 节点名
        /// </summary>
        public const string TreeSelfName = "SelfName";

        /// <summary>
        /// 树形架构 节点类型
        /// </summary>
        public const string TreeNodeTypeName = "NodeType";

        /// <summary>
        /// 树形架构 标签名
        /// </summary>
        public const string TreeTagName = "TagName";
        #endregion

        //表名 BVar, R_Var, D_Var
        #region

        /// <summary>
        /// 表属性
        /// </summary>
        public DataTable BVarDt { get; set; }

        /// <summary>
        /// 表属性
        /// </summary>
        public DataTable RVarDt { get; set; }

        /// <summary>
        /// 表属性
        /// </summary>
        public DataTable DVarDt { get; set; }
        /// <summary>
        /// 侧边树III形表结构
        /// </summary>
        public DataTable TreeDt { get; set; }

        /// <summary>
        /// 标签属性
        /// </summary>
        public LabelItem[] BVarItems { get; set; }

        /// <summary>
        /// 标签属性
        /// </summary>
        public LabelItem[] RVarItems { get; set; }

        /// <summary>
        /// 标签属性
        /// </summary>
        public LabelItem[] DVarItems { get; set; }

        #endregion


        //Constructor
        public BRDLabelPresenter(IBRDLabelView view) : base(view)
        {
        }


        #region IPresenter impl

        //IPresenter 接口的Name
        public string Name
        {
            get => View.Name;
            set => View.Name = value;
        }

        //IPresenter 接口的Text
        public string Text
        {
            get => View.Text;
            set => View.Text = value;
        }

        //IPresenter 接口的ReadOnly
        public bool ReadOnly
        {
            get => base.View.ReadOnly;
            set => base.View.ReadOnly = value;
        }

        //IPresenter 接口的Controller
        public Controller Controller { get; set; }

        #endregion

        #region IDocument impl

        /// <summary>
        /// Closes the document registered under the view's name. An exception is logged and
        /// returned as false rather than rethrown.
        /// </summary>
        public bool Close()
        {
            try
            {
                DocumentManager.CloseDocument(View.Name);
                return true;
            }
            catch(Exception ex)
            {
                Logger.PrintTranslatedError("BRD标签页面关闭出错");
                Logger.LogException(ex);
                return false;
            }
        }
        /// <summary>
        /// Rename and the clipboard, undo, search and navigation commands below have no effect and
        /// always return true.
        /// </summary>
        public bool Rename(string newName)
        {
            return true;
        }

        public bool Copy()
        {
            return true;
        }

        public bool CopyAll()
        {
            return true;
        }

        public bool Cut()
        {
            return true;
        }

        public bool Paste()
        {
            return true;
        }

        /// <summary>
        /// Ends the view's editors first, then rebuilds all three arrays from the tables.
        /// SaveData(7u) persists them, and its bool is returned.
        /// </summary>
        public bool Save()
        {
            CloseEditors();
            SetBVarLabels();
            SetRVarLabels();
            SetDVarLabels();
            return RcProject.LabelSettings.SaveData(7u);
        }

        public bool Undo()
        {
            return true;
        }

        public bool Redo()
        {
            return true;
        }

        public bool Find()
        {
            return true;
        }

        public bool Replace()
        {
            return true;
        }

        public bool Forward()
        {
            return true;
        }

        public bool Backward()
        {
            return true;
        }

        public bool Modified { get; private set; }

        public RcProject RcProject { get; set; }

        /// <summary>
        /// Hands the close decision to DocumentOperator, passing this presenter as the document.
        /// </summary>
        public bool AboutToClose()
        {
            return DocumentOperator.DocumentAboutToClose(this);
        }
        #endregion

        #region View Helper

        public void SetValue(object objHeader, object objContent)
        {
        }

        public void CloseEditors()
        {
            base.View.CloseEditors();
        }

        /// <summary>
        /// The tables must be created before RefreshData writes into their rows. Controls are
        /// initialised only after the data is in place, and registration on LabelSettings comes
        /// last.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // 初始化侧边树
            InitTreeNode();

            // 初始化表类型
            InitDataTable();

            // 填充数据
            RefreshData();

            // 初始化控件
            base.View.InitControls();

            // 设置刷新接口
            AddShowRefresh(this);

            // OnViewDestroyed sets this property back to null, so the two must stay paired.
            RcProject.LabelSettings.BRDLabelDocument = this;
        }
        /// <summary>
        /// 初始化表结构,表列名
        /// </summary>
        private void InitDataTable()
        {
            //BVar
            InitBVarData();

            //RVar
            InitRVarData();

            //DVar
            InitDVarData();
           
        }

        /// <summary>
        /// Re-reads editability from the controller before the base refresh runs, so ReadOnly
        /// tracks the controller on every show.
        /// </summary>
        public override void OnViewShowRefresh(object controller, uint refreshType)
        {
            ReadOnly = !RcProject.Controller.ConfirmEditable(false);
            base.OnViewShowRefresh(controller, refreshType);
        }

        /// <summary>
        /// ReadOnly is updated whether or not the fetch succeeds. If LabelSettings.RefreshData
        /// fails, only a message is logged and the tables keep their current text.
        /// </summary>
        public void RefreshData()
        {
            //事件触发刷新时更新只读状态
            ReadOnly = !RcProject.Controller.ConfirmEditable(false);

            // 获取BRD数据
            if (!RcProject.LabelSettings.RefreshData())
            {
                Logger.PrintTranslatedMessage("获取BRD标签数据失败");
            }
            else
            {
                // 更新 BVar名称 和描述
                BVarItems = RcProject.LabelSettings.BVarLabels;
                // Assumes BVarLabels has at least 256 entries, one per row; a shorter array would
                // throw IndexOutOfRangeException. A null entry blanks both cells.
                for (var index = 0; index < BVarDt.Rows.Count; index++)
                {
                    BVarDt.Rows[index][LabelName] = BVarItems[index] == null ? "" : BVarItems[index].Lable;
                    BVarDt.Rows[index][DescriptionName] = BVarItems[index] == null ? "" : BVarItems[index].Description;
                }

                // 更新 RVar名称 和描述
                RVarItems = RcProject.LabelSettings.RVarLabels;
                for (var index = 0; index < RVarDt.Rows.Count; index++)
                {
                    RVarDt.Rows[index][LabelName] = RVarItems[index] == null ? "" : RVarItems[index].Lable;
                    RVarDt.Rows[index][DescriptionName] = RVarItems[index] == null ? "" : RVarItems[index].Description;
                }

                // 更新 DVar名称 和描述
                DVarItems = RcProject.LabelSettings.DVarLabels;
                for (var index = 0; index < DVarDt.Rows.Count; index++)
                {
                    DVarDt.Rows[index][LabelName] = DVarItems[index] == null ? "" : DVarItems[index].Lable;
                    DVarDt.Rows[index][DescriptionName] = DVarItems[index] == null ? "" : DVarItems[index].Description;
                }
            }
        }

        /// <summary>
        /// 引用画侧边树
        /// </summary>
        private void InitTreeNode()
        {
            // Builds three root nodes with a null parent, and each gets a fresh Guid on every
            // call, so node IDs differ between loads. Only the name and NodeType columns (20, 21,
            // 22) are fixed, and TagName stays DBNull.
            TreeDt = new DataTable();
            TreeDt.Columns.Add(TreeKeyFieldName, typeof(Guid));
            TreeDt.Columns.Add(TreeParentFieldName, typeof(Guid));
            TreeDt.Columns.Add(TreeSelfName, typeof(string));
            TreeDt.Columns.Add(TreeNodeTypeName, typeof(uint));
            TreeDt.Columns.Add(TreeTagName, typeof(object));

            // BRD 类型标签页共三个节点
            TreeDt.Rows.Add(Guid.NewGuid(), null, "B", (uint)20);
            TreeDt.Rows.Add(Guid.NewGuid(), null, "R", (uint)21);
            TreeDt.Rows.Add(Guid.NewGuid(), null, "D", (uint)22);

            // The key is set after the rows are added. Guid.NewGuid makes a duplicate key
            // practically impossible here.
            TreeDt.PrimaryKey = new DataColumn[] { TreeDt.Columns[TreeKeyFieldName] };
        }

        /// <summary>
        /// 初始化表结构 BVar
        /// </summary>
        private void InitBVarData()
        {
            BVarDt = new DataTable();
            BVarDt.Columns.Add(SelfName, typeof(string));
            BVarDt.Columns.Add(LabelName, typeof(string));
            BVarDt.Columns.Add(DescriptionName, typeof(string));

            // 1.Label名填充,默认256个BVar
            for (var i = 0; i < 256; i++)
            {
                // D2 pads to at least two digits, so names run from "B[00]" to "B[99]" and then
                // "B[100]" to "B[255]". The row index always equals the variable index.
                var ioName = $"B[{i:D2}]";
                BVarDt.Rows.Add(ioName, "", "");
            }

            BVarDt.Columns[SelfName].ReadOnly = false;
        }

        /// <summary>
        /// 初始化表结构 RVar
        /// </summary>
        private void InitRVarData()
        {
            RVarDt = new DataTable();
            RVarDt.Columns.Add(SelfName, typeof(string));
            RVarDt.Columns.Add(LabelName, typeof(string));
            RVarDt.Columns.Add(DescriptionName, typeof(string));

            // 1.Label名填充,默认256个RVar
            for (var i = 0; i < 256; i++)
            {
                var ioName = $"R[{i:D2}]";
                RVarDt.Rows.Add(ioName, "", "");
            }

            RVarDt.Columns[SelfName].ReadOnly = false;
        }

        /// <summary>
        /// 初始化表结构 DVar
        /// </summary>
        private void InitDVarData()
        {
            DVarDt = new DataTable();
            DVarDt.Columns.Add(SelfName, typeof(string));
            DVarDt.Columns.Add(LabelName, typeof(string));
            DVarDt.Columns.Add(DescriptionName, typeof(string));

            //默认256个DVar
            for (var i = 0; i < 256; i++)
            {
                var ioName = $"D[{i:D2}]";
                DVarDt.Rows.Add(ioName, "", "");
            }
            DVarDt.Columns[SelfName].ReadOnly = false;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件消息</param>
        public void OnRefreshData(object sender, EventArgs e)
        {
            // 刷新数据
            RefreshData();
        }

        //产生数据修改后的处理函数
        public void OnDataChanged(object sender, CellValueChangedEventArgs e)
        {
            // 设置工程修改标志
            RcProject.Controller.SetNeedSync(1);

            // 保持修改
            Save();
        }

        //将BVar表数据规范到本地标签类中
        private void SetBVarLabels()
        {
            //赋值前先重置为新分配的空间
            BVarItems = new LabelItem[256];
            // Each row fills the slot with the same index. A row whose label and description are
            // both null, empty or whitespace stays null, and a DBNull cell becomes null through
            // "as string". For example, label "" with description "count" still yields an item.
            for (var i = 0; i < BVarDt.Rows.Count; i++)
            {
                var label = BVarDt.Rows[i][LabelName] as string;
                var description = BVarDt.Rows[i][DescriptionName] as string;

                if (string.IsNullOrWhiteSpace(label) && string.IsNullOrWhiteSpace(description))
                {
                    BVarItems[i] = null;
                    continue;
                }

                // No offset is applied, so row i maps to BVar index i, from 0 to 255.
                BVarItems[i] = new LabelItem
                {
                    Lable = label,
                    Description = description,
                    OriginalName = LabelSettings.GetOriginalName(LabelSettings.LabelTypeIndexBVar, i),
                };
            }

            // The whole array is replaced, so LabelSettings receives a new reference on each save.
            RcProject.LabelSettings.BVarLabels = BVarItems;
        }

        //将RVar表数据规范到本地标签类中
        private void SetRVarLabels()
        {
            //赋值前先重置为新分配的空间
            RVarItems = new LabelItem[256];
            // Same rule as SetBVarLabels. Blank rows become null slots, and row i becomes RVar
            // index i.
            for (var i = 0; i < RVarDt.Rows.Count; i++)
            {
                var label = RVarDt.Rows[i][LabelName] as string;
                var description = RVarDt.Rows[i][DescriptionName] as string;

                if (string.IsNullOrWhiteSpace(label) && string.IsNullOrWhiteSpace(description))
                {
                    RVarItems[i] = null;
                    continue;
                }

                RVarItems[i] = new LabelItem
                {
                    Lable = label,
                    Description = description,
                    OriginalName = LabelSettings.GetOriginalName(LabelSettings.LabelTypeIndexRVar, i),
                };
            }

            RcProject.LabelSettings.RVarLabels = RVarItems;
        }

        //将DVar表数据规范到本地标签类中
        private void SetDVarLabels()
        {
            //赋值前先重置为新分配的空间
            DVarItems = new LabelItem[256];
            // Same rule again for D variables: 256 slots, blank rows become null, and row i
            // becomes DVar index i.
            for (var i = 0; i < DVarDt.Rows.Count; i++)
            {
                var label = DVarDt.Rows[i][LabelName] as string;
                var description = DVarDt.Rows[i][DescriptionName] as string;

                if (string.IsNullOrWhiteSpace(label) && string.IsNullOrWhiteSpace(description))
                {
                    DVarItems[i] = null;
                    continue;
                }

                DVarItems[i] = new LabelItem
                {
                    Lable = label,
                    Description = description,
                    OriginalName = LabelSettings.GetOriginalName(LabelSettings.LabelTypeIndexDVar, i),
                };
            }

            RcProject.LabelSettings.DVarLabels = DVarItems;
        }
        /// <summary>
        /// 判断传入的值是否已经用作变量名
        /// </summary>
        /// <param name="label">被检入的字符串</param>
        /// <returns>如果有就返回真</returns>
        public bool IsContain(string label)
        {
            return RcProject.IsContainLabel(label, LabelSettings.LabelTypeIndexAD);
        }

        /// <summary>
        /// 是否需要保存全局变量
        /// </summary>
        /// <returns>是否需要刷新，true表示需要</returns>
        public bool IsGlobalPointVarsNeedSave()
        {
            return RcProject.GlobalPositionVars.Modified;
        }

        /// <summary>
        /// 查询该标签名在标签类型内的旧名
        /// </summary>
        /// <returns></returns>
        public string GetVarNameByLabel(string label)
        {
            return RcProject.GetVarNameByLabel(label);
        }

        /// <summary>
        /// 销毁窗口对象
        /// </summary>
        /// <param name="sender">触发源</param>
        /// <param name="e">参数</param>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RcProject.LabelSettings.BRDLabelDocument = null;
            // 删除刷新接口
            RemoveShowRefresh(this);
        }

        /// <summary>
        /// 查询当前变量是否被使用
        /// </summary>
        /// <param name="ioName">变量名字</param>
        /// <returns>是否被使用</returns>
        public bool IsUsing(string ioName)
        {
            try
            {
                // A blank name returns false. For the three prefixes, the string from
                // StringHelper.GetAttrFrom is parsed with Convert.ToInt32, and the result is
                // compared with a fixed 256 rather than a controller count.
                if (string.IsNullOrWhiteSpace(ioName)) return false;

                if (ioName.StartsWith("BVar["))
                {
                    var indexStr = StringHelper.GetAttrFrom(ioName);
                    // Convert到Int32， 无需检查是否有效
                    var indexValue = Convert.ToInt32(indexStr);
                    // True for any parsed index up to 255. For example, "BVar[12]" gives 12+1 ≤
                    // 256, so it returns true, while "BVar[300]" falls through to false.
                    if (256 >= indexValue + 1)
                    {
                        return true;
                    }

                }
                else if (ioName.StartsWith("RVar["))
                {
                    var indexStr = StringHelper.GetAttrFrom(ioName);
                    // Convert到Int32， 无需检查是否有效
                    var indexValue = Convert.ToInt32(indexStr);
                    if (256 >= indexValue + 1)
                    {
                        return true;
                    }
                }
                else if (ioName.StartsWith("DVar["))
                {
                    var indexStr = StringHelper.GetAttrFrom(ioName);
                    // Convert到Int32， 无需检查是否有效
                    var indexValue = Convert.ToInt32(indexStr);
                    if (256 >= indexValue + 1)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Reached for names without one of the three prefixes, for indexes above 255, and for
            // any exception swallowed by the empty catch, such as a non-numeric index.
            return false;
        }
        /// <summary>
        /// 查询工程文件名
        /// </summary>
        /// <returns></returns>
        public bool IsProgramFileName(string value)
        {
            return RcProject.IsContainFileName(value);
        }
        /// <summary>
        /// 界面锚
        /// </summary>
        /// <param name="labelType"></param>
        /// <param name="indexValue"></param>
        public void SelectRow(LabelType labelType, int indexValue)
        {
            // Passes the label type and row index straight to the view's SelectRow.
            base.View.SelectRow(labelType, indexValue);
        }
        #endregion
    }
}
