/*
 * Shows the controller's load parameter sets as a read-only grid document. When the view loads,
 * the presenter reads the load data into RcProject.LoadParam, builds a string-typed DataTable once
 * and binds it to the view, then fills one row per load entry. It stays registered for
 * show-refresh notifications from load until the view is destroyed. Through IDocument a document
 * manager can handle the page like any other open document: Name, Text and ReadOnly pass straight
 * through to the view, and closing goes through DocumentManager by the view's name.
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

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class LoadParamViewPresenter : Presenter<ILoadParamView>, IDocument, IViewShowRefresh
    {
        /// <summary>
        /// Header texts come from DTOTools.GTR and are read once, when the class is first used.
        /// Columns are created and cells are written through these same fields, so a header and its
        /// cells always use the same name.
        /// </summary>
        public static string IndexName = DTOTools.GTR("负载号");
        public static string MassName = DTOTools.GTR("质量(kg)");

        /// <summary>
        /// The headers for centre of gravity, orientation and inertia are fixed text with units and
        /// are not passed through GTR.
        /// </summary>
        public const string CogXName = "CogX(mm)";
        public const string CogYName = "CogY(mm)";
        public const string CogZName = "CogZ(mm)";
        public const string OrientAName = "OrientA(°)";
        public const string OrientBName = "OrientB(°)";
        public const string OrientCName = "OrientC(°)";

        public const string InertiaIXName = "IX(kg·m²)";
        public const string InertiaIYName = "IY(kg·m²)";
        public const string InertiaIZName = "IZ(kg·m²)";

        public RcProject RcProject
        {
            get;
            set;
        }
        public DataTable LoadDataTable
        {
            get;
            set;
        }

        #region IDocument 接口

        public string Name
        {
            // There is no backing field: the name lives on the view, and Close uses View.Name to
            // find the document to close.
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

        public LoadParamViewPresenter(ILoadParamView view) : base(view)
        {
        }

        /// <summary>
        /// Order matters here. ReadData must fill LoadParam before RefreshData copies it, and
        /// InitToolDataTable must create LoadDataTable before RefreshData clears it and adds rows.
        /// The AddShowRefresh registration comes last and is undone in OnViewDestroyed.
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
            // Only the first call creates and binds the table, so columns are added and the grid
            // is set up once. If LoadDataTable was assigned from outside beforehand, this whole
            // block is skipped and the view is not bound here.
            if (LoadDataTable == null)
            {
                LoadDataTable = new DataTable();
                // Every column is typed string, so the grid shows values exactly as ToString
                // formatted them.
                LoadDataTable.Columns.Add(IndexName, typeof(string));
                LoadDataTable.Columns.Add(MassName, typeof(string));
                LoadDataTable.Columns.Add(CogXName, typeof(string));
                LoadDataTable.Columns.Add(CogYName, typeof(string));
                LoadDataTable.Columns.Add(CogZName, typeof(string));
                LoadDataTable.Columns.Add(OrientAName, typeof(string));
                LoadDataTable.Columns.Add(OrientBName, typeof(string));
                LoadDataTable.Columns.Add(OrientCName, typeof(string));

                LoadDataTable.Columns.Add(InertiaIXName, typeof(string));
                LoadDataTable.Columns.Add(InertiaIYName, typeof(string));
                LoadDataTable.Columns.Add(InertiaIZName, typeof(string));

                View.BindData(LoadDataTable);
                View.InitGridControl();
            }
        }

        private void RefreshData()
        {
            try
            {
                // A missing project or missing load parameter set leaves the table as it was and
                // skips the view refresh.
                if (RcProject == null || RcProject.LoadParam == null)
                {
                    return;
                }

                // Clearing first keeps repeated refreshes from stacking duplicate rows.
                LoadDataTable.Rows.Clear();

                // Rows are built for DataDat positions 0 to GetMaxCount()-1. For example, a count
                // of 3 gives rows with index text "0", "1" and "2". The index column holds this
                // position, not a value read from the entry.
                var maxCount = RcProject.LoadParam.GetMaxCount();
                for (int i = 0; i < maxCount; i++)
                {
                    M_LoadData loadData = RcProject.LoadParam.DataDat[i];
                    DataRow dataRow = LoadDataTable.NewRow();
                    dataRow[IndexName] = i.ToString();
                    dataRow[MassName] = loadData.mass.ToString();
                    // cog, orient and inertia are each read at positions 0, 1 and 2, filling the
                    // X/Y/Z and A/B/C columns in that order.
                    dataRow[CogXName] = loadData.cog[0].ToString();
                    dataRow[CogYName] = loadData.cog[1].ToString();
                    dataRow[CogZName] = loadData.cog[2].ToString();
                    dataRow[OrientAName] = loadData.orient[0].ToString();
                    dataRow[OrientBName] = loadData.orient[1].ToString();
                    dataRow[OrientCName] = loadData.orient[2].ToString();
                    dataRow[InertiaIXName] = loadData.inertia[0].ToString();
                    dataRow[InertiaIYName] = loadData.inertia[1].ToString();
                    dataRow[InertiaIZName] = loadData.inertia[2].ToString();
                    LoadDataTable.Rows.Add(dataRow);
                }

                // The view is told to redraw only after all rows have been added.
                View.ViewShowRefresh(null, 0);
            }
            catch (Exception ex)
            {
                // A failure anywhere while filling is logged, and the view's ClearData is called
                // instead of the redraw.
                Logger.LogException(ex);
                View.ClearData();
            }
        }

        private void ReadData()
        {
            RcProject.LoadParam.ReadLoadData();
        }

        #region IDocument method

        public bool Close()
        {
            try
            {
                // Returns false only when DocumentManager throws while closing; a translated error
                // and the exception are logged first.
                DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("工程-负载参数页面关闭出错");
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
            // DocumentOperator decides whether this document may close.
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
