/*
 * Provides the editor logic for AD and DA channel labels. It builds four 16-row DataTables and a
 * six-node side tree. Two tables cover channels 0–15, and the other two cover channels 64–79 under
 * the ECAT nodes. RefreshData copies the arrays from RcProject.LabelSettings into the rows by
 * index. On every cell change, Save goes the other way: it rebuilds fresh LabelItem arrays from
 * the rows, hands them to LabelSettings and persists them. OnViewLoad must run first, because
 * RefreshData, Save and the Set methods all index into the tables it creates.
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
    /// RcProject must be assigned before OnViewLoad, because nearly every method dereferences it.
    /// Controller is read only through MonitorIoPathCode, so it matters for the ECAT counts used by
    /// IsUsing. The tables and item arrays are public properties, so the view and other code can
    /// reach them.
    /// </summary>
    public class AdLabelPresenter : Presenter<IAdLabelView>, IDocument ,IViewShowRefresh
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

        //表名 AD
        #region

        /// <summary>
        /// 表属性
        /// </summary>
        public DataTable AdDt { get; set; }

        /// <summary>
        /// 表属性
        /// </summary>
        public DataTable DaDt { get; set; }

        /// <summary>
        /// 侧边树III形表结构
        /// </summary>
        public DataTable TreeDt { get; set; }

        /// <summary>
        /// 标签属性
        /// </summary>
        public LabelItem[] AdItems { get; set; }

        /// <summary>
        /// 标签属性
        /// </summary>
        public LabelItem[] DaItems { get; set; }

        /// <summary>
        /// 表属性
        /// </summary>
        public DataTable EcatAdDt { get; set; }
        /// <summary>
        /// 表属性
        /// </summary>
        public DataTable EcatDaDt { get; set; }
        /// <summary>
        /// 标签属性
        /// </summary>
        public LabelItem[] EcatAdItems { get; set; }
        /// <summary>
        /// 标签属性
        /// </summary>
        public LabelItem[] EcatDaItems { get; set; }

        #endregion


        //Constructor
        public AdLabelPresenter(IAdLabelView view) : base(view)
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
        /// Asks DocumentManager to close the document registered under the view's name. If that
        /// throws, the exception is logged and the method returns false instead of propagating it.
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
                Logger.PrintTranslatedError("AD标签页面关闭出错");
                Logger.LogException(ex);
                return false;
            }
        }
        /// <summary>
        /// Rename and the clipboard, undo, search and navigation commands below do nothing and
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
        /// Runs View.CloseEditors first and only then reads the tables. Each Set method allocates a
        /// new array, fills it from its table and assigns it to LabelSettings. SaveData then
        /// persists all four with the argument 7u, and its bool becomes Save's result.
        /// </summary>
        public bool Save()
        {
            CloseEditors();
            // 提取数据
            SetAdLabels();
            SetDaLabels();

            SetEcatAdLabels();
            SetEcatDaLabels();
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
        /// The order matters. The tables must exist before RefreshData writes into their rows, and
        /// the rows are filled before View.InitControls runs. If InitTreeNode or InitDataTable were
        /// moved after RefreshData, it would dereference null tables.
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

            // Registers this presenter on LabelSettings. OnViewDestroyed clears the same property,
            // so the two calls must stay paired.
            RcProject.LabelSettings.AdLabelDocument = this;
        }
        /// <summary>
        /// 初始化表结构,表列名
        /// </summary>
        private void InitDataTable()
        {
            //AD
            InitAdData();

            //DA
            InitDaData();

            //AD
            InitEcatAdData();

            //DA
            InitEcatDaData();
        }

        /// <summary>
        /// Recomputes editability from the controller on every show refresh, before the base class
        /// handles the refresh, so ReadOnly follows the controller's current state.
        /// </summary>
        public override void OnViewShowRefresh(object controller, uint refreshType)
        {
            ReadOnly = !RcProject.Controller.ConfirmEditable(false);
            base.OnViewShowRefresh(controller, refreshType);
        }

        /// <summary>
        /// Updates ReadOnly even when the fetch fails. The rows are rewritten only after
        /// LabelSettings.RefreshData succeeds; on failure a message is logged and the tables keep
        /// their previous text.
        /// </summary>
        public void RefreshData()
        {
            //事件触发刷新时更新只读状态
            ReadOnly = !RcProject.Controller.ConfirmEditable(false);

            // 获取AD数据
            if (!RcProject.LabelSettings.RefreshData())
            {
                Logger.PrintTranslatedMessage("获取AD标签数据失败");
            }
            else
            {
                // 更新 AD名称 和描述
                AdItems = RcProject.LabelSettings.AdLabels;
                // Assumes AdLabels has at least as many entries as AdDt has rows (16); a shorter
                // array would throw IndexOutOfRangeException here. A null entry writes empty
                // strings into both cells, so stale text from an earlier refresh is cleared.
                for (var index = 0; index < AdDt.Rows.Count; index++)
                {
                    AdDt.Rows[index][LabelName] = AdItems[index] == null ? "" : AdItems[index].Lable;
                    AdDt.Rows[index][DescriptionName] = AdItems[index] == null ? "" : AdItems[index].Description;
                }

                // 更新 DA名称 和描述
                DaItems = RcProject.LabelSettings.DaLabels;
                for (var index = 0; index < DaDt.Rows.Count; index++)
                {
                    DaDt.Rows[index][LabelName] = DaItems[index] == null ? "" : DaItems[index].Lable;
                    DaDt.Rows[index][DescriptionName] = DaItems[index] == null ? "" : DaItems[index].Description;
                }


                // 更新 AD名称 和描述
                EcatAdItems = RcProject.LabelSettings.EcatAdLabels;
                // ECAT row i takes EcatAdLabels[i] with no offset. The +64 channel offset appears
                // only in the row names and in OriginalName when saving.
                for (var index = 0; index < EcatAdDt.Rows.Count; index++)
                {
                    EcatAdDt.Rows[index][LabelName] = EcatAdItems[index] == null ? "" : EcatAdItems[index].Lable;
                    EcatAdDt.Rows[index][DescriptionName] = EcatAdItems[index] == null ? "" : EcatAdItems[index].Description;
                }

                // 更新 DA名称 和描述
                EcatDaItems = RcProject.LabelSettings.EcatDaLabels;
                for (var index = 0; index < EcatDaDt.Rows.Count; index++)
                {
                    EcatDaDt.Rows[index][LabelName] = EcatDaItems[index] == null ? "" : EcatDaItems[index].Lable;
                    EcatDaDt.Rows[index][DescriptionName] = EcatDaItems[index] == null ? "" : EcatDaItems[index].Description;
                }
            }
        }

        /// <summary>
        /// 引用画侧边树
        /// </summary>
        private void InitTreeNode()
        {
            // Builds two root nodes with a null parent: 10 with children 11 and 12, and 15 with
            // children 16 and 17. Each row supplies three values, so the TagName column stays
            // DBNull.
            TreeDt = new DataTable();
            TreeDt.Columns.Add(TreeKeyFieldName, typeof(uint));
            TreeDt.Columns.Add(TreeParentFieldName, typeof(uint));
            TreeDt.Columns.Add(TreeSelfName, typeof(string));
            TreeDt.Columns.Add(TreeTagName, typeof(object));

            // IRLink AD/DA
            TreeDt.Rows.Add(10u, null, "IRLink AD/DA");
            // AD 
            TreeDt.Rows.Add(11u, 10u, "AD");
            // DA
            TreeDt.Rows.Add(12u, 10u, "DA");
            // ECAT AD/DA
            TreeDt.Rows.Add(15u, null, "ECAT AD/DA");
            // AD 
            TreeDt.Rows.Add(16u, 15u, "AD");
            // DA
            TreeDt.Rows.Add(17u, 15u, "DA");
            // The key is assigned after the rows are added, so a duplicate ID among them would
            // make this assignment throw.
            TreeDt.PrimaryKey = new DataColumn[] { TreeDt.Columns[TreeKeyFieldName] };
        }

        /// <summary>
        /// 初始化表结构 AD
        /// </summary>
        private void InitAdData()
        {
            AdDt = new DataTable();
            AdDt.Columns.Add(SelfName, typeof(string));
            AdDt.Columns.Add(LabelName, typeof(string));
            AdDt.Columns.Add(DescriptionName, typeof(string));

            // 1.Label名填充,默认16个AD
            for (var i = 0; i < 16; i++)
            {
                // The D2 format pads the index to two digits, so row 0 is "AD[00]" and row 15 is
                // "AD[15]". The row index equals the channel number, which SetAdLabels relies on.
                var ioName = $"AD[{i:D2}]";
                AdDt.Rows.Add(ioName, "", "");
            }

            AdDt.Columns[SelfName].ReadOnly = false;
        }

        /// <summary>
        /// 初始化表结构 DA
        /// </summary>
        private void InitDaData()
        {
            DaDt = new DataTable();
            DaDt.Columns.Add(SelfName, typeof(string));
            DaDt.Columns.Add(LabelName, typeof(string));
            DaDt.Columns.Add(DescriptionName, typeof(string));

            //默认16个DA
            for (var i = 0; i < 16; i++)
            {
                var ioName = $"DA[{i:D2}]";
                DaDt.Rows.Add(ioName, "", "");
            }
            DaDt.Columns[SelfName].ReadOnly = false;
        }

        /// <summary>
        /// 初始化表结构 Ecat AD
        /// </summary>
        private void InitEcatAdData()
        {
            EcatAdDt = new DataTable();
            EcatAdDt.Columns.Add(SelfName, typeof(string));
            EcatAdDt.Columns.Add(LabelName, typeof(string));
            EcatAdDt.Columns.Add(DescriptionName, typeof(string));

            // 1.Label名填充,默认16个AD
            for (var i = 64; i <= 79; i++)
            {
                // The loop runs from 64 to 79 inclusive, which is 16 rows. Row index i therefore
                // shows channel i+64: row 0 is "AD[64]" and row 15 is "AD[79]".
                var ioName = $"AD[{i:D2}]";
                EcatAdDt.Rows.Add(ioName, "", "");
            }

            EcatAdDt.Columns[SelfName].ReadOnly = false;
        }

        /// <summary>
        /// 初始化表结构 Ecat DA
        /// </summary>
        private void InitEcatDaData()
        {
            EcatDaDt = new DataTable();
            EcatDaDt.Columns.Add(SelfName, typeof(string));
            EcatDaDt.Columns.Add(LabelName, typeof(string));
            EcatDaDt.Columns.Add(DescriptionName, typeof(string));

            //默认16个DA
            for (var i = 64; i <= 79; i++)
            {
                // Same layout as the ECAT AD table: row 3 is "DA[67]", and SetEcatDaLabels adds 64
                // back when it builds OriginalName.
                var ioName = $"DA[{i:D2}]";
                EcatDaDt.Rows.Add(ioName, "", "");
            }
            EcatDaDt.Columns[SelfName].ReadOnly = false;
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

        //将DA表数据规范到本地标签类中
        private void SetDaLabels()
        {
            //赋值前先重置为新分配的空间
            DaItems = new LabelItem[16];
            // Each row fills the array slot with the same index. A row whose label and description
            // are both null, empty or whitespace leaves the slot null. "as string" turns a DBNull
            // cell into null, which counts as blank. For example, label "Valve" with description
            // "" still produces an item, whose Description is "".
            for (var i = 0; i < DaDt.Rows.Count; i++)
            {
                var label = DaDt.Rows[i][LabelName] as string;
                var description = DaDt.Rows[i][DescriptionName] as string;

                if (string.IsNullOrWhiteSpace(label) && string.IsNullOrWhiteSpace(description))
                {
                    DaItems[i] = null;
                    continue;
                }

                DaItems[i] = new LabelItem
                {
                    Lable = label,
                    Description = description,
                    OriginalName = LabelSettings.GetOriginalName(LabelSettings.LabelTypeIndexDA, i),
                };
            }

            // The array is replaced as a whole, so LabelSettings receives a new reference on every
            // save rather than an edited one.
            RcProject.LabelSettings.DaLabels = DaItems;
        }

        //将AD表数据规范到本地标签类中
        private void SetAdLabels()
        {
            //赋值前先重置为新分配的空间
            AdItems = new LabelItem[16];
            // Same rule as SetDaLabels: blank rows become null slots. OriginalName uses the AD
            // type index and the row number as the channel.
            for (var i = 0; i < AdDt.Rows.Count; i++)
            {
                var label = AdDt.Rows[i][LabelName] as string;
                var description = AdDt.Rows[i][DescriptionName] as string;

                if (string.IsNullOrWhiteSpace(label) && string.IsNullOrWhiteSpace(description))
                {
                    AdItems[i] = null;
                    continue;
                }

                AdItems[i] = new LabelItem
                {
                    Lable = label,
                    Description = description,
                    OriginalName = LabelSettings.GetOriginalName(LabelSettings.LabelTypeIndexAD, i),
                };
            }

            RcProject.LabelSettings.AdLabels = AdItems;
        }
        private void SetEcatDaLabels()
        {
            //赋值前先重置为新分配的空间
            EcatDaItems = new LabelItem[16];
            // The array is always 16 slots long, matching the 16 ECAT rows built by
            // InitEcatDaData.
            for (var i = 0; i < EcatDaDt.Rows.Count; i++)
            {
                var label = EcatDaDt.Rows[i][LabelName] as string;
                var description = EcatDaDt.Rows[i][DescriptionName] as string;

                if (string.IsNullOrWhiteSpace(label) && string.IsNullOrWhiteSpace(description))
                {
                    EcatDaItems[i] = null;
                    continue;
                }

                // The index passed is i+64, to match the row names. For example, row 2 ("DA[66]")
                // asks GetOriginalName for DA index 66.
                EcatDaItems[i] = new LabelItem
                {
                    Lable = label,
                    Description = description,
                    OriginalName = LabelSettings.GetOriginalName(LabelSettings.LabelTypeIndexDA, i+64),
                };
            }

            RcProject.LabelSettings.EcatDaLabels = EcatDaItems;
        }

        //将Ecat AD表数据规范到本地标签类中
        private void SetEcatAdLabels()
        {
            //赋值前先重置为新分配的空间
            EcatAdItems = new LabelItem[16];
            for (var i = 0; i < EcatAdDt.Rows.Count; i++)
            {
                var label = EcatAdDt.Rows[i][LabelName] as string;
                var description = EcatAdDt.Rows[i][DescriptionName] as string;

                if (string.IsNullOrWhiteSpace(label) && string.IsNullOrWhiteSpace(description))
                {
                    EcatAdItems[i] = null;
                    continue;
                }

                // As in SetEcatDaLabels, row i maps to AD index i+64, so row 0 stores the original
                // name of AD 64.
                EcatAdItems[i] = new LabelItem
                {
                    Lable = label,
                    Description = description,
                    OriginalName = LabelSettings.GetOriginalName(LabelSettings.LabelTypeIndexAD, i+64),
                };
            }

            RcProject.LabelSettings.EcatAdLabels = EcatAdItems;
        }
        /// <summary>
        /// 判断传入的值是否已经用作变量名
        /// </summary>
        /// <param name="label">被检入的字符串</param>
        /// <returns>如果有就返回真</returns>
        public bool IsContain(string label)
        {
            // Returns whatever RcProject.IsContainLabel reports for this label, checked against
            // LabelTypeIndexAD.
            return RcProject.IsContainLabel(label, LabelSettings.LabelTypeIndexAD);
        }

        /// <summary>
        /// 查询工程文件名
        /// </summary>
        /// <returns></returns>
        public bool IsProgramFileName(string label)
        {
            return RcProject.IsContainFileName(label);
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
            // Clears the registration made at the end of OnViewLoad before unsubscribing from show
            // refreshes.
            RcProject.LabelSettings.AdLabelDocument = null;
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
                // A blank name returns false right away. Otherwise the string returned by
                // StringHelper.GetAttrFrom is parsed with Convert.ToInt32, and any exception from
                // that parsing is swallowed below.
                if (string.IsNullOrWhiteSpace(ioName)) return false;

                if (ioName.StartsWith("AD["))
                {
                    var indexStr = StringHelper.GetAttrFrom(ioName);
                    // Convert到Int32， 无需检查是否有效
                    var indexValue = Convert.ToInt32(indexStr);
                    // 在ECAT轴中查找此索引
                    var maxAdEcatCount = getAdEcatCount();
                    // An index of 64 or more counts as used when its offset from 64 is below the
                    // ECAT AD count. With a count of 4, "AD[66]" (offset 2) returns true and
                    // "AD[68]" does not pass this test.
                    if (indexValue >= 64 && indexValue - 64 < maxAdEcatCount)
                    {
                        return true;
                    }
                    // Any index that failed the ECAT test still reaches this check. It counts as
                    // used when it is below the controller's AD count: with AdCount 8, "AD[07]"
                    // passes (7+1 ≤ 8) and "AD[08]" does not.
                    if (RcProject.Controller.AdCount >= indexValue + 1)
                    {
                        return true;
                    }

                }
                else if (ioName.StartsWith("DA["))
                {
                    var indexStr = StringHelper.GetAttrFrom(ioName);

                    var indexValue = Convert.ToInt32(indexStr);
                    var maxDaEcatCount = getDaEcatCount();
                    // Mirrors the AD branch, using the ECAT DA count and the controller's DaCount.
                    // For example, with DaCount 2, "DA[01]" is in use and "DA[02]" is not.
                    if (indexValue >= 64 && indexValue - 64 < maxDaEcatCount)
                    {
                        return true;
                    }
                    if (RcProject.Controller.DaCount >= indexValue + 1)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Reached for names with any other prefix, for indexes outside both ranges, and when
            // the empty catch has swallowed a parse or count-lookup exception.
            return false;
        }
        /// <summary>
        /// 界面锚
        /// </summary>
        /// <param name="labelType"></param>
        /// <param name="indexValue"></param>
        public void SelectRow(LabelType labelType, int indexValue) 
        {
            base.View.SelectRow(labelType, indexValue);
        }

        /// <summary>
        /// Reads parameter 98u through GetData, and a failed read yields 0. The unboxing cast needs
        /// the boxed value to be exactly a short, or it throws InvalidCastException; inside IsUsing
        /// that exception turns into false.
        /// </summary>
        public short getDaEcatCount()
        {
            object daEcats = GetData(98u);
            if (daEcats == null) return 0;
            return (short)daEcats;
        }
        /// <summary>
        /// Same pattern as getDaEcatCount, but reads parameter 99u.
        /// </summary>
        public short getAdEcatCount()
        {
            object daEcats = GetData(99u);
            if (daEcats == null) return 0;
            return (short)daEcats;
        }
        /// <summary>
        /// Recomputed on every access. It takes the MONITOR child path of Controller.PathCode and
        /// then that path's MONITOR_IO child. If Controller is null, the access throws
        /// NullReferenceException.
        /// </summary>
        private string MonitorIoPathCode
        {
            get
            {
                var newPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.MONITOR);
                return Command.GetItemPathCode(newPathCode, (uint)NodeItemType.MONITOR_IO);
            }
        }
        //获取ADAIOcount
        private object GetData(uint paramId, int index = -1)
        {
            // data starts as a placeholder object and is replaced through ref by Command.GetData.
            // The default index of -1 is passed through unchanged.
            var data = new object();
            int errorCode = Command.GetData(MonitorIoPathCode, paramId, ref data, index);
            // Any nonzero error code is passed to ErrorAnalyser.Parse with the same path and
            // returned as null, which both count helpers read as 0.
            if (errorCode != 0)
            {
                ErrorAnalyser.Parse(MonitorIoPathCode, null);
                return null;
            }
            return data;
        }


        #endregion
    }
}
