/*
 * Edits the robot point list that belongs to a .pts document by keeping it in a DataTable, one row
 * per point: key, number, label, X to C, hand and J4 text, four arm parameters, E1 to E6,
 * description and edit status. OnViewLoad must run first, because it builds the table and the
 * ProgramFile holder and then loads the rows, either from the open .pro program editor or by
 * reading the .pro file. Most view events then change rows, set Modified (a "*" in the title plus
 * a sync mark on the controller) and push every row back to the open program editor through
 * RefreshDataToProgramFile. Delete and the paste methods edit a copy of the table and assign it to
 * PositionDataTable, whose setter moves the RowDeleted handler to the new table. Save writes
 * through the open program document, or rewrites the .pro file as header, points and the code kept
 * in _code.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Business.Model.Workstation;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using M_RobPos = MelraLia.M_RobPos;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Works as a document for the tabbed editor (IProgramPointDocument) and as a refresh listener
    /// (IViewShowRefresh); the view raises the On* handlers and reads PositionDataTable, which is
    /// rebound after each table swap.
    /// </summary>
    public class PositionVarInProgramFilePresenter : Presenter<IPositionVarInProgramFileView>, IProgramPointDocument, IViewShowRefresh
    {
        /// <summary>
        /// Row state kept in the RowEditStatus column: PositionVarToDataRow writes Init when rows
        /// are loaded, edit paths write Modified, and Save turns Modified into Saved while leaving
        /// Init rows as they are.
        /// </summary>
        public enum RowEditStatusEnum
        {
            Init = 0,
            Modified = 1,
            Saved = 2
        }

        /// <summary>
        /// KeyFieldName is the Guid column that InitPostionDataTable makes the primary key, so
        /// every Rows.Find(guid) in this class depends on it; the other fixed names are column
        /// captions, while the number, label, J4 and description captions are translated static
        /// fields declared at the end.
        /// </summary>
        public const string KeyFieldName = "KeyID";
        public const string XName = "X";
        public const string YName = "Y";
        public const string ZName = "Z";
        public const string AName = "A";
        public const string BName = "B";
        public const string CName = "C";
        public const string LeftOrRightName = "L/R";
        public const string ArmPara1Name = "[1]";
        public const string ArmPara2Name = "[2]";
        public const string ArmPara3Name = "[3]";
        public const string ArmPara4Name = "[4]";
        public const string E1Name = "E1";
        public const string E2Name = "E2";
        public const string E3Name = "E3";
        public const string E4Name = "E4";
        public const string E5Name = "E5";
        public const string E6Name = "E6";
        public const string RowEditStatus = "RowEditStatus";

        /// <summary>
        /// Upper bound for point numbers, checked by add, multi-add, rename, paste and
        /// GetDataRowByPointId; numbers start at 0, so at most 10000 distinct numbers fit.
        /// </summary>
        public const int MaxPointNoLimit = 9999;

        /// <summary>
        /// Caches the position, motion and controller modules of the MController singleton;
        /// GetCurPos and ExecuteMove use these cached references, while StopMove asks the singleton
        /// again.
        /// </summary>
        public PositionVarInProgramFilePresenter(IPositionVarInProgramFileView view) :
            base(view)
        {
            _pointOp = MController.GetInstance().GetPosition();
            _motion = MController.GetInstance().GetMotion();
            _controllerModule = MController.GetInstance();
        }

        /// <summary>
        /// The read-only flag is worked out again on every refresh from whether the resolved
        /// controller can be edited, before the base class handles the refresh.
        /// </summary>
        public override void OnViewShowRefresh(object controller, uint refreshType)
        {
            ReadOnly = !GetController().ConfirmEditable();

            base.OnViewShowRefresh(controller, refreshType);
        }

        /// <summary>
        /// The order matters: the table must exist before InitData fills it, and ProgramFile must
        /// be set before InitData because ParsePoint returns without parsing when it is null.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            ReadOnly = !GetController().ConfirmEditable();  //初始化一次只读标记，防止连接了机器人的情况下，第一打开不是只读的

            // Builds an empty table; the setter finds no earlier table here, so no RowDeleted
            // handler is moved yet.
            InitPostionDataTable();

            ProgramFile = new ProgramFile();
            InitData();
            View.InitControls();

            // Registers for show refreshes; OnViewDestroyed removes this registration again.
            AddShowRefresh(this);

            // Hooked after loading, so only deletions made later mark the document modified and
            // push points to the program editor.
            PositionDataTable.RowDeleted += OnDataRowChanged;
        }

        /// <summary>
        /// The column order is a contract: DataRowToPosItem reads ItemArray by position (1 number,
        /// 2 label, 3 to 8 X to C, 11 to 14 arm parameters, 15 to 20 E1 to E6, 21 description) and
        /// PositionVarDrObjs builds arrays in this same order; positions 9 and 10 hold the hand and
        /// J4 text, which are only shown and are worked out again from the arm parameters.
        /// </summary>
        private void InitPostionDataTable()
        {
            PositionDataTable = new DataTable();
            PositionDataTable.Columns.Add(KeyFieldName, typeof(Guid));
            PositionDataTable.Columns.Add(IndexName, typeof(int));
            PositionDataTable.Columns.Add(LabelName, typeof(string));
            PositionDataTable.Columns.Add(XName, typeof(double));
            PositionDataTable.Columns.Add(YName, typeof(double));
            PositionDataTable.Columns.Add(ZName, typeof(double));
            PositionDataTable.Columns.Add(AName, typeof(double));
            PositionDataTable.Columns.Add(BName, typeof(double));
            PositionDataTable.Columns.Add(CName, typeof(double));
            PositionDataTable.Columns.Add(LeftOrRightName, typeof(string));
            PositionDataTable.Columns.Add(J4RangeName, typeof(string));
            PositionDataTable.Columns.Add(ArmPara1Name, typeof(int));
            PositionDataTable.Columns.Add(ArmPara2Name, typeof(int));
            PositionDataTable.Columns.Add(ArmPara3Name, typeof(int));
            PositionDataTable.Columns.Add(ArmPara4Name, typeof(int));
            PositionDataTable.Columns.Add(E1Name, typeof(double));
            PositionDataTable.Columns.Add(E2Name, typeof(double));
            PositionDataTable.Columns.Add(E3Name, typeof(double));
            PositionDataTable.Columns.Add(E4Name, typeof(double));
            PositionDataTable.Columns.Add(E5Name, typeof(double));
            PositionDataTable.Columns.Add(E6Name, typeof(double));
            PositionDataTable.Columns.Add(DescriptionName, typeof(string));
            PositionDataTable.Columns.Add(RowEditStatus, typeof(int));

            // The Guid primary key lets Rows.Find look up a row by the ids the view hands back for
            // selections and the current row.
            PositionDataTable.PrimaryKey = new[] { PositionDataTable.Columns[KeyFieldName] };
        }

        #region ITsPageDocument

        /// <summary>
        /// The view name is the .pts document path; Save, RefreshDataTable and
        /// RefreshDataToProgramFile swap ".pts" for ".pro" in it to find the matching program
        /// document or file.
        /// </summary>
        public string Name
        {
            get => View.Name;

            set => View.Name = value;
        }

        public string Text
        {
            get => View.Text;

            set => View.Text = value;
        }

        /// <summary>
        /// Passed straight to the view; OnViewLoad and OnViewShowRefresh set it from the
        /// controller's ConfirmEditable result.
        /// </summary>
        public bool ReadOnly
        {
            get => View.ReadOnly;

            set => View.ReadOnly = value;
        }

        /// <summary>
        /// Returns false and logs when the document manager throws; otherwise true.
        /// </summary>
        public bool Close()
        {
            try
            {
                DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("点位编辑文档关闭错误");
                Logger.LogException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Renaming always targets the point document: a name such as "main.pro" becomes "main.pts"
        /// before the rename request is sent, and other names are passed unchanged.
        /// </summary>
        public bool Rename(string newName)
        {
            try
            {
                // Only a trailing ".pro" is replaced; the Substring keeps everything before it.
                if (newName.EndsWith(".pro"))
                    newName = newName.Substring(0, newName.Length - ".pro".Length) + ".pts";

                var sourceName = View.Name;
                var myRename = new Rename
                {
                    SourceName = sourceName,
                    DestName = newName
                };
                DocumentManager.RenameDocument(myRename);
                return true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("文档重命名失败");
                Logger.LogException(ex);
            }

            return false;
        }

        /// <summary>
        /// Copy, CopyAll, Cut and Paste always report true, whatever the clipboard work did.
        /// </summary>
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
        /// The rows are copied before they are deleted, so the clipboard holds them after the cut.
        /// </summary>
        public bool Cut()
        {
            CopySelectedPoints();
            DeleteSelectedPoints();

            return true;
        }

        public bool Paste()
        {
            PasteNewAllPointsFromClipboard();

            return true;
        }

        /// <summary>
        /// 更新点位到对应的程序文件，如果程序文件没打开，则直接更新点位文件
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Without the tabbed service nothing is saved. The steps are: commit open cell
            // editors, convert rows in table order (rows that fail to convert are left out), turn
            // Modified rows into Saved, then either hand the list to the open program document and
            // save it, or rewrite the .pro file; last, clear the "*" and mark the controller for
            // sync.
            var tab = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            if (tab == null) return false;
            try
            {
                // Closing the editors first commits a cell that is still being edited into the
                // table, so it is part of the saved list.
                View.CloseEditors();
                FormsManage.CreateWaitingForm(Text, DTOTools.GTR("正在保存..."));

                var ptsDocName = View.Name;

                // Sized to the row count; rows that DataRowToPosItem cannot convert are skipped
                // below and so are missing from the saved points.
                var t = new List<M_RobPosItemV22>(PositionDataTable.Rows.Count);
                foreach (DataRow dataRow in PositionDataTable.Rows)
                {
                    var posItem = DataRowToPosItem(dataRow);
                    // A null item means some cell could not be cast (for example an empty numeric
                    // cell), and that row is not saved.
                    if (posItem == null) continue;
                    t.Add(posItem);
                    //点位文档保存成功，将所有描述为已保存
                    dataRow[RowEditStatus] = (int)dataRow[RowEditStatus] == (int)RowEditStatusEnum.Modified
                        ? RowEditStatusEnum.Saved
                        : dataRow[RowEditStatus];
                }

                // Example: "D:\proj\main.pts" gives "D:\proj\main.pro"; Replace changes every
                // ".pts" in the path, not just the suffix.
                var proDocName = ptsDocName.Replace(".pts", ".pro");
                if (tab.HasName(proDocName))
                {
                    // The program document receives the points and saves itself, so the .pro file
                    // on disk is written by that document and not here.
                    if (tab.GetPresenterOf(proDocName) is IProgramDocument doc)
                    {
                        doc.RefreshRobotPosition(t);
                        doc.Save();
                    }
                }
                else //程序文件没打开，直接保存点位文件
                {
                    // Called here to load _code, the program text that follows the point block in
                    // the existing file; it also reparses the file's points into ProgramFile. If
                    // the file is missing, _code keeps its last value, and a null _code adds
                    // nothing to the concatenation below.
                    ReadPositionVarFromFile(proDocName);
                    var fileInfo = FileInfoCreatorFactory.Create();
                    // Serializes the collected points with a second argument of 1, the same value
                    // ParsePoint passes to Deserialize for file content, whereas the clipboard
                    // methods use 0.
                    var pointContent = RobotPositionSerializerV22.Serialize(t, 1);
                    //程序文件不会被创建出来，需要进行创建文件夹和文件的操作
                    FileHelper.Create(proDocName);
                    // The file is replaced with a fresh header, the points and the kept code,
                    // written as UTF-8 without a byte order mark.
                    File.WriteAllText(proDocName, fileInfo + pointContent + _code, new UTF8Encoding(false));//直接覆盖信息栏和点信息
                }
                // Clears the "*" from the title once the points were handed over or written.
                Modified = false;

                var controller = GetController();
                if (controller != null)
                {
                    // Marks the controller so its program files count as out of sync after a save,
                    // in the same way as the Modified setter does.
                    controller.SetNeedSync(1);
                    controller.GetDefaultRcProject().ProgramFilesSynchronized = false;
                }
                FormsManage.CloseWaitingForm();
                return true;
            }
            catch (Exception ex)
            {
                FormsManage.CloseWaitingForm();
                Logger.LogException(ex);
            }

            return false;
        }

        /// <summary>
        /// 回退命令
        /// </summary>
        /// <returns></returns>
        public bool Undo()
        {
            return true;
        }

        /// <summary>
        /// 恢复命令
        /// </summary>
        /// <returns></returns>
        public bool Redo()
        {
            return true;
        }

        /// <summary>
        /// 查找
        /// </summary>
        /// <returns></returns>
        public bool Find()
        {
            return true;
        }

        /// <summary>
        /// 替换
        /// </summary>
        /// <returns></returns>
        public bool Replace()
        {
            return true;
        }

        /// <summary>
        /// 前进
        /// </summary>
        /// <returns></returns>
        public bool Forward()
        {
            return true;
        }

        /// <summary>
        /// 后退
        /// </summary>
        /// <returns></returns>
        public bool Backward()
        {
            return true;
        }

        /// <summary>
        /// The modified state lives only in the title: the getter checks for a trailing "*".
        /// </summary>
        public bool Modified
        {
            get => Text.EndsWith("*");
            private set
            {
                // Appending happens only on the change from clean to modified, so the controller
                // is marked for sync once per such change and not on every edit.
                if (value && !Text.EndsWith("*"))
                {
                    Text += "*";
                    if (GetController() is Controller controller)
                    {
                        controller.SetNeedSync(1);

                        controller.GetDefaultRcProject().ProgramFilesSynchronized = false;
                    }
                }
                else if (!value && Text.EndsWith("*"))
                {
                    // Replace removes every "*" in the title, not only the last character.
                    Text = Text.Replace("*", "");
                }
            }
        }

        /// <summary>
        /// Commits open cell editors before the shared close check, so a value still being typed is
        /// counted in the modified state.
        /// </summary>
        public bool AboutToClose()
        {
            View.CloseEditors();

            return DocumentOperator.DocumentAboutToClose(this);
        }

        /// <summary>
        /// 用点位循环显示器的GridView中的点位数据更新相应打开的程序文件编辑器中的程序数据，直到点位数据被保存
        /// </summary>
        public void SetValue(object objHeader, object objContent)
        {
            //更新表格
            if (!(objHeader is string headerStr)) return;
            // "UpdateToCodeEditor" pushes all rows to the open program editor and then clears this
            // document's "*"; "QuitSave" is forwarded to the program document; any other header,
            // or a header that is not a string, is ignored.
            if (headerStr.Equals("UpdateToCodeEditor"))
            {
                RefreshDataToProgramFile();
                Modified = false;
            }
            else if (headerStr.Equals("QuitSave")) //QuitSave 在程序文件退出时进行弹窗保存提示
            {
                // Sent when the program document closes, so it can show its own save prompt for
                // the changed points.
                NotifyProFileQuitPtsModify();
            }
        }

        /// <summary>
        /// Looks up the .pro document for this .pts name and, if it is open and is an IDocument,
        /// sends it "QuitModifyPts"; otherwise it does nothing, and exceptions are only logged.
        /// </summary>
        private void NotifyProFileQuitPtsModify()
        {
            try
            {
                var ptsDocName = View.Name;

                var tab = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

                var proDocName = ptsDocName.Replace(".pts", ".pro");
                if (tab.HasName(proDocName))
                {
                    // A presenter that is not an IDocument ends the notice without doing anything.
                    if (!(tab.GetPresenterOf(proDocName) is IDocument doc)) return;
                    doc.SetValue("QuitModifyPts", null);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Lets other code commit the view's pending cell edits before reading the table.
        /// </summary>
        public void CloseEditors()
        {
            View.CloseEditors();
        }

        /// <summary>
        /// Subscribed only to RowDeleted (see OnViewLoad and the PositionDataTable setter); a
        /// deletion marks the document modified and pushes all rows to the program editor.
        /// </summary>
        private void OnDataRowChanged(object sender, DataRowChangeEventArgs e)
        {
            // While OnRecord or OnTakeCurArmParamEvent is writing rows the handler does nothing;
            // those methods push once after their loop.
            if (_isRecordingPoint) return;

            // ArmDataMatchWithJoint sets this flag only while it refreshes the program editor, so
            // a row event raised meanwhile is consumed instead of marking the document modified.
            if (_isCellValueChangedByCode)
            {
                _isCellValueChangedByCode = false;
            }
            else
            {
                Modified = true;
                RefreshDataToProgramFile();
            }
        }

        #endregion ITsPageDocument

        #region 增删改查

        /// <summary>
        /// Builds a point from a row by position in ItemArray, so it depends on the column order
        /// set in InitPostionDataTable; any cast failure, such as DBNull in the number or a
        /// coordinate, is caught and the method returns null.
        /// </summary>
        private M_RobPosItemV22 DataRowToPosItem(DataRow dr)
        {
            try
            {
                var posItem = new M_RobPosItemV22();
                var objs = dr.ItemArray;

                // Example: a row whose number cell is DBNull throws InvalidCastException here, and
                // the caller receives null.
                posItem.PointNo = (int)objs[1];

                // The label is copied only when the cell holds a string; DBNull leaves the item's
                // default label.
                if (objs[2] is string pointLabel)
                    posItem.LabelName = pointLabel;

                posItem.Pos.RPosData[0] = (double)objs[3];  //X
                posItem.Pos.RPosData[1] = (double)objs[4];  //Y
                posItem.Pos.RPosData[2] = (double)objs[5];  //Z
                posItem.Pos.RPosData[3] = (double)objs[6];  //A
                posItem.Pos.RPosData[4] = (double)objs[7];  //B
                posItem.Pos.RPosData[5] = (double)objs[8];  //C

                posItem.Pos.ArmParm[0] = (int)objs[11]; //cfgData[0]
                posItem.Pos.ArmParm[1] = (int)objs[12]; //cfgData[1]
                posItem.Pos.ArmParm[2] = (int)objs[13]; //cfgData[2]
                posItem.Pos.ArmParm[3] = (int)objs[14]; //cfgData[3]

                posItem.Pos.EPosData[0] = (double)objs[15];  //E1
                posItem.Pos.EPosData[1] = (double)objs[16];  //E2
                posItem.Pos.EPosData[2] = (double)objs[17];  //E3
                posItem.Pos.EPosData[3] = (double)objs[18];  //E4
                posItem.Pos.EPosData[4] = (double)objs[19];  //E5
                posItem.Pos.EPosData[5] = (double)objs[20];  //E6

                // The description is handled the same way as the label: DBNull leaves the default.
                if (objs[21] is string pointDesc)
                    posItem.Description = pointDesc;

                return posItem;
            }
            catch (Exception)
            {
            }

            // Reached only after a caught exception; every caller checks for null or depends on
            // that check.
            return null;
        }

        /// <summary>
        /// Loads a .pro file: an empty name or a missing file returns with nothing changed;
        /// otherwise the bytes are read, turned into UTF-8 text, the point block is parsed into
        /// ProgramFile.RobotPositionV22 and the code after it is stored in _code.
        /// </summary>
        private void ReadPositionVarFromFile(string fullFileName)
        {
            if (string.IsNullOrEmpty(fullFileName))
                return;

            if (!File.Exists(fullFileName))
                return;

            // The file's encoding is detected first so files that are not UTF-8 can still be
            // converted correctly below.
            var coding = EncodingType.GetType(fullFileName);

            FileStream fs;
            try
            {
                fs = File.Open(fullFileName, FileMode.Open);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.Message);
                Logger.PrintError(ex.Message);
                return;
            }

            // Kept as a guard; File.Open either returns a stream or throws, and a throw is handled
            // above.
            if (fs == null)
                return;

            try
            {
                // The whole file is read into one buffer sized to the stream length, and the (int)
                // cast limits this to files under 2 GB.
                var buffer = new byte[fs.Length];
                fs.Read(buffer, 0, (int)fs.Length);
                // Converts from the detected encoding to UTF-8 bytes, which are then decoded as
                // UTF-8.
                var buffer1 = Encoding.Convert(coding, Encoding.UTF8, buffer);
                var str = Encoding.UTF8.GetString(buffer1, 0, buffer1.Length);

                // The stream is closed before parsing, so a parse failure does not keep the file
                // open; the catch closes it again.
                fs.Close();

                // Points and code are parsed from the same text, points first.
                ParsePoint(str);
                _code = ProgramFile.ParseCodeFrom(str);
            }
            catch (Exception ex)
            {
                fs.Close();
                Logger.LogError(ex.Message);
                Logger.PrintError(ex.Message);
            }
        }

        /// <summary>
        /// Replaces ProgramFile.RobotPositionV22 with the points parsed from the whole file text;
        /// with no ProgramFile (before OnViewLoad) nothing is parsed.
        /// </summary>
        private void ParsePoint(string fileContent)
        {
            if (ProgramFile == null)
                return;
            ProgramFile.RobotPositionV22 = RobotPositionSerializerV22.Deserialize(fileContent, 1, true);
        }

        /// <summary>
        /// Without node data the active controller's path code is used; otherwise the node's path
        /// code goes up two parent levels, which GetController then uses as the controller key.
        /// </summary>
        private string GetRobotControllerPathCode()
        {
            var nodedata = View.GetNodeData();
            if (nodedata == null)
                return BLL.ControllerManager.ControllerManager.GetActiveController().PathCode;
            // The first GetParentPathCode call gives the parent; the return line goes one level
            // higher.
            var parentPath = Command.GetParentPathCode(View.GetNodeData().PathCode);
            return Command.GetParentPathCode(parentPath);
        }

        public void InitData()
        {
            RefreshDataTable();
        }

        /// <summary>
        /// Falls back to the active controller both when no path code is found and when no
        /// controller is registered under it, so the result comes from ControllerManager in every
        /// case.
        /// </summary>
        public Controller GetController()
        {
            var robotPathCode = GetRobotControllerPathCode();
            if (robotPathCode == null)
                return BLL.ControllerManager.ControllerManager.GetActiveController();

            var controller = BLL.ControllerManager.ControllerManager.GetController(robotPathCode);
            if (controller != null) return controller;
            return BLL.ControllerManager.ControllerManager.GetActiveController();
        }

        /// <summary>
        /// Reloads all rows: the table is cleared first, and only names ending in ".pts" are
        /// loaded; an open program document supplies its in-memory points, otherwise the .pro file
        /// on disk is read.
        /// </summary>
        private void RefreshDataTable()
        {
            // Clearing first means a reload replaces the rows instead of adding them twice, and
            // also leaves the table empty when loading fails early.
            PositionDataTable.Clear();

            var ptsDocName = View.Name;
            // A name without the ".pts" suffix leaves the table empty.
            if (!ptsDocName.EndsWith(".pts")) return;
            try
            {
                var tab = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                if (tab == null) return;

                //判断程序文件是否打开， 打开就直接从程序文件获取点位数据，没打开就直接读文件
                if (tab.HasName(ptsDocName.Replace(".pts", ".pro")))
                {
                    // The program editor's points are used because they can hold changes that are
                    // not yet saved to disk.
                    if (tab.GetPresenterOf(ptsDocName.Replace(".pts", ".pro")) is IProgramDocument doc)
                    {
                        var robotPoints = doc.GetRobotPositionFromDocument();

                        // A point that cannot be turned into a row stops the loop; rows added
                        // before it stay, and an error is printed.
                        try
                        {
                            foreach (var posItem in robotPoints)
                                PositionDataTable.Rows.Add(PositionVarToDataRow(posItem));
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                            Logger.PrintTranslatedError("存在无法显示的点位格式，点位列表无法正常显示");
                        }
                    }
                }
                else
                {
                    // With the program closed, the points are read from the file into ProgramFile,
                    // which fills both the point list and _code.
                    ReadPositionVarFromFile(ptsDocName.Replace(".pts", ".pro"));

                    try
                    {
                        // If the file was missing, ProgramFile keeps whatever points it held
                        // before.
                        foreach (var posItem in ProgramFile.RobotPositionV22)
                        {
                            PositionDataTable.Rows.Add(PositionVarToDataRow(posItem));
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                        Logger.PrintTranslatedError("存在无法显示的点位格式，点位列表无法正常显示");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Builds a row for the given table (PositionDataTable when dt is null) so paste can insert
        /// it into a copied table; every call draws a new Guid key, so the same point gets a new
        /// key on each reload.
        /// </summary>
        private DataRow PositionVarToDataRow(M_RobPosItemV22 posItem, DataTable dt = null)
        {
            // The row must come from the table it will be added to; NewRow rows belong to that
            // table's schema.
            var dataRow = dt == null ? PositionDataTable.NewRow() : dt.NewRow();

            var leftOrRightStr = "";
            var j4RangeStr = "";

            GetArmTypeNameForScara(posItem.Pos.ArmParm, ref leftOrRightStr, ref j4RangeStr);
            // A new key for every row; the key is never kept in the point item, so keys only
            // identify rows within this session.
            dataRow[KeyFieldName] = Guid.NewGuid();
            dataRow[IndexName] = posItem.PointNo;
            dataRow[LabelName] = posItem.LabelName;
            dataRow[XName] = posItem.Pos.RPosData[0];
            dataRow[YName] = posItem.Pos.RPosData[1];
            dataRow[ZName] = posItem.Pos.RPosData[2];
            dataRow[AName] = posItem.Pos.RPosData[3];
            dataRow[BName] = posItem.Pos.RPosData[4];
            dataRow[CName] = posItem.Pos.RPosData[5];
            dataRow[LeftOrRightName] = leftOrRightStr;
            dataRow[J4RangeName] = j4RangeStr;
            dataRow[ArmPara1Name] = posItem.Pos.ArmParm[0];
            dataRow[ArmPara2Name] = posItem.Pos.ArmParm[1];
            dataRow[ArmPara3Name] = posItem.Pos.ArmParm[2];
            dataRow[ArmPara4Name] = posItem.Pos.ArmParm[3];
            dataRow[E1Name] = posItem.Pos.EPosData[0];
            dataRow[E2Name] = posItem.Pos.EPosData[1];
            dataRow[E3Name] = posItem.Pos.EPosData[2];
            dataRow[E4Name] = posItem.Pos.EPosData[3];
            dataRow[E5Name] = posItem.Pos.EPosData[4];
            dataRow[E6Name] = posItem.Pos.EPosData[5];
            dataRow[DescriptionName] = posItem.Description;
            // Rows made from stored points start as Init; callers that add new points change this
            // to Modified.
            dataRow[RowEditStatus] = RowEditStatusEnum.Init;

            return dataRow;
        }

        /// <summary>
        /// Builds the same values as PositionVarToDataRow as an object array in column order, used
        /// with Rows.Add(object[]) and ItemArray, with a new Guid and status Modified instead of
        /// Init.
        /// </summary>
        private object[] PositionVarDrObjs(M_RobPosItemV22 posItem)
        {
            var leftOrRightStr = "";
            var j4RangeStr = "";
            GetArmTypeNameForScara(posItem.Pos.ArmParm, ref leftOrRightStr, ref j4RangeStr);
            // The order must match the columns: key, number, label, X to C, hand text, J4 text,
            // four arm parameters, E1 to E6, description, status.
            var objs = new object[]
            {
                Guid.NewGuid() , posItem.PointNo , posItem.LabelName , posItem.Pos.RPosData[0],  posItem.Pos.RPosData[1],  posItem.Pos.RPosData[2], posItem.Pos.RPosData[3],  posItem.Pos.RPosData[4],  posItem.Pos.RPosData[5],
                leftOrRightStr , j4RangeStr , posItem.Pos.ArmParm[0], posItem.Pos.ArmParm[1], posItem.Pos.ArmParm[2], posItem.Pos.ArmParm[3],
                posItem.Pos.EPosData[0], posItem.Pos.EPosData[1], posItem.Pos.EPosData[2], posItem.Pos.EPosData[3], posItem.Pos.EPosData[4], posItem.Pos.EPosData[5],
                posItem.Description , RowEditStatusEnum.Modified
            };
            return objs;
        }

        /// <summary>
        /// Fills the hand and J4 text only when the resolved controller reports four axes; with any
        /// other axis count both strings keep the values the caller passed in, which are empty in
        /// every call here.
        /// </summary>
        private void GetArmTypeNameForScara(int[] armParas, ref string leftOrRightStr, ref string j4RangeStr)
        {
            // GetController is resolved again on each call, so the text depends on the controller
            // chosen at that moment.
            var axisCount = GetController().AxisCount;
            if (axisCount == 4)
            {
                // Arm parameter 0 maps through DictArmParaToLrName; any value other than -1 or 1
                // falls back to the text for -1.
                leftOrRightStr = DictArmParaToLrName.ContainsKey(armParas[0]) ? DictArmParaToLrName[armParas[0]] : DictArmParaToLrName[-1];
                // Arm parameter 3 in -8 to 7 uses the fixed table; values outside it are worked
                // out in 90° steps below.
                if (DictJ4RArmParaToRange.ContainsKey(armParas[3]))
                {
                    j4RangeStr = DictJ4RArmParaToRange[armParas[3]];
                }
                else if (armParas[3] < -8)
                {
                    // Below -8, for example -9: offset = -720 - 90 * 1 = -810, giving
                    // "-810°~-720°", which sits just below the table's "-720°~-630°" entry for -8.
                    var offset = -720 - 90 * (-8 - armParas[3]);
                    j4RangeStr = offset + "°~" + (offset + 90) + "°";
                }
                else
                {
                    // Above 7, for example 8: offset = 720 + 90 * 1 = 810, giving "720°~810°",
                    // which continues after the "630°~720°" entry for 7.
                    var offset = 720 + 90 * (armParas[3] - 7);
                    j4RangeStr = (offset - 90) + "°~" + offset + "°";
                }
            }
        }

        /// <summary>
        ///  guid(标识)
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public DataRow FindDataRowByGuid(Guid guid)
        {
            // Rows.Find uses the Guid primary key and returns null when no row has that key.
            return PositionDataTable.Rows.Find(guid);
        }

        /// <summary>
        /// 序号(是否重复检查)
        /// </summary>
        /// <param name="pointNum"></param>
        /// <returns></returns>
        public bool IsExistPointNum(int pointNum)
        {
            //检查当前表中是否有此序号
            foreach (DataRow dr in PositionDataTable.Rows)
            {
                // Scans every row; each number cell is cast to int.
                if ((int)dr[IndexName] == pointNum) return true;
            }

            return false;
        }

        /// <summary>
        /// 新增行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnAdd(object sender, EventArgs e)
        {
            // Adds one point: with a robot connected it takes the current pose and, if that read
            // fails, adds nothing; without a connection it uses a fresh M_RobPos.
            try
            {
                // Default pose used when the active controller is not connected.
                var posVar = new M_RobPos();
                //如果连接上机器人，以机器人中的当前点作为新增点的数值，如果未连接，以原来0点作为默认数值。
                var robotController = BLL.ControllerManager.ControllerManager.GetActiveController();
                // The connection check uses the active controller, not the controller
                // GetController resolves for this document.
                if (robotController.IsConnected())
                    if (!GetCurPos(ref posVar))
                    {
                        return;
                    }

                var posItem = new M_RobPosItemV22()
                {
                    Pos = posVar
                };

                // The new number is the largest number plus one; an empty table gives -1 + 1 = 0.
                var maxPointId = GetMaxPointId();
                posItem.PointNo = maxPointId + 1;
                // Past the limit, the smallest free number is used instead; example: numbers {0,
                // 1, 9999} give 10000, so GetNewPointId picks 2. Only with all 0 to 9999 taken
                // does it also return 10000, and the add is refused.
                if (posItem.PointNo > MaxPointNoLimit)
                {
                    posItem.PointNo = GetNewPointId();
                    if (posItem.PointNo > MaxPointNoLimit)
                    {
                        Logger.ShowModal(DTOTools.GTR("最大点位编号不能超过9999"));
                        return;
                    }
                }

                // The new row is marked Modified so a later save turns it into Saved.
                var dataRow = PositionVarToDataRow(posItem);
                dataRow[RowEditStatus] = RowEditStatusEnum.Modified;
                PositionDataTable.Rows.Add(dataRow);
                // The row's index in Rows is passed to the view, for both focus and selection.
                var focusIndex = PositionDataTable.Rows.IndexOf(dataRow);
                View.SetFocusPointRow(focusIndex);
                View.SetRowsSelected(new[] { focusIndex });

                // The new point is pushed to the open program editor right away.
                Modified = true;
                RefreshDataToProgramFile();
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("新增点位发生错误");
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Adds the number of points passed as sender, an int; zero or less does nothing.
        /// </summary>
        public void OnMultiAdd(object sender, EventArgs e)
        {
            var number = (int)sender;
            if (number <= 0) return;
            var curCount = PositionDataTable.Rows.Count;
            var totalCount = curCount + number;
            // Caps the table at 10000 rows; example: 9995 rows and a request for 10 give 10005, so
            // the user is asked whether to add just 5. A request that lands exactly on 10000 also
            // asks, but keeps its count.
            if (totalCount >= 10000)
            {
                // No space left (10000 rows or more) ends with a message and no change.
                var left = 10000 - curCount;
                if (left <= 0)
                {
                    Logger.ShowModal(DTOTools.GTR("无剩余点位空间可供使用"));
                    return;
                }

                var hint = DTOTools.GTR("添加加指定数量的点位后将超出总数限制,是否仅在剩余空间内添加{0}个？").Replace("{0}", left.ToString());
                var confirm = Logger.ShowYesNoModal(hint, DTOTools.GTR("提示"));
                if (!confirm)
                {
                    return;
                }

                // After the user agrees, only the remaining space is used.
                number = left;
            }

            try
            {
                var posVarList = new List<int>();
                // Every point gets the same pose source as OnAdd, read again on each loop step.
                for (var i = 0; i < number; i++)
                {
                    var posVar = new M_RobPos();
                    //如果连接上机器人，以机器人中的当前点作为新增点的数值，如果未连接，以原来0点作为默认数值。
                    var robotController = BLL.ControllerManager.ControllerManager.GetActiveController();
                    if (robotController.IsConnected())
                    {
                        if (!GetCurPos(ref posVar))
                        {
                            // A failed pose read stops the loop; points added earlier stay and are
                            // still selected below.
                            break;
                        }
                    }

                    var posItem = new M_RobPosItemV22()
                    {
                        Pos = posVar
                    };
                    // Numbers are found one at a time, so each new row sees the ones added before
                    // it; example: max 7 gives 8, 9, 10.
                    var maxPointId = GetMaxPointId();
                    posItem.PointNo = maxPointId + 1;
                    if (posItem.PointNo > MaxPointNoLimit)
                    {
                        posItem.PointNo = GetNewPointId();
                        if (posItem.PointNo > MaxPointNoLimit)
                        {
                            Logger.ShowModal(DTOTools.GTR("最大点位编号不能超过9999"));
                            // Hitting the number limit returns at once; rows added earlier in this
                            // loop stay in the table, but the method does no selection or Modified
                            // marking.
                            return;
                        }
                    }

                    var dataRow = PositionVarToDataRow(posItem);
                    dataRow[RowEditStatus] = RowEditStatusEnum.Modified;
                    PositionDataTable.Rows.Add(dataRow);
                    var focusIndex = PositionDataTable.Rows.IndexOf(dataRow);
                    posVarList.Add(focusIndex);
                }
                // Selects all rows added by this call, by index.
                View.SetRowsSelected(posVarList.ToArray());

                // Only the "*" and the sync mark are set here; this method does not call
                // RefreshDataToProgramFile.
                Modified = true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("批量新增点位发生错误");
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 是否连接
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            // Asks the controller resolved for this document, which can differ from the active
            // controller used by OnAdd.
            return GetController().IsConnected();
        }

        #region 点位清单

        /// <summary>
        /// 获取点位清单中的点位编号
        /// </summary>
        /// <param name="dt">点位清单</param>
        /// <returns>点位编号列表</returns>
        private IList<int> GetExsitPointIds(DataTable dt = null)
        {
            // Returns the numbers of every row in table order, from dt or from PositionDataTable.
            var temp = dt ?? PositionDataTable;
            return temp.Rows.Cast<DataRow>().Select(dr => (int)dr[IndexName]).ToList();
        }

        /// <summary>
        /// 获取可用的最小点位编号
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private int GetNewPointId(DataTable dt = null)
        {
            // Returns the smallest non-negative number not in use; example: {0, 1, 3} gives 2, and
            // an empty table gives 0.
            var temp = dt ?? PositionDataTable;
            var currents = temp.AsEnumerable().Select(row => (int)row[IndexName]).ToList();
            // Counting starts at 0, so a gap at the start is filled first.
            var id = 0;
            while (currents.Contains(id)) id++;
            return id;
        }

        /// <summary>
        /// 获取最大点位编号
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private int GetMaxPointId(DataTable dt = null)
        {
            // Returns the largest row number, or -1 for an empty table so that max + 1 starts at
            // 0.
            var temp = dt ?? PositionDataTable;
            // -1 is below any valid number, so the first row always replaces it.
            var id = -1;
            foreach (DataRow dr in temp.Rows)
            {
                var thisId = (int)dr[IndexName];
                if (thisId > id) id = thisId;
            }
            return id;
        }

        #endregion 点位清单

        /// <summary>
        /// 记录
        /// </summary>
        /// <param name="sender">guid列表</param>
        /// <param name="e"></param>
        public void OnRecord(object sender, EventArgs e)
        {
            // Overwrites position, hand and J4 text, arm parameters and E1 to E6 of each selected
            // row with the robot's current pose; number, label and description stay. The pose is
            // read before the selection is checked, so a failed read ends the call first.
            try
            {
                var posVar = new M_RobPos();
                // A failed read of the current pose leaves all rows unchanged.
                if (!GetCurPos(ref posVar))
                {
                    return;
                }

                // The sender carries the selected row keys as a List<Guid>; any other type becomes
                // null and ends the call.
                var updateGuids = sender as List<Guid>;
                // Returning here happens before _isRecordingPoint is set, so an empty selection
                // leaves it false.
                if (updateGuids == null || updateGuids.Count == 0) return;

                // Set so row events raised while the rows are written are ignored by
                // OnDataRowChanged.
                _isRecordingPoint = true;
                foreach (var guid in updateGuids)
                {
                    // A key with no row makes Find return null and the next writes throw; the
                    // catch prints the message, and the flag is still cleared below.
                    var cellRow = PositionDataTable.Rows.Find(guid);

                    var leftOrRightStr = "";
                    var j4RangeStr = "";

                    // Every selected row gets the same pose, so the text computed here is the same
                    // on each step.
                    GetArmTypeNameForScara(posVar.ArmParm, ref leftOrRightStr, ref j4RangeStr);

                    cellRow[XName] = posVar.RPosData[0];
                    cellRow[YName] = posVar.RPosData[1];
                    cellRow[ZName] = posVar.RPosData[2];
                    cellRow[AName] = posVar.RPosData[3];
                    cellRow[BName] = posVar.RPosData[4];
                    cellRow[CName] = posVar.RPosData[5];

                    cellRow[LeftOrRightName] = leftOrRightStr;
                    cellRow[J4RangeName] = j4RangeStr;
                    cellRow[ArmPara1Name] = posVar.ArmParm[0];
                    cellRow[ArmPara2Name] = posVar.ArmParm[1];
                    cellRow[ArmPara3Name] = posVar.ArmParm[2];
                    cellRow[ArmPara4Name] = posVar.ArmParm[3];

                    cellRow[E1Name] = posVar.EPosData[0];
                    cellRow[E2Name] = posVar.EPosData[1];
                    cellRow[E3Name] = posVar.EPosData[2];
                    cellRow[E4Name] = posVar.EPosData[3];
                    cellRow[E5Name] = posVar.EPosData[4];
                    cellRow[E6Name] = posVar.EPosData[5];

                    cellRow[RowEditStatus] = RowEditStatusEnum.Modified;
                }

                // Marks modified once after all rows are written.
                Modified = true;
            }
            catch (Exception ex)
            {
                Logger.PrintError(ex.Message);
            }

            // Placed after the try/catch so an exception in the loop still clears the flag;
            // returns inside the try skip both this and the push.
            _isRecordingPoint = false;
            RefreshDataToProgramFile();
        }

        /// <summary>
        /// 取当前机型臂姿态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnTakeCurArmParamEvent(object sender, EventArgs e)
        {
            // Works like OnRecord, but copies only the current arm configuration (hand and J4
            // text, four arm parameters) into each selected row and leaves coordinates and
            // external axes unchanged.
            try
            {
                var posVar = new M_RobPos();
                if (!GetCurPos(ref posVar))
                {
                    return;
                }

                var updateGuids = sender as List<Guid>;
                // An empty selection returns here before _isRecordingPoint is set.
                if (updateGuids == null || updateGuids.Count == 0) return;

                // Row events raised while writing are ignored; the push happens once after the
                // loop.
                _isRecordingPoint = true;
                foreach (var guid in updateGuids)
                {
                    var cellRow = PositionDataTable.Rows.Find(guid);
                    var leftOrRightStr = "";
                    var j4RangeStr = "";
                    GetArmTypeNameForScara(posVar.ArmParm, ref leftOrRightStr, ref j4RangeStr);

                    // The text and values come from the current pose, not from the row's own
                    // parameters.
                    cellRow[LeftOrRightName] = leftOrRightStr;
                    cellRow[J4RangeName] = j4RangeStr;
                    cellRow[ArmPara1Name] = posVar.ArmParm[0];
                    cellRow[ArmPara2Name] = posVar.ArmParm[1];
                    cellRow[ArmPara3Name] = posVar.ArmParm[2];
                    cellRow[ArmPara4Name] = posVar.ArmParm[3];

                    cellRow[RowEditStatus] = RowEditStatusEnum.Modified;
                }

                Modified = true;
            }
            catch (Exception ex)
            {
                Logger.PrintError(ex.Message);
            }

            // Cleared after the try/catch, as in OnRecord, then all rows are pushed to the program
            // editor.
            _isRecordingPoint = false;
            RefreshDataToProgramFile();
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnCopy(object sender, EventArgs e)
        {
            CopySelectedPoints();
        }

        /// <summary>
        /// 新增粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPasteNew(object sender, EventArgs e)
        {
            PasteNewAllPointsFromClipboard();
        }

        /// <summary>
        /// 覆盖粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPasteOverWrite(object sender, EventArgs e)
        {
            PasteOverWriteAllPointsFromClipboard();
        }

        /// <summary>
        /// True when any row of dt (or of PositionDataTable when dt is null) has this number.
        /// </summary>
        private bool IsExsitPointId(int id, DataTable dt = null)
        {
            var temp = dt ?? PositionDataTable;
            var currents = new List<int>();
            foreach (DataRow row in temp.Rows) currents.Add((int)row[IndexName]);
            return currents.Contains(id);
        }

        //更改表中选中的行为选中
        private void SetSelectedDataRows(List<DataRow> dataRows)
        {
            // Turns row objects into their indexes in PositionDataTable; a row from another table
            // gives -1, so callers assign the new table before calling this.
            var rows = new List<int>();
            foreach (var dr in dataRows) rows.Add(PositionDataTable.Rows.IndexOf(dr));
            View.SetRowsSelected(rows.ToArray());
        }

        private string GetNewLabelName(string oldLabelName)
        {
            return "";
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnDelete(object sender, EventArgs e)
        {
            DeleteSelectedPoints();
        }

        /// <summary>
        /// 保存点位文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSaveToFileEvent(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// 点位重命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRename(object sender, EventArgs e)
        {
            // Renumbers the selected rows in selection order from the number passed as sender;
            // example: three rows with start 10 become 10, 11 and 12.
            var firstIndexValue = (int)sender;
            var selectedPointIds = View.GetSelectRows();

            if (selectedPointIds == null || selectedPointIds.Count <= 0) return;

            // Target numbers are consecutive, one per selected row.
            var targetIndexList = new List<int>();
            for (var i = 0; i < selectedPointIds.Count; i++)
            {
                targetIndexList.Add(i + firstIndexValue);
            }
            // Only the last target is checked against the limit, because it is the largest.
            if (targetIndexList[targetIndexList.Count - 1] > MaxPointNoLimit)
            {
                Logger.ShowModal(DTOTools.GTR("最大点位编号不能超过9999"));
                return;
            }

            //1. 若要更改到的序号范围中在未选中的序号中有重复。
            var unSelectedIndexList = new List<int>();
            // Numbers held by selected rows may be reused, because they are all overwritten; only
            // numbers of rows outside the selection conflict.
            foreach (DataRow row in PositionDataTable.Rows)
            {
                var id = (Guid)row[KeyFieldName];
                if (!selectedPointIds.Contains(id))
                {
                    unSelectedIndexList.Add((int)row[IndexName]);
                }
            }

            //不管选中的点位;
            foreach (var index in targetIndexList)
            {
                // The first conflicting target shows a message and nothing is renumbered; the
                // wording depends on whether one or several rows were selected.
                if (!unSelectedIndexList.Contains(index)) continue;

                if (targetIndexList.Count == 1)
                {
                    Logger.ShowModal(DTOTools.GTR("已存在目标序号{0}，请重新输入新的点位编号").Replace("{0}", index.ToString()));
                }
                else
                {
                    Logger.ShowModal(DTOTools.GTR("输入的编号序列中{0}在未选中范围中已存在，请重新选择或输入新的起始点位编号").Replace("{0}", index.ToString()));
                }

                return;
            }

            // Targets are matched to keys by position in the selection list.
            var n = 0;
            foreach (var id in selectedPointIds)
            {
                var row = PositionDataTable.Rows.Find(id);
                row[IndexName] = targetIndexList[n];
                row[RowEditStatus] = RowEditStatusEnum.Modified;
                n++;
            }

            // Only the "*" and the sync mark are set; this method does not push the rows to the
            // program editor.
            Modified = true;
        }

        public void OnMoveTypeChanged(object sender, EventArgs e)
        {
            MoveType = (MoveType)sender;
        }

        public void OnHeightValueChanged(object sender, EventArgs e)
        {
            HeightValue = (double)sender;
        }

        /// <summary>
        /// 执行指令 按下时触发一次 松开时触发一次
        /// 禁止运行时的操作。
        /// 1. 单点执行时，禁用复制粘贴新增。
        /// 2. 单点执行时，禁用复制粘贴覆盖。
        /// 3. 单点执行时，禁用删除。
        /// 4. 单点执行时，禁用大部分下拉菜单和右侧的单点运动模块。
        /// 5. 单点执行时，禁用 菜单栏 “创建程序文件”（已经有写了）T116
        /// 6. 程序执行期间执行单点运动，接口是上下文机制，按下和抬起会各执行一遍
        /// 7. 可以在点位循环显示器窗口，使用小键盘的8456。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnExecuteMoveChanged(object sender, EventArgs e)
        {
            // The view raises this on press and on release of the move button; IsClickDown chooses
            // between starting and stopping the motion.
            if (View.IsClickDown)
            {
                ExecuteMove();
            }
            else
            {
                StopMove();
            }
        }

        private M_RobPos GetPositionFormDataTable(Guid id)
        {
            // Null for an unknown key, and also when the row cannot be converted.
            var row = PositionDataTable.Rows.Find(id);
            if (row == null) return null;
            var posItem = DataRowToPosItem(row);
            // DataRowToPosItem returns null for an unconvertible row, which is passed on as null.
            return posItem?.Pos;
        }

        private void ExecuteMove()
        {
            // DestinationPoint reads View.DestPointNo; -1 prints a message, and any other negative
            // number returns without one just below.
            if (DestinationPoint == -1)
            {
                Logger.PrintTranslatedMessage("目标点不可以用");
                return;
            }

            // The destination number is only used as a guard; the pose itself comes from the row
            // of View.CurPointGuid.
            var pointId = View.DestPointNo;
            if (pointId < 0) return;
            if (MController.GetInstance().GetMotion() == null) return;
            // The pose of the current row, in the frame of the current tool and work object read
            // below.
            var pos = GetPositionFormDataTable(View.CurPointGuid);
            if (pos == null)
            {
                Logger.PrintTranslatedMessage("所选点不存在");
                return;
            }
            // Tool and work object ids are read when the move starts and passed with the target
            // pose.
            var tId = _controllerModule.GetTool().GetCurrentId();
            var wId = _controllerModule.GetWobj().GetCurrentId();
            // The move type comes from the view; a value not listed here starts no motion.
            switch ((MoveType)View.MoveType)
            {
                case MoveType.Movj:
                    _motion.MovjToPointStart(pos, tId, (M_ReferObj)wId);
                    break;

                case MoveType.Movl:
                    _motion.MovlToPointStart(pos, tId, (M_ReferObj)wId);
                    break;

                case MoveType.Jump:
                    // Jump moves also take the three height values from the view.
                    _motion.JumpToPointStart(pos, tId, (M_ReferObj)wId, View.LhValue, View.MhValue, View.RhValue);
                    break;

                case MoveType.JumpL:
                    _motion.JumplToPointStart(pos, tId, (M_ReferObj)wId, View.LhValue, View.MhValue, View.RhValue);
                    break;
            }
        }

        private void StopMove()
        {
            // Stopping goes through the singleton, and a missing motion module does nothing.
            if (MController.GetInstance().GetMotion() == null) return;
            MController.GetInstance().GetMotion().MoveToPointStop();
        }

        /// <summary>
        /// Finds the first row whose number equals pointId with a DataTable filter, then returns
        /// its pose.
        /// </summary>
        private M_RobPos GetPositionFormDataTable(int pointId)
        {
            var filterRowStr = $"{IndexName} = {pointId}";
            var dataRows = PositionDataTable.Select(filterRowStr);
            var posItem = DataRowToPosItem(dataRows.FirstOrDefault());
            return posItem.Pos;
        }

        /// <summary>
        /// 数据修改
        /// 1.(x,y,z,a,b.c) 观察是否需要修改ScaraMechaType的值
        /// 2.ScaraMechaType的值改变观察是否需要修改(x,y,z,a,b.c)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnDataChange(object sender, EventArgs e)
        {
            // The sender is the key of the edited row.
            var guid = (Guid)sender;
            ArmDataMatchWithJoint(guid);
        }

        private void ArmDataMatchWithJoint(Guid guid)
        {
            // Works the hand and J4 text out again from the row's arm parameters after a cell
            // edit; an unknown key or an unconvertible row leaves everything unchanged.
            var dataRow = PositionDataTable.Rows.Find(guid);
            if (dataRow == null) return;
            var posItem = DataRowToPosItem(dataRow);
            if (posItem == null) return;
            var leftOrRightStr = "";
            var j4RangeStr = "";
            // The row is converted first so the text matches the parameters now stored in its
            // cells.
            GetArmTypeNameForScara(posItem.Pos.ArmParm, ref leftOrRightStr, ref j4RangeStr);
            dataRow[LeftOrRightName] = leftOrRightStr;
            dataRow[J4RangeName] = j4RangeStr;

            // Set only for the duration of the refresh and cleared after it, so a later row
            // deletion is not skipped in OnDataRowChanged.
            _isCellValueChangedByCode = true;
            RefreshDataToProgramFile();
            _isCellValueChangedByCode = false;
            // Marked modified after the push, so the "*" appears even though the row was written
            // by code.
            Modified = true;
        }

        #region 行编号

        /// <summary>
        /// 序号修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnIndexValueChanged(object sender, EventArgs e)
        {
            // Marks modified before checking the new number, so the "*" is set even when the
            // number is changed again below.
            Modified = true;
            var guid = (Guid)sender;

            PointIndexChanged(guid);
        }

        /// <summary>
        /// 点序号修改
        /// </summary>
        /// <param name="guid">修改的点</param>
        private void PointIndexChanged(Guid guid)
        {
            //查询表中所有行，查询在编辑行之外是否有相同的编号。
            var thisRow = PositionDataTable.Rows.Find(guid);
            // An unknown key does nothing.
            if (thisRow == null)
            {
            }
            else
            {
                // An emptied number cell is set to 0 before the conflict check, so 0 is then
                // checked like any typed value.
                if (thisRow[IndexName] == DBNull.Value)
                {
                    thisRow[IndexName] = 0;
                }

                //待检查点
                var oldRows = PositionDataTable.Rows.Cast<DataRow>().Where(tgtRow => !((Guid)tgtRow[KeyFieldName]).Equals(guid)).ToList();
                // With no other rows there is nothing to clash with; the method returns without
                // marking the row Modified.
                if (!oldRows.Any())
                {
                    return;
                }

                //输入的点在自身点以外，有没相同的点
                var currentIndex = Convert.ToInt32(thisRow[IndexName]);
                // A clash with another row makes the number the smallest one not used by any other
                // row; example: others {0, 1, 3} and typed 1 give 2.
                if (IsIndexExist(oldRows, currentIndex))
                {
                    //进行自动分配，找到最小的可以使用的序号
                    var i = 0;
                    // Always ends, because the other rows hold finitely many numbers.
                    while (true)
                    {
                        if (!IsIndexExist(oldRows, i))
                        {
                            break;
                        }
                        i++;
                    }

                    // The new number replaces the typed one, and a warning names it.
                    thisRow[IndexName] = i;

                    Logger.PrintWarning(DTOTools.GTR("新输入的编号与其他点位的编号冲突，已自动分配为编号{0}").Replace("{0}", i.ToString()));
                }

                // Reached with or without a clash, so an accepted number also marks the row
                // Modified.
                thisRow[RowEditStatus] = RowEditStatusEnum.Modified;
            }
        }

        private bool IsIndexExist(List<DataRow> existRows, int newIndex)
        {
            // Compares with object.Equals; the number column is typed int, so a boxed int from a
            // cell equals the int argument.
            var thisRow = existRows.Cast<DataRow>().Where(checkRow => checkRow[IndexName].Equals(newIndex));
            return thisRow.Any();
        }

        #endregion 行编号

        #region 保存

        /// <summary>
        /// Sends every row, converted in table order, to the program editor of the matching .pro
        /// document when it is open in the tabs; nothing is written to disk, and with no open
        /// document or no tab service nothing happens.
        /// </summary>
        public void RefreshDataToProgramFile()
        {
            var tab = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            if (tab == null) return;

            // The .pro name is derived from this document's .pts name, as in Save.
            var ptsDocName = View.Name;

            // Holds all rows in table order; the program document gets this full list every time,
            // not just the changed rows.
            var t = new List<M_RobPosItemV22>();
            foreach (DataRow dataRow in PositionDataTable.Rows)
            {
                try
                {
                    var posItem = DataRowToPosItem(dataRow);
                    t.Add(posItem);
                }
                catch (Exception)
                {
                }
            }

            try
            {
                // A presenter that is not an IProgramDocument, or no presenter under that name,
                // ends the call.
                if (!(tab.GetPresenterOf(ptsDocName.Replace(".pts", ".pro")) is IProgramDocument doc)) return;
                doc.RefreshRobotPosition(t);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        #endregion 保存

        #region 标签验证

        /// <summary>
        /// Passes the label to the interpreter's keyword check.
        /// </summary>
        public bool IsKeyWord(string labelName)
        {
            return RcInterpreter.IsKeyWord(labelName);
        }

        /// <summary>
        /// 标签是否已经在使用
        /// </summary>
        /// <param name="labelName"></param>
        /// <param name="varName"></param>
        /// <returns></returns>
        public bool IsExistLabel(string labelName, ref string varName)
        {
            // Blank labels never count as used; otherwise this table is searched first, then the
            // project.
            varName = "";
            if (string.IsNullOrWhiteSpace(labelName)) return false;

            // Rows whose label is not a string or is blank are skipped.
            foreach (DataRow dataRow in PositionDataTable.Rows)
            {
                if (!(dataRow[LabelName] is string valueOfLabel))
                    continue;
                if (string.IsNullOrWhiteSpace(valueOfLabel))
                    continue;

                // Exact, case-sensitive comparison; a match returns the row as a variable name,
                // for example label "PA" on point 5 gives "LP[5]".
                if (valueOfLabel == labelName)
                {
                    varName = $"LP[{(int)dataRow[IndexName]}]";
                    return true;
                }
            }

            // Without a controller, or with an empty project, only this table was searched.
            var controller = GetController();
            if (controller == null) return false;
            var project = controller.GetDefaultRcProject();
            if (project.IsProjectEmpty()) return false;

            // Project labels are checked with 3u as the second argument, and the project provides
            // the variable name.
            if (project.IsContainLabel(labelName, 3u))
            {
                varName = project.GetVarNameByLabel(labelName);
                return true;
            }

            return false;
        }

        #endregion 标签验证

        #region 保存逻辑

        /// <summary>
        /// False when there is no controller or the project is empty; otherwise the global point
        /// variables' own Modified flag.
        /// </summary>
        public bool IsGlobalPointVarsNeedSave()
        {
            var controller = GetController();
            if (controller == null) return false;

            var project = controller.GetDefaultRcProject();
            if (project.IsProjectEmpty()) return false;

            return project.GlobalPositionVars.Modified;
        }

        /// <summary>
        /// Same checks as above, for the global joint position variables.
        /// </summary>
        public bool IsGlobalJPosVarsNeedSave()
        {
            var controller = GetController();
            if (controller == null) return false;

            var project = controller.GetDefaultRcProject();
            if (project.IsProjectEmpty()) return false;

            return project.GlobalJPosVars.Modified;
        }

        #endregion 保存逻辑

        #region 上下文菜单

        /// <summary>
        /// 删除选中的点位
        /// </summary>
        private void DeleteSelectedPoints()
        {
            // Removes the selected rows from a copy of the table, swaps the copy in, rebinds the
            // view, keeps the scroll position and selects the nearest lower number still left.
            var selectedPointIds = View.GetSelectRows();
            if (selectedPointIds == null) return;

            // The top visible row is saved so the grid does not jump after rebinding.
            var oldVisualIndex = View.TopRowIndex;

            // Rows are removed from the copy, which has no RowDeleted handler, so these removals
            // do not call OnDataRowChanged.
            var dt = PositionDataTable.Copy();
            var min = -1; //删除点的最小点号
            // An empty list leaves min at -1; nothing is removed, yet the view is still rebound,
            // the rows pushed and Modified set.
            foreach (var pointId in selectedPointIds)
            {
                // An empty key stands for an invalid entry and is skipped.
                if (pointId == Guid.Empty) //无效值
                {
                    continue;
                }

                // Looked up in the copy, since Copy keeps the same keys.
                var row = dt.Rows.Find(pointId);
                var idValue = (int)row[IndexName];
                // min starts at -1, which means "not set yet".
                if (min == -1) min = idValue;
                // Tracks the smallest deleted number.
                if (idValue < min) min = idValue;

                dt.Rows.Remove(row);
            }

            // Example: numbers {0, 2, 5, 7} with 5 deleted: min 5, then 4 and 3 are missing, 2
            // exists, so 2 is selected.
            var newSelectedPointId = min; //记录删除动作后的下一个可能被选中的点位编号
            // Stops at 0 at the latest; if the deleted minimum was 0, or no lower number exists,
            // the filter below finds nothing and no row is selected.
            while (newSelectedPointId - 1 >= 0)
            {
                newSelectedPointId--;
                if (IsExsitPointId(newSelectedPointId, dt))
                {
                    break;
                }
            }

            // Deletion works on a copy and then swaps the table in and rebinds the view. The
            // RowDeleted handler moves to the new table only after the rows were removed from the
            // copy, so the explicit refresh and Modified below are required.
            PositionDataTable = dt;
            // The view must be bound to the new table before selecting, because selection uses row
            // indexes in PositionDataTable.
            View.BindData(PositionDataTable);
            // Restores the scroll position saved before deleting.
            View.TopRowIndex = oldVisualIndex;


            // DataTable.Select filter on the translated number column; it returns at most the
            // first row used below.
            var filter = $"{IndexName} = {newSelectedPointId}";
            var dataRows = PositionDataTable.Select(filter);
            if (dataRows != null && dataRows.Length >= 1)
            {
                SetSelectedDataRows(new List<DataRow> { dataRows[0] });
            }

            // Pushes the remaining rows to the program editor and marks modified, since no row
            // event reached OnDataRowChanged.
            RefreshDataToProgramFile();
            Modified = true;
        }

        /// <summary>
        /// 复制选中点
        /// </summary>
        private void CopySelectedPoints()
        {
            // Copies the selected rows to the clipboard in selection order; a null selection
            // copies nothing.
            var selectedPointIds = View.GetSelectRows();
            if (selectedPointIds == null) return;

            var posItems = new List<M_RobPosItemV22>();

            for (var i = 0; i < selectedPointIds.Count; i++)
            {
                // Empty keys and rows that cannot be converted are skipped.
                if (selectedPointIds[i] == Guid.Empty) //无效guid
                {
                    continue;
                }

                var row = PositionDataTable.Rows.Find(selectedPointIds[i]);
                var posItem = DataRowToPosItem(row);
                if (posItem == null) continue;
                posItems.Add(posItem);
            }

            // With nothing converted, ToClipboard leaves the clipboard as it was.
            ToClipboard(posItems);

            // The printed count is the number of selected keys.
            Logger.PrintMessage(DTOTools.GTR("共复制{0}条点位信息到剪切板").Replace("{0}", selectedPointIds.Count.ToString()));
        }

        /// <summary>
        /// 将点位信息存入剪切板
        /// </summary>
        /// <param name="items">点位信息</param>
        public void ToClipboard(List<M_RobPosItemV22> items)
        {
            // A null or empty list leaves the clipboard unchanged.
            if (items == null || items.Count == 0) return;
            try
            {
                // Serialized with 0 as the second argument, which FromClipboard also passes when
                // reading.
                var content = RobotPositionSerializerV22.Serialize(items, 0);
                Clipboard.SetDataObject(content);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 拷贝所有点位到剪切板
        /// </summary>
        public void CopyAllPointsToClipboard()
        {
            // Converts every row in table order; rows that fail to convert are skipped.
            var posItems = new List<M_RobPosItemV22>();

            var rows = PositionDataTable.Rows;
            foreach (DataRow row in rows)
            {
                var posItem = DataRowToPosItem(row);
                if (posItem == null) continue;
                posItems.Add(posItem);
            }
            ToClipboard(posItems);
            // Here the printed count is the number of points actually copied.
            Logger.PrintMessage(DTOTools.GTR("共复制{0}条点位信息到剪切板").Replace("{0}", posItems.Count.ToString()));
        }

        /// <summary>
        /// 从剪切板中获取点位数据
        /// </summary>
        /// <returns>点位数据列表</returns>
        public List<M_RobPosItemV22> FromClipboard()
        {
            // Returns the parsed point list, or null when reading or parsing the clipboard text
            // throws.
            List<M_RobPosItemV22> posItems = null;
            try
            {
                var content = Clipboard.GetText();
                // Deserialized with 0 and false, unlike the file reading in ParsePoint.
                posItems = RobotPositionSerializerV22.Deserialize(content, 0, false);
            }
            catch (Exception)
            {
                // Any failure is treated the same as an empty clipboard by the callers.
                return null;
            }

            return posItems;
        }

        /// <summary>
        /// 剪切板中所有点位以新增方式进行粘贴
        /// </summary>
        public void PasteNewAllPointsFromClipboard()
        {
            // Adds the clipboard points as new rows in one of three ways: no current row, a single
            // point next to the current row, or several points after the largest number.
            var clipboards = FromClipboard();
            if (clipboards == null || clipboards.Count == 0) return;

            // The view's current row key; Guid.Empty means no row is current.
            var targetRowIndex = View.CurPointGuid;

            DataTable currentTb = null;
            var dataRows = new List<DataRow>();
            dataRows.Clear();

            // Counts for the final message: failures are total minus pasted.
            var totalCopyNum = clipboards.Count; //剪切板中点的数量
            var realCopyNum = 0; //实际复制的点数量

            try
            {
                // Without a table nothing is pasted and nothing below this try is reached.
                if (PositionDataTable == null)
                {
                    return;
                }

                // Each point takes the smallest free number, counting numbers given earlier in
                // this paste; example: existing {0, 1, 3} and three points give 2, 4 and 5.
                if (targetRowIndex == Guid.Empty) //没有选中的点，则直接按照剪切板中的顺序进行点位粘贴
                {
                    currentTb = PositionDataTable.Copy();
                    var existIds = GetExsitPointIds(currentTb);

                    // Kept outside the loop, so the search goes on from the last number given.
                    var firstUsable = 0;

                    for (var i = 0; i < clipboards.Count; i++)
                    {
                        // Copy() leaves the parsed clipboard items untouched.
                        var posItem = clipboards[i].Copy();
                        while (existIds.Contains(firstUsable)) firstUsable++;

                        // Reserves the number so the next point cannot take it.
                        existIds.Add(firstUsable);
                        posItem.PointNo = firstUsable;
                        MakesurePointIdValid(posItem.PointNo);

                        // GetNewLabelName returns an empty string, so new pasted points carry no
                        // label.
                        posItem.LabelName = GetNewLabelName(posItem.LabelName);

                        // The array from PositionVarDrObjs has status Modified and a new key, and
                        // the row is appended at the end.
                        var newRow = currentTb.Rows.Add(PositionVarDrObjs(posItem));
                        dataRows.Add(newRow);

                        realCopyNum++;
                    }
                    // The edited copy replaces the table and the view is rebound to it.
                    PositionDataTable = currentTb;
                    View.BindData(PositionDataTable);
                }
                else
                {
                    //只复制一个
                    //  有选中的点，假设选中的点位编号为p
                    //  1.p+1在当前点位清单中不存在 数据清单中    目标编号 = p+1
                    //  2.p+1在当前点位清单中存在
                    //    1) 所有点位清单中的最大编号m                  目标编号 = m + 1
                    //
                    //复制多个      目标编号 = m + 1

                    //这两要求需要进行一次重复性检查

                    var row = PositionDataTable.Rows.Find(targetRowIndex);
                    // The row's position is kept so the pasted point can be inserted directly
                    // below it.
                    var rowIndex = PositionDataTable.Rows.IndexOf(row);
                    var id = (int)row[IndexName];
                    // A single point goes after the current row; several points are numbered from
                    // the largest number plus one.
                    if (clipboards.Count == 1)
                    {
                        var posItem = clipboards[0].Copy();
                        currentTb = PositionDataTable.Copy();
                        // With current number p, p + 1 is used when free and within the limit;
                        // otherwise the smallest free number. Example: current 4 with 5 taken and
                        // {0 to 5} in use gives 6.
                        if (!IsExsitPointId(id + 1))
                        {
                            // p = 9999 would give 10000, so the smallest free number is used
                            // instead.
                            posItem.PointNo = id + 1 > MaxPointNoLimit ? GetNewPointId(currentTb) : id + 1;
                        }
                        else
                            posItem.PointNo = GetNewPointId(currentTb); //找一个空闲位置

                        // Throws when no number within the limit was found, which ends the paste
                        // in the catch below.
                        MakesurePointIdValid(posItem.PointNo);

                        posItem.LabelName = GetNewLabelName(posItem.LabelName);

                        var posVarRow = PositionVarToDataRow(posItem, currentTb);
                        posVarRow[RowEditStatus] = RowEditStatusEnum.Modified;

                        // InsertAt puts the row right under the current one, instead of at the end
                        // as Rows.Add does.
                        currentTb.Rows.InsertAt(posVarRow, rowIndex + 1);
                        dataRows.Add(posVarRow);

                        PositionDataTable = currentTb;
                        View.BindData(PositionDataTable);
                        realCopyNum++;
                    }
                    else
                    {
                        // Several points ignore the current row's number and are appended.
                        currentTb = PositionDataTable.Copy();
                        // Example: largest number 12 and three points give 13, 14 and 15.
                        var maxValidId = GetMaxPointId(currentTb);
                        maxValidId++;

                        // Each step moves the number on by one, so the pasted numbers are
                        // consecutive.
                        for (var i = 0; i < clipboards.Count; i++, maxValidId++)
                        {
                            var posItem = clipboards[i].Copy();
                            posItem.PointNo = maxValidId;
                            MakesurePointIdValid(posItem.PointNo);

                            posItem.LabelName = GetNewLabelName(posItem.LabelName);

                            var posVarRow = currentTb.Rows.Add(PositionVarDrObjs(posItem));
                            dataRows.Add(posVarRow);
                            realCopyNum++;
                        }
                        PositionDataTable = currentTb;
                        View.BindData(PositionDataTable);
                    }
                }
            }
            catch (Exception ex)
            {
                // On an error the copy with the rows added so far becomes the table; without a
                // copy the old table is just rebound.
                if (currentTb != null)
                    PositionDataTable = currentTb;
                View.BindData(PositionDataTable);
                Logger.PrintError(ex.Message);
            }

            // When nothing was pasted, the current row is selected again.
            if (dataRows.Count == 0 && targetRowIndex != Guid.Empty && PositionDataTable != null)
                dataRows.Add(PositionDataTable.Rows.Find(targetRowIndex));
            // Selection runs after PositionDataTable was replaced, so the row indexes refer to the
            // bound table.
            SetSelectedDataRows(dataRows);

            Modified = true;
            RefreshDataToProgramFile();

            // Failures are reported as a warning, a full success as a plain message.
            var hint = DTOTools.GTR("点位粘贴新增完成，成功{0}个，失败{1}个").Replace("{0}", $"{realCopyNum}").Replace("{1}", $"{totalCopyNum - realCopyNum}");
            if (totalCopyNum - realCopyNum > 0) Logger.PrintWarning(hint);
            else Logger.PrintMessage(hint);
        }

        /// <summary>
        /// Throws when a number is above the limit; the paste methods catch this and keep the
        /// points added before it.
        /// </summary>
        private void MakesurePointIdValid(int id)
        {
            if (id > MaxPointNoLimit) throw new Exception(DTOTools.GTR("点位增加过程中生成点位ID异常，最大点位ID限制为{0}").Replace("{0}", MaxPointNoLimit.ToString()));
        }

        /// <summary>
        /// 剪切板中的所有点位全部覆盖到目标点
        /// </summary>
        public void PasteOverWriteAllPointsFromClipboard()
        {
            // Writes clipboard points over the rows with the same numbers and appends points whose
            // numbers are not present, after the user confirms; fewer than two points on the
            // clipboard does nothing.
            var clipboards = FromClipboard();
            if (clipboards == null || clipboards.Count < 2) return;

            // Collects distinct numbers within 0 to 9999 only for the confirmation text; example:
            // {3, 5, 5, 12000} gives two points, smallest 3, largest 5.
            var pointIds = new List<int>();
            foreach (var posItem in clipboards)
            {
                var pointId = posItem.PointNo;
                if (pointIds.Contains(pointId))
                {
                    //剪切板中不能有重复的点位编号
                    continue;
                }

                // Out-of-range numbers are left out of the message and are skipped again in the
                // loop below.
                if (pointId > MaxPointNoLimit || pointId < 0) continue;

                pointIds.Add(pointId);
            }
            // pointIds is empty only when every number is out of range, and then nothing is
            // pasted.
            if (pointIds.Count == 0) return;
            // After sorting, the first and last entries are the smallest and largest numbers.
            pointIds.Sort();
            var minPointId = pointIds[0];
            var maxPointId = pointIds[pointIds.Count - 1];
            //如果剪切板中的点位编号最小为n,最大为m
            //如果覆盖点为目标点之后有n个点，如果存在则更新，如果不存在则直接新增
            if (!Logger.ShowYesNoModal(DTOTools.GTR("剪切板中共{0}个点，最小点编号{1}，最大点编号{2}").Replace("{0}", $"{pointIds.Count}").Replace("{1}", $"{minPointId}").Replace("{2}", $"{maxPointId}") +
                        DTOTools.GTR("，\n是否覆盖相同编号的点？"), DTOTools.GTR("粘贴覆盖"))) return;

            DataTable dataTable = null;
            var rows = new List<DataRow>();

            try
            {
                // Works on a copy, as the other paste and delete paths do; the copy is assigned
                // even on an error.
                dataTable = PositionDataTable.Copy();
                // The number-to-row map is built once, before any point is added.
                var currentNos = GetPointsInfoDict(dataTable);

                for (var i = 0; i < clipboards.Count; i++)
                {
                    var posItem = clipboards[i].Copy();
                    var pointId = posItem.PointNo;
                    if (pointId < 0 || pointId > MaxPointNoLimit)
                        continue;
                    // A point whose number is already present overwrites that row in place.
                    if (currentNos.ContainsKey(pointId)) //点位覆盖
                    {
                        var pointRow = currentNos[pointId];
                        if (pointRow != null)
                        {
                            // The target row keeps its own label; the pasted label is not used.
                            posItem.LabelName = pointRow[LabelName] as string;
                            // Replacing ItemArray sets every column, including a new key and
                            // status Modified.
                            pointRow.ItemArray = PositionVarDrObjs(posItem);
                            rows.Add(pointRow);
                            continue;
                        }
                    }

                    // Appended points get an empty label from GetNewLabelName.
                    posItem.LabelName = GetNewLabelName(posItem.LabelName);
                    var newRow = dataTable.Rows.Add(PositionVarDrObjs(posItem)); //点位新增
                    rows.Add(newRow);
                }

                PositionDataTable = dataTable;
                View.BindData(PositionDataTable);
                SetSelectedDataRows(rows);
            }
            catch (Exception ex)
            {
                // On an error the rows changed or added so far are kept and selected.
                PositionDataTable = dataTable;
                View.BindData(PositionDataTable);
                SetSelectedDataRows(rows);
                Logger.PrintError(ex.Message);
            }
            // Marks modified and pushes to the program editor in every case that got past the
            // confirmation.
            Modified = true;
            RefreshDataToProgramFile();
        }

        public void OnPasteOne(object sender, EventArgs e)
        {
            // The sender is the target row's key; only the first clipboard point is used.
            var objRow = (Guid)sender;
            var curRow = PositionDataTable.Rows.Find(objRow);
            var posItems = FromClipboard();
            // Ends when the clipboard holds no points or the row is not found.
            if (!(posItems != null && posItems.Count != 0) || curRow == null) return;

            // false keeps the row's number; the label is also kept, since OverWriteDataRow does
            // not write it.
            OverWriteDataRow(curRow, posItems[0], false);

            SetSelectedDataRows(new List<DataRow> { curRow });

            Modified = true;
            RefreshDataToProgramFile();
        }

        /// <summary>
        /// 获取当前点位清单中的相关信息
        /// </summary>
        /// <param name="dt">点位清单</param>
        /// <returns>(点位编号，所在行)键值对的字典</returns>
        private IDictionary<int, DataRow> GetPointsInfoDict(DataTable dt = null)
        {
            // Maps each number to its row; if two rows share a number, the later row in the table
            // wins.
            if (dt == null) dt = PositionDataTable;
            var result = new Dictionary<int, DataRow>();
            foreach (DataRow dataRow in dt.Rows)
            {
                var pointId = (int)dataRow[IndexName];
                result[pointId] = dataRow;
            }
            return result;
        }

        /// <summary>
        /// Copies a point's values into an existing row with a new key and status Modified; the
        /// label is never written, and the number only when isOverWritePointNum is true.
        /// </summary>
        private void OverWriteDataRow(DataRow dr, M_RobPosItemV22 posItem, bool isOverWritePointNum = false)
        {
            var leftOrRightStr = "";
            var j4RangeStr = "";

            GetArmTypeNameForScara(posItem.Pos.ArmParm, ref leftOrRightStr, ref j4RangeStr);

            // The row gets a new primary key, so earlier keys held for it no longer find it.
            dr[KeyFieldName] = Guid.NewGuid();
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
        /// Returns the first row with this number in dt or PositionDataTable, or null when the
        /// number is outside 0 to 9999 or no row has it.
        /// </summary>
        private DataRow GetDataRowByPointId(int id, DataTable dt = null)
        {
            // Uses the same filter form as DeleteSelectedPoints.
            if (dt == null) dt = PositionDataTable;
            if (id < 0 || id > MaxPointNoLimit) return null;
            var filterRowStr = $"{IndexName} = {id}";
            var dataRowCollection = dt.Select(filterRowStr);
            if (dataRowCollection == null || dataRowCollection.Length < 1) return null;
            return dataRowCollection[0];
        }

        /// <summary>
        /// 当前点指定左右手姿态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnLeftOrRightArmChanged(object sender, EventArgs e)
        {
            // Applies a hand choice to the current row by reverse lookup of the display text in
            // DictArmParaToLrName.
            var curRow = PositionDataTable.Rows.Find(View.CurPointGuid);
            if (curRow == null) return;

            // The sender is the chosen display text; a value that is not a string becomes null and
            // matches no entry.
            var armTypeStr = sender as string;
            if (DictArmParaToLrName.ContainsValue(armTypeStr))
            {
                // Example: the text for key 1 writes 1 into arm parameter [1].
                var item = DictArmParaToLrName.First(t => t.Value == armTypeStr);
                curRow[ArmPara1Name] = item.Key;
                Modified = true;
            }

            // The row is marked Modified even when the text matched nothing, but the document's
            // "*" is set only on a match.
            curRow[RowEditStatus] = RowEditStatusEnum.Modified;
        }

        /// <summary>
        /// 当前点指定J4范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnJ4RangeChanged(object sender, EventArgs e)
        {
            // Same as the hand handler, but writes the J4 key into arm parameter [4]; only keys -8
            // to 7 can be chosen this way.
            var curRow = PositionDataTable.Rows.Find(View.CurPointGuid);
            if (curRow == null) return;

            var armTypeStr = sender as string;
            if (DictJ4RArmParaToRange.ContainsValue(armTypeStr))
            {
                // Example: "180°~270°" writes 2.
                var item = DictJ4RArmParaToRange.First(t => t.Value == armTypeStr);
                curRow[ArmPara4Name] = item.Key;
                Modified = true;
            }

            curRow[RowEditStatus] = RowEditStatusEnum.Modified;
        }

        /// <summary>
        /// Asks the default project of the resolved controller whether it contains this file name.
        /// </summary>
        public bool IsProgramFileName(string value)
        {
            return GetController().GetDefaultRcProject().IsContainFileName(value);
        }

        #endregion 上下文菜单

        #endregion

        #region 当前机器人位置查询

        /// <summary>
        /// Reads the robot's current pose in the frame of the current tool and work object into
        /// pos; the boolean result is the caller's success check.
        /// </summary>
        private bool GetCurPos(ref M_RobPos pos)
        {
            var curToolId = _controllerModule.GetTool().GetCurrentId();
            var curWorkObjId = _controllerModule.GetWobj().GetCurrentId();
            // Starts at the error state and is passed by ref; its value after the call is not used
            // here.
            var readState = M_ReadCurPosState.READ_POS_ERR;
            return _pointOp.GetCurPos(curToolId, (M_ReferObj)curWorkObjId, ref readState, ref pos, false);
        }

        #endregion 当前机器人位置查询

        /// <summary>
        /// Removes the refresh registration added in OnViewLoad.
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }

        /// <summary>
        /// The search runs in the view, which holds the grid text.
        /// </summary>
        public SearchResultFile ProgramPointsSearch(string searchKey, bool isCaseSensitive, bool isMatchWhole)
        {
            return View.ProgramPointsSearch(searchKey, isCaseSensitive, isMatchWhole);
        }

        public void SelectRow(int indexValue)
        {
            View.SelectRow(indexValue);
        }

        #region 私有变量

        /// <summary>
        /// The translated column captions are computed once when the type is first used, and the
        /// number caption also names the column in the Select filters.
        /// </summary>
        public static string IndexName = DTOTools.GTR("编号");

        public static string LabelName = DTOTools.GTR("标签");

        public static string J4RangeName = DTOTools.GTR("J4范围");

        public static string DescriptionName = DTOTools.GTR("描述");

        /// <summary>
        /// Program text that follows the point block in the .pro file, set by
        /// ReadPositionVarFromFile and appended after the points in Save.
        /// </summary>
        private string _code;

        /// <summary>
        /// Cached in the constructor; used by GetCurPos to read the current pose.
        /// </summary>
        private readonly MPosition _pointOp;

        private readonly MMotion _motion;
        private readonly MController _controllerModule;

        private MoveType MoveType { get; set; }

        private int DestinationPoint => View.DestPointNo;

        public bool IsInitialized { get; private set; }

        private DataTable _positionDataTable;

        /// <summary>
        /// Everything reads rows through this property, so the table assigned here is the one the
        /// handlers and the view use.
        /// </summary>
        public DataTable PositionDataTable
        {
            get => _positionDataTable;
            set
            {
                // A table swapped in for one already in use takes over its RowDeleted handler.
                if (_positionDataTable != null && value != null && value != _positionDataTable)
                {
                    _positionDataTable.RowDeleted -= OnDataRowChanged;
                    value.RowDeleted += OnDataRowChanged;
                }
                // The first assignment (from InitPostionDataTable) moves no handler, and
                // OnViewLoad subscribes directly afterwards.
                _positionDataTable = value;
            }
        }

        /// <summary>
        /// Holds the points parsed from the .pro file; it must be set before any file is read, or
        /// ParsePoint skips the parse.
        /// </summary>
        private ProgramFile ProgramFile { get; set; }

        private double HeightValue { get; set; }

        /// <summary>
        /// Set by OnRecord and OnTakeCurArmParamEvent while they write rows, so OnDataRowChanged
        /// ignores those row events.
        /// </summary>
        private bool _isRecordingPoint = false;
        /// <summary>
        /// Set by ArmDataMatchWithJoint during its refresh; OnDataRowChanged uses up the flag for
        /// one event instead of marking modified.
        /// </summary>
        private bool _isCellValueChangedByCode = false;
        /// <summary>
        /// Arm parameter 0 values with a display text: only -1 and 1; GetArmTypeNameForScara shows
        /// any other value with the text for -1.
        /// </summary>
        public readonly static Dictionary<int, string> DictArmParaToLrName = new Dictionary<int, string>
        {
            { -1, DTOTools.GTR("左手") },
            { 1, DTOTools.GTR("右手") }
        };

        public static readonly Dictionary<int, string> DictJ4ArmParaToRange = new Dictionary<int, string>
        {
            {-8,"-720°~-630°"},
            {-7,"-630°~-540°"},
            {-6,"-540°~-450°"},
            {-5,"-450°~-360°"},
            {-4,"-360°~-270°"},
            {-3,"-270°~-180°"},
            {-2,"-180°~-90°"},
            {-1,"-90°~0°"},
            {0,"0°~90°"},
            {1,"90°~180°"},
            {2,"180°~270°"},
            {3,"270°~360°"},
            {4,"360°~450°"},
            {5,"450°~540°"},
            {6,"540°~630°"},
            {7,"630°~720°"},
        };
        /// <summary>
        /// Keys -8 to 7, each a 90° band: key k stands for k*90° to (k+1)*90°, for example 2 gives
        /// "180°~270°"; values outside this range are worked out in GetArmTypeNameForScara.
        /// </summary>
        public static readonly Dictionary<int, string> DictJ4RArmParaToRange = new Dictionary<int, string>
        {
            {-8,"-720°~-630°"},
            {-7,"-630°~-540°"},
            {-6,"-540°~-450°"},
            {-5,"-450°~-360°"},
            {-4,"-360°~-270°"},
            {-3,"-270°~-180°"},
            {-2,"-180°~-90°"},
            {-1,"-90°~0°"},
            {0,"0°~90°"},
            {1,"90°~180°"},
            {2,"180°~270°"},
            {3,"270°~360°"},
            {4,"360°~450°"},
            {5,"450°~540°"},
            {6,"540°~630°"},
            {7,"630°~720°"},
        };
        #endregion 私有变量
    }
}
