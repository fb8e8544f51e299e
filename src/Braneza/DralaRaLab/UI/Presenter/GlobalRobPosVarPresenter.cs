/*
 * Backs an editable grid of robot position points for one point file. The points are read from the
 * project's global position store into a DataTable. The view then adds, records, renumbers,
 * copies, pastes and deletes rows, and Save writes the converted rows back to the same file. Each
 * row is found by a Guid created when the row is built; the point number column is what gets
 * saved, and it is kept within 0 to 9999. Delete and paste work on a Copy() of the table and swap
 * it in through PositionDataTable, whose setter moves the RowDeleted handler onto the new table.
 * Edits set Modified, which adds '*' to the document text, and live poses are read in the
 * controller's current tool and work-object frame.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Business.Model.Workstation;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Acts as the grid's presenter and as the open document. The IDocument members let the
    /// document manager name, save, close and query this point file. OnViewShowRefresh is called
    /// after AddShowRefresh(this) registers the instance in OnViewLoad.
    /// </summary>
    public class GlobalRobPosVarPresenter : Presenter<IGlobalRobPosVarView>, IDocument, IViewShowRefresh
    {
        /// <summary>
        /// 关键数据库字段名称：KeyID
        /// </summary>
        public const string KeyFieldName = "KeyID";
        /// <summary>
        /// X坐标字段名称:X
        /// </summary>
        public const string XName = "X";
        /// <summary>
        /// Y坐标字段名称:Y
        /// </summary>
        public const string YName = "Y";
        /// <summary>
        /// Z坐标字段名称：Z
        /// </summary>
        public const string ZName = "Z";
        /// <summary>
        /// A坐标字段名称：A
        /// </summary>
        public const string AName = "A";
        /// <summary>
        /// B坐标字段名称：B
        /// </summary>
        public const string BName = "B";
        /// <summary>
        /// C坐标字段名称：C
        /// </summary>
        public const string CName = "C";
        /// <summary>
        /// 编号字段名称：编号
        /// </summary>
        public static string IndexName => DTOTools.GTR("编号");
        /// <summary>
        /// 标签字段名称：标签
        /// </summary>
        public static string LabelName => DTOTools.GTR("标签");
        /// <summary>
        /// SCARA机器人手性名称
        /// </summary>
        public const string LeftOrRightName = "L/R";
        /// <summary>
        /// SCARA机器人J4范围主名称
        /// </summary>
        public static readonly string J4RangeName = DTOTools.GTR("J4范围");
        /// <summary>
        /// 机械臂参数1字段名称
        /// </summary>
        public const string ArmPara1Name = "[1]";
        /// <summary>
        /// 机械臂参数2字段名称
        /// </summary>
        public const string ArmPara2Name = "[2]";
        /// <summary>
        /// 机械臂参数3字段名称
        /// </summary>
        public const string ArmPara3Name = "[3]";
        /// <summary>
        /// 机械臂参数4字段名称
        /// </summary>
        public const string ArmPara4Name = "[4]";
        /// <summary>
        /// 附加轴E1字段名称
        /// </summary>
        public const string E1Name = "E1";
        /// <summary>
        /// 附加轴E2字段名称
        /// </summary>
        public const string E2Name = "E2";
        /// <summary>
        /// 附加轴E3字段名称
        /// </summary>
        public const string E3Name = "E3";
        /// <summary>
        /// 附加轴E4字段名称
        /// </summary>
        public const string E4Name = "E4";
        /// <summary>
        /// 附加轴E5字段名称
        /// </summary>
        public const string E5Name = "E5";
        /// <summary>
        /// 附加轴E6字段名称
        /// </summary>
        public const string E6Name = "E6";
        /// <summary>
        /// 备注字段名称：描述
        /// </summary>
        public static readonly string DescriptionName = DTOTools.GTR("描述");
        /// <summary>
        /// 行编辑状态
        /// </summary>
        public const string RowEditStatus = "RowEditStatus";
        /// <summary>
        /// 点位最大编号限制
        /// </summary>
        public const int MaxPointNoLimit = 9999;

        /// <summary>
        /// SCARA机器人左右手Dictionary：-1左手，1右手
        /// </summary>
        public static readonly Dictionary<int, string> DictArmParaToLrName = new Dictionary<int, string>
        {
            {-1, DTOTools.GTR("左手") },
            {1, DTOTools.GTR("右手") }
        };


        /// <summary>
        /// SCARA机器人J4范围Dictionary：CoreO4
        /// </summary>
        public static readonly Dictionary<int, string> DictJ4ArmParaToRange = new Dictionary<int, string>
        {
            { -8, "-720°~-630°" },
            { -7, "-630°~-540°" },
            { -6, "-540°~-450°" },
            { -5, "-450°~-360°" },
            { -4, "-360°~-270°" },
            { -3, "-270°~-180°" },
            { -2, "-180°~-90°" },
            { -1, "-90°~0°" },
            { 0, "0°~90°" },
            { 1, "90°~180°" },
            { 2, "180°~270°" },
            { 3, "270°~360°" },
            { 4, "360°~450°" },
            { 5, "450°~540°" },
            { 6, "540°~630°" },
            { 7, "630°~720°" }
        };

        /// <summary>
        /// SCARA机器人J-R范围Dictionary：RS02
        /// </summary>
        public static readonly Dictionary<int, string> DictJ4RArmParaToRange = new Dictionary<int, string>
        {
            { -8, "-720°~-630°" },
            { -7, "-630°~-540°" },
            { -6, "-540°~-450°" },
            { -5, "-450°~-360°" },
            { -4, "-360°~-270°" },
            { -3, "-270°~-180°" },
            { -2, "-180°~-90°" },
            { -1, "-90°~0°" },
            { 0, "0°~90°" },
            { 1, "90°~180°" },
            { 2, "180°~270°" },
            { 3, "270°~360°" },
            { 4, "360°~450°" },
            { 5, "450°~540°" },
            { 6, "540°~630°" },
            { 7, "630°~720°" }
        };

        /// <summary>
        /// Per-row edit state, stored as an int in the RowEditStatus column. Rows read from the
        /// file start as Init. Rows that are added, recorded, renumbered or pasted become Modified.
        /// Save turns Modified rows into Saved and leaves Init and Saved rows as they are.
        /// </summary>
        public enum RowEditStatusEnum
        {
            Init,               //初始加载状态（所有点的直接默认状态）
            Modified,           //点状态已修改
            Saved               //编辑点位已保存到文件
        }

        /// <summary>
        /// 屏幕数据表
        /// </summary>
        public DataTable PositionDataTable
        {
            get => _positionDataTable;
            // The RowDeleted handler moves only when one non-null table is replaced by another.
            // The first assignment, from null, attaches nothing, so OnViewLoad subscribes on its
            // own after the table is built.
            set
            {
                // A table swapped in for one already in use takes over its RowDeleted handler.
                if (_positionDataTable != null && value != null && value != _positionDataTable)
                {
                    _positionDataTable.RowDeleted -= OnDataRowChanged;
                    value.RowDeleted += OnDataRowChanged;
                }
                _positionDataTable = value;
            }
        }

        /// <summary>
        /// Replaced as a whole by delete and paste, which edit a Copy() and assign it back through
        /// PositionDataTable; each of them then calls View.BindData so the grid shows the new
        /// table.
        /// </summary>
        private DataTable _positionDataTable;

        /// <summary>
        /// 当前打开的工程
        /// </summary>
        public RcProject RcProject { get; set; }

        /// <summary>
        /// 点位操作
        /// </summary>
        private MPosition _pointOp;

        /// <summary>
        /// 控制器模块
        /// </summary>
        private MController _controllerModule;

        /// <summary>
        /// 机器人构造函数
        /// </summary>
        public GlobalRobPosVarPresenter(IGlobalRobPosVarView view)
            : base(view)
        {
            // Both references come from the controller singleton. _pointOp reads the live pose in
            // GetCurPos. _controllerModule supplies the current tool and work-object ids, which
            // GetCurPos and ExecuteMove pass along with the pose.
            _pointOp = MController.GetInstance().GetPosition();
            _controllerModule = MController.GetInstance();
        }

        /// <summary>
        /// 机器人类型
        /// </summary>
        public M_RBTTYPE_E RobotType
        {
            get
            {
                // Read by GetArmParasForScara to choose which J4 range table maps a range string
                // back to the fourth arm parameter. The property walks RcProject, Controller,
                // RobotCollect and CurrentRobot, so all of them must be set.
                return RcProject.Controller.RobotCollect.CurrentRobot.RobotType;
            }
        }

        /// <summary>
        /// view加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            //修改文件为已打开状态
            RcProject.GlobalPositionVars.Document = this;
            // The order matters here. The table must exist before RefreshData fills it from the
            // file. Labels are overwritten once the rows exist. RowDeleted is subscribed last, so
            // loading the rows never goes through OnDataRowChanged.
            InitPostionDataTable();
            RefreshData();
            View.InitControls();
            UpdateViewLables();  //设置表格列显示的语言
            AddShowRefresh(this);
            PositionDataTable.RowDeleted += OnDataRowChanged;
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            // Removes this instance from the refresh callbacks, so OnViewShowRefresh no longer
            // runs for it. Setting the store's Document link to null marks the file as closed.
            RemoveShowRefresh(this);
            //修改文件为已关闭状态
            RcProject.GlobalPositionVars.Document = null;
            PositionDataTable = null;
        }

        /// <summary>
        /// 初始化屏幕数据表
        /// </summary>
        private void InitPostionDataTable()
        {
            // The column order below is load-bearing. DataRowToPosItem reads ItemArray by
            // position, and PositionVarDrObjs builds ItemArray by position. Index 0 is the Guid
            // key and 1 the number. 2 is the label and 3 to 8 are X to C. 9 and 10 are the display
            // text for hand and J4 range. 11 to 14 are arm parameters [1] to [4]. 15 to 20 are E1
            // to E6, 21 is the description and 22 is the edit status.
            this.PositionDataTable = new DataTable();
            // 针对PositionDataTable添加新列和相应的字段类型 
            PositionDataTable.Columns.Add(KeyFieldName, typeof(Guid));
            this.PositionDataTable.Columns.Add(IndexName, typeof(int));
            this.PositionDataTable.Columns.Add(LabelName, typeof(string));
            this.PositionDataTable.Columns.Add(XName, typeof(double));
            this.PositionDataTable.Columns.Add(YName, typeof(double));
            this.PositionDataTable.Columns.Add(ZName, typeof(double));
            this.PositionDataTable.Columns.Add(AName, typeof(double));
            this.PositionDataTable.Columns.Add(BName, typeof(double));
            this.PositionDataTable.Columns.Add(CName, typeof(double));
            this.PositionDataTable.Columns.Add(LeftOrRightName, typeof(string));
            this.PositionDataTable.Columns.Add(J4RangeName, typeof(string));
            this.PositionDataTable.Columns.Add(ArmPara1Name, typeof(int));
            this.PositionDataTable.Columns.Add(ArmPara2Name, typeof(int));
            this.PositionDataTable.Columns.Add(ArmPara3Name, typeof(int));
            this.PositionDataTable.Columns.Add(ArmPara4Name, typeof(int));
            this.PositionDataTable.Columns.Add(E1Name, typeof(double));
            this.PositionDataTable.Columns.Add(E2Name, typeof(double));
            this.PositionDataTable.Columns.Add(E3Name, typeof(double));
            this.PositionDataTable.Columns.Add(E4Name, typeof(double));
            this.PositionDataTable.Columns.Add(E5Name, typeof(double));
            this.PositionDataTable.Columns.Add(E6Name, typeof(double));
            this.PositionDataTable.Columns.Add(DescriptionName, typeof(string));
            this.PositionDataTable.Columns.Add(RowEditStatus, typeof(int));
            // Every Rows.Find(Guid) in this presenter depends on this key. DataTable.Copy keeps
            // the key constraint and each row's Guid, so a Guid taken before a table swap still
            // finds the same row afterwards.
            this.PositionDataTable.PrimaryKey = new DataColumn[] { PositionDataTable.Columns[KeyFieldName] };
        }

        /// <summary>
        /// 执行移动按键事件
        /// </summary>
        /// <param name="sender">object:未使用</param>
        /// <param name="e">EventArgs:未使用</param>
        public void OnExeMove(object sender, EventArgs e)
        {
            // Button handlers only forward to ExecuteMove and StopMove; the checks for focus,
            // motion module and move type live there.
            ExecuteMove();
        }

        /// <summary>
        /// 停止移动按键事件
        /// </summary>
        /// <param name="sender">object:未使用</param>
        /// <param name="e">EventArgs:未使用</param>
        public void OnExeStop(object sender, EventArgs e)
        {
            StopMove();
        }

        #region 接口实现

        #region IDocument实现

        /// <summary>
        /// 设置或者获取文档名称，xml中指定该名称，为特殊显示内容
        /// </summary>
        public string Name
        {
            get
            {
                return View.Name;
            }
            set
            {
                View.Name = value;
            }
        }

        /// <summary>
        /// 名称、路径，当文档被修改时，会自动添加*
        /// </summary>
        public string Text
        {
            get
            {
                return ((IView)View).Text;
            }
            set
            {
                ((IView)View).Text = value;
            }
        }

        /// <summary>
        /// 文档的物理路径
        /// </summary>
        public string FileName
        {
            get
            {
                return View.FileName;
            }
        }

        /// <summary>
        /// 当前文档是否只读
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return View.ReadOnly;
            }
            set
            {
                View.ReadOnly = value;
            }
        }

        /// <summary>
        /// 关闭文档
        /// </summary>
        /// <returns>true关闭成功，false关闭失败</returns>
        public bool Close()
        {
            try
            {
                // Closing is delegated to the document manager by the view's name. Any exception
                // is logged with a translated message and reported as false.
                DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception exception)
            {
                Logger.PrintTranslatedError("点位编辑文档关闭错误");
                Logger.LogException(exception);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 重命名
        /// </summary>
        /// <param name="newName">新的名称</param>
        /// <returns>true重命名成功，false重命名失败</returns>
        public bool Rename(string newName)
        {
            return true;
        }

        /// <summary>
        /// 保存文档
        /// </summary>
        /// <returns>true保存成功， false保存失败</returns>
        public bool Save()
        {
            // Open cell editors are closed first, so values still in an editor reach the table
            // before the rows are converted. A waiting form covers the save and is closed on both
            // the success and the failure path.
            try
            {
                //关闭编辑控件
                CloseEditors();
                //创建资源保护提示控件
                FormsManage.CreateWaitingForm(this.Text, DTOTools.GTR("正在保存..."));
                // The list is sized to the row count. Any row whose conversion returns null is
                // left out of the written list and keeps its edit status, so only the rows that
                // convert are written.
                List<M_RobPosItemV22> posVarList = new List<M_RobPosItemV22>(PositionDataTable.Rows.Count);
                foreach (DataRow row in PositionDataTable.Rows)
                {
                    M_RobPosItemV22 curPosItem = DataRowToPosItem(row);
                    if (curPosItem != null)
                    {
                        posVarList.Add(curPosItem);
                        // Example: a row whose status is Modified (1) becomes Saved (2). Init (0)
                        // and Saved rows keep their value.
                        row[RowEditStatus] = (int)row[RowEditStatus] == (int)RowEditStatusEnum.Modified ? (int)RowEditStatusEnum.Saved : (int)row[RowEditStatus];
                    }
                }
                // Writes to the file this view was opened on. Clearing Modified afterwards strips
                // the '*' from the title, and SetNeedSync(1) is then called on the project's
                // controller.
                this.RcProject.GlobalPositionVars.Write(posVarList, this.View.FileName);
                Modified = false;
                this.RcProject.Controller.SetNeedSync(1);
                FormsManage.CloseWaitingForm();
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                FormsManage.CloseWaitingForm();
                return false;
            }
        }

        /// <summary>
        /// 复制选择的点到剪切板
        /// </summary>
        /// <returns>true执行成功，false执行失败</returns>
        public bool Copy()
        {
            // Always returns true. An empty selection or a serialization failure only shows up in
            // the log or in the printed message.
            CopySelectedPoints();
            return true;
        }

        /// <summary>
        /// 拷贝全部点位
        /// </summary>
        /// <returns></returns>
        public bool CopyAll()
        {
            CopyAllPointsToClipboard();
            return true;
        }

        /// <summary>
        /// 剪切选择的点到剪切板
        /// </summary>
        /// <returns>true执行成功，false执行失败</returns>
        public bool Cut()
        {
            // Copies the selection first and then deletes that same selection, so the clipboard
            // holds the rows as they were before removal.
            CopySelectedPoints();
            DeleteSelectedPoints();
            return true;
        }

        /// <summary>
        /// 粘贴全部点位
        /// </summary>
        /// <returns>true执行成功，false执行失败</returns>
        public bool Paste()
        {
            try
            {
                // Any exception from pasting is caught here, and the caller sees it only as a
                // false return.
                PasteNewAllPointsFromClipboard();
            }
            catch (Exception exception)
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// 撤销操作
        /// </summary>
        /// <returns>true执行成功，false执行失败</returns>
        public bool Undo()
        {
            return true;
        }

        /// <summary>
        /// 重做操作
        /// </summary>
        /// <returns>true执行成功，false执行失败</returns>
        public bool Redo()
        {
            return true;
        }

        /// <summary>
        /// 在文档中查找
        /// </summary>
        /// <returns>true执行成功，false执行失败</returns>
        public bool Find()
        {
            return true;
        }

        /// <summary>
        /// 在文档中替换
        /// </summary>
        /// <returns>true执行成功，false执行失败</returns>
        public bool Replace()
        {
            return true;
        }

        /// <summary>
        /// 下一个文档
        /// </summary>
        /// <returns>true执行成功，false执行失败</returns>
        public bool Forward()
        {
            return true;
        }

        /// <summary>
        /// 上一个文档
        /// </summary>
        /// <returns>true执行成功，false执行失败</returns>
        public bool Backward()
        {
            return true;
        }

        /// <summary>
        /// 是否已编辑，编辑过物理路径后面自动添加*
        /// </summary>
        public bool Modified
        {
            get
            {
                // The dirty state has no field of its own. It is read back from the '*' suffix of
                // the document text, so whatever changes Text also changes this value.
                return Text.EndsWith("*");
            }

            private set
            {
                // Only real transitions act. Setting true on a title that already ends in '*' does
                // nothing, so SetNeedSync(1) is called once per clean-to-dirty change.
                if (value && !Text.EndsWith("*"))
                {
                    Text = Text + "*";
                    //modify是否已经改动文件
                    //项目已经改动
                    this.RcProject.Controller.SetNeedSync(1);
                }
                else if (!value && Text.EndsWith("*"))
                {
                    // Clearing uses Replace, which removes each '*' in the text, not only the
                    // trailing one.
                    Text = Text.Replace("*", "");
                }
            }
        }

        /// <summary>
        /// 询问是否可以关闭
        /// </summary>
        /// <returns>是否可以关闭文档，true可以关闭，false不可以关闭</returns>
        public bool AboutToClose()
        {
            // Open cell editors are closed before DocumentOperator decides whether the document
            // may close.
            View.CloseEditors();
            return DocumentOperator.DocumentAboutToClose(this);
        }

        public void SetValue(object objHeader, object objContent)
        {

        }
        #endregion

        #region IGlobalRobPosVarPresenter实现
        /// <summary>
        /// 用于关闭文档屏幕控制元素编辑
        /// </summary>
        public void CloseEditors()
        {
            View.CloseEditors();
        }
        #endregion

        #endregion

        #region 方法

        /// <summary>
        /// DataTable数据更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataRowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Wired only to RowDeleted. While OnRecord or OnTakeCurArmParam runs, events are
            // ignored. Otherwise _isCellValueChangedByCode works as a one-shot skip: it swallows
            // one event and resets itself. Every other event marks the document modified.
            if (_isRecordingPoint) return;
            if (_isCellValueChangedByCode)
            {
                _isCellValueChangedByCode = false;
            }
            else
                Modified = true;
        }

        /// <summary>
        /// DataRow转位置点数据
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>位置点数据</returns>
        private M_RobPosItemV22 DataRowToPosItem(DataRow dr)
        {
            // Fields are read by column position; see the column list in InitPostionDataTable. A
            // DBNull in any numeric cell fails its cast, the exception is caught, and the method
            // returns null. Callers treat null as a row to skip.
            try
            {
                M_RobPosItemV22 posItem = new M_RobPosItemV22();
                object[] drObjs = dr.ItemArray;
                posItem.PointNo = (int)drObjs[1];
                string labelStr = drObjs[2] as string;
                // The label is copied only when this view shows the project's default point file.
                // For any other file, LabelName keeps whatever a new M_RobPosItemV22 holds.
                if (labelStr != null && View.FileName == RcProject.GlobalPositionVars.DefaultFileName)
                    posItem.LabelName = labelStr;
                posItem.Pos.RPosData[0] = (double)drObjs[3];
                posItem.Pos.RPosData[1] = (double)drObjs[4];
                posItem.Pos.RPosData[2] = (double)drObjs[5];
                posItem.Pos.RPosData[3] = (double)drObjs[6];
                posItem.Pos.RPosData[4] = (double)drObjs[7];
                posItem.Pos.RPosData[5] = (double)drObjs[8];
                // The text columns at positions 9 and 10 are never read back, so only the numeric
                // arm parameters are saved. ArmDataMatchWithJoint keeps the two forms in agreement
                // while the user edits.
                posItem.Pos.ArmParm[0] = (int)drObjs[11];
                posItem.Pos.ArmParm[1] = (int)drObjs[12];
                posItem.Pos.ArmParm[2] = (int)drObjs[13];
                posItem.Pos.ArmParm[3] = (int)drObjs[14];
                posItem.Pos.EPosData[0] = (double)drObjs[15];
                posItem.Pos.EPosData[1] = (double)drObjs[16];
                posItem.Pos.EPosData[2] = (double)drObjs[17];
                posItem.Pos.EPosData[3] = (double)drObjs[18];
                posItem.Pos.EPosData[4] = (double)drObjs[19];
                posItem.Pos.EPosData[5] = (double)drObjs[20];
                // A DBNull description turns into null through 'as', and the item's default
                // description is then kept.
                string description = drObjs[21] as string;
                if (description != null) posItem.Description = description;
                return posItem;
            }
            catch (Exception exception)
            {
                return null;
            }
        }

        private object[] PositionVarDrObjs(M_RobPosItemV22 posItem)
        {
            // Builds a full ItemArray in column order, for Rows.Add(object[]) and for overwriting
            // ItemArray in place. Each call creates a new Guid, and the status is Modified.
            // PositionVarToDataRow, by contrast, builds a detached row with status Init.
            string leftOrRightStr = "";
            string j4RangeStr = "";
            GetArmTypeNameForScara(posItem.Pos.ArmParm, ref leftOrRightStr, ref j4RangeStr);
            object[] drObjs = new object[]
            {
                Guid.NewGuid(),posItem.PointNo,posItem.LabelName,
                posItem.Pos.RPosData[0],
                posItem.Pos.RPosData[1],
                posItem.Pos.RPosData[2],
                posItem.Pos.RPosData[3],
                posItem.Pos.RPosData[4],
                posItem.Pos.RPosData[5],
                leftOrRightStr,
                j4RangeStr,
                posItem.Pos.ArmParm[0],
                posItem.Pos.ArmParm[1],
                posItem.Pos.ArmParm[2],
                posItem.Pos.ArmParm[3],
                posItem.Pos.EPosData[0],
                posItem.Pos.EPosData[1],
                posItem.Pos.EPosData[2],
                posItem.Pos.EPosData[3],
                posItem.Pos.EPosData[4],
                posItem.Pos.EPosData[5],
                posItem.Description,
                RowEditStatusEnum.Modified
            };
            return drObjs;
        }

        /// <summary>
        /// 获取已存在的点位编号
        /// </summary>
        /// <returns>已存在的点位编号</returns>
        private IList<int> GetExsitPointIds(DataTable dt = null)
        {
            // Returns a new list, so callers may add to it. Paste-new appends each number it hands
            // out, so later items in the same paste skip that number.
            DataTable workTable = dt ?? PositionDataTable;
            return workTable.Rows.Cast<DataRow>().Select(dr => (int)(dr[IndexName])).ToList();
        }

        /// <summary>
        /// 获取机械臂关节数
        /// </summary>
        /// <returns>关节数</returns>
        public int GetRobotAxisCount()
        {
            // The axis count comes from the project's controller. A value of 4 is what turns on
            // the left/right and J4 range handling in this presenter.
            return RcProject.Controller.AxisCount;
        }

        /// <summary>
        /// 参数值改变刷新View
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public override void OnViewShowRefresh(object controller, UInt32 refreshType)
        {
            // 切换界面显示核心状态
            ReadOnly = !this.RcProject.Controller.ConfirmEditable(false);
            // ReadOnly is recomputed on every refresh from ConfirmEditable(false), so the grid
            // follows the controller's editable state. The base implementation is called
            // afterwards.
            base.OnViewShowRefresh(controller, refreshType);
        }

        /// <summary>
        /// 显示更新
        /// </summary>
        private void RefreshData()
        {
            // 核心状态为STOP或已连接才允许编辑
            ReadOnly = !this.RcProject.Controller.ConfirmEditable(false);
            // A null result from the store leaves the table untouched. Otherwise the rows are
            // cleared and rebuilt. If one item fails to convert, the loop stops there: rows added
            // before it stay, and the failure is logged and printed.
            List<M_RobPosItemV22> posVarList = RcProject.GlobalPositionVars.Read(View.FileName);
            if (posVarList == null) return;
            if (PositionDataTable.Rows.Count > 0) PositionDataTable.Rows.Clear();
            try
            {
                foreach (M_RobPosItemV22 item in posVarList)
                {
                    PositionDataTable.Rows.Add(PositionVarToDataRow(item));
                }
            }
            catch (Exception procException)
            {
                Logger.LogException(procException);
                Logger.PrintTranslatedError("存在无法显示的点位格式，点位列表无法正常显示");
            }
        }

        /// <summary>
        /// 获取SCARA机器人左右手、J4范围名称
        /// </summary>
        /// <param name="armParas">机械臂参数</param>
        /// <param name="leftOrRightStr">左手、右手</param>
        /// <param name="j4RangeStr">J4范围</param>
        private void GetArmTypeNameForScara(int[] armParas, ref string leftOrRightStr, ref string j4RangeStr)
        {
            // The text columns are filled only for a 4-axis controller. On any other axis count,
            // both strings keep the values the caller passed in, which are empty in every caller
            // here.
            int robAxis = RcProject.Controller.AxisCount;
            if (robAxis == 4)
            {
                // A first arm parameter that is not -1 or 1, such as 0, is shown with the -1
                // entry's text.
                leftOrRightStr = DictArmParaToLrName.ContainsKey(armParas[0])
                        ? DictArmParaToLrName[armParas[0]]
                        : DictArmParaToLrName[-1];
                // Each range table holds the same sixteen entries, for keys -8 to 7. Display
                // always uses DictJ4RArmParaToRange, whatever the robot type.
                if (DictJ4RArmParaToRange.ContainsKey(armParas[3]))
                {
                    j4RangeStr = DictJ4RArmParaToRange[armParas[3]];
                }
                else if (armParas[3] < -8)
                {
                    // A parameter below -8 extends the range in 90° steps. Example: -10 gives num
                    // = -720 - 90*2 = -900, shown as "-900°~-810°". -9 gives "-810°~-720°", which
                    // continues the table's -8 entry.
                    int num = -720 - 90 * (-8 - armParas[3]);
                    j4RangeStr = num + "°" + "~" + (num + 90) + "°";
                }
                else
                {
                    // A parameter above 7 extends the other way. Example: 9 gives num2 = 720 +
                    // 90*2 = 900, shown as "810°~900°". 8 gives "720°~810°", which follows the
                    // table's 7 entry.
                    int num2 = 720 + 90 * (armParas[3] - 7);
                    j4RangeStr = (num2 - 90) + "°" + "~" + num2 + "°";
                }
            }
        }

        /// <summary>
        /// 获取SCARA机器人机械臂参数
        /// </summary>
        /// <param name="leftOrRightStr">左手、右手</param>
        /// <param name="j4RangeStr">J4范围</param>
        /// <param name="armParas">机械臂参数</param>
        private void GetArmParasForScara(string leftOrRightStr, string j4RangeStr, ref int[] armParas)
        {
            // Reverses GetArmTypeNameForScara by looking up the display text and writing arm
            // parameters [1] and [4] into the passed array. When no entry matches, FirstOrDefault
            // returns a default pair whose key is 0. That happens for an extended range such as
            // "-900°~-810°", which then maps to 0 ("0°~90°").
            int robAxis = RcProject.Controller.AxisCount;
            if (robAxis == 4)
            {
                armParas[0] = DictArmParaToLrName.FirstOrDefault(q => q.Value == leftOrRightStr).Key;
                // SCARA_R robots use DictJ4RArmParaToRange. Every other robot type uses
                // DictJ4ArmParaToRange.
                if (this.RobotType == M_RBTTYPE_E.RBTYPE_SCARA_R)
                {
                    armParas[3] = DictJ4RArmParaToRange.FirstOrDefault(q => q.Value == j4RangeStr).Key;
                }
                else
                {
                    armParas[3] = DictJ4ArmParaToRange.FirstOrDefault(q => q.Value == j4RangeStr).Key;
                }
            }
        }

        /// <summary>
        /// 将点位变量转对应的DataRow
        /// </summary>
        /// <param name="posItem">点位变量</param>
        /// <param name="dt">DateTable</param>
        /// <returns>DataRow</returns>
        private DataRow PositionVarToDataRow(M_RobPosItemV22 posItem, DataTable dt = null)
        {
            // Builds a detached row, either for the current table or for a copy with the same
            // schema passed as dt. The caller must add or insert it. The row gets a new Guid, and
            // its text columns are derived from the arm parameters.
            DataRow dr;
            if (dt == null)
                dr = PositionDataTable.NewRow();
            else
                dr = dt.NewRow();
            string leftOrRightStr = "";
            string j4RangeStr = "";
            GetArmTypeNameForScara(posItem.Pos.ArmParm, ref leftOrRightStr, ref j4RangeStr);
            dr[KeyFieldName] = Guid.NewGuid();
            dr[IndexName] = posItem.PointNo;
            dr[LabelName] = posItem.LabelName;
            dr[XName] = posItem.Pos.RPosData[0];
            dr[YName] = posItem.Pos.RPosData[1];
            dr[ZName] = posItem.Pos.RPosData[2];
            dr[AName] = posItem.Pos.RPosData[3];
            dr[BName] = posItem.Pos.RPosData[4];
            dr[CName] = posItem.Pos.RPosData[5];
            dr[LeftOrRightName] = leftOrRightStr;
            dr[J4RangeName] = j4RangeStr;
            dr[ArmPara1Name] = posItem.Pos.ArmParm[0];
            dr[ArmPara2Name] = posItem.Pos.ArmParm[1];
            dr[ArmPara3Name] = posItem.Pos.ArmParm[2];
            dr[ArmPara4Name] = posItem.Pos.ArmParm[3];
            dr[E1Name] = posItem.Pos.EPosData[0];
            dr[E2Name] = posItem.Pos.EPosData[1];
            dr[E3Name] = posItem.Pos.EPosData[2];
            dr[E4Name] = posItem.Pos.EPosData[3];
            dr[E5Name] = posItem.Pos.EPosData[4];
            dr[E6Name] = posItem.Pos.EPosData[5];
            dr[DescriptionName] = posItem.Description;
            // Rows built here start as Init. Callers that add a new point overwrite this with
            // Modified.
            dr[RowEditStatus] = RowEditStatusEnum.Init;
            return dr;
        }

        /// <summary>
        /// 获取当前dt表中最大得点位编号
        /// </summary>
        /// <returns>最大的编号，如果为-1说明表中无任何点位</returns>
        private int GetMaxPointId(DataTable dt = null)
        {
            DataTable workTable = dt ?? PositionDataTable;
            // Returns -1 for an empty table, so max + 1 gives 0 for the first point.
            int maxIndex = -1;
            foreach (DataRow row in workTable.Rows)
            {
                int index = (int)row[IndexName];
                if (index > maxIndex) maxIndex = index;
            }
            return maxIndex;
        }

        /// <summary>
        /// 获取一个最小的新编号点，不大于最大编号点位
        /// </summary>
        /// <returns>新的点位</returns>
        private int GetNewPointId(DataTable dt = null)
        {
            DataTable workTable = dt ?? PositionDataTable;
            var exsitIds = workTable.AsEnumerable().Select(row => (int)row[IndexName]).ToList();
            // Finds the smallest non-negative number not in use. Example: numbers {0, 1, 3} give
            // 2. The result passes 9999 only when 0 to 9999 are all taken, and callers check for
            // that.
            int tempIndex = 0;
            while (exsitIds.Contains(tempIndex)) tempIndex++;
            return tempIndex;
        }

        /// <summary>
        /// 检查ID是否已存在
        /// </summary>
        /// <returns>ID是否已存在</returns>
        private bool IsExsitPointId(int id, DataTable dt = null)
        {
            // Gathers all numbers of the given table, or of PositionDataTable when dt is null,
            // before testing membership.
            DataTable workTable = dt ?? PositionDataTable;
            List<int> exsitIndexs = new List<int>();
            foreach (DataRow dataRow in workTable.Rows)
                exsitIndexs.Add((int)dataRow[IndexName]);
            return exsitIndexs.Contains(id);
        }

        /// <summary>
        /// 是否成功建立连接
        /// </summary>
        /// <returns> 成功与否 </returns>
        public bool IsConnected()
        {
            return RcProject.Controller.IsConnected();
        }

        /// <summary>
        /// 添加按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnAdd(object sender, EventArgs e)
        {
            try
            {
                // When the active controller is connected, the new point takes the live pose, and
                // a failed read ends the handler without adding anything.
                M_RobPos posVar = new M_RobPos();
                Controller controller = ControllerManager.GetActiveController();
                if (controller.IsConnected())
                {
                    if (!GetCurPos(ref posVar))
                    {
                        return;
                    }
                }
                else
                {
                    // When disconnected, the point keeps a new M_RobPos. On a 4-axis controller,
                    // arm parameter [1] is preset to 1, which displays as the 1 entry of
                    // DictArmParaToLrName.
                    if (RcProject.Controller.AxisCount == 4)
                    {
                        posVar.ArmParm[0] = 1;
                    }
                }

                var posItem = new M_RobPosItemV22 { Pos = posVar };
                // The number is max + 1, falling back to the smallest gap past 9999. Example: when
                // the highest number is 9999 and 5 is free, the new point gets 5. When no gap
                // exists, a message is shown and nothing is added.
                var maxPointId = GetMaxPointId();
                posItem.PointNo = maxPointId + 1;
                if (posItem.PointNo > MaxPointNoLimit)
                {
                    posItem.PointNo = GetNewPointId();
                    if (posItem.PointNo > MaxPointNoLimit)
                    {
                        Logger.ShowModal(DTOTools.GTR("最大点位编号不能超过9999"));
                        return;
                    }
                }
                var dataRow = PositionVarToDataRow(posItem);
                // The new row is marked Modified, appended, focused and selected by its position
                // in the table.
                dataRow[RowEditStatus] = RowEditStatusEnum.Modified;
                PositionDataTable.Rows.Add(dataRow);
                int index = PositionDataTable.Rows.IndexOf(dataRow);
                View.SetFocusPointRow(index);
                View.SetRowsSelected(new int[] { index });
                Modified = true;
            }
            catch (Exception exception)
            {
                Logger.PrintError(exception.Message);
            }
        }

        /// <summary>
        /// 批量添加按键
        /// </summary>
        /// <param name="sender">添加的点位数量</param>
        /// <param name="e"></param>
        public void OnMultiAdd(object sender, EventArgs e)
        {
            // The count arrives as the sender and must be a boxed int. Counts of zero or below do
            // nothing.
            int pointCount = (int)sender;
            if (pointCount <= 0)
            {
                return;
            }
            int exsitPointCnt = PositionDataTable.Rows.Count;
            int totalPointCount = exsitPointCnt + pointCount;
            // The table is capped at 10000 rows. Example: 9990 rows plus 20 requested gives 10010,
            // so remainSpace is 10 and the user is asked whether to add only 10. At exactly 10000
            // rows, the handler stops with a message.
            if (totalPointCount >= 10000)
            {
                int remainSpace = 10000 - exsitPointCnt;
                if (remainSpace <= 0)
                {
                    Logger.ShowModal(DTOTools.GTR("无剩余点位空间可供使用"));
                    return;
                }

                string tipStr = string.Format(DTOTools.GTR("添加加指定数量的点位后将超出总数限制,是否仅在剩余空间内添加{0}个？"), remainSpace.ToString());
                bool ret = Logger.ShowYesNoModal(tipStr, DTOTools.GTR("提示"));
                if (!ret)
                {
                    return;
                }
                pointCount = remainSpace;
            }

            try
            {
                List<int> addedPoints = new List<int>();
                for (int i = 0; i < pointCount; i++)
                {
                    M_RobPos posVar = new M_RobPos();
                    Controller controller = ControllerManager.GetActiveController();
                    // The live pose is read again for every point added, so each new row holds the
                    // pose at the moment of its own read. A failed read stops the loop; the rows
                    // already added are kept, selected and marked modified.
                    if (controller.IsConnected())
                    {
                        if (!GetCurPos(ref posVar))
                        {
                            Logger.PrintTranslatedError("新增点失败");
                            break;
                        }
                    }

                    // The highest number is read again on each pass, since the previous pass added
                    // a row. Consecutive points therefore get max+1, max+2 and so on until 9999 is
                    // passed.
                    var posItem = new M_RobPosItemV22 { Pos = posVar };
                    var maxPointId = GetMaxPointId();
                    posItem.PointNo = maxPointId + 1;
                    if (posItem.PointNo > MaxPointNoLimit)
                    {
                        posItem.PointNo = GetNewPointId();
                        if (posItem.PointNo > MaxPointNoLimit)
                        {
                            Logger.ShowModal(DTOTools.GTR("最大点位编号不能超过9999"));
                            return;
                        }
                    }
                    var dataRow = PositionVarToDataRow(posItem);
                    dataRow[RowEditStatus] = RowEditStatusEnum.Modified;
                    PositionDataTable.Rows.Add(dataRow);
                    int index = PositionDataTable.Rows.IndexOf(dataRow);
                    addedPoints.Add(index);
                }
                // Every row added in this run is selected by its position, and the document is
                // marked modified once.
                View.SetRowsSelected(addedPoints.ToArray());
                Modified = true;
            }
            catch (Exception exception)
            {
                Logger.PrintTranslatedError("批量新增点位发生错误");
                Logger.LogException(exception);
            }
        }

        /// <summary>
        /// 记录按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRecord(object sender, EventArgs e)
        {
            try
            {
                // The pose is read once, before the selection is checked. A failed read or an
                // empty selection leaves the table unchanged.
                M_RobPos posVar = new M_RobPos();
                if (!GetCurPos(ref posVar))
                {
                    return;
                }
                List<Guid> selectedKeyIDs = sender as List<Guid>;
                if (selectedKeyIDs is null || selectedKeyIDs.Count == 0) return;
                // Set while rows are rewritten so that OnDataRowChanged ignores events. Number,
                // label and description are not touched; only pose, arm parameters, hand/range
                // text and status change.
                _isRecordingPoint = true;
                foreach (Guid id in selectedKeyIDs)
                {
                    // A Guid with no row makes Find return null. The next assignment then throws
                    // into the catch, and rows updated before it keep the new values.
                    DataRow recordedRow = PositionDataTable.Rows.Find(id);
                    string leftOrRightStr = "";
                    string j4RangeStr = "";
                    GetArmTypeNameForScara(posVar.ArmParm, ref leftOrRightStr, ref j4RangeStr);
                    recordedRow[XName] = posVar.RPosData[0];
                    recordedRow[YName] = posVar.RPosData[1];
                    recordedRow[ZName] = posVar.RPosData[2];
                    recordedRow[AName] = posVar.RPosData[3];
                    recordedRow[BName] = posVar.RPosData[4];
                    recordedRow[CName] = posVar.RPosData[5];
                    recordedRow[LeftOrRightName] = leftOrRightStr;
                    recordedRow[J4RangeName] = j4RangeStr;
                    recordedRow[ArmPara1Name] = posVar.ArmParm[0];
                    recordedRow[ArmPara2Name] = posVar.ArmParm[1];
                    recordedRow[ArmPara3Name] = posVar.ArmParm[2];
                    recordedRow[ArmPara4Name] = posVar.ArmParm[3];
                    recordedRow[E1Name] = posVar.EPosData[0];
                    recordedRow[E2Name] = posVar.EPosData[1];
                    recordedRow[E3Name] = posVar.EPosData[2];
                    recordedRow[E4Name] = posVar.EPosData[3];
                    recordedRow[E5Name] = posVar.EPosData[4];
                    recordedRow[E6Name] = posVar.EPosData[5];
                    recordedRow[RowEditStatus] = RowEditStatusEnum.Modified;
                }
                Modified = true;
            }
            catch (Exception exception)
            {
                Logger.PrintError(exception.Message);
            }
            // Placed after the try/catch, so the flag is cleared even when an exception was
            // printed.
            _isRecordingPoint = false;
        }

        /// <summary>
        /// 采集当前机械臂参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnTakeCurArmParam(object sender, EventArgs e)
        {
            try
            {
                // Same flow as OnRecord, but only the arm parameters, their text columns and the
                // status are replaced. X to C and E1 to E6 keep their values.
                M_RobPos posVar = new M_RobPos();
                if (!GetCurPos(ref posVar))
                {
                    return;
                }
                List<Guid> selectedKeyIDs = sender as List<Guid>;
                if (selectedKeyIDs is null || selectedKeyIDs.Count == 0) return;
                _isRecordingPoint = true;
                foreach (Guid id in selectedKeyIDs)
                {
                    DataRow recordedRow = PositionDataTable.Rows.Find(id);
                    string leftOrRightStr = "";
                    string j4RangeStr = "";
                    GetArmTypeNameForScara(posVar.ArmParm, ref leftOrRightStr, ref j4RangeStr);
                    recordedRow[LeftOrRightName] = leftOrRightStr;
                    recordedRow[J4RangeName] = j4RangeStr;
                    recordedRow[ArmPara1Name] = posVar.ArmParm[0];
                    recordedRow[ArmPara2Name] = posVar.ArmParm[1];
                    recordedRow[ArmPara3Name] = posVar.ArmParm[2];
                    recordedRow[ArmPara4Name] = posVar.ArmParm[3];
                    recordedRow[RowEditStatus] = RowEditStatusEnum.Modified;
                }
                Modified = true;
            }
            catch (Exception exception)
            {
                Logger.PrintError(exception.Message);
            }
            _isRecordingPoint = false;
        }

        /// <summary>
        /// 点击复制按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnCopyPositionVars(object sender, EventArgs e)
        {
            CopySelectedPoints();
        }

        /// <summary>
        /// 保存到文件按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSaveToFile(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// 刷新按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRefresh(object sender, EventArgs e)
        {
            //界面刷新需要参数文件没有修改；当有修改会引起dataError，现在文档提示保存还未用自动刷新；当前界面状态下RefreshData会报错
        }

        /// <summary>
        /// 批量重命名按键(多行顺序重命名)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRename(object sender, EventArgs e)
        {
            // The start number arrives as the sender. The selected rows are numbered start,
            // start+1 and so on, in the order GetSelectRows returns them.
            int startIndex = (int)sender;
            List<Guid> selectedKeyIDs = View.GetSelectRows();
            if (selectedKeyIDs is null || selectedKeyIDs.Count == 0)
            {
                return;
            }

            List<int> newIndexs = new List<int>();
            for (int i = 0; i < selectedKeyIDs.Count; i++)
            {
                newIndexs.Add(i + startIndex);
            }
            // Only the last number needs checking against the cap. Example: start 9998 with 3
            // selected rows gives 9998, 9999, 10000, so the rename is refused.
            if (newIndexs[newIndexs.Count - 1] > MaxPointNoLimit)
            {
                Logger.ShowModal(DTOTools.GTR("最大点位编号不能超过9999"));
                return;
            }

            // Conflicts are checked only against unselected rows, so selected rows can trade
            // numbers among themselves. Example: selected rows numbered 5 and 6, renamed from 6,
            // become 6 and 7 without a conflict.
            List<int> unSelectedExsitIndexs = new List<int>();
            foreach (DataRow dataRow in PositionDataTable.Rows)
            {
                if (!(selectedKeyIDs.Contains((Guid)dataRow[KeyFieldName])))
                {
                    unSelectedExsitIndexs.Add((int)dataRow[IndexName]);
                }
            }

            foreach (int newIndex in newIndexs)
            {
                if (unSelectedExsitIndexs.Contains(newIndex))
                {
                    if (newIndexs.Count == 1)
                    {
                        Logger.ShowModal(
                            string.Format(
                                DTOTools.GTR("已存在目标序号{0}，请重新输入新的点位编号"),
                                newIndex.ToString()));
                    }
                    else
                    {
                        Logger.ShowModal(string.Format(
                            DTOTools.GTR("输入的编号序列中{0}在未选中范围中已存在，请重新选择或输入新的起始点位编号"),
                            newIndex.ToString()));
                    }
                    return;
                }
            }

            int index = 0;
            foreach (Guid keyID in selectedKeyIDs)
            {
                DataRow dataRow = PositionDataTable.Rows.Find(keyID);
                dataRow[IndexName] = newIndexs[index];
                dataRow[RowEditStatus] = RowEditStatusEnum.Modified;
                index++;
            }
            Modified = true;
        }

        /// <summary>
        /// 数据变化事件(每行数据变化一次未改变前一个变量值，当多行选中时
        /// </summary>
        /// <param name="sender">触发消息方，ID</param>
        /// <param name="e">事件</param>
        public void OnDataChanged(object sender, EventArgs e)
        {
            // The sender must be the row's Guid, and e must be the grid's
            // CellValueChangedEventArgs; other types fail the casts.
            Guid guid = (Guid)sender;
            var cce = (DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs)e;
            ArmDataMatchWithJoint(guid, cce);
        }

        /// <summary>
        /// 关节数据与机械臂参数重算匹配
        /// </summary>
        /// <param name="guid">ID</param>
        /// <param name="e"></param>
        private void ArmDataMatchWithJoint(Guid guid, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // A missing row returns early. Otherwise the document is marked modified before
            // conversion, so a row that fails to convert still counts as an edit.
            DataRow dataRow = PositionDataTable.Rows.Find(guid);
            if (dataRow is null) return;
            Modified = true;
            M_RobPosItemV22 posItem = DataRowToPosItem(dataRow);
            if (posItem is null) return;
            string leftOrRightStr = "";
            string j4RangeStr = "";
            // An edit in a hand or J4 text column is pushed into arm parameters [1] and [4]. The
            // column is matched by its caption against the field names.
            if (e.Column.GetCaption() == LeftOrRightName || e.Column.GetCaption() == J4RangeName)
            {
                leftOrRightStr = (string)dataRow[LeftOrRightName];
                j4RangeStr = (string)dataRow[J4RangeName];
                GetArmParasForScara(leftOrRightStr, j4RangeStr, ref posItem.Pos.ArmParm);
                dataRow[ArmPara1Name] = posItem.Pos.ArmParm[0];
                dataRow[ArmPara4Name] = posItem.Pos.ArmParm[3];
            }
            else
            {
                // An edit in any other column rebuilds the hand and J4 text from the numeric arm
                // parameters, so the two forms stay aligned in both directions.
                GetArmTypeNameForScara(posItem.Pos.ArmParm, ref leftOrRightStr, ref j4RangeStr);
                dataRow[LeftOrRightName] = leftOrRightStr;
                dataRow[J4RangeName] = j4RangeStr;
            }
        }

        /// <summary>
        /// 编号值改变事件
        /// </summary>
        /// <param name="sender">对方传递的参数，发送消息方的keyID</param>
        /// <param name="e"></param>
        public void OnIndexValueChanged(object sender, EventArgs e)
        {
            //点位修改了序号，设置文件为已修改状态
            this.Modified = true;
            Guid guid = (Guid)sender;
            PointIndexChanged(guid);
        }

        /// <summary>
        /// 点位序号修改时对序号进行检查
        /// </summary>
        /// <param name="guid">ID</param>
        private void PointIndexChanged(Guid guid)
        {
            DataRow dataRow = PositionDataTable.Rows.Find(guid);
            if (dataRow is null)
            {
                return;
            }

            // A cleared number cell is treated as 0 before the conflict check.
            if (dataRow[IndexName] == DBNull.Value)
            {
                dataRow[IndexName] = 0;
            }
            //判断当前更改的点位序号是否已存在
            //取出除了指定KeyID之外的数据源
            List<DataRow> tgtPositionsRows = PositionDataTable.Rows.Cast<DataRow>().Where(tgtRow => (((Guid)tgtRow[KeyFieldName]).Equals(guid) == false)).ToList();
            // A table whose only row is this one has nothing to clash with, so the method returns
            // without changing the status.
            if (!tgtPositionsRows.Any())
            {
                return;
            }
            int newIndex = Convert.ToInt32(dataRow[IndexName]);
            // On a clash, the smallest number unused by the other rows is given instead, with a
            // warning. Example: other rows numbered {0, 1, 2, 5} and an entered 5 give 3.
            if (IsIndexExist(tgtPositionsRows, newIndex))
            {
                int tempIndex = 0;
                while (true)
                {
                    if (IsIndexExist(tgtPositionsRows, tempIndex))
                    {
                        tempIndex++;
                        continue;
                    }
                    break;
                }
                dataRow[IndexName] = tempIndex;
                Logger.PrintWarning(string.Format(DTOTools.GTR("新输入的编号与其他点位的编号冲突，已自动分配为编号{0}"), tempIndex));
            }
            //指定编号更改后，把这一行的数据变更为已修改
            dataRow[RowEditStatus] = RowEditStatusEnum.Modified;
        }

        /// <summary>
        /// 点位序号是否已经存在
        /// </summary>
        /// <param name="existRows">存在数据</param>
        /// <param name="newIndex">新的坐标比较值</param>
        /// <returns></returns>
        private bool IsIndexExist(List<DataRow> existRows, int newIndex)
        {
            // Compares the boxed cell value with the boxed int. This works because the number
            // column is typed int.
            var filteredPoints = existRows.Cast<DataRow>().Where(checkRow => (checkRow[IndexName].Equals(newIndex)));
            return filteredPoints.Any();
        }

        /// <summary>
        /// 复制所选择行的点数据到剪切板
        /// </summary>
        private void CopySelectedPoints()
        {
            // Selected Guids equal to Guid.Empty are skipped, and rows that fail conversion are
            // left out. Labels travel only when DataRowToPosItem copies them, which is for the
            // default point file.
            List<Guid> selectedKeyIDs = View.GetSelectRows();
            if (selectedKeyIDs is null) return;
            List<M_RobPosItemV22> selectedPoints = new List<M_RobPosItemV22>();
            for (int i = 0; i < selectedKeyIDs.Count; i++)
            {
                if (selectedKeyIDs[i] == Guid.Empty)
                {
                    continue;
                }
                DataRow seletedRow = PositionDataTable.Rows.Find(selectedKeyIDs[i]);
                M_RobPosItemV22 posItem = DataRowToPosItem(seletedRow);
                if (posItem is null) continue;
                selectedPoints.Add(posItem);
            }
            ToClipboard(selectedPoints);
            Logger.PrintMessage(string.Format(DTOTools.GTR("共复制{0}条点位信息到剪切板"), selectedKeyIDs.Count));
        }

        /// <summary>
        /// 复制所选择行的点数据到剪切板
        /// </summary>
        /// <param name="items">需要复制到剪切板的数据</param>
        public void ToClipboard(List<M_RobPosItemV22> items)
        {
            if (items is null || items.Count == 0) return;
            try
            {
                // The items are serialized to text and placed on the clipboard. FromClipboard
                // parses with the same serializer and kind, so the two must change together. A
                // failure is logged and leaves the clipboard as it was.
                var clipboardStr = RobotPositionSerializerV22.Serialize(items, (int)BLL.Helper.ZiXianKind.Ji);
                Clipboard.SetDataObject(clipboardStr);
            }
            catch (Exception procException)
            {
                Logger.LogException(procException);
            }
        }

        /// <summary>
        /// 从DataTable中获取指定编号的点位数据
        /// </summary>
        /// <param name="pointId">点位编号</param>
        /// <returns>点位</returns>
        private M_RobPos GetPositionFormDataTable(int pointId)
        {
            // Matches the number with a DataTable.Select expression. With no match, the null row
            // fails inside DataRowToPosItem's try, and the method returns null.
            string filterStr = IndexName + " = " + pointId;
            DataRow[] foundRows = PositionDataTable.Select(filterStr);
            M_RobPosItemV22 posItem = DataRowToPosItem(foundRows.FirstOrDefault());
            if (posItem is null) return null;
            return posItem.Pos;
        }

        /// <summary>
        /// 从DataTable中获取指定keyID行的点位数据
        /// </summary>
        /// <param name="id">点位keyID</param>
        /// <returns>点位</returns>
        private M_RobPos GetPositionFormDataTable(Guid id)
        {
            // Looks the row up by key and returns its pose, or null when the row is missing or
            // cannot be converted.
            DataRow dataRow = PositionDataTable.Rows.Find(id);
            if (dataRow is null) return null;
            else
            {
                M_RobPosItemV22 posItem = DataRowToPosItem(dataRow);
                return posItem is null ? null : posItem.Pos;
            }
        }

        /// <summary>
        /// 执行移动操作
        /// </summary>
        private void ExecuteMove()
        {
            // Moves to the pose as held in the table, including unsaved edits, not to the value in
            // the file. A negative focus number asks the user to pick a point.
            if (this.View.FocusPointNo < 0)
            {
                Logger.PrintTranslatedMessage("请选择列表中的点");
                return;
            }
            // Without a motion module, nothing happens and nothing is reported.
            if (MController.GetInstance().GetMotion() == null) return;
            M_RobPos pointVar = GetPositionFormDataTable(this.View.CurPointGuid);
            if (pointVar == null)
            {
                Logger.PrintTranslatedMessage("所选点不存在");
                return;
            }

            // The target is given in the current tool and work-object frame, the same frame
            // GetCurPos uses when recording.
            ushort toolIndex = _controllerModule.GetTool().GetCurrentId();
            ushort coordIndex = _controllerModule.GetWobj().GetCurrentId();
            // MoveType 0 and 1 start the Movj and Movl moves. 2 and 3 start the two jump moves and
            // pass the three height values from the view. Any other value starts nothing.
            switch (View.MoveType)
            {
                case 0:
                    MController.GetInstance().GetMotion().MovjToPointStart(pointVar, toolIndex, (M_ReferObj)coordIndex);
                    break;
                case 1:
                    MController.GetInstance().GetMotion().MovlToPointStart(pointVar, toolIndex, (M_ReferObj)coordIndex);
                    break;
                case 2:
                    MController.GetInstance().GetMotion().JumpToPointStart(pointVar, toolIndex, (M_ReferObj)coordIndex, View.LhValue, View.MhValue, View.RhValue);
                    break;
                case 3:
                    MController.GetInstance().GetMotion().JumplToPointStart(pointVar, toolIndex, (M_ReferObj)coordIndex, View.LhValue, View.MhValue, View.RhValue);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// 明确停止运动功能
        /// </summary>
        private void StopMove()
        {
            // Stops a move started by ExecuteMove through the same motion module, and does nothing
            // when no module is available.
            if (MController.GetInstance().GetMotion() == null) return;
            MController.GetInstance().GetMotion().MoveToPointStop();
        }

        /// <summary>
        /// 判断是否是关键字
        /// </summary>
        /// <param name="labelName">标签</param>
        /// <returns>是否是关键字</returns>
        public bool IsKeyWord(string labelName)
        {
            return RcInterpreter.IsKeyWord(labelName);
        }


        /// <summary>
        /// 判断点位列表是否包含标签
        /// </summary>
        /// <param name="labelName">标签</param>
        /// <param name="varName">变量名</param>
        /// <returns>是否存在</returns>
        public bool IsExistLabelBySelf(string labelName, ref string varName)
        {
            // A blank query is never found. Rows with blank labels are skipped, and the comparison
            // is exact and case-sensitive. The first match wins.
            varName = "";
            if (string.IsNullOrWhiteSpace(labelName)) return false;
            foreach (DataRow dataRow in PositionDataTable.Rows)
            {
                string labelStr = dataRow[LabelName] as string;
                if (string.IsNullOrWhiteSpace(labelStr))
                {
                    continue;
                }
                if (labelStr == labelName)
                {
                    // The variable name is built from the point number. Example: number 12 gives
                    // "P[12]".
                    varName = string.Format("P[{0}]", (int)dataRow[IndexName]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断是否点位标签是否已存在(应判断别的点位界面)
        /// </summary>
        /// <param name="labelName">标签</param>
        /// <param name="varName">变量名</param>
        /// <returns>是否存在</returns>
        public bool IsExistLabel(string labelName, ref string varName)
        {
            // The search order is this table first, then every open GlobalJPosVarPresenter
            // document, then the project itself. The first hit sets varName and returns true.
            varName = "";
            if (IsExistLabelBySelf(labelName, ref varName))
            {
                return true;
            }
            else
            {
                ITabbedControlViewPresenterService tabbedControlViewPresenterSv = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                var allDocs = tabbedControlViewPresenterSv.GetAllDocumentPresenters();
                foreach (var doc in allDocs)
                {
                    var globalPointsPresenter = doc as GlobalJPosVarPresenter;
                    if (globalPointsPresenter != null)
                    {
                        if (globalPointsPresenter.IsExistLabelBySelf(labelName, ref varName))
                        {
                            return true;
                        }
                    }
                }
                if (RcProject.IsContainLabel(labelName, 3u))
                {
                    varName = RcProject.GetVarNameByLabel(labelName);
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// 粘贴新增按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPasteNew(object sender, EventArgs e)
        {
            // Exceptions from either paste are caught and dropped here without a message.
            try { PasteNewAllPointsFromClipboard(); } catch (Exception procException) { }
        }

        /// <summary>
        /// 粘贴覆盖按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPasteOverWrite(object sender, EventArgs e)
        {
            try { PasteOverWriteAllPointsFromClipboard(); } catch (Exception procException) { }
        }

        /// <summary>
        /// 选中某行
        /// </summary>
        /// <param name="dataRows">需要选中的行</param>
        private void SetSelectedDataRows(List<DataRow> dataRows)
        {
            // Positions come from the current PositionDataTable. A row that is not in it gets -1,
            // and that -1 is passed on to the view.
            if (dataRows is null) return;
            List<int> rowIndexs = new List<int>();
            foreach (var row in dataRows)
                rowIndexs.Add(PositionDataTable.Rows.IndexOf(row));
            View.SetRowsSelected(rowIndexs.ToArray());
        }

        /// <summary>
        /// 获取新生成的标签名称
        /// </summary>
        /// <param name="oldLabelName">旧的名称</param>
        /// <returns>新的名称</returns>
        private string GetNewLabelName(string oldLabelName)
        {
            return "";
        }


        /// <summary>
        /// 删除按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        public void OnDelete(object sender, EventArgs e)
        {
            DeleteSelectedPoints();
        }

        /// <summary>
        /// 删除所选择的点
        /// </summary>
        private void DeleteSelectedPoints()
        {
            // Selected Guids equal to Guid.Empty are skipped. The current top row is remembered so
            // the grid can be scrolled back after rebinding.
            List<Guid> selectedKeyIDs = View.GetSelectRows();
            if (selectedKeyIDs is null) return;
            int topRowIndex = this.View.TopRowIndex;
            // Rows are removed from a copy, which carries no event handlers, so each removal goes
            // by unobserved. Assigning the copy later moves the RowDeleted handler onto it.
            DataTable userTable = PositionDataTable.Copy();
            int minPointIndex = -1;
            for (int i = 0; i < selectedKeyIDs.Count; i++)
            {
                if (selectedKeyIDs[i] == Guid.Empty)
                {
                    continue;
                }
                DataRow dataRow = userTable.Rows.Find(selectedKeyIDs[i]);
                int index = (int)dataRow[IndexName];
                // -1 means "not yet set", so the smallest selected number is tracked as the first
                // one seen or any smaller one after it.
                if (minPointIndex == -1) minPointIndex = index;
                if (index < minPointIndex) minPointIndex = index;
                userTable.Rows.Remove(dataRow);
            }
            // After deleting, the focus moves to the nearest surviving number below the smallest
            // deleted one. Example: numbers 0 to 10 with 4 and 5 deleted give a search from 4 that
            // stops at 3. When nothing below survives, no row is selected.
            int id = minPointIndex;
            while (id - 1 >= 0)
            {
                id--;
                if (IsExsitPointId(id, userTable))
                {
                    break;
                }
            }
            // The copy becomes the live table and the grid is rebound to it. The top row is then
            // restored so the visible region stays put.
            PositionDataTable = userTable;
            View.BindData(PositionDataTable);
            this.View.TopRowIndex = topRowIndex;
            var filterStr = $"{IndexName} = {id}";
            DataRow[] dataRows = PositionDataTable.Select(filterStr);
            if (dataRows is null || dataRows.Length < 1) { }
            else
            {
                SetSelectedDataRows(new List<DataRow>() { dataRows[0] });
            }
            Modified = true;
        }

        /// <summary>
        /// 复制所有点位到粘贴板里
        /// </summary>
        public void CopyAllPointsToClipboard()
        {
            // Rows that fail conversion are left out, and the printed count is the number actually
            // placed on the clipboard.
            List<M_RobPosItemV22> selectedPoints = new List<M_RobPosItemV22>();
            DataRowCollection drw = PositionDataTable.Rows;
            foreach (DataRow dataRow in drw)
            {
                M_RobPosItemV22 posItem = DataRowToPosItem(dataRow);
                if (posItem is null)
                {
                    continue;
                }
                selectedPoints.Add(posItem);
            }
            ToClipboard(selectedPoints);
            Logger.PrintMessage(string.Format(DTOTools.GTR("共复制{0}条点位信息到剪切板"), selectedPoints.Count));
        }


        /// <summary>
        /// 从剪切板载入点位信息
        /// </summary>
        /// <returns>载入的点位信息</returns>
        public List<M_RobPosItemV22> FromClipboard()
        {
            // Any failure to read or parse the clipboard returns null. Callers treat null and an
            // empty list alike as nothing to paste.
            List<M_RobPosItemV22> posVarInfos = null;
            try
            {
                string clipboardStr = Clipboard.GetText();
                posVarInfos = RobotPositionSerializerV22.Deserialize(clipboardStr, (int)BLL.Helper.ZiXianKind.Ji);
            }
            catch (Exception procException)
            {
                return null;
            }
            return posVarInfos;
        }

        /// <summary>
        /// 粘贴新增示教点至表格
        /// </summary>
        public void PasteNewAllPointsFromClipboard()
        {
            // Numbers carried in the clipboard are ignored here: every pasted point gets a new
            // number, and everything is done on a copy of the table. The outcome depends on
            // whether a row is focused and how many items were copied.
            List<M_RobPosItemV22> posVarInfos = FromClipboard();
            if (posVarInfos == null || posVarInfos.Count == 0) return;
            Guid curPointGuid = View.CurPointGuid;
            DataTable newTable = null;
            List<DataRow> addedRows = new List<DataRow>();
            addedRows.Clear();
            int expectedCount = posVarInfos.Count;
            int addedCount = 0;
            try
            {
                //无选中行直接粘贴新增
                if (curPointGuid == Guid.Empty)
                {
                    // With no focused row, numbers fill the gaps from 0 upward. Example: existing
                    // {0, 1, 3} and three items pasted give 2, 4 and 5.
                    newTable = PositionDataTable.Copy();
                    var exsitIds = GetExsitPointIds(newTable);
                    int tempId = 0;
                    for (int i = 0; i < posVarInfos.Count; i++)
                    {
                        M_RobPosItemV22 curPointInfo = posVarInfos[i].Copy();
                        while (exsitIds.Contains(tempId)) tempId++;
                        exsitIds.Add(tempId);
                        curPointInfo.PointNo = tempId;
                        // Past 9999 this throws. The item is not added, and the catch reports the
                        // shortfall.
                        MakesurePointIdValid(curPointInfo.PointNo);
                        curPointInfo.LabelName = GetNewLabelName(curPointInfo.LabelName);
                        DataRow dr = newTable.Rows.Add(PositionVarDrObjs(curPointInfo));
                        addedRows.Add(dr);
                        addedCount++;
                    }
                    PositionDataTable = newTable;
                    View.BindData(PositionDataTable);
                }
                else
                {
                    // The focused row gives both a grid position and a point number for the
                    // single-item case.
                    DataRow focusDataRow = PositionDataTable.Rows.Find(curPointGuid);
                    int focusLineIndex = PositionDataTable.Rows.IndexOf(focusDataRow);
                    int focusPointID = (int)focusDataRow[IndexName];
                    //选中并仅仅复制一个点位，那么粘贴到下一行
                    if (posVarInfos.Count == 1)
                    {
                        M_RobPosItemV22 PointInfo = posVarInfos[0].Copy();
                        newTable = PositionDataTable.Copy();
                        // A single item goes right after the focused row in grid order. It takes
                        // focus + 1 when that number is free and within 9999, and otherwise the
                        // smallest gap. Example: focus on 7 with 8 taken gives the smallest free
                        // number.
                        if (!IsExsitPointId(focusPointID + 1, null))
                        {
                            PointInfo.PointNo = ((focusPointID + 1) > MaxPointNoLimit) ? GetNewPointId(newTable) : (focusPointID + 1);
                        }
                        else
                            PointInfo.PointNo = GetNewPointId(newTable);
                        MakesurePointIdValid(PointInfo.PointNo);
                        PointInfo.LabelName = GetNewLabelName(PointInfo.LabelName);
                        DataRow dataRow = PositionVarToDataRow(PointInfo, newTable);
                        dataRow[RowEditStatus] = RowEditStatusEnum.Modified;
                        newTable.Rows.InsertAt(dataRow, focusLineIndex + 1);
                        addedRows.Add(dataRow);
                        PositionDataTable = newTable;
                        View.BindData(PositionDataTable);
                        addedCount++;
                    }
                    //选中多个点位，粘贴到末尾行
                    else
                    {
                        // With several items, the rows are appended with numbers counting up from
                        // max + 1.
                        newTable = PositionDataTable.Copy();
                        int maxId = GetMaxPointId(newTable);
                        maxId++;
                        for (int i = 0; i < posVarInfos.Count; i++, maxId++)
                        {
                            M_RobPosItemV22 curPointInfo = posVarInfos[i].Copy();
                            curPointInfo.PointNo = maxId;
                            MakesurePointIdValid(curPointInfo.PointNo);
                            curPointInfo.LabelName = GetNewLabelName(curPointInfo.LabelName);
                            DataRow dr = newTable.Rows.Add(PositionVarDrObjs(curPointInfo));
                            addedRows.Add(dr);
                            addedCount++;
                        }
                        PositionDataTable = newTable;
                        View.BindData(PositionDataTable);
                    }
                }
            }
            catch (Exception exception)
            {
                //如果新增失败直接恢复表格
                if (newTable != null)
                    PositionDataTable = newTable;
                // On failure, the partly filled copy is still swapped in, so rows added before the
                // exception stay.
                View.BindData(PositionDataTable);
                Logger.PrintError(exception.Message);
            }
            // When nothing was added, the focused row is reselected. Its Guid still finds it,
            // because Copy keeps the key values.
            if (addedRows.Count == 0 && curPointGuid != Guid.Empty) addedRows.Add(PositionDataTable.Rows.Find(curPointGuid));
            SetSelectedDataRows(addedRows);
            Modified = true;
            // Example: 5 items on the clipboard with 3 added gives 3 successes and 2 failures,
            // printed as a warning. With no failures, it is printed as a plain message.
            string resultStr = string.Format(DTOTools.GTR("点位粘贴新增完成，成功{0}个，失败{1}个"), addedCount, expectedCount - addedCount);
            if (expectedCount - addedCount > 0)
                Logger.PrintWarning(resultStr);
            else
                Logger.PrintMessage(resultStr);
        }

        /// <summary>
        /// 粘贴覆盖示教点至表格
        /// </summary>
        public void PasteOverWriteAllPointsFromClipboard()
        {
            // Keeps the clipboard numbers. Each item either overwrites the row with the same
            // number or is appended as a new row. Items numbered below 0 or above 9999 are
            // skipped.
            List<M_RobPosItemV22> posVarInfos = FromClipboard();
            if (posVarInfos == null || posVarInfos.Count == 0) return;
            List<int> exsitSequenceIntSlice = new List<int>();
            foreach (var posItem in posVarInfos)
            {
                int id = posItem.PointNo;
                if (exsitSequenceIntSlice.Contains(id))
                {
                    continue;
                }
                else if (id > MaxPointNoLimit || id < 0)
                {
                    continue;
                }
                else
                    exsitSequenceIntSlice.Add(id);
            }
            // Nothing is pasted when every number is out of range.
            if (exsitSequenceIntSlice.Count == 0) return;
            // The prompt shows distinct, in-range numbers only. Example: clipboard numbers 7, 3,
            // 3, 12000 give {3, 7}, shown as 2 points with minimum 3 and maximum 7.
            exsitSequenceIntSlice.Sort();
            int minIndex = exsitSequenceIntSlice[0];
            int maxIndex = exsitSequenceIntSlice[exsitSequenceIntSlice.Count - 1];
            if (!Logger.ShowYesNoModal(string.Format(DTOTools.GTR("剪切板中共{0}个点，最小点编号{1}，最大点编号{2}，\n是否覆盖相同编号的点？"), exsitSequenceIntSlice.Count, minIndex, maxIndex), DTOTools.GTR("粘贴覆盖")))
            {
                return;
            }
            DataTable newTable = null;
            List<DataRow> addedRows = new List<DataRow>();
            try
            {
                newTable = PositionDataTable.Copy();
                // Built from the copy, so the overwrites land in the table that is swapped in
                // afterwards.
                var pointDict = GetPointsInfoDict(newTable);
                for (int i = 0; i < posVarInfos.Count; i++)
                {
                    M_RobPosItemV22 curPointInfo = posVarInfos[i].Copy();
                    int id = curPointInfo.PointNo;
                    if (id < 0 || id > MaxPointNoLimit)
                    {
                        continue;
                    }
                    if (pointDict.ContainsKey(id))
                    {
                        DataRow existRow = pointDict[id];
                        if (existRow != null)
                        {
                            // An overwritten row keeps its existing label but receives a new Guid
                            // from PositionVarDrObjs, so Guids taken before the paste no longer
                            // find it.
                            curPointInfo.LabelName = existRow[LabelName] as string;
                            existRow.ItemArray = PositionVarDrObjs(curPointInfo);
                            addedRows.Add(existRow);
                            continue;
                        }
                    }
                    curPointInfo.LabelName = GetNewLabelName(curPointInfo.LabelName);
                    DataRow dr = newTable.Rows.Add(PositionVarDrObjs(curPointInfo));
                    addedRows.Add(dr);
                }
                PositionDataTable = newTable;
                View.BindData(PositionDataTable);
                SetSelectedDataRows(addedRows);
            }
            catch (Exception exception)
            {
                // On failure, the copy with the changes made so far is still swapped in and
                // selected.
                PositionDataTable = newTable;
                View.BindData(PositionDataTable);
                SetSelectedDataRows(addedRows);
                Logger.PrintError(exception.Message);
            }

            Modified = true;
        }

        /// <summary>
        /// 粘贴某一行进行覆盖
        /// </summary>
        public void OnPasteOne(object sender, EventArgs e)
        {
            // Overwrites the row whose Guid is the sender with the first clipboard item. The row
            // keeps its number and label, takes a new Guid, and is changed in the live table
            // rather than a copy.
            Guid curPointGuid = (Guid)sender;
            DataRow focusDataRow = PositionDataTable.Rows.Find(curPointGuid);
            List<M_RobPosItemV22> posVarInfos = FromClipboard();
            if (posVarInfos == null || posVarInfos.Count == 0) return;
            OverWriteDataRow(focusDataRow, posVarInfos[0]);
            SetSelectedDataRows(new List<DataRow>() { focusDataRow });
            Modified = true;
        }

        /// <summary>
        /// 获取点位信息字段
        /// </summary>
        /// <returns></returns>
        private IDictionary<int, DataRow> GetPointsInfoDict(DataTable dt=null)
        {
            // Maps each point number to its row. When two rows share a number, the later row in
            // table order wins.
            if (dt == null) dt = PositionDataTable;
            Dictionary<int, DataRow> pointsInfos = new Dictionary<int, DataRow>();
          {
                foreach (DataRow dataRow in dt.Rows)
                {
                    int id = (int)dataRow[IndexName];
                    pointsInfos[id] = dataRow;
                }
            }
            return pointsInfos;
        }

        /// <summary>
        /// 获取已存在的数据点
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private DataRow GetDataRowByPointId(int id, DataTable dt = null)
        {
            if (dt == null) dt = PositionDataTable;
            // Returns null for numbers outside 0 to 9999 and for numbers with no row.
            if (id < 0 || id > MaxPointNoLimit) return null;
            string filterStr = $"{IndexName} = {id}";
            DataRow[] foundRows = dt.Select(filterStr);
            if (foundRows is null || foundRows.Length < 1) return null; else return foundRows[0];
        }

        /// <summary>
        /// 检查ID是否条件符合，大于9999将触发异常
        /// </summary>
        /// <param name="id"></param>
        private void MakesurePointIdValid(int id)
        {
            // Only the upper bound is enforced here. The exception carries a translated message
            // with the limit.
            if (id > MaxPointNoLimit) throw new Exception(string.Format(DTOTools.GTR("点位增加过程中生成点位ID异常，最大点位ID限制为{0}"), MaxPointNoLimit));
        }

        /// <summary>
        /// 使用DataRow更新点位，不能更改Index值
        /// </summary>
        /// <param name="dr">原数据行</param>
        /// <param name="posItem">新数据</param>
        /// <param name="isOverWritePointNum">是否同时替换原有DataRow的PointNum值，否则保留原有PointNum</param>
        private void OverWriteDataRow(DataRow dr, M_RobPosItemV22 posItem, bool isOverWritePointNum = false)
        {
            // Replaces pose, arm parameters, text columns and description. The label and, by
            // default, the number are kept. The row always gets a new Guid, so the view's current
            // Guid no longer finds it afterwards.
            string leftOrRightStr = "";
            string j4RangeStr = "";
            GetArmTypeNameForScara(posItem.Pos.ArmParm, ref leftOrRightStr, ref j4RangeStr);
            dr[KeyFieldName] = Guid.NewGuid();
            //不更改当前DataRow的编号
            if (isOverWritePointNum)
                dr[IndexName] = posItem.PointNo;
            dr[XName] = posItem.Pos.RPosData[0];
            dr[YName] = posItem.Pos.RPosData[1];
            dr[ZName] = posItem.Pos.RPosData[2];
            dr[AName] = posItem.Pos.RPosData[3];
            dr[BName] = posItem.Pos.RPosData[4];
            dr[CName] = posItem.Pos.RPosData[5];
            dr[LeftOrRightName] = leftOrRightStr;
            dr[J4RangeName] = j4RangeStr;
            dr[ArmPara1Name] = posItem.Pos.ArmParm[0];
            dr[ArmPara2Name] = posItem.Pos.ArmParm[1];
            dr[ArmPara3Name] = posItem.Pos.ArmParm[2];
            dr[ArmPara4Name] = posItem.Pos.ArmParm[3];
            dr[E1Name] = posItem.Pos.EPosData[0];
            dr[E2Name] = posItem.Pos.EPosData[1];
            dr[E3Name] = posItem.Pos.EPosData[2];
            dr[E4Name] = posItem.Pos.EPosData[3];
            dr[E5Name] = posItem.Pos.EPosData[4];
            dr[E6Name] = posItem.Pos.EPosData[5];
            dr[DescriptionName] = posItem.Description;
            dr[RowEditStatus] = RowEditStatusEnum.Modified;
        }

        /// <summary>
        /// SCARA机器人左右手改变（当前选中Guid） 
        /// </summary>
        /// <param name="sender">改变的左右手Text</param>
        /// <param name="e"></param>
        public void OnLeftOrRightArmChanged(object sender, EventArgs e)
        {
            // Acts on the focused row. When the text matches a DictArmParaToLrName entry, arm
            // parameter [1] takes that entry's key and the document is marked modified.
            DataRow focusDataRow = PositionDataTable.Rows.Find(View.CurPointGuid);
            if (focusDataRow is null) return;
            string armTypeStr = sender as string;
            if (DictArmParaToLrName.ContainsValue(armTypeStr))
            {
                KeyValuePair<int, string> foundKeyValuePair = DictArmParaToLrName.First(t => t.Value == armTypeStr);
                focusDataRow[ArmPara1Name] = foundKeyValuePair.Key;
                Modified = true;
            }
            focusDataRow[RowEditStatus] = RowEditStatusEnum.Modified;
        }

        /// <summary>
        /// SCARA机器人J4角度改变（当前选中Guid） 
        /// </summary>
        /// <param name="sender">改变的J4的值Text</param>
        /// <param name="e"></param>
        public void OnJ4RangeChanged(object sender, EventArgs e)
        {
            // The text is looked up in DictJ4ArmParaToRange whatever the robot type. On a match,
            // arm parameter [4] takes the entry's key and the document is marked modified.
            DataRow focusDataRow = PositionDataTable.Rows.Find(View.CurPointGuid);
            if (focusDataRow is null) return;
            string armTypeStr = sender as string;
            if (DictJ4ArmParaToRange.ContainsValue(armTypeStr))
            {
                KeyValuePair<int, string> foundKeyValuePair = DictJ4ArmParaToRange.First(t => t.Value == armTypeStr);
                focusDataRow[ArmPara4Name] = foundKeyValuePair.Key;
                Modified = true;
            }
            else
                focusDataRow[RowEditStatus] = RowEditStatusEnum.Modified;
        }

        /// <summary>
        /// 判断字符床是否是文件名
        /// </summary>
        /// <param name="value">待判断字符传</param>
        /// <returns>是文件名否</returns>
        public bool IsProgramFileName(string value)
        {
            return RcProject.IsContainFileName(value);
        }

        /// <summary>
        /// 检索配置文件中所有解释器可以识别的内部点位变量
        /// </summary>
        /// <param name="searchKey">搜索文本</param>
        /// <param name="isCaseSensitive">大小写敏感</param>
        /// <param name="isMatchWhole">是否匹配单词</param>
        /// <returns>所有内部点位变量点位的搜索结果</returns>
        public SearchResultFile GlobalPointsSearch(string searchKey, bool isCaseSensitive, bool isMatchWhole)
        {
            // Search, row selection, the point list and point updates are answered by the view
            // itself, which holds the grid.
            return View.GlobalPointsSearch(searchKey, isCaseSensitive, isMatchWhole);
        }

        /// <summary>
        /// 通过序号定位所选行并将编辑焦点置于该行
        /// </summary>
        /// <param name="indexValue">关卡消息</param>
        public void SelectRow(int indexValue)
        {
            View.SelectRow(indexValue);
        }

        /// <summary>
        /// 构建内部变量列表
        /// </summary>
        /// <returns>列表通过（点位ID为key，变量名为value的键值对格式）返回</returns>
        public Dictionary<int, string> PointList()
        {
            return View.PointList();
        }

        /// <summary>
        /// 查找替换操作引起的编辑界面刷新
        /// </summary>
        /// <param name="robotPoint">点位</param>
        /// <returns>true执行成功，false执行失败</returns>
        public bool UpdatePointValue(M_RobPosItemV22 robotPoint)
        {
            return View.UpdatePointValue(robotPoint);
        }

        /// <summary>
        /// 获取当前点
        /// </summary>
        /// <param name="pos">当前点位置</param>
        /// <returns>成功获取</returns>
        private bool GetCurPos(ref M_RobPos pos)
        {
            // Reads the live pose in the current tool and work-object frame. The read state starts
            // as READ_POS_ING and is passed by reference, and the result reports whether the read
            // succeeded.
            ushort toolIndex = _controllerModule.GetTool().GetCurrentId();
            ushort coordIndex = _controllerModule.GetWobj().GetCurrentId();
            M_ReadCurPosState state = M_ReadCurPosState.READ_POS_ING;
            return _pointOp.GetCurPos(toolIndex, (M_ReferObj)coordIndex, ref state, ref pos);
        }

        /// <summary>
        /// 刷新编辑画面标签
        /// </summary>
        public void UpdateViewLables()
        {
            int index;
            // The project's label array is indexed by point number. Rows numbered at or past its
            // length keep their label. Example: with 100 labels, a row numbered 150 is left
            // unchanged.
            int tableCount = this.RcProject.GlobalPositionVars.Labels.Length;
            for (int i = 0, cnt = PositionDataTable.Rows.Count; i < cnt; i++)
            {
                index = (int)PositionDataTable.Rows[i][IndexName];
                if (index < tableCount)
                {
                    PositionDataTable.Rows[i][LabelName] = this.RcProject.GlobalPositionVars.Labels[index];
                }
            }
        }
        #endregion

        #region 属性

        /// <summary>
        /// 标签改变是否手动
        /// </summary>
        private bool _isRecordingPoint = false;

        /// <summary>
        /// CellValueChanged是否手动
        /// </summary>
        private bool _isCellValueChangedByCode = false;

        #endregion
    }
}
