/*
 * Presents the controller's I/O label settings as editable grid tables and writes edits back to
 * the project's label settings. On view load it does four things: it builds one four-column
 * DataTable per I/O zone, direction and data size; it fills the label and description cells from
 * RcProject.LabelSettings; it builds a parent/child tree whose leaf keys index DtDict; and it
 * subscribes to field-bus configuration changes, which OnViewDestroyed later unsubscribes. Every
 * data change or Save copies all tables back as LabelItem arrays and persists them. IsUsing
 * decides whether an I/O name refers to an address the connected controller provides, using
 * digital counts or the field-bus byte sizes cached by ResetMemAssignCfg. The text-editing members
 * of IDocument return true without acting.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using DralaRa.Business.Model.Project;
using DralaRa.Model;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// I/O设置窗口的逻辑层
    /// </summary>
    public class IoLabelPresenter : Presenter<IIoLabelView>, IDocument, IViewShowRefresh
    {
        /// <summary>
        /// I/O设置窗口的索引列
        /// </summary>
        public static readonly string IndexName = "索引".GTR();
        /// <summary>
        /// I/O设置窗口的名称列
        /// </summary>
        public static readonly string SelfName = "名称".GTR();
        /// <summary>
        /// I/O设置窗口的标签列
        /// </summary>
        public static readonly string LabelName = "标签".GTR();
        /// <summary>
        /// I/O设置窗口的描述列
        /// </summary>
        public static readonly string DescriptionName = "描述".GTR();

        /// <summary>
        /// I/O设置窗口的树状图对应的表的键列
        /// </summary>
        public const string TreeKeyFieldName = "ID";
        /// <summary>
        /// I/O设置窗口的树状图对应的表的上级节点列
        /// </summary>
        public const string TreeParentFieldName = "ParentID";
        /// <summary>
        /// I/O设置窗口的树状图对应的表的名称列
        /// </summary>
        public const string TreeSelfName = "SelfName";
        /// <summary>
        /// I/O设置窗口的树状图对应的表的标签列，用于控制编辑框的显示
        /// </summary>
        public const string TreeTagName = "TagName";

        /// <summary>
        /// 树状图对应的表定义
        /// </summary>
        public DataTable TreeDt
        {
            // Stays null until InitTreeNode runs during OnViewLoad. Its ID column is the primary
            // key, and the IDs of its Bit/Byte/Word leaves are the same keys InitDts uses in
            // DtDict, so a tree ID leads straight to the table it shows.
            get;
            set;
        }

        #region I/O设置窗口的树形菜单及对应表格的数据集合
        /// <summary>
        /// Each of these 24 tables gets the index, name, label and description columns and one row
        /// per address from InitDtByStartEnd. Row i stands for address start+i of its zone and
        /// size, an order that both ToDt and FromDt rely on when copying by position.
        /// </summary>
        public System.Data.DataTable StdInBitDt = new System.Data.DataTable();
        public System.Data.DataTable StdInByteDt = new System.Data.DataTable();
        public System.Data.DataTable StdInWordDt = new System.Data.DataTable();

        public System.Data.DataTable StdOutBitDt = new System.Data.DataTable();
        public System.Data.DataTable StdOutByteDt = new System.Data.DataTable();
        public System.Data.DataTable StdOutWordDt = new System.Data.DataTable();

        public System.Data.DataTable FieldBusInBitDt = new System.Data.DataTable();
        public System.Data.DataTable FieldBusInByteDt = new System.Data.DataTable();
        public System.Data.DataTable FieldBusInWordDt = new System.Data.DataTable();

        public System.Data.DataTable FieldBusOutBitDt = new System.Data.DataTable();
        public System.Data.DataTable FieldBusOutByteDt = new System.Data.DataTable();
        public System.Data.DataTable FieldBusOutWordDt = new System.Data.DataTable();

        public System.Data.DataTable FieldBusMasterInBitDt = new System.Data.DataTable();
        public System.Data.DataTable FieldBusMasterInByteDt = new System.Data.DataTable();
        public System.Data.DataTable FieldBusMasterInWordDt = new System.Data.DataTable();

        public System.Data.DataTable FieldBusMasterOutBitDt = new System.Data.DataTable();
        public System.Data.DataTable FieldBusMasterOutByteDt = new System.Data.DataTable();
        public System.Data.DataTable FieldBusMasterOutWordDt = new System.Data.DataTable();

        public System.Data.DataTable MemoryInBitDt = new System.Data.DataTable();
        public System.Data.DataTable MemoryInByteDt = new System.Data.DataTable();
        public System.Data.DataTable MemoryInWordDt = new System.Data.DataTable();
        

        public System.Data.DataTable MemoryOutBitDt = new System.Data.DataTable();
        public System.Data.DataTable MemoryOutByteDt = new System.Data.DataTable();
        public System.Data.DataTable MemoryOutWordDt = new System.Data.DataTable();

        /// <summary>
        /// Maps a tree leaf ID to its table, e.g. 102 to StdInBitDt and 1207 to MemoryOutByteDt.
        /// Only InitDts fills it, and its Add calls throw on a second run over the same instance,
        /// so the tables are built once per presenter.
        /// </summary>
        public IDictionary<uint, System.Data.DataTable> DtDict = new System.Collections.Generic.Dictionary<uint, System.Data.DataTable>();
        #endregion
        
        /// <summary>
        /// 初始化 I/O设置窗口逻辑层 的新实例。
        /// </summary>
        /// <param name="view">对应的表格视图.</param>
        public IoLabelPresenter(IIoLabelView view) : base(view)
        {
        }

        #region IDocument
        /// <summary>
        /// Gets or sets the IO标签的Name. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Name"/>属性.
        /// </summary>
        /// <value>
        /// IO标签的Name.
        /// </value>
        public string Name
        {
            get
            {
                // Name, Text and ReadOnly keep no state in the presenter; each reads or writes the
                // view directly.
                return View.Name;
            }
            set
            {
                View.Name = value;
            }
        }

        /// <summary>
        /// Gets or sets the IO标签的Text. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Text"/>属性.
        /// </summary>
        /// <value>
        /// The IO标签的Text.
        /// </value>
        public string Text
        {
            get
            {
                return View.Text;
            }
            set
            {
                View.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IoLabelPresenter"/> is readonly. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.ReadOnly"/>属性.
        /// </summary>
        /// <value>
        /// <c>true</c> if readonly; otherwise, <c>false</c>.
        /// </value>
        public bool ReadOnly
        {
            get
            {
                return View.ReadOnly;
            }

            set
            {
                // RefreshData and OnViewShowRefresh both assign this from the controller's edit
                // permission, which is how that permission reaches the view.
                View.ReadOnly = value;
            }
        }

        /// <summary>
        /// 关闭文档. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Close()"/>方法.
        /// </summary>
        /// <returns><c>true</c>关闭完成, <c>false</c> 关闭失败.</returns>
        public bool Close()
        {
            try
            {
                // The document is closed through DocumentManager by the view's name. Any exception
                // is logged and turned into a false return instead of propagating to the caller.
                BLL.ControllerManager.DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("I/O标签页面关闭出错");
                Logger.LogException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 改名当前IO标签. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Rename(string)"/>方法.
        /// </summary>
        /// <param name="newName">The new name.</param>
        /// <returns><c>true</c> 改名成功, <c>false</c> 失败.</returns>
        public bool Rename(string newName)
        {
            // 目前不支持改名功能
            return true;
        }

        /// <summary>
        /// 复制选中的文本内容. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Copy()"/>方法.
        /// </summary>
        /// <returns><c>true</c> 复制成功, <c>false</c> 失败.</returns>
        public bool Copy()
        {
            // 目前不支持文本复制功能
            return true;
        }

        /// <summary>
        /// 复制全文本. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.CopyAll()"/>方法.
        /// </summary>
        /// <returns><c>true</c> 复制成功, <c>false</c> 失败.</returns>
        public bool CopyAll()
        {
            // 目前不支持文本复制功能
            return true;
        }

        /// <summary>
        /// 剪切选中的文本内容. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Cut()"/>方法.
        /// </summary>
        /// <returns><c>true</c> 剪切成功, <c>false</c> 失败.</returns>
        public bool Cut()
        {
            // 目前不支持文本剪切功能
            return true;
        }

        /// <summary>
        /// 黏贴文本. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Paste()"/>方法.
        /// </summary>
        /// <returns><c>true</c> 黏贴成功, <c>false</c> 失败.</returns>
        public bool Paste()
        {
            // 目前不支持文本黏贴功能
            return true;
        }

        /// <summary>
        /// 保存IO标签. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Save()"/>方法.
        /// </summary>
        /// <returns><c>true</c> 保存成功, <c>false</c> 失败.</returns>
        public bool Save()
        {
            // Editors are closed before SaveData reads the tables, so no grid cell is still open
            // when its value is copied back.
            CloseEditors();
            // SaveData assigns every LabelSettings array before persisting, so even when this
            // reports failure, LabelSettings already holds the edited arrays in memory.
            if (!SaveData())
            {
                Logger.PrintTranslatedError("I/O标签页面保存出错");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 撤销文本编辑操作. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Undo()"/>方法.
        /// </summary>
        /// <returns><c>true</c> 操作成功, <c>false</c> 失败.</returns>
        public bool Undo()
        {
            // 目前不支持文本编辑
            return true;
        }

        /// <summary>
        /// 重做已经撤销的文本编辑操作. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Redo()"/>方法.
        /// </summary>
        /// <returns><c>true</c> 操作成功, <c>false</c> 失败.</returns>
        public bool Redo()
        {
            // 目前不支持文本编辑
            return true;
        }

        /// <summary>
        /// 执行查找IO标签操作. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Find()"/>方法.
        /// </summary>
        /// <returns><c>true</c> 操作成功, <c>false</c> 失败.</returns>
        public bool Find()
        {
            // 目前不支持文本查找
            return true;
        }

        /// <summary>
        /// 执行查找替换IO标签操作. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Replace()"/>方法.
        /// </summary>
        /// <returns><c>true</c> 操作成功, <c>false</c> 失败.</returns>
        public bool Replace()
        {
            // 目前不支持文本替换
            return true;
        }

        /// <summary>
        /// 向前移动文本. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Forward()"/>方法.
        /// </summary>
        /// <returns><c>true</c>成功, <c>false</c> 失败.</returns>
        public bool Forward()
        {
            // 目前不支持文本移动
            return true;
        }

        /// <summary>
        /// 向后移动文本. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Backward()"/>方法.
        /// </summary>
        /// <returns><c>true</c>成功, <c>false</c> 失败.</returns>
        public bool Backward()
        {
            // 目前不支持文本移动
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether IO标签是否改变. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.Modified"/>属性.
        /// </summary>
        /// <value><c>true</c> 改变, <c>false</c> 未改变.</value>
        public bool Modified
        {
            get; private set;
        }

        /// <summary>
        /// Gets or sets the rc project manager.
        /// </summary>
        /// <value>
        /// The rc project manager.
        /// </value>
        /// 当前文件所归属工程的工程管理者
        public RcProject RcProject { get; set; }

        /// <summary>
        /// 关闭文档前的动作. 实现<see cref="Braneza.DralaRaLab.BLL.Core.IDocument"/>接口的<see cref="Braneza.DralaRaLab.BLL.Core.IDocument.AboutToClose()"/>方法.
        /// </summary>
        /// <returns><c>true</c> 动作成功, <c>false</c> 动作不成功.</returns>
        public bool AboutToClose()
        {
            // The decision whether closing may go ahead is left to DocumentOperator, which
            // receives this document.
            return DocumentOperator.DocumentAboutToClose(this);
        }

        /// <summary>
        /// Sets the title header and this detail .
        /// </summary>
        /// <param name="objHeader">The object header.</param>
        /// <param name="objContent">Content of the obj.</param>
        /// 设置右侧摘要和我自己的内容
        /// I/O标签无右侧摘要和自己的内容
        public void SetValue(object objHeader, object objContent)
        {

        }
        #endregion
        /// <summary>
        /// 关闭IO标签中的内部编辑框
        /// </summary>
        public void CloseEditors()
        {
            // Save calls this first; the view does the actual closing.
            View.CloseEditors();
        }

        #region 下面的操作为数据和显示的配合关系定义
        /// <summary>
        /// I/O设置窗口 加载时的处理动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            
            // InitDts must run first: it creates the rows that RefreshData writes into by index
            // and the DtDict that the tree's leaf IDs refer to. A second OnViewLoad on one
            // instance would throw on duplicate DtDict keys and duplicate column names.
            InitDts();
            // If the label reload fails, loading continues and the label and description cells
            // keep the empty strings they were created with.
            RefreshData();
            InitTreeNode();
            // The view's controls are set up only after TreeDt and all tables exist, so it can
            // bind to them.
            View.InitControls();
            // 100 is the key of the standard I/O root and 102 its Input/Bit leaf, so the view
            // opens with that branch expanded and the standard input bit table focused.
            View.Expand(100);
            View.SetFocusNode(102);

            // Registers for show-refresh calls; OnViewDestroyed removes the registration again.
            AddShowRefresh(this);

            // Publishes this presenter on the project's label settings; OnViewDestroyed sets it
            // back to null.
            RcProject.LabelSettings.IoLabelDocument = this;
            // Reads the bus assignment once now. The handler subscribed below reads it again
            // whenever the controller reports a field-bus configuration change.
            ResetMemAssignCfg();
            RcProject.Controller.FieldBusCfgChanged += OnFieldBusCfgChanged;
        }
        /// <summary>
        /// Builds all 24 tables from the address limits of their zone and size, then registers each
        /// under its tree leaf ID. The keys follow one pattern: base 100 for standard, 1100 for
        /// slave field bus, 1000 for master field bus and 1200 for memory. Inputs add 2, 3 and 4
        /// for Bit, Byte and Word, and outputs add 6, 7 and 8.
        /// </summary>
        private void InitDts()
        {
            InitDtByStartEnd(StdInBitDt, MemoryZoneType.DigitalIo, MemoryLength.Bit, IoNameStr.InBit);
            InitDtByStartEnd(StdInByteDt, MemoryZoneType.DigitalIo, MemoryLength.Byte, IoNameStr.InByte);
            InitDtByStartEnd(StdInWordDt, MemoryZoneType.DigitalIo, MemoryLength.Word, IoNameStr.InWord);

            InitDtByStartEnd(StdOutBitDt, MemoryZoneType.DigitalIo, MemoryLength.Bit, IoNameStr.OutBit);
            InitDtByStartEnd(StdOutByteDt, MemoryZoneType.DigitalIo, MemoryLength.Byte, IoNameStr.OutByte);
            InitDtByStartEnd(StdOutWordDt, MemoryZoneType.DigitalIo, MemoryLength.Word, IoNameStr.OutWord);

            InitDtByStartEnd(FieldBusInBitDt, MemoryZoneType.FieldBusIo, MemoryLength.Bit, IoNameStr.InBit);
            InitDtByStartEnd(FieldBusInByteDt, MemoryZoneType.FieldBusIo, MemoryLength.Byte, IoNameStr.InByte);
            InitDtByStartEnd(FieldBusInWordDt, MemoryZoneType.FieldBusIo, MemoryLength.Word, IoNameStr.InWord);

            InitDtByStartEnd(FieldBusOutBitDt, MemoryZoneType.FieldBusIo, MemoryLength.Bit, IoNameStr.OutBit);
            InitDtByStartEnd(FieldBusOutByteDt, MemoryZoneType.FieldBusIo, MemoryLength.Byte, IoNameStr.OutByte);
            InitDtByStartEnd(FieldBusOutWordDt, MemoryZoneType.FieldBusIo, MemoryLength.Word, IoNameStr.OutWord);
            
            InitDtByStartEnd(FieldBusMasterInBitDt, MemoryZoneType.FieldBusMasterIO, MemoryLength.Bit, IoNameStr.InBit);
            InitDtByStartEnd(FieldBusMasterInByteDt, MemoryZoneType.FieldBusMasterIO, MemoryLength.Byte, IoNameStr.InByte);
            InitDtByStartEnd(FieldBusMasterInWordDt, MemoryZoneType.FieldBusMasterIO, MemoryLength.Word, IoNameStr.InWord);

            InitDtByStartEnd(FieldBusMasterOutBitDt, MemoryZoneType.FieldBusMasterIO, MemoryLength.Bit, IoNameStr.OutBit);
            InitDtByStartEnd(FieldBusMasterOutByteDt, MemoryZoneType.FieldBusMasterIO, MemoryLength.Byte, IoNameStr.OutByte);
            InitDtByStartEnd(FieldBusMasterOutWordDt, MemoryZoneType.FieldBusMasterIO, MemoryLength.Word, IoNameStr.OutWord);

            InitDtByStartEnd(MemoryInBitDt, MemoryZoneType.MemoryIo, MemoryLength.Bit, IoNameStr.InBit);
            InitDtByStartEnd(MemoryInByteDt, MemoryZoneType.MemoryIo, MemoryLength.Byte, IoNameStr.InByte);
            InitDtByStartEnd(MemoryInWordDt, MemoryZoneType.MemoryIo, MemoryLength.Word, IoNameStr.InWord);

            InitDtByStartEnd(MemoryOutBitDt, MemoryZoneType.MemoryIo, MemoryLength.Bit, IoNameStr.OutBit);
            InitDtByStartEnd(MemoryOutByteDt, MemoryZoneType.MemoryIo, MemoryLength.Byte, IoNameStr.OutByte);
            InitDtByStartEnd(MemoryOutWordDt, MemoryZoneType.MemoryIo, MemoryLength.Word, IoNameStr.OutWord);

            DtDict.Add(102, StdInBitDt);
            DtDict.Add(103, StdInByteDt);
            DtDict.Add(104, StdInWordDt);

            DtDict.Add(106, StdOutBitDt);
            DtDict.Add(107, StdOutByteDt);
            DtDict.Add(108, StdOutWordDt);

            DtDict.Add(1102, FieldBusInBitDt);
            DtDict.Add(1103, FieldBusInByteDt);
            DtDict.Add(1104, FieldBusInWordDt);

            DtDict.Add(1106, FieldBusOutBitDt);
            DtDict.Add(1107, FieldBusOutByteDt);
            DtDict.Add(1108, FieldBusOutWordDt);

            DtDict.Add(1002, FieldBusMasterInBitDt);
            DtDict.Add(1003, FieldBusMasterInByteDt);
            DtDict.Add(1004, FieldBusMasterInWordDt);

            DtDict.Add(1006, FieldBusMasterOutBitDt);
            DtDict.Add(1007, FieldBusMasterOutByteDt);
            DtDict.Add(1008, FieldBusMasterOutWordDt);

            DtDict.Add(1202, MemoryInBitDt);
            DtDict.Add(1203, MemoryInByteDt);
            DtDict.Add(1204, MemoryInWordDt);

            DtDict.Add(1206, MemoryOutBitDt);
            DtDict.Add(1207, MemoryOutByteDt);
            DtDict.Add(1208, MemoryOutWordDt);
        }

        private void FormatDtCol(System.Data.DataTable dt)
        {
            // Column order matters because InitDtByStartEnd adds rows as positional arrays of
            // index, name, label and description. Index is typed int and the other three columns
            // are strings.
            dt.Columns.Add(IndexName, typeof(int));
            dt.Columns.Add(SelfName, typeof(string));
            dt.Columns.Add(LabelName, typeof(string));
            dt.Columns.Add(DescriptionName, typeof(string));
        }

        private void InitDt(System.Data.DataTable dt, int count, int start, string formatStr = "")
        {
            FormatDtCol(dt);
            for (int i = 0; i < count; i++)
            {
                string selfName = "";
                if (!string.IsNullOrWhiteSpace(formatStr)) selfName = string.Format(formatStr, i);
                dt.Rows.Add(new object[] { 
                    start + i,
                    selfName,
                    "",
                    ""
                });
            }
        }

        /// <summary>
        /// Adds one row per address from GetStartAddr to GetEndAddr inclusive, and the Index cell
        /// holds the absolute address rather than the row number. If the end address is below the
        /// start address, the table gets its columns but no rows.
        /// </summary>
        private void InitDtByStartEnd(System.Data.DataTable dt, MemoryZoneType zoneType, MemoryLength length, string name)
        {
            int start = BusMemoryLimit.GetStartAddr(zoneType, length);
            int end = BusMemoryLimit.GetEndAddr(zoneType, length);
            FormatDtCol(dt);
            for (int i = start; i <= end; i++)
            {
                string selfName = "";
                // The name is followed by the address padded to three digits. For example, name N
                // with address 7 gives "N[007]", and address 1234 prints in full as "N[1234]". A
                // blank or whitespace name leaves the name cell empty.
                if (!string.IsNullOrWhiteSpace(name)) selfName = string.Format("{0}[{1:D3}]", name, i);
                dt.Rows.Add(new object[] { 
                    i,
                    selfName,
                    "",
                    "" });
            }
        }

        /// <summary>
        /// Called when [view show fresh].
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="refreshType">Type of the refresh.</param>
        public override void OnViewShowRefresh(object controller, uint refreshType)
        {
           // Edit permission is checked again on every show-refresh, before the base refresh runs,
           // so the view's read-only state follows the controller's current state.
           ReadOnly = !RcProject.Controller.ConfirmEditable(false);
            base.OnViewShowRefresh(controller, refreshType);
        }
        /// <summary>
        /// Reloads LabelSettings from its source, then copies labels and descriptions into the
        /// existing rows. If the reload fails, it returns false without touching any table or the
        /// global position variables.
        /// </summary>
        private bool RefreshData()
        {
            // Read-only is applied before the reload, so it is set even when the reload fails.
            ReadOnly = !RcProject.Controller.ConfirmEditable(false);
            if (!RcProject.LabelSettings.RefreshData())
            {
                Logger.PrintTranslatedMessage("I/O标签页面获取数据失败");
                return false;
            }
            // The global position variables are read only after a successful label refresh;
            // IsGlobalPointVarsNeedSave later reports their Modified flag.
            RcProject.GlobalPositionVars.Read();
            ToDt(RcProject.LabelSettings.StdInBitLabels, StdInBitDt);
            ToDt(RcProject.LabelSettings.StdInByteLabels, StdInByteDt);
            ToDt(RcProject.LabelSettings.StdInWordLabels, StdInWordDt);

            ToDt(RcProject.LabelSettings.StdOutBitLabels, StdOutBitDt);
            ToDt(RcProject.LabelSettings.StdOutByteLabels, StdOutByteDt);
            ToDt(RcProject.LabelSettings.StdOutWordLabels, StdOutWordDt);
            
            ToDt(RcProject.LabelSettings.FieldBusInBitLabels, FieldBusInBitDt);
            ToDt(RcProject.LabelSettings.FieldBusInByteLabels, FieldBusInByteDt);
            ToDt(RcProject.LabelSettings.FieldBusInWordLabels, FieldBusInWordDt);
            
            ToDt(RcProject.LabelSettings.FieldBusOutBitLabels, FieldBusOutBitDt);
            ToDt(RcProject.LabelSettings.FieldBusOutByteLabels, FieldBusOutByteDt);
            ToDt(RcProject.LabelSettings.FieldBusOutWordLabels, FieldBusOutWordDt);
            
            ToDt(RcProject.LabelSettings.MemoryInBitLabels, MemoryInBitDt);
            ToDt(RcProject.LabelSettings.MemoryInByteLabels, MemoryInByteDt);
            ToDt(RcProject.LabelSettings.MemoryInWordLabels, MemoryInWordDt);
            ToDt(RcProject.LabelSettings.MemoryOutBitLabels, MemoryOutBitDt);
            ToDt(RcProject.LabelSettings.MemoryOutByteLabels, MemoryOutByteDt);
            ToDt(RcProject.LabelSettings.MemoryOutWordLabels, MemoryOutWordDt);

            ToDt(RcProject.LabelSettings.FieldBusMasterInBitLabels, FieldBusMasterInBitDt);
            ToDt(RcProject.LabelSettings.FieldBusMasterInByteLabels, FieldBusMasterInByteDt);
            ToDt(RcProject.LabelSettings.FieldBusMasterInWordLabels, FieldBusMasterInWordDt);
            ToDt(RcProject.LabelSettings.FieldBusMasterOutBitLabels, FieldBusMasterOutBitDt);
            ToDt(RcProject.LabelSettings.FieldBusMasterOutByteLabels, FieldBusMasterOutByteDt);
            ToDt(RcProject.LabelSettings.FieldBusMasterOutWordLabels, FieldBusMasterOutWordDt);
            return true;
        }

        /// <summary>
        /// Turns every table into a LabelItem array and assigns it to the matching LabelSettings
        /// property, then persists them. The second FromDt argument is a per-table type code passed
        /// on to GetOriginalName. In every zone, input tables use 1, 3 and 5 and output tables use
        /// 2, 4 and 6 for Bit, Byte and Word. The start address must equal the one InitDtByStartEnd
        /// used, so that row i maps back to its own address.
        /// </summary>
        private bool SaveData()
        {
            RcProject.LabelSettings.StdInBitLabels = FromDt(StdInBitDt, 1, BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Bit));
            RcProject.LabelSettings.StdInByteLabels = FromDt(StdInByteDt, 3, BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Byte));
            RcProject.LabelSettings.StdInWordLabels = FromDt(StdInWordDt, 5, BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Word));

            RcProject.LabelSettings.StdOutBitLabels = FromDt(StdOutBitDt, 2, BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Bit));
            RcProject.LabelSettings.StdOutByteLabels = FromDt(StdOutByteDt, 4, BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Byte));
            RcProject.LabelSettings.StdOutWordLabels = FromDt(StdOutWordDt, 6, BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Word));

            RcProject.LabelSettings.FieldBusInBitLabels = FromDt(FieldBusInBitDt, 1, BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Bit));
            RcProject.LabelSettings.FieldBusInByteLabels = FromDt(FieldBusInByteDt, 3, BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Byte));
            RcProject.LabelSettings.FieldBusInWordLabels = FromDt(FieldBusInWordDt, 5, BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Word));

            RcProject.LabelSettings.FieldBusOutBitLabels = FromDt(FieldBusOutBitDt, 2, BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Bit));
            RcProject.LabelSettings.FieldBusOutByteLabels = FromDt(FieldBusOutByteDt, 4, BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Byte));
            RcProject.LabelSettings.FieldBusOutWordLabels = FromDt(FieldBusOutWordDt, 6, BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Word));

            RcProject.LabelSettings.MemoryInBitLabels = FromDt(MemoryInBitDt, 1, BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Bit));
            RcProject.LabelSettings.MemoryInByteLabels = FromDt(MemoryInByteDt, 3, BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Byte));
            RcProject.LabelSettings.MemoryInWordLabels = FromDt(MemoryInWordDt, 5, BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Word));

            RcProject.LabelSettings.MemoryOutBitLabels = FromDt(MemoryOutBitDt, 2, BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Bit));
            RcProject.LabelSettings.MemoryOutByteLabels = FromDt(MemoryOutByteDt, 4, BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Byte));
            RcProject.LabelSettings.MemoryOutWordLabels = FromDt(MemoryOutWordDt, 6, BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Word));

            RcProject.LabelSettings.FieldBusMasterInBitLabels = FromDt(FieldBusMasterInBitDt, 1, BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Bit));
            RcProject.LabelSettings.FieldBusMasterInByteLabels = FromDt(FieldBusMasterInByteDt, 3, BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Byte));
            RcProject.LabelSettings.FieldBusMasterInWordLabels = FromDt(FieldBusMasterInWordDt, 5, BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Word));

            RcProject.LabelSettings.FieldBusMasterOutBitLabels = FromDt(FieldBusMasterOutBitDt, 2, BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Bit));
            RcProject.LabelSettings.FieldBusMasterOutByteLabels = FromDt(FieldBusMasterOutByteDt, 4, BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Byte));
            RcProject.LabelSettings.FieldBusMasterOutWordLabels = FromDt(FieldBusMasterOutWordDt, 6, BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Word));
            // The method's result is exactly this persist call's result.
            return RcProject.LabelSettings.SaveData(7);
        }

        /// <summary>
        /// Copies items[i] into row i by position. items must not have more entries than dt has
        /// rows, or Rows[i] throws. Only the label and description cells change; the index and name
        /// cells stay as built.
        /// </summary>
        private void ToDt(LabelItem[] items, DataTable dt)
        {
            for (int i = 0; i < items.Length; i++)
            {
                // A null entry blanks both cells. This mirrors FromDt, which leaves rows with no
                // label and no description as null, so a save followed by a refresh round-trips
                // empty rows.
                if (items[i] == null)
                {
                    dt.Rows[i][LabelName] = "";
                    dt.Rows[i][DescriptionName] = "";
                    continue;
                }
                dt.Rows[i][LabelName] = items[i].Lable;
                dt.Rows[i][DescriptionName] = items[i].Description;
            }
        }

        /// <summary>
        /// Returns an array with one slot per row, so slot i belongs to address start+i. For
        /// example, row 3 of a table starting at address 100 gets the original name computed for
        /// address 103.
        /// </summary>
        private LabelItem[] FromDt(DataTable dt, int eLabelType, int start)
        {
            var result = new LabelItem[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A DBNull cell gives null through the as cast, which the blank test below treats
                // the same as an empty string.
                string label = dt.Rows[i][LabelName] as string;
                string describtion = dt.Rows[i][DescriptionName] as string;
                // A row is skipped and its slot stays null only when both cells are null, empty or
                // whitespace. If either cell has text, both strings are kept as they are, so one
                // of them may still be blank.
                if (string.IsNullOrWhiteSpace(label) && string.IsNullOrWhiteSpace(describtion))
                {
                    continue;
                }
                result[i] = new LabelItem()
                {
                    Lable = label,
                    Description = describtion,
                    OriginalName = Braneza.DralaRaLab.BLL.ControllerManager.LabelSettings.GetOriginalName(eLabelType, start + i, false)
                };

            }
            return result;
        }

        /// <summary>
        /// Builds the tree as (ID, ParentID, text, tag) rows. Each of the four roots passes null as
        /// its parent, and every node here leaves the tag null. Root texts go through GTR, while
        /// the Input/Output/Bit/Byte/Word texts are fixed.
        /// </summary>
        private void InitTreeNode()
        {
            TreeDt = new DataTable();
            TreeDt.Columns.Add(TreeKeyFieldName, typeof(uint));
            TreeDt.Columns.Add(TreeParentFieldName, typeof(uint));
            TreeDt.Columns.Add(TreeSelfName, typeof(string));
            TreeDt.Columns.Add(TreeTagName, typeof(object));

            TreeDt.Rows.Add(100u, null, "标准I/O".GTR(), null);
            TreeDt.Rows.Add(101u, 100u, "Input", null);
            TreeDt.Rows.Add(102u, 101u, "Bit", null);
            TreeDt.Rows.Add(103u, 101u, "Byte", null);
            TreeDt.Rows.Add(104u, 101u, "Word", null);

            TreeDt.Rows.Add(105u, 100u, "Output", null);
            TreeDt.Rows.Add(106u, 105u, "Bit", null);
            TreeDt.Rows.Add(107u, 105u, "Byte", null);
            TreeDt.Rows.Add(108u, 105u, "Word", null);

            TreeDt.Rows.Add(1100u, null, "从站现场总线I/O".GTR(), null);
            TreeDt.Rows.Add(1101u, 1100u, "Input", null);
            TreeDt.Rows.Add(1102u, 1101u, "Bit", null);
            TreeDt.Rows.Add(1103u, 1101u, "Byte", null);
            TreeDt.Rows.Add(1104u, 1101u, "Word", null);

            TreeDt.Rows.Add(1105u, 1100u, "Output", null);
            TreeDt.Rows.Add(1106u, 1105u, "Bit", null);
            TreeDt.Rows.Add(1107u, 1105u, "Byte", null);
            TreeDt.Rows.Add(1108u, 1105u, "Word", null);


            TreeDt.Rows.Add(1000u, null, "主站现场总线I/O".GTR(), null);
            TreeDt.Rows.Add(1001u, 1000u, "Input", null);
            TreeDt.Rows.Add(1002u, 1001u, "Bit", null);
            TreeDt.Rows.Add(1003u, 1001u, "Byte", null);
            TreeDt.Rows.Add(1004u, 1001u, "Word", null);

            TreeDt.Rows.Add(1005u, 1000u, "Output", null);
            TreeDt.Rows.Add(1006u, 1005u, "Bit", null);
            TreeDt.Rows.Add(1007u, 1005u, "Byte", null);
            TreeDt.Rows.Add(1008u, 1005u, "Word", null);

            TreeDt.Rows.Add(1200u, null, "内存I/O".GTR(), null);
            TreeDt.Rows.Add(1201u, 1200u, "Input", null);
            TreeDt.Rows.Add(1202u, 1201u, "Bit", null);
            TreeDt.Rows.Add(1203u, 1201u, "Byte", null);
            TreeDt.Rows.Add(1204u, 1201u, "Word", null);

            TreeDt.Rows.Add(1205u, 1200u, "Output", null);
            TreeDt.Rows.Add(1206u, 1205u, "Bit", null);
            TreeDt.Rows.Add(1207u, 1205u, "Byte", null);
            TreeDt.Rows.Add(1208u, 1205u, "Word", null);

            // The primary key is set on ID after all rows are added, which lets the rows be looked
            // up by ID. A duplicate ID among the rows above would make this assignment throw.
            TreeDt.PrimaryKey = new DataColumn[] { TreeDt.Columns[TreeKeyFieldName] };
        }
#endregion

        /// <summary>
        /// 是否包含标签
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public bool IsContain(string label)
        {
            // Answered by the project's label lookup, passing the same fixed code 7 that SaveData
            // hands to LabelSettings.SaveData.
            return RcProject.IsContainLabel(label, 7u);
        }

        public bool IsGlobalPointVarsNeedSave()
        {
            // True when the global position variables read in RefreshData report unsaved changes.
            return RcProject.GlobalPositionVars.Modified;
        }

        public string GetVarNameByLabel(string label)
        {
            // The label-to-variable lookup is done entirely by the project.
            return RcProject.GetVarNameByLabel(label);
        }

        /// <summary>
        /// Each data change flags the controller with SetNeedSync(1) and then saves all tables
        /// immediately. Unlike Save, it does not close the view's editors first.
        /// </summary>
        public void OnDataChanged(object sender, EventArgs e)
        {
            RcProject.Controller.SetNeedSync(1);
            SaveData();
        }

        /// <summary>
        /// Blank names are never in use, and names starting with "Sys" always are. Any other name
        /// is parsed into direction, size and bit address, and the zone is looked up from that bit
        /// address. Any exception along the way, such as a name whose attribute is not a number,
        /// ends in the catch and the method returns false.
        /// </summary>
        public bool IsUsing(string ioName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(ioName)) return false;
                if (ioName.StartsWith("Sys")) return true;
                IoInputOutputType inputOutputType = IoInputOutputType.In;
                MemoryLength bitLength = MemoryLength.Bit;
                int bitAddr = 0;
                GetIoTypeAddr(ioName, out inputOutputType, out bitLength, out bitAddr);
                MemoryZoneType zoneType = BusMemoryLimit.GetAddrZoneType(bitAddr);
                switch (zoneType)
                {
                    case MemoryZoneType.Unknow:
                        return false;
                    case MemoryZoneType.DigitalIo:
                        if (inputOutputType == IoInputOutputType.In)
                        {
                            // Digital I/O is in use when the bit address is below the controller's
                            // count. For example, with DiCount 16, bitAddr 15 passes because 16 >=
                            // 16, and bitAddr 16 fails. Outputs use DoCount the same way.
                            if (RcProject.Controller.DiCount >= bitAddr + 1) return true;
                        }
                        else
                        {
                            if (RcProject.Controller.DoCount >= bitAddr + 1) return true;
                        }
                        // A digital address beyond the count breaks out of the switch and falls
                        // through to return false.
                        break;
                    case MemoryZoneType.FieldBusIo:
                        // Dividing by the size undoes the multiplication in GetIoTypeAddr and
                        // recovers the element index parsed from the name, which
                        // IsTargetBusMemAssigned then turns back into a byte address.
                        return IsTargetBusMemAssigned(inputOutputType, bitLength, bitAddr / ((int)bitLength));
                    case MemoryZoneType.MemoryIo:
                        // Memory I/O names always report false, as do unknown zones and any zone
                        // the switch does not list.
                        return false;
                    case MemoryZoneType.FieldBusMasterIO:
                        return IsTargetBusMemAssigned(inputOutputType, bitLength, bitAddr / ((int)bitLength));
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Addresses whose first byte lies outside the window from _busMemByteStartAddr to
        /// _busMemByteEndAddr return true. Inside the window, the element's first byte and its last
        /// byte (it spans bitLength divided by the byte unit bytes) must both stay below start plus
        /// the assigned size. With an assigned size of 4, a two-byte element starting at start+3
        /// ends at start+4 and is rejected, while a one-byte element at start+3 passes.
        /// </summary>
        private bool IsTargetBusMemAssigned(IoInputOutputType type, MemoryLength bitLength, int tgtAddr)
        {
            int iBitLength = (int)bitLength;
            int iUnitLength = (int)MemoryLength.Byte;
            int tgtByteAddr = tgtAddr * iBitLength / iUnitLength;
            // If bitLength divided by the byte unit is 0, the end address comes out one below the
            // first byte, and only the first-byte check can reject.
            int tgtByteEndAddr = tgtByteAddr - 1 + iBitLength / iUnitLength;

            // The direction selects which assigned size applies: inputs use the input size and
            // outputs the output size.
            int assignedByteSize = type == IoInputOutputType.In ? _inputBusMemAssignedByteSize : _outputBusMemAssignedByteSize;
            if (tgtByteAddr >= _busMemByteStartAddr && tgtByteAddr <= _busMemByteEndAddr)
            {
                if (tgtByteAddr >= _busMemByteStartAddr + assignedByteSize || tgtByteEndAddr >= _busMemByteStartAddr + assignedByteSize)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The window and sizes are cached by ResetMemAssignCfg. They are all zero until it first
        /// runs during OnViewLoad.
        /// </summary>
        private int _busMemByteStartAddr, _busMemByteEndAddr;
        private int _inputBusMemAssignedByteSize, _outputBusMemAssignedByteSize;
        /// <summary>
        /// 设置当前存储器起始地址和分配大小
        /// </summary>
        public void ResetMemAssignCfg()
        {
            // Default: the whole field-bus area counts as assigned for both directions. These
            // values stay if the controller is not connected or if reading the assignment fails.
            _busMemByteStartAddr = BusMemoryArea.FieldBusIoStartByteAddr;
            _busMemByteEndAddr = BusMemoryArea.FieldBusIoStartByteAddr + BusMemoryArea.FieldBusIoByteLen - 1;
            _inputBusMemAssignedByteSize = BusMemoryArea.FieldBusIoByteLen;
            _outputBusMemAssignedByteSize = BusMemoryArea.FieldBusIoByteLen;
            if (!RcProject.Controller.IsConnected()) return;
            object obj = new object();
            // A nonzero return is logged and the defaults above are kept.
            int ret = Command.GetData(GetFieldBusPathCode(), (int)FieldBusParaType.MemoryAssignCfg, ref obj);
            if (ret != 0)
            {
                Logger.PrintMessage(string.Format("读取总线地址分配失败，返回值={0}".GTR(), ret));
                return;
            }
            MelraLia.M_FIELDBUS_MEM_ASSIGN_CONFIG fbAssignCfg = (MelraLia.M_FIELDBUS_MEM_ASSIGN_CONFIG)obj;

            #region 协议激活状态
            {
                // Each protocol block below queries its own status and overwrites both sizes only
                // when that protocol is active; a failed query leaves the sizes unchanged. The
                // blocks run in the order Modbus, EtherNet/IP, EtherCAT slave, MC, PROFINET, so
                // when several are active the last active one wins. Modbus counts as active when
                // either its RTU or its TCP status is 1.
                object obj2 = new object();
                int ret2 = Command.GetData(GetFieldBusPathCode(), (int)FieldBusParaType.ModbusCfg, ref obj2);
                if (ret2 == 0)
                {
                    if (((MelraLia.M_MODBUS_CONNECT_STS)obj2).stModbusRtuPara.sts == 1 ||
                        ((MelraLia.M_MODBUS_CONNECT_STS)obj2).stModbusTcpPara.sts == 1)
                    {
                        _inputBusMemAssignedByteSize = fbAssignCfg.modbusConfig.inputSize;
                        _outputBusMemAssignedByteSize = fbAssignCfg.modbusConfig.outputSize;
                    }
                }
            }

            {
                object obj2 = new object();
                int ret2 = Command.GetData(GetFieldBusPathCode(), (int)FieldBusParaType.EipCfg, ref obj2);
                if (ret2 == 0)
                {
                    if (((MelraLia.M_ETHERNET_IP_STS)obj2).activeSts == 1)
                    {
                        _inputBusMemAssignedByteSize = fbAssignCfg.eipConfig.inputSize;
                        _outputBusMemAssignedByteSize = fbAssignCfg.eipConfig.outputSize;
                    }
                }
            }

            {
                object obj2 = new object();
                int ret2 = Command.GetData(GetFieldBusPathCode(), (int)FieldBusParaType.EtherCATSlaveCfg, ref obj2);
                if (ret2 == 0)
                {
                    if (((MelraLia.M_ETHCAT_STS)obj2).activeSts == 1)
                    {
                        _inputBusMemAssignedByteSize = fbAssignCfg.etherCATConfig.inputSize;
                        _outputBusMemAssignedByteSize = fbAssignCfg.etherCATConfig.outputSize;
                    }
                }
            }
            #endregion

            {
                object obj2 = new object();
                int ret2 = Command.GetData(GetFieldBusPathCode(), (int)FieldBusParaType.MCActiveSts, ref obj2);
                if (ret2 == 0)
                {
                    if (((MelraLia.M_MC_ACTIVE_PARA)obj2).activeCmd == 1)
                    {
                        object obj3 = new object();
                        int ret3 = Command.GetData(GetFieldBusPathCode(), (int)FieldBusParaType.MCIpConnectCfg, ref obj3);
                        if (ret3 == 0)
                        {
                            var para = (MelraLia.M_MC_CONNECT_PARA[])obj3;
                            // When MC is active and its connection list reads successfully, the
                            // sizes start from mcConfig[0]. They are then replaced by each
                            // connection whose ConnectFlag is 1, so the connected entry with the
                            // highest index decides. mcConfig needs an entry for every index in
                            // para.
                            _inputBusMemAssignedByteSize = fbAssignCfg.mcConfig[0].mcInputRegSize;
                            _outputBusMemAssignedByteSize = fbAssignCfg.mcConfig[0].mcOutputRegSize;
                            for (int i = 0; i < para.Length; i++)
                            {
                                if (para[i].ConnectFlag == 1)
                                {
                                    _inputBusMemAssignedByteSize = fbAssignCfg.mcConfig[i].mcInputRegSize;
                                    _outputBusMemAssignedByteSize = fbAssignCfg.mcConfig[i].mcOutputRegSize;
                                }
                            }
                        }
                    }
                }
            }

            {
                object obj2 = new object();
                int ret2 = Command.GetData(GetFieldBusPathCode(), (int)FieldBusParaType.ProfinetCfg, ref obj2);
                if (ret2 == 0)
                {
                    if (((MelraLia.M_PN_CONNECT_STS)obj2).ActiveSts == 1)
                    {
                        // PROFINET's configured sizes are doubled, so a configured input size of
                        // 16 counts as 32 assigned bytes.
                        _inputBusMemAssignedByteSize = fbAssignCfg.pnConfig.inputSize * 2;
                        _outputBusMemAssignedByteSize = fbAssignCfg.pnConfig.outputSize * 2;
                    }
                }
            }


        }
        private string GetFieldBusPathCode()
        {
            // Gives the field-bus node path under the controller's path. Every GetData query in
            // ResetMemAssignCfg uses it.
            return Command.GetItemPathCode(RcProject.Controller.PathCode, (uint)NodeItemType.FIELDBUS);
        }
        private void GetIoTypeAddr(string ioName, out IoInputOutputType type, out MemoryLength bitLength, out int bitAddr)
        {
            // Any name not starting with "In" is treated as output. IsUsing has already rejected
            // blank names and handled "Sys" names before this runs.
            type = ioName.StartsWith("In") ? IoInputOutputType.In : IoInputOutputType.Out;
            // "In[" and "Out[" mean Bit. Otherwise a "B" anywhere in the name means Byte, else a
            // "W" means Word, else Bit. Because "B" is checked first, a name containing both
            // letters is treated as Byte.
            if (ioName.StartsWith("In[") || ioName.StartsWith("Out["))
            {
                bitLength = MemoryLength.Bit;
            }
            else if (ioName.Contains("B")) { bitLength = MemoryLength.Byte; }
            else if (ioName.Contains("W")) { bitLength = MemoryLength.Word; }
            else { bitLength = MemoryLength.Bit; }
            string attr = StringHelper.GetAttrFrom(ioName);
            // The attribute taken from the name must parse as an int, or Convert throws into
            // IsUsing's catch.
            int attrValue = Convert.ToInt32(attr);
            // The bit address is the element index multiplied by the size's enum value; IsUsing
            // later divides it back out for field-bus zones.
            bitAddr = attrValue * (int)bitLength;
        }

        public bool IsProgramFileName(string value)
        {
            // The file-name check is done by the project.
            return RcProject.IsContainFileName(value);
        }

        private void OnFieldBusCfgChanged(object sender, EventArgs e)
        {
            // Keeps the cached bus window and sizes in step with the controller's field-bus
            // configuration.
            ResetMemAssignCfg();
        }
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            // Undoes each registration made in OnViewLoad, so that the label settings, the refresh
            // list and the controller event no longer reference this presenter.
            RcProject.LabelSettings.IoLabelDocument = null;
            RemoveShowRefresh(this);
            RcProject.Controller.FieldBusCfgChanged -= OnFieldBusCfgChanged;
        }



        /// <summary>
        /// 选行
        /// </summary>
        /// <param name="labelType"></param>
        /// <param name="ioDirection"></param>
        /// <param name="dataSize"></param>
        /// <param name="indexValue"></param>
        public void SelectRow(LabelType labelType, IODirection ioDirection, DataSize dataSize, int indexValue)
        {
            // The view locates and selects the row; the presenter passes the arguments through
            // unchanged.
            View.SelectRow(labelType, ioDirection, dataSize, indexValue);
        }
    }
}
