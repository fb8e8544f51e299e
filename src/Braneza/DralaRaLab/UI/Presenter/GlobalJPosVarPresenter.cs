/*
 * Keeps an editable grid of global joint-position points in sync with the project's stored point
 * list, the robot controller and the clipboard. A DataTable (PositionDataTable) is the single
 * working copy: it is filled from RcProject.GlobalJPosVars on load, changed in place by add,
 * record, renumber and overwrite handlers, or replaced by an edited copy and rebound to the view
 * for delete and paste. Save converts the rows back to point items and writes them. Every point
 * number stays within 0 to MaxPointNoLimit. The '*' at the end of the view's title text is the
 * document's only modified flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using DralaRa.Business.Model.Workstation;
using MelraLia;
using DralaRa.Business;
using JPosType = DralaRa.Business.Model.Project.JointPoint;
using IDocument = Braneza.DralaRaLab.BLL.Core.IDocument;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class GlobalJPosVarPresenter : Presenter<IGlobalJPosVarView>, IDocument, IViewShowRefresh
    {
        #region Constructors

        /// <summary>
        /// Gets the position object once from the MController singleton. The add and record
        /// handlers later read the robot's current joint position through it.
        /// </summary>
        public GlobalJPosVarPresenter(IGlobalJPosVarView view) : base(view)
        {
            _pointOp = MController.GetInstance().GetPosition();
        }

        #endregion Constructors

        #region Fields

        /// <summary>
        /// Column names for the grid table. Index, label and description names come from localized
        /// properties, so the grid headers and the filter expressions built from IndexName use the
        /// translated text.
        /// </summary>
        public const string KeyFieldName = "KeyID";
        public readonly static string DescriptionName = DTOTools.GTR("描述");
        public const string J1Name = "J1";
        public const string J2Name = "J2";
        public const string J3Name = "J3";
        public const string J4Name = "J4";
        public const string J5Name = "J5";
        public const string J6Name = "J6";
        public const string E1Name = "E1";
        public const string E2Name = "E2";
        public const string E3Name = "E3";
        public const string E4Name = "E4";
        public const string E5Name = "E5";
        public const string E6Name = "E6";
        /// <summary>
        /// Column holding a RowEditStatusEnum value stored as int. New rows get Init; adds,
        /// records, renumbers and pastes set Modified; Save turns Modified into Saved.
        /// </summary>
        public const string RowEditStatus = "RowEditStatus";
        /// <summary>
        /// Highest point number allowed. Numbers run 0..9999, so the table can hold at most 10000
        /// distinct points, which is the total that OnMultiAdd checks.
        /// </summary>
        public const int MaxPointNoLimit = 9999;
        private MPosition _pointOp;
        /// <summary>
        /// True only while OnRecord writes joint values into rows, so that OnDataRowChanged ignores
        /// events raised during that write.
        /// </summary>
        private bool _isRecordingPoint = false;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Expression-bodied, so the localized text is fetched on each access. DescriptionName, by
        /// contrast, is computed once when the type is initialized.
        /// </summary>
        public static string IndexName => DTOTools.GTR("编号");

        public static string LabelName => DTOTools.GTR("标签");

        public RcProject RcProject { get; set; }

        /// <summary>
        /// 数据来源
        /// DataColumn：是DataTable成员，表示一列的数据，该列数据属于某个DataTable实例，不能跨DataTable使用
        /// DataRow：是DataTable成员，表示一行数据，该行组表示一行，只属于某个DataTable实例，不能跨DataTable使用，另，表格绑定时，DataRow不一定对应为DataGridView中的一行，对应的仅仅是显示值
        /// DataTable：表格对象，维护多行多行数据，再加上其他一些属性
        /// 各属性之间关系复杂，无显式的构造函数赋值操作
        /// </summary>
        public DataTable PositionDataTable
        {
            // The setter moves the RowDeleted handler only when it replaces one non-null table
            // with another. The first assignment, made when the backing field is still null,
            // attaches nothing; OnViewLoad subscribes that first table explicitly.
            get => _positionDataTable;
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

        private DataTable _positionDataTable;

        /// <summary>
        /// Per-row edit state kept in the RowEditStatus column. The numeric values are what Save
        /// compares when it promotes Modified rows to Saved.
        /// </summary>
        public enum RowEditStatusEnum
        {
            Init = 0,
            Modified = 1,
            Saved = 2,
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Reads through the controller's current robot, so it needs RcProject with a controller
        /// and a current robot set.
        /// </summary>
        public M_RBTTYPE_E RobotType => RcProject.Controller.RobotCollect.CurrentRobot.RobotType;

        /// <summary>
        /// The order matters. The table must exist before RefreshData adds rows and before
        /// View.InitControls runs. The RowDeleted subscription is made here because the property
        /// setter does not hook a table that replaces null.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            RcProject.GlobalJPosVars.Document = this;
            InitPostionDataTable();
            RefreshData();
            View.InitControls();
            AddShowRefresh(this);
            PositionDataTable.RowDeleted += OnDataRowChanged;
        }

        /// <summary>
        /// Unregisters from refresh notifications and detaches this document from the project's
        /// global joint-point collection, undoing the first two registrations made in OnViewLoad.
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
            RcProject.GlobalJPosVars.Document = null;
        }

        /// <summary>
        /// Column order is part of the contract. DataRowToPosItem and PositionVarDrObjs address
        /// cells by position: 0 key, 1 number, 2 label, 3-8 J1-J6, 9-14 E1-E6, 15 description, 16
        /// edit status. The Guid key column is the primary key, so Rows.Find works by row id.
        /// </summary>
        private void InitPostionDataTable()
        {
            PositionDataTable = new DataTable();
            PositionDataTable.Columns.Add(KeyFieldName, typeof(Guid));
            PositionDataTable.Columns.Add(IndexName, typeof(int));
            PositionDataTable.Columns.Add(LabelName, typeof(string));
            PositionDataTable.Columns.Add(J1Name, typeof(double));
            PositionDataTable.Columns.Add(J2Name, typeof(double));
            PositionDataTable.Columns.Add(J3Name, typeof(double));
            PositionDataTable.Columns.Add(J4Name, typeof(double));
            PositionDataTable.Columns.Add(J5Name, typeof(double));
            PositionDataTable.Columns.Add(J6Name, typeof(double));
            PositionDataTable.Columns.Add(E1Name, typeof(double));
            PositionDataTable.Columns.Add(E2Name, typeof(double));
            PositionDataTable.Columns.Add(E3Name, typeof(double));
            PositionDataTable.Columns.Add(E4Name, typeof(double));
            PositionDataTable.Columns.Add(E5Name, typeof(double));
            PositionDataTable.Columns.Add(E6Name, typeof(double));
            PositionDataTable.Columns.Add(DescriptionName, typeof(string));
            PositionDataTable.Columns.Add(RowEditStatus, typeof(int));
            PositionDataTable.PrimaryKey = new DataColumn[] { PositionDataTable.Columns[KeyFieldName] };
        }

        /// <summary>
        /// Forwards to ExecuteMove, which starts a joint move to the point whose row has focus.
        /// </summary>
        public void OnExeMove(object sender, EventArgs e)
        {
            ExecuteMove();
        }

        public void OnExeStop(object sender, EventArgs e)
        {
            StopMove();
        }

        #endregion Methods

        #region IDocument interface

        public string Name
        {
            get => View.Name;
            set => View.Name = value;
        }

        public string Text
        {
            get => ((IView)View).Text;
            set => ((IView)View).Text = value;
        }

        public bool ReadOnly
        {
            get => View.ReadOnly;
            set => View.ReadOnly = value;
        }

        /// <summary>
        /// Closes through the DocumentManager by view name. An exception is logged and reported as
        /// false rather than passed to the caller.
        /// </summary>
        public bool Close()
        {
            try
            {
                DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintError(DTOTools.GTR("点位编辑文档关闭错误"));
                Logger.LogException(ex);
                return false;
            }
            return true;
        }

        public bool Rename(string newName)
        {
            return true;
        }

        /// <summary>
        /// Rows that fail conversion are left out of the written list and keep their edit status.
        /// For example, a row whose J3 cell is empty throws on the double cast, DataRowToPosItem
        /// returns null, and that point is not written. On success the title loses its '*', the
        /// controller is flagged for sync, and true is returned. The waiting form is closed on both
        /// the success path and the exception path.
        /// </summary>
        public bool Save()
        {
            IWorkstationViewPresenterService documentViewPresenterService = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            try
            {
                // Editors are closed first, so the rows read below are taken after any open cell
                // edit has ended.
                CloseEditors();

                FormsManage.CreateWaitingForm(Text, DTOTools.GTR("正在保存..."));

                var positionDatas = new List<M_JPosItemV22>(PositionDataTable.Rows.Count);
                foreach (DataRow dataRow in PositionDataTable.Rows)
                {
                    M_JPosItemV22 jPos = DataRowToPosItem(dataRow);
                    if (jPos == null)
                    {
                        continue;
                    }
                    positionDatas.Add(jPos);
                    // Only rows still marked Modified become Saved. Init rows keep Init.
                    dataRow[RowEditStatus] = ((int)dataRow[RowEditStatus] == (int)RowEditStatusEnum.Modified) ? (int)RowEditStatusEnum.Saved : dataRow[RowEditStatus];
                }

                RcProject.GlobalJPosVars.Write(positionDatas);

                Modified = false;
                RcProject.Controller.SetNeedSync(1);
                FormsManage.CloseWaitingForm();
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                FormsManage.CloseWaitingForm();
            }
            return false;
        }

        public bool Copy()
        {
            CopySelectedPoints();
            return true;
        }

        public bool CopyAll()
        {
            CopyAllPointsToClipboard();
            return true;
        }

        /// <summary>
        /// Copies the selection to the clipboard before deleting it, so the cut points can be
        /// pasted back with the paste handlers.
        /// </summary>
        public bool Cut()
        {
            CopySelectedPoints();
            DeleteSelectedPoints();
            return true;
        }

        /// <summary>
        /// Pastes as new points. Any exception is turned into a false result instead of being
        /// raised.
        /// </summary>
        public bool Paste()
        {
            try
            {
                PasteNewAllPointsFromClipboard();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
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

        /// <summary>
        /// Derived entirely from the view title. Setting true appends '*' and flags the controller
        /// for sync, but only if the '*' is not already there. Setting false removes every '*'
        /// character from the title, not just the last one.
        /// </summary>
        public bool Modified
        {
            get { return Text.EndsWith("*"); }
            private set
            {
                if (value && !Text.EndsWith("*"))
                {
                    Text += "*";
                    RcProject.Controller.SetNeedSync(1);
                }
                else if (!value && Text.EndsWith("*"))
                {
                    Text = Text.Replace("*", "");
                }
            }
        }

        /// <summary>
        /// Ends any grid editing before DocumentOperator decides whether the document may close, so
        /// pending cell edits are part of the decision.
        /// </summary>
        public bool AboutToClose()
        {
            View.CloseEditors();
            return DocumentOperator.DocumentAboutToClose(this);
        }

        public void SetValue(object objHeader, object objContent)
        { }
        public void CloseEditors()
        {
            View.CloseEditors();
        }

        /// <summary>
        /// Subscribed only to RowDeleted, so in practice it marks the document modified after a row
        /// deletion. When _isCellValueChangedByCode is set, exactly one event is swallowed and the
        /// flag is cleared.
        /// </summary>
        private void OnDataRowChanged(object sender, DataRowChangeEventArgs e)
        {
            //添加和修改时该事件暂时不需要响应
            //仅在删除时更新

            if (_isRecordingPoint) return;

            if (_isCellValueChangedByCode)
            {
                _isCellValueChangedByCode = false;
            }
            else
                Modified = true;
        }

        #endregion IDocument interface

        #region PointDatatable Operator

        /// <summary>
        /// Reads the cells by position in the order set in InitPostionDataTable. Any failed cast,
        /// such as DBNull in a number or joint cell, or a null row, makes the whole conversion
        /// return null. Label and description are copied only when they are strings, so a DBNull
        /// label stays at the item's default.
        /// </summary>
        private M_JPosItemV22 DataRowToPosItem(DataRow dr)
        {
            try
            {
                var posItem = new M_JPosItemV22();
                var items = dr.ItemArray;
                posItem.PointNo = (int)items[1];

                if (items[2] is string lableName) posItem.LabelName = lableName;
                posItem.Pos.JointData[0] = (double)items[3];
                posItem.Pos.JointData[1] = (double)items[4];
                posItem.Pos.JointData[2] = (double)items[5];
                posItem.Pos.JointData[3] = (double)items[6];
                posItem.Pos.JointData[4] = (double)items[7];
                posItem.Pos.JointData[5] = (double)items[8];

                posItem.Pos.EPosData[0] = (double)items[9];
                posItem.Pos.EPosData[1] = (double)items[10];
                posItem.Pos.EPosData[2] = (double)items[11];
                posItem.Pos.EPosData[3] = (double)items[12];
                posItem.Pos.EPosData[4] = (double)items[13];
                posItem.Pos.EPosData[5] = (double)items[14];

                if (items[15] is string description)
                    posItem.Description = description;

                return posItem;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a full ItemArray in column order for Rows.Add or for replacing ItemArray. It
        /// always creates a fresh Guid key and marks the row Modified, so any row written from it
        /// gets a new identity.
        /// </summary>
        private object[] PositionVarDrObjs(M_JPosItemV22 posItem)
        {
            var objs = new object[] {
                    Guid.NewGuid(),
                    posItem.PointNo,
                    posItem.LabelName,
                    posItem.Pos.JointData[0],
                    posItem.Pos.JointData[1],
                    posItem.Pos.JointData[2],
                    posItem.Pos.JointData[3],
                    posItem.Pos.JointData[4],
                    posItem.Pos.JointData[5],
                    posItem.Pos.EPosData[0],
                    posItem.Pos.EPosData[1],
                    posItem.Pos.EPosData[2],
                    posItem.Pos.EPosData[3],
                    posItem.Pos.EPosData[4],
                    posItem.Pos.EPosData[5],
                    posItem.Description,
                    RowEditStatusEnum.Modified
                };
            return objs;
        }

        /// <summary>
        /// Returns a new list, so callers may add to it while they reserve numbers without touching
        /// the table. PasteNewAllPointsFromClipboard relies on this.
        /// </summary>
        private IList<int> GetExsitPointIds(DataTable dt = null)
        {
            DataTable tempDt = dt ?? PositionDataTable;
            return tempDt.Rows.Cast<DataRow>().Select(dr => (int)dr[IndexName]).ToList();
        }

        #endregion PointDatatable Operator

        #region Motion Operator

        public int GetRobotAxisCount()
        {
            return RcProject.Controller.AxisCount;
        }

        #endregion Motion Operator

        #region Datarow Operator

        /// <summary>
        /// Recomputes editability from the controller before the base refresh runs, so the view's
        /// read-only state follows the controller's current state.
        /// </summary>
        public override void OnViewShowRefresh(Object controller, uint refreshType)
        {
            ReadOnly = !RcProject.Controller.ConfirmEditable(false);
            base.OnViewShowRefresh(controller, refreshType);
        }

        /// <summary>
        /// Checked and cleared in OnDataRowChanged.
        /// </summary>
        private bool _isCellValueChangedByCode = false;

        /// <summary>
        /// If Read returns null, the table keeps its current rows. Otherwise all rows are cleared
        /// and rebuilt. An exception while adding stops the loop, and the rows added before it stay
        /// in the table.
        /// </summary>
        private void RefreshData()
        {
            ReadOnly = !RcProject.Controller.ConfirmEditable(false);
            string file = Path.Combine(RcProject.Dir, @"Data\JP.pts");
            var posItems = RcProject.GlobalJPosVars.Read();
            if (posItems == null)
                return;

            if (PositionDataTable.Rows.Count > 0)
                PositionDataTable.Rows.Clear();

            try
            {
                foreach (var posItem in posItems)
                {
                    PositionDataTable.Rows.Add(PositionVarToDataRow(posItem));
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintError(DTOTools.GTR("存在无法显示的点位格式，点位列表无法正常显示"));
            }
        }

        /// <summary>
        /// Creates a detached row from the target table (the working table by default). This lets
        /// the caller insert it into a copied table. The row gets a new Guid key and Init status;
        /// callers that add new points overwrite the status with Modified.
        /// </summary>
        private DataRow PositionVarToDataRow(M_JPosItemV22 posItem, DataTable dt = null)
        {
            DataRow row = dt == null ? PositionDataTable.NewRow() : dt.NewRow();
            row[KeyFieldName] = Guid.NewGuid();
            row[IndexName] = posItem.PointNo;
            row[LabelName] = posItem.LabelName;
            row[J1Name] = posItem.Pos.JointData[0];
            row[J2Name] = posItem.Pos.JointData[1];
            row[J3Name] = posItem.Pos.JointData[2];
            row[J4Name] = posItem.Pos.JointData[3];
            row[J5Name] = posItem.Pos.JointData[4];
            row[J6Name] = posItem.Pos.JointData[5];
            row[E1Name] = posItem.Pos.EPosData[0];
            row[E2Name] = posItem.Pos.EPosData[1];
            row[E3Name] = posItem.Pos.EPosData[2];
            row[E4Name] = posItem.Pos.EPosData[3];
            row[E5Name] = posItem.Pos.EPosData[4];
            row[E6Name] = posItem.Pos.EPosData[5];
            row[DescriptionName] = posItem.Description;
            row[RowEditStatus] = RowEditStatusEnum.Init;
            return row;
        }

        /// <summary>
        /// Returns -1 for an empty table, so the common ++max pattern yields 0 as the first number.
        /// With numbers {2, 5} it returns 5, and the next added point becomes 6.
        /// </summary>
        private int GetMaxPointId(DataTable dt = null)
        {
            DataTable tempDT = (dt == null) ? PositionDataTable : dt;

            int pointIndex = -1;
            foreach (DataRow row in tempDT.Rows)
            {
                int index = (int)row[IndexName];
                if (index > pointIndex)
                    pointIndex = index;
            }
            return pointIndex;
        }

        /// <summary>
        /// Finds the lowest unused number by counting up from 0. With numbers {0, 1, 3} it returns
        /// 2. When every number from 0 to 9999 is taken it returns 10000, which callers reject as
        /// above MaxPointNoLimit.
        /// </summary>
        private int GetNewPointId(DataTable dt = null)
        {
            DataTable tempDT = (dt == null) ? PositionDataTable : dt;

            var indexList = tempDT.AsEnumerable().Select(row => (int)row[IndexName]).ToList();
            int index = 0;
            while (indexList.Contains(index)) index++;
            return index;
        }

        /// <summary>
        /// Linear scan over all rows, checked against the given table or the working table.
        /// </summary>
        private bool IsExsitPointId(int id, DataTable dt = null)
        {
            DataTable tempDT = (dt == null) ? PositionDataTable : dt;
            var indexList = new List<int>();
            foreach (DataRow row in tempDT.Rows)
                indexList.Add((int)row[IndexName]);
            return indexList.Contains(id);
        }

        public bool IsConnected()
        {
            return RcProject.Controller.IsConnected();
        }

        /// <summary>
        /// Add new row from posvar
        /// </summary>
        public void OnAdd(object sender, EventArgs e)
        {
            try
            {
                MelraLia.M_JPos position = new MelraLia.M_JPos();
                Controller robotController = ControllerManager.GetActiveController();
                if (robotController.IsConnected())
                {
                    if (!_pointOp.GetCurJPos(ref position))
                    {
                        return;
                    }
                }

                M_JPosItemV22 posItem = new M_JPosItemV22() { Pos = position };

                //序列无断点
                var maxPointIndex = GetMaxPointId();
                posItem.PointNo = ++maxPointIndex;
                if (posItem.PointNo > MaxPointNoLimit)
                {
                    posItem.PointNo = GetNewPointId();
                    if (posItem.PointNo > MaxPointNoLimit)
                    {
                        Logger.ShowModal(DTOTools.GTR("最大点位编号不能超过9999"));
                        return;
                    }
                }

                DataRow newRow = PositionVarToDataRow(posItem);
                // PositionVarToDataRow sets Init, so the status is raised to Modified here. That
                // way Save reports the new row as changed.
                newRow[RowEditStatus] = RowEditStatusEnum.Modified;
                PositionDataTable.Rows.Add(newRow);
                // The row's position in the table is used to focus and select the new row in the
                // grid.
                int index = PositionDataTable.Rows.IndexOf(newRow);

                View.SetFocusPointRow(index);
                View.SetRowsSelected(new int[] { index });
                Modified = true;
            }
            catch (Exception ex)
            {
                Logger.PrintError(ex.Message);
            }
        }

        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="sender">添加的点数, Int</param>
        /// <param name="e"></param>
        public void OnMultiAdd(object sender, EventArgs e)
        {
            // The count arrives in sender as a boxed int. A value of zero or less does nothing.
            int addCount = (int)sender;
            if (addCount <= 0) return;

            // 判断点位总数是否超出限制
            int totalPoint = PositionDataTable.Rows.Count + addCount;
            // The limit counts rows, not numbers. For example, 9990 rows plus 20 requested gives
            // 10010, so remainCount is 10 and the user is asked whether to add only 10. A total of
            // exactly 10000 also reaches this prompt, with remainCount equal to the requested
            // count.
            if (totalPoint >= 10000)
            {
                int remainCount = 10000 - PositionDataTable.Rows.Count;
                if (remainCount <= 0)
                {
                    Logger.ShowModal(DTOTools.GTR("无剩余点位空间可供使用"));
                    return;
                }

                string strMsg = DTOTools.GTR("添加加指定数量的点位后将超出总数限制,是否仅在剩余空间内添加{0}个？").Replace("{0}", remainCount.ToString());
                bool isOK = Logger.ShowYesNoModal(strMsg, DTOTools.GTR("提示"));
                if (!isOK)
                {
                    return;
                }
                addCount = remainCount;
            }

            try
            {
                List<int> indexList = new List<int>();
                // The robot position is re-read for every point. A failed read stops the loop, and
                // the points added so far are still selected and the document is marked modified.
                for (int i = 0; i < addCount; i++)
                {
                    MelraLia.M_JPos position = new MelraLia.M_JPos();
                    Controller robotController = ControllerManager.GetActiveController();
                    if (robotController.IsConnected())
                    {
                        if (!_pointOp.GetCurJPos(ref position))
                        {
                            break;
                        }
                    }

                    M_JPosItemV22 posItem = new M_JPosItemV22 { Pos = position };

                    //序列无断点
                    var maxPointIndex = GetMaxPointId();
                    posItem.PointNo = ++maxPointIndex;
                    if (posItem.PointNo > MaxPointNoLimit)
                    {
                        posItem.PointNo = GetNewPointId();
                        if (posItem.PointNo > MaxPointNoLimit)
                        {
                            Logger.ShowModal(DTOTools.GTR("最大点位编号不能超过9999"));
                            // Returning here skips the selection and the modified flag below. Rows
                            // already added in this loop stay in the table.
                            return;
                        }
                    }

                    DataRow newRow = PositionVarToDataRow(posItem);
                    newRow[RowEditStatus] = RowEditStatusEnum.Modified;
                    PositionDataTable.Rows.Add(newRow);
                    int index = PositionDataTable.Rows.IndexOf(newRow);
                    indexList.Add(index);
                }
                View.SetRowsSelected(indexList.ToArray());
                Modified = true;
            }
            catch (Exception ex)
            {
                Logger.PrintError(DTOTools.GTR("批量新增点位发生错误"));
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Record the current point to selected one
        /// </summary>
        public void OnRecord(object sender, EventArgs e)
        {
            try
            {
                MelraLia.M_JPos position = new MelraLia.M_JPos();
                Controller robotController = ControllerManager.GetActiveController();

                if (robotController.IsConnected())
                {
                    if (!_pointOp.GetCurJPos(ref position))
                    {
                        return;
                    }
                }

                // Set only after the position has been obtained. Every later exit, including the
                // empty-selection return and the exception path, clears it again.
                _isRecordingPoint = true;

                var selectedRowIds = sender as List<Guid>;
                if (selectedRowIds == null || selectedRowIds.Count == 0)
                {
                    _isRecordingPoint = false;
                    return;
                }

                foreach (var rowId in selectedRowIds)
                {
                    // A Guid that is not in the table gives a null row. The write then throws and
                    // is caught below, leaving the rows already written changed but the document
                    // not marked modified.
                    var dr = PositionDataTable.Rows.Find(rowId);

                    dr[J1Name] = position.JointData[0];
                    dr[J2Name] = position.JointData[1];
                    dr[J3Name] = position.JointData[2];
                    dr[J4Name] = position.JointData[3];
                    dr[J5Name] = position.JointData[4];
                    dr[J6Name] = position.JointData[5];

                    dr[E1Name] = position.EPosData[0];
                    dr[E2Name] = position.EPosData[1];
                    dr[E3Name] = position.EPosData[2];
                    dr[E4Name] = position.EPosData[3];
                    dr[E5Name] = position.EPosData[4];
                    dr[E6Name] = position.EPosData[5];

                    dr[RowEditStatus] = RowEditStatusEnum.Modified;
                }

                Modified = true;
            }
            catch (Exception ex)
            {
                Logger.PrintError(ex.Message);        // 主要用于机器人未激活等提示，因此不使用ShowModal
            }

            _isRecordingPoint = false;
        }

        /// <summary>
        /// Copy the list selected positionVar
        /// </summary>
        public void OnCopyPositionVars(object sender, EventArgs e)
        {
            CopySelectedPoints();
        }

        /// <summary>
        /// Save the position vars
        /// </summary>
        public void OnSaveToFile(object sender, EventArgs e)
        {
            Save();
        }

        public void OnRefresh(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rename point var  from button
        /// </summary>
        public void OnRename(object sender, EventArgs e)
        {
            var indexValue = (int)sender;

            var selectedRows = View.GetSelectRows();
            if (selectedRows == null || !(selectedRows.Count > 0))
                return;
            // Check point index exist or not
            List<int> newIndexList = new List<int>();
            for (int i = 0; i < selectedRows.Count; i++)
            {
                newIndexList.Add(i + indexValue);
            }
            if (newIndexList[newIndexList.Count - 1] > MaxPointNoLimit)
            {
                Logger.ShowModal(DTOTools.GTR("最大点位编号不能超过9999"));
                return;
            }

            List<int> exsitIndexList = new List<int>();
            foreach (DataRow dataRow in PositionDataTable.Rows)
            {
                if (!selectedRows.Contains((Guid)dataRow[KeyFieldName]))
                {
                    exsitIndexList.Add((int)dataRow[IndexName]);
                }
            }

            foreach (int index in newIndexList)
            {
                if (exsitIndexList.Contains(index))
                {
                    if (newIndexList.Count == 1)
                    {
                        Logger.ShowModal(DTOTools.GTR("已存在目标序号{0}，请重新输入新的点位编号").Replace("{0}", index.ToString()));
                    }
                    else
                    {
                        Logger.ShowModal(DTOTools.GTR("输入的编号序列中{0}在未选中范围中已存在，请重新选择或输入新的起始点位编号").Replace("{0}", index.ToString()));
                    }

                    return;
                }
            }

            int ip = 0;
            foreach (var guid in selectedRows)
            {
                DataRow dr = PositionDataTable.Rows.Find(guid);
                dr[IndexName] = newIndexList[ip];
                dr[RowEditStatus] = RowEditStatusEnum.Modified;
                ip++;
            }
            Modified = true;
        }

        /// <summary>
        /// Index Value  from button
        /// </summary>
        public void OnDataChanged(object sender, EventArgs e)
        {
            // sender is the row Guid. The document is marked modified only while that row is still
            // in the table.
            var guid = (Guid)sender;

            var deletedRow = PositionDataTable.Rows.Find(guid);
            if (deletedRow == null)
                return;

            Modified = true;
        }

        /// <summary>
        /// Index Value changed from grid
        /// </summary>
        public void OnIndexValueChanged(object sender, EventArgs e)
        {
            // The document is marked modified before the number is checked, so even an
            // auto-corrected entry counts as a change.
            Modified = true;
            var guid = (Guid)sender;
            PointIndexChanged(guid);
        }

        /// <summary>
        /// 仅检查其他点位是否存在当前点编号
        /// </summary>
        private void PointIndexChanged(Guid guid)
        {
            var currentRow = PositionDataTable.Rows.Find(guid);
            if (currentRow == null)
            {
                return;
            }

            if (currentRow[IndexName] == DBNull.Value) { currentRow[IndexName] = 0; }
            //1.获取变更之外的节点
            var checkExistRows = PositionDataTable.Rows.Cast<DataRow>()
                .Where(tgtRow => !((Guid)(tgtRow[KeyFieldName])).Equals(guid))
                .ToList();

            if (!checkExistRows.Any()) { return; }

            //2.判断当前节点编号是否与其他节点编号一致，如果是则自动调整
            int newIndex = Convert.ToInt32(currentRow[IndexName]);
            if (IsIndexExist(checkExistRows, newIndex))
            {
                //2.1 自动调整节点错误
                int AutoCalIndex = 0;
                while (IsIndexExist(checkExistRows, AutoCalIndex))
                {
                    AutoCalIndex++;
                }


                currentRow[IndexName] = AutoCalIndex;
                Logger.PrintWarning(DTOTools.GTR("新输入的编号与其他点位的编号冲突，已自动分配为编号{0}").Replace("{0}", AutoCalIndex.ToString()));
            }
            //3.变更数据表格中内容状态
            currentRow[RowEditStatus] = RowEditStatusEnum.Modified;
        }

        /// <summary>
        /// Compares the boxed cell value with a boxed int. This matches because the number column
        /// is typed int.
        /// </summary>
        private bool IsIndexExist(List<DataRow> existRows, int newIndex)
        {
            var tempRows = existRows.Cast<DataRow>().Where(checkRow => checkRow[IndexName].Equals(newIndex));
            return tempRows.Any();
        }

        /// <summary>
        /// Skips empty Guids and rows that fail conversion. The message reports the number of
        /// selected ids.
        /// </summary>
        private void CopySelectedPoints()
        {
            var selectedRowIds = View.GetSelectRows();
            if (selectedRowIds == null)
                return;

            var copyJPoss = new List<M_JPosItemV22>();
            for (int i = 0; i < selectedRowIds.Count; ++i)
            {
                if (selectedRowIds[i] == Guid.Empty)
                    continue;

                var selectedRow = PositionDataTable.Rows.Find(selectedRowIds[i]);
                M_JPosItemV22 posItem = DataRowToPosItem(selectedRow);
                if (posItem == null)
                    continue;

                copyJPoss.Add(posItem);
            }
            ToClipboard(copyJPoss);
            Logger.PrintMessage(DTOTools.GTR("共复制{0}条点位信息到剪切板").Replace("{0}", selectedRowIds.Count.ToString()));
        }

        /// <summary>
        /// 当前选中点列表序列化到剪切板
        /// </summary>
        public void ToClipboard(List<M_JPosItemV22> items)
        {
            if (items == null || items.Count == 0)
                return;

            try
            {
                string content = JointPositionSerializerV22.Serialize(items, 0);
                Clipboard.SetDataObject(content);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// No matching row makes FirstOrDefault return null. DataRowToPosItem then fails inside its
        /// try and returns null, so this method returns null without throwing.
        /// </summary>
        private M_JPos GetPositionFormDataTable(int pointId)
        {
            string filter = $"{IndexName} = {pointId}";
            var foundRows = PositionDataTable.Select(filter);
            M_JPosItemV22 posItem = DataRowToPosItem(foundRows.FirstOrDefault());
            return (posItem == null) ? null : posItem.Pos;
        }

        private M_JPos GetPositionFormDataTable(Guid id)
        {
            var foundRow = PositionDataTable.Rows.Find(id);
            if (foundRow == null)
                return null;

            M_JPosItemV22 posItem = DataRowToPosItem(foundRow);
            return (posItem == null) ? null : posItem.Pos;
        }

        /// <summary>
        /// Moves only when a point has focus, the view's move type is 0 and a motion object exists.
        /// The target row is looked up by the view's current row Guid, not by the focused point
        /// number.
        /// </summary>
        private void ExecuteMove()
        {
            if (View.FocusPointNo < 0)
            {
                Logger.PrintMessage(DTOTools.GTR("请选择列表中的点"));
                return;
            }

            if (View.MoveType != 0)
            {
                return;
            }
            if (MController.GetInstance().GetMotion() == null)
            {
                return;
            }
            MelraLia.M_JPos Pos = GetPositionFormDataTable(View.CurPointGuid);
            if (Pos == null)
            {
                Logger.PrintMessage(DTOTools.GTR("所选点不存在"));
            }
            else
                MController.GetInstance().GetMotion().JointMoveToPointStart(Pos);
        }

        /// <summary>
        /// Stops a move started by ExecuteMove, provided a motion object exists.
        /// </summary>
        private void StopMove()
        {
            if (MController.GetInstance().GetMotion() == null)
            {
                return;
            }
            MController.GetInstance().GetMotion().MoveToPointStop();
        }


        public bool IsKeyWord(string labelName)
        {
            return RcInterpreter.IsKeyWord(labelName);
        }

        /// <summary>
        /// Exact, case-sensitive match on non-blank labels in this table. On a hit, varName gets
        /// the form JP[n]. For example, a label on point 12 gives "JP[12]". Blank input returns
        /// false with varName empty.
        /// </summary>
        public bool IsExistLabelBySelf(string labelName, ref string varName)
        {
            varName = "";
            if (string.IsNullOrWhiteSpace(labelName))
                return false;

            foreach (DataRow dr in PositionDataTable.Rows)
            {
                var val = dr[LabelName] as string;
                if (string.IsNullOrWhiteSpace(val)) continue;
                else if (val == labelName)
                {
                    //已经打开的文档，使用dr中的值作为文档数据更新numUD初始值
                    varName = $"JP[{(int)dr[IndexName]}]";
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks in order: this table, then other open GlobalRobPosVarPresenter documents that
        /// have unsaved changes, then the project's stored data. The first hit sets varName and
        /// returns true.
        /// </summary>
        public bool IsExistLabel(string labelName, ref string varName)
        {
            varName = "";

            if (IsExistLabelBySelf(labelName, ref varName))
            {
                return true;
            }

            //已经打开的文档，使用dr中的值作为文档数据更新numUD初始值
            var documentViewPresenterService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            object[] docPresenters = documentViewPresenterService.GetAllDocumentPresenters();

            foreach (var p in docPresenters)
            {
                if (p is GlobalRobPosVarPresenter presenter)
                {
                    if (presenter.Modified)
                    {
                        if (presenter.IsExistLabelBySelf(labelName, ref varName))
                        {
                            return true;
                        }
                    }
                }
            }

            //未打开的文档
            if (RcProject.IsContainLabel(labelName, 3u))
            {
                varName = RcProject.GetVarNameByLabel(labelName);
                return true;
            }

            return false;
        }

        #endregion Datarow Operator

        #region Clipboard Operator

        /// <summary>
        /// Exceptions from the paste are swallowed, so a failed paste leaves the table as the paste
        /// method left it.
        /// </summary>
        public void OnPasteNew(object sender, EventArgs e)
        {
            try
            {
                PasteNewAllPointsFromClipboard();
            }
            catch (Exception)
            {
            }
        }

        public void OnPasteOverWrite(object sender, EventArgs e)
        {
            try
            {
                PasteOverWriteAllPointsFromClipboard();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Converts rows to their current positions in the working table before passing them to the
        /// view. Rows must belong to that table for IndexOf to find them.
        /// </summary>
        private void SetSelectedDataRows(List<DataRow> dataRows)
        {
            List<int> indexList = new List<int>();
            foreach (var row in dataRows)
                indexList.Add(PositionDataTable.Rows.IndexOf(row));
            View.SetRowsSelected(indexList.ToArray());
        }

        public void OnDelete(object sender, EventArgs e)
        {
            DeleteSelectedPoints();
        }

        /// <summary>
        /// Works on a copy and then swaps the table, so the grid rebinds once. The RowDeleted
        /// handler is moved from the old table to the new one.
        /// </summary>
        private void DeleteSelectedPoints()
        {
            var selectePointIds = View.GetSelectRows();
            if (selectePointIds == null)
                return;

            // The grid's top row is remembered so the view can be scrolled back to it after the
            // rebind.
            int focusRowIndex = View.TopRowIndex;

            DataTable tempTable = PositionDataTable.Copy();

            int currentPointId = -1;

            for (int i = 0; i < selectePointIds.Count; ++i)
            {
                if (selectePointIds[i] == Guid.Empty)
                    continue;
                // Rows are located in the copy by Guid. A Guid that is missing there gives a null
                // row and throws on the number cast.
                var selectedRow = tempTable.Rows.Find(selectePointIds[i]);
                var pointId = (int)selectedRow[IndexName];
                // Tracks the lowest deleted number; -1 is the unset marker.
                if (currentPointId == -1) currentPointId = pointId;
                if (pointId < currentPointId)
                    currentPointId = pointId;
                tempTable.Rows.Remove(selectedRow);
            }

            // Steps down from the lowest deleted number to the nearest remaining one. For example,
            // if 4 and 7 are deleted and 3 remains, 3 gets focus. If no lower number remains, the
            // search ends at 0 and selects nothing unless 0 exists. If nothing was deleted, the
            // value stays -1 and nothing is selected.
            int focusPointId = currentPointId;
            while (focusPointId - 1 >= 0)
            {
                --focusPointId;
                if (IsExsitPointId(focusPointId, tempTable)) break;
            }

            // Assigning the copy moves the RowDeleted handler, and the view is rebound to the new
            // table.
            PositionDataTable = tempTable;
            View.BindData(PositionDataTable);
            View.TopRowIndex = focusRowIndex;
            string filter = $"{IndexName} = {focusPointId}";
            var foundRows = PositionDataTable.Select(filter);
            if (foundRows != null && foundRows.Length >= 1)
            {
                SetSelectedDataRows(new List<DataRow>() { foundRows[0] });
            }
            Modified = true;
        }

        /// <summary>
        /// Copies every convertible row. The message reports how many were actually copied.
        /// </summary>
        public void CopyAllPointsToClipboard()
        {
            var copyJoints = new List<M_JPosItemV22>();

            var rows = PositionDataTable.Rows;
            foreach (DataRow dr in rows)
            {
                var posItem = DataRowToPosItem(dr);
                if (posItem == null)
                    continue;

                copyJoints.Add(posItem);
            }

            ToClipboard(copyJoints);
            Logger.PrintMessage(DTOTools.GTR("共复制{0}条点位信息到剪切板").Replace("{0}", copyJoints.Count.ToString()));
        }

        /// <summary>
        /// Returns null when the clipboard text cannot be read or deserialized. A null parse result
        /// also logs the raw clipboard text.
        /// </summary>
        public List<M_JPosItemV22> FromClipboard()
        {
            List<M_JPosItemV22> content = null;
            try
            {
                string cltTxt = Clipboard.GetText();
                content = JointPositionSerializerV22.Deserialize(cltTxt, 0, false);  //反序列化
                if (content == null)
                {
                    Logger.LogError("GlobalJPosVarPresenter.FromClipboard()");
                    Logger.LogMessage(DTOTools.GTR("内容") + cltTxt);
                    return content;
                }
            }
            catch (Exception)
            {
                return null;
            }

            return content;
        }

        /// <summary>
        /// Pasted points never keep their labels and always get new numbers. With no current row,
        /// numbers fill gaps from 0: existing {0, 1, 3} plus three pasted points gives 2, 4, 5, all
        /// appended. With one point and a current row numbered 7, it becomes 8 if 8 is free,
        /// otherwise the lowest gap, and is inserted right after the current row. Several points
        /// are appended as max+1 onward.
        /// </summary>
        public void PasteNewAllPointsFromClipboard()
        {
            var CltdPositionVars = FromClipboard();
            if (CltdPositionVars == null || CltdPositionVars.Count == 0)
                return;

            var curPointGuid = View.CurPointGuid;
            DataTable clonedDataTable = null;
            var addedRows = new List<DataRow>();
            int copied = CltdPositionVars.Count;
            int rows = 0;
            try
            {
                //如果没有选中任何点，则添加到章节末尾
                if (curPointGuid == Guid.Empty)
                {
                    clonedDataTable = PositionDataTable.Copy();
                    var exsitPointIds = GetExsitPointIds(clonedDataTable);

                    int newPointId = 0;
                    for (int i = 0; i < CltdPositionVars.Count; i++)
                    {
                        M_JPosItemV22 poseItem = CltdPositionVars[i].Copy();

                        while (exsitPointIds.Contains(newPointId))
                            newPointId++;

                        exsitPointIds.Add(newPointId);
                        poseItem.PointNo = newPointId;

                        // Throws once a number passes 9999. The catch below keeps the rows added
                        // so far, and the success/failure counts report the rest.
                        MakesurePointIdValid(poseItem.PointNo);

                        poseItem.LabelName = string.Empty;
                        var puttedRow = clonedDataTable.Rows.Add(PositionVarDrObjs(poseItem));
                        addedRows.Add(puttedRow);
                        rows++;
                    }
                    PositionDataTable = clonedDataTable;
                    View.BindData(PositionDataTable);
                }
                else
                {
                    var curSelectedRow = PositionDataTable.Rows.Find(curPointGuid);
                    int curRowIndex = PositionDataTable.Rows.IndexOf(curSelectedRow);
                    var curPointId = (int)curSelectedRow[IndexName];

                    //粘贴单个点
                    if (CltdPositionVars.Count == 1)
                    {
                        var plantMarkPos = CltdPositionVars[0].Copy();
                        clonedDataTable = PositionDataTable.Copy();

                        // Checks the working table. At this point it still holds the same numbers
                        // as the copy.
                        if (!IsExsitPointId(curPointId + 1)) //在选择点为后面添加一个点
                        {
                            plantMarkPos.PointNo = ((curPointId + 1) > MaxPointNoLimit) ? GetNewPointId(clonedDataTable) : (curPointId + 1);
                        }
                        else
                        {
                            //若存在，序列化无断点
                            plantMarkPos.PointNo = GetNewPointId(clonedDataTable);
                        }

                        MakesurePointIdValid(plantMarkPos.PointNo);

                        plantMarkPos.LabelName = string.Empty;
                        var putted = PositionVarToDataRow(plantMarkPos, clonedDataTable);
                        putted[RowEditStatus] = RowEditStatusEnum.Modified;
                        clonedDataTable.Rows.InsertAt(putted, curRowIndex + 1);
                        addedRows.Add(putted);
                        PositionDataTable = clonedDataTable;
                        View.BindData(PositionDataTable);
                        rows++;
                    }
                    //点位信息不为单个
                    else
                    {
                        clonedDataTable = PositionDataTable.Copy();
                        // Numbers continue from the highest existing one, even when there are gaps
                        // below it. For example, with max 12, three pasted points become 13, 14,
                        // 15.
                        var pointIndex = GetMaxPointId(clonedDataTable);
                        ++pointIndex;
                        for (int i = 0; i < CltdPositionVars.Count; ++i, ++pointIndex)
                        {
                            M_JPosItemV22 plantMarkPos = CltdPositionVars[i].Copy();
                            plantMarkPos.PointNo = pointIndex;

                            MakesurePointIdValid(plantMarkPos.PointNo);

                            //当点位信息不是单个点
                            //已经直接添加到文档末尾
                            plantMarkPos.LabelName = string.Empty;
                            var newDataRow = clonedDataTable.Rows.Add(PositionVarDrObjs(plantMarkPos));
                            addedRows.Add(newDataRow);
                            rows++;
                        }

                        PositionDataTable = clonedDataTable;
                        View.BindData(PositionDataTable);
                    }
                }

            }
            catch (Exception ex)
            {
                // Keeps whatever was added before the failure. If the failure came before cloning,
                // the current table is kept.
                if (clonedDataTable != null)
                    PositionDataTable = clonedDataTable;
                View.BindData(PositionDataTable);
                Logger.PrintError(ex.Message);
            }

            // When nothing was added but a row was current, that row is reselected so the
            // selection is not lost.
            if (addedRows.Count == 0 && curPointGuid != Guid.Empty)
            {
                if (PositionDataTable != null)
                    addedRows.Add(PositionDataTable.Rows.Find(curPointGuid));
            }

            SetSelectedDataRows(addedRows);
            Modified = true;

            // The failure count is the clipboard count minus the rows added. For example, 5 copied
            // with 3 added reports 3 succeeded and 2 failed, as a warning.
            var outInfo = string.Format(DTOTools.GTR("点位粘贴新增完成，成功{0}个，失败{1}个"), rows.ToString(), (copied - rows).ToString());
            if ((copied - rows) > 0)
                Logger.PrintWarning(outInfo);
            else
                Logger.PrintMessage(outInfo);
        }

        /// <summary>
        /// The first pass only builds the confirmation text: distinct numbers within 0..9999,
        /// sorted. For example, clipboard numbers 5, 3, 5, 12000 give a count of 2, a minimum of 3
        /// and a maximum of 5. The second pass overwrites rows with matching numbers, keeping their
        /// labels, and appends the rest with empty labels.
        /// </summary>
        public void PasteOverWriteAllPointsFromClipboard()
        {
            var cltdPositionVars = FromClipboard();
            if (cltdPositionVars == null || cltdPositionVars.Count == 0)
                return;

            var posIndexes = new List<int>();
            foreach (var pos in cltdPositionVars)
            {
                var posIndex = pos.PointNo;
                if (posIndexes.Contains(posIndex))
                {
                    continue;
                }
                else
                {
                    if (posIndex > MaxPointNoLimit || posIndex < 0)
                    {
                        continue;
                    }
                    else
                    {
                        posIndexes.Add(posIndex);
                    }
                }
            }
            // Nothing is pasted when every number is out of range.
            if (posIndexes.Count == 0)
                return;
            posIndexes.Sort();

            var minIndex = posIndexes[0];
            var maxIndex = posIndexes[posIndexes.Count - 1];

            if (!Logger.ShowYesNoModal(string.Format(DTOTools.GTR("剪切板中共{0}个点，最小点编号{1}，最大点编号{2}，\n是否覆盖相同编号的点？"), posIndexes.Count.ToString(), minIndex.ToString(), maxIndex.ToString())
                , DTOTools.GTR("粘贴覆盖")))
                return;

            DataTable clonedDataTable = null;
            var overriteDataRows = new List<DataRow>();
            try
            {
                clonedDataTable = PositionDataTable.Copy();
                // Built once from the copy before the loop. Rows appended during the loop are not
                // in it, so later clipboard items cannot match them.
                var pointsInfoDict = GetPointsInfoDict(clonedDataTable);
                //粘贴存在的点覆盖点位信息，同时保留其他列信息
                for (int scanIndex = 0; scanIndex < cltdPositionVars.Count; scanIndex++)
                {
                    M_JPosItemV22 originData = cltdPositionVars[scanIndex].Copy();
                    var ptIndex = originData.PointNo;
                    if (ptIndex < 0 || ptIndex > MaxPointNoLimit)
                    {
                        continue;
                    }

                    if (pointsInfoDict.ContainsKey(ptIndex)) //粘贴的节点在原有文件中存在
                    {
                        var targDataRow = pointsInfoDict[ptIndex];
                        if (targDataRow != null)
                        {
                            originData.LabelName = targDataRow[LabelName] as string;    //不修改标签信息
                            // Replacing the whole ItemArray also gives the row a new Guid key and
                            // Modified status.
                            targDataRow.ItemArray = PositionVarDrObjs(originData);
                            overriteDataRows.Add(targDataRow);
                            continue;
                        }
                    }

                    originData.LabelName = string.Empty;
                    var puttedRow = clonedDataTable.Rows.Add(PositionVarDrObjs(originData));
                    overriteDataRows.Add(puttedRow);
                }

                PositionDataTable = clonedDataTable;
                View.BindData(PositionDataTable);
                SetSelectedDataRows(overriteDataRows);
            }
            catch (Exception ex)
            {
                PositionDataTable = clonedDataTable;
                View.BindData(PositionDataTable);
                SetSelectedDataRows(overriteDataRows);
                Logger.PrintError(ex.Message);
            }

            Modified = true;
        }

        /// <summary>
        /// sender is the target row's Guid. Only the first clipboard point is applied, and the row
        /// keeps its number and label.
        /// </summary>
        public void OnPasteOne(object sender, EventArgs e)
        {
            var guid = (Guid)sender;
            var selectedRow = PositionDataTable.Rows.Find(guid);

            var clipboardPoints = FromClipboard();
            if (clipboardPoints == null || clipboardPoints.Count == 0)
                return;

            OverWriteDataRow(selectedRow, clipboardPoints[0]);
            SetSelectedDataRows(new List<DataRow>() { selectedRow });
            Modified = true;
        }

        /// <summary>
        /// When numbers repeat in the table, the last row with that number wins.
        /// </summary>
        private IDictionary<int, DataRow> GetPointsInfoDict(DataTable dt = null)
        {
            if (dt == null)
                dt = PositionDataTable;

            var pointsInfoDict = new Dictionary<int, DataRow>();
            foreach (DataRow row in dt.Rows)
            {
                int index = (int)row[IndexName];
                pointsInfoDict[index] = row;
            }
            return pointsInfoDict;
        }
        /// <summary>
        /// 根据点编号返回数据行
        /// </summary>
        private DataRow GetDataRowByPointId(int id, DataTable dt = null)
        {
            if (dt == null)
                dt = PositionDataTable;

            // Out-of-range ids return null without querying the table.
            if (id < 0 || id > MaxPointNoLimit) return null;
            string filter = $"{IndexName} = {id}";
            var foundRows = dt.Select(filter);
            if (foundRows != null && foundRows.Length > 0)
                return foundRows[0];

            return null;
        }

        /// <summary>
        /// Used by the paste paths. The exception is caught in PasteNewAllPointsFromClipboard and
        /// stops further additions there.
        /// </summary>
        private void MakesurePointIdValid(int id)
        {
            if (id > MaxPointNoLimit)
                throw new Exception(string.Format(DTOTools.GTR("点位增加过程中生成点位ID异常，最大点位ID限制为{0}"), MaxPointNoLimit.ToString()));
        }

        /// <summary>
        /// Gives the row a new Guid key, so any selection held by the view as the old Guid no
        /// longer finds it. The point number changes only when isOverWritePointNum is true, and the
        /// label is never touched.
        /// </summary>
        private void OverWriteDataRow(DataRow dr, M_JPosItemV22 posItem, bool isOverWritePointNum = false)
        {
            dr[KeyFieldName] = Guid.NewGuid();
            if (isOverWritePointNum)
                dr[IndexName] = posItem.PointNo;

            dr[J1Name] = posItem.Pos.JointData[0];
            dr[J2Name] = posItem.Pos.JointData[1];
            dr[J3Name] = posItem.Pos.JointData[2];
            dr[J4Name] = posItem.Pos.JointData[3];
            dr[J5Name] = posItem.Pos.JointData[4];
            dr[J6Name] = posItem.Pos.JointData[5];

            dr[E1Name] = posItem.Pos.EPosData[0];
            dr[E2Name] = posItem.Pos.EPosData[1];
            dr[E3Name] = posItem.Pos.EPosData[2];
            dr[E4Name] = posItem.Pos.EPosData[3];
            dr[E5Name] = posItem.Pos.EPosData[4];
            dr[E6Name] = posItem.Pos.EPosData[5];

            dr[DescriptionName] = posItem.Description;
            dr[RowEditStatus] = RowEditStatusEnum.Modified;
        }

        #endregion Clipboard Operator

        /// <summary>
        /// Delegates to the project, checking whether the value matches one of its file names.
        /// </summary>
        public bool IsProgramFileName(string value)
        {
            return RcProject.IsContainFileName(value);
        }

        /// <summary>
        /// 全局试配搜索-Result Object
        /// </summary>
        public SearchResultFile GlobalPointsSearch(string searchKey, bool isCaseSensitive, bool isMatchWhole)
        {
            return View.GlobalPointsSearch(searchKey, isCaseSensitive, isMatchWhole);
        }

        /// <summary>
        /// 搜索跳转节点
        /// </summary>
        public void SelectRow(int indexValue)
        {
            View.SelectRow(indexValue);
        }

        //程序点位信息更改告知-在列表中更新结点信息或者新增
        public Dictionary<int, string> PointList()
        {
            return View.PointList();
        }

        /// <summary>
        /// The view applies the program's joint point to its list and returns the view's result
        /// unchanged.
        /// </summary>
        public bool UpdatePointValue(JPosType jointPoint)
        {
            return View.UpdatePointValue(jointPoint);
        }
    }
}
