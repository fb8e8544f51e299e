/*
 * Shows the controller's workpiece parameter sets as a read-only grid document. On view load the
 * workpiece data is read into RcProject.WobjParam, a string-typed DataTable is built and bound
 * once, and each entry becomes one row. Each row holds the entry's hold and fixed-frame flags, the
 * name of its linked mechanical unit, and its user frame and object frame. The presenter is
 * registered for show-refresh notifications from load until the view is destroyed. As an
 * IDocument, its name, text and read-only state live on the view, and closing goes through
 * DocumentManager by the view's name.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Data;
using System.Text;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class WobjParamViewPresenter : Presenter<IWobjParamView>, IDocument, IViewShowRefresh
    {
        /// <summary>
        /// GTR headers are read once, when the class is first used. Column creation and cell writes
        /// share these fields, so names always match.
        /// </summary>
        public static string IndexName = DTOTools.GTR("工件号");
        public static string IsRobHoldName = DTOTools.GTR("是否夹持");
        public static string IsUFFixName = DTOTools.GTR("是否固定用户坐标系");
        /// <summary>
        /// This column holds text decoded from the UFMec bytes in RefreshData.
        /// </summary>
        public static string UFMecName = DTOTools.GTR("关联机械单元名称");

        /// <summary>
        /// The UFrame headers map to UFrame.Data positions 0 to 5 (X, Y, Z, A, B, C).
        /// </summary>
        public const string UserCoordXName = "UFrameX(mm)";
        public const string UserCoordYName = "UFrameY(mm)";
        public const string UserCoordZName = "UFrameZ(mm)";
        public const string UserCoordAName = "UFrameA(°)";
        public const string UserCoordBName = "UFrameB(°)";
        public const string UserCoordCName = "UFrameC(°)";

        /// <summary>
        /// The OFrame headers map the same way to OFrame.Data positions 0 to 5.
        /// </summary>
        public const string WobjCoordXName = "OFrameX(mm)";
        public const string WobjCoordYName = "OFrameY(mm)";
        public const string WobjCoordZName = "OFrameZ(mm)";
        public const string WobjCoordAName = "OFrameA(°)";
        public const string WobjCoordBName = "OFrameB(°)";
        public const string WobjCoordCName = "OFrameC(°)";

        public RcProject RcProject
        {
            get;
            set;
        }
        public DataTable WobjDataTable
        {
            get;
            set;
        }

        #region IDocument 接口

        /// <summary>
        /// These properties have no backing field of their own; Close finds the document through
        /// View.Name.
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

        public bool ReadOnly
        {
            get => View.ReadOnly;
            set => View.ReadOnly = value;
        }

        public bool Modified
        {
            get;
            private set;
        }

        #endregion

        public WobjParamViewPresenter(IWobjParamView view) : base(view)
        {
        }

        /// <summary>
        /// ReadData must load WobjParam before RefreshData copies it, and InitToolDataTable must
        /// create WobjDataTable before RefreshData uses it. OnViewDestroyed removes the
        /// AddShowRefresh registration made here.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            ReadData();

            InitToolDataTable();
            RefreshData();
            AddShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }

        private void OnViewShowRefresh(object controller, uint refreshType)
        {
        }
        private void InitToolDataTable()
        {
            // The table is created, given columns and bound to the view only on the first call. A
            // table set from outside beforehand is used as it is, without columns being added.
            if (WobjDataTable == null)
            {
                WobjDataTable = new DataTable();
                // Columns are added in display order: index, two flags, the mechanical unit name,
                // the user frame, then the object frame. All are strings.
                WobjDataTable.Columns.Add(IndexName, typeof(string));
                WobjDataTable.Columns.Add(IsRobHoldName, typeof(string));
                WobjDataTable.Columns.Add(IsUFFixName, typeof(string));
                WobjDataTable.Columns.Add(UFMecName, typeof(string));
                WobjDataTable.Columns.Add(UserCoordXName, typeof(string));
                WobjDataTable.Columns.Add(UserCoordYName, typeof(string));
                WobjDataTable.Columns.Add(UserCoordZName, typeof(string));
                WobjDataTable.Columns.Add(UserCoordAName, typeof(string));
                WobjDataTable.Columns.Add(UserCoordBName, typeof(string));
                WobjDataTable.Columns.Add(UserCoordCName, typeof(string));
                WobjDataTable.Columns.Add(WobjCoordXName, typeof(string));
                WobjDataTable.Columns.Add(WobjCoordYName, typeof(string));
                WobjDataTable.Columns.Add(WobjCoordZName, typeof(string));
                WobjDataTable.Columns.Add(WobjCoordAName, typeof(string));
                WobjDataTable.Columns.Add(WobjCoordBName, typeof(string));
                WobjDataTable.Columns.Add(WobjCoordCName, typeof(string));

                View.BindData(WobjDataTable);
                View.InitGridControl();
            }
        }

        private void RefreshData()
        {
            try
            {
                // With no project or no workpiece set, nothing is cleared or redrawn.
                if (RcProject == null || RcProject.WobjParam == null)
                {
                    return;
                }

                // Clearing first keeps repeated refreshes from duplicating rows.
                WobjDataTable.Rows.Clear();

                // One row is added for each DataDat position from 0 to GetMaxCount()-1; a count of
                // 4 gives index texts "0" to "3". The index is the position, not a stored number.
                var maxCount = RcProject.WobjParam.GetMaxCount();
                for (int i = 0; i < maxCount; i++)
                {
                    M_WobjData WobjData = RcProject.WobjParam.DataDat[i];
                    DataRow dataRow = WobjDataTable.NewRow();
                    dataRow[IndexName] = i.ToString();
                    // Both flags are written as their ToString text.
                    dataRow[IsRobHoldName] = WobjData.RobHold.ToString();
                    dataRow[IsUFFixName] = WobjData.UFFix.ToString();
                    // UFMec is cast through Array to byte[], decoded as UTF-8, and every NUL
                    // character is removed so the padding of a fixed-width name does not show. For
                    // example, the bytes of "ROB1" followed by two zero bytes become "ROB1". If
                    // the cast fails, the catch block handles it.
                    string s = Encoding.UTF8.GetString((byte[])(Array)WobjData.UFMec).Replace("\0","");
                    dataRow[UFMecName] = Convert.ToString(s);
                    // UFrame.Data is read at indexes 0 to 5; an entry with fewer values throws and
                    // ends in the catch block.
                    dataRow[UserCoordXName] = WobjData.UFrame.Data[0].ToString();
                    dataRow[UserCoordYName] = WobjData.UFrame.Data[1].ToString();
                    dataRow[UserCoordZName] = WobjData.UFrame.Data[2].ToString();
                    dataRow[UserCoordAName] = WobjData.UFrame.Data[3].ToString();
                    dataRow[UserCoordBName] = WobjData.UFrame.Data[4].ToString();
                    dataRow[UserCoordCName] = WobjData.UFrame.Data[5].ToString();
                    // OFrame.Data fills the object frame columns from the same six positions.
                    dataRow[WobjCoordXName] = WobjData.OFrame.Data[0].ToString();
                    dataRow[WobjCoordYName] = WobjData.OFrame.Data[1].ToString();
                    dataRow[WobjCoordZName] = WobjData.OFrame.Data[2].ToString();
                    dataRow[WobjCoordAName] = WobjData.OFrame.Data[3].ToString();
                    dataRow[WobjCoordBName] = WobjData.OFrame.Data[4].ToString();
                    dataRow[WobjCoordCName] = WobjData.OFrame.Data[5].ToString();
                    WobjDataTable.Rows.Add(dataRow);
                }

                // The view redraws once, after all rows have been added.
                View.ViewShowRefresh(null, 0);
            }
            catch (Exception ex)
            {
                // Any failure while filling is logged, and the view's ClearData is called instead
                // of the redraw.
                Logger.LogException(ex);
                View.ClearData();
            }
        }

        private void ReadData()
        {
            RcProject.WobjParam.ReadWobjData();
        }

        #region IDocument method

        public bool Close()
        {
            try
            {
                // Returns false only when DocumentManager throws; the translated error and the
                // exception are logged first.
                DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("工程-工件参数页面关闭出错");
                Logger.LogException(ex);
                return false;
            }

            return true;
        }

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

        public bool Save()
        {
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

        public bool AboutToClose()
        {
            // DocumentOperator decides whether this page may close.
            return DocumentOperator.DocumentAboutToClose(this);
        }

        public void SetValue(object objHeader, object objContent)
        {
        }

        public void CloseEditors()
        {
        }
        #endregion
    }
}
