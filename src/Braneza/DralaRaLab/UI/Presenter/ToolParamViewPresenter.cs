/*
 * Shows the controller's tool parameter sets as a read-only grid document. On view load the tool
 * data is read into RcProject.ToolParam, a string-typed DataTable is created and bound once, and
 * each tool entry becomes one row. Each row holds the entry's hold flag, its tool frame and its
 * attached load. The presenter stays registered for show-refresh notifications from load until the
 * view is destroyed. As an IDocument, its name, text and read-only state live on the view, and
 * closing goes through DocumentManager by the view's name.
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
	public class ToolParamViewPresenter : Presenter<IToolParamView>, IDocument, IViewShowRefresh
	{
		/// <summary>
		/// GTR headers are read once, when the class is first used. Columns and cell writes both
		/// use these fields, so they always agree.
		/// </summary>
		public static string IndexName = DTOTools.GTR("工具号");
		public static string IsRobHoldName = DTOTools.GTR("是否夹持");

		public static string MassName = DTOTools.GTR("质量(kg)");

		/// <summary>
		/// The six tool frame headers map to TFrame.Data positions 0 through 5 in RefreshData.
		/// </summary>
		public const string ToolCoordXName = "X(mm)";
		public const string ToolCoordYName = "Y(mm)";
		public const string ToolCoordZName = "Z(mm)";
		public const string ToolCoordAName = "A(°)";
		public const string ToolCoordBName = "B(°)";
		public const string ToolCoordCName = "C(°)";

		/// <summary>
		/// These load headers are filled from each tool's TLoad, not from a separate load table.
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
		public DataTable ToolDataTable
		{
			get;
			set;
		}

		#region IDocument 接口

		/// <summary>
		/// These properties have no own storage; they read and write the view, and Close relies on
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

		public ToolParamViewPresenter(IToolParamView view) : base(view)
		{
		}

		/// <summary>
		/// ReadData must fill ToolParam before RefreshData copies it, and InitToolDataTable must
		/// create ToolDataTable before RefreshData clears it. The AddShowRefresh registration here
		/// is paired with RemoveShowRefresh in OnViewDestroyed.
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
			// Only the first call builds and binds the table, so the grid is set up once. A table
			// assigned from outside beforehand is neither given columns nor bound here.
			if (ToolDataTable == null)
			{
				ToolDataTable = new DataTable();
				// Columns are added in display order: index, hold flag, the six frame values, then
				// mass, centre of gravity, orientation and inertia. All are strings, so cells show
				// the ToString text.
				ToolDataTable.Columns.Add(IndexName, typeof(string));
				ToolDataTable.Columns.Add(IsRobHoldName, typeof(string));
				ToolDataTable.Columns.Add(ToolCoordXName, typeof(string));
				ToolDataTable.Columns.Add(ToolCoordYName, typeof(string));
				ToolDataTable.Columns.Add(ToolCoordZName, typeof(string));
				ToolDataTable.Columns.Add(ToolCoordAName, typeof(string));
				ToolDataTable.Columns.Add(ToolCoordBName, typeof(string));
				ToolDataTable.Columns.Add(ToolCoordCName, typeof(string));
				ToolDataTable.Columns.Add(MassName, typeof(string));
				ToolDataTable.Columns.Add(CogXName, typeof(string));
				ToolDataTable.Columns.Add(CogYName, typeof(string));
				ToolDataTable.Columns.Add(CogZName, typeof(string));
				ToolDataTable.Columns.Add(OrientAName, typeof(string));
				ToolDataTable.Columns.Add(OrientBName, typeof(string));
				ToolDataTable.Columns.Add(OrientCName, typeof(string));

				ToolDataTable.Columns.Add(InertiaIXName, typeof(string));
				ToolDataTable.Columns.Add(InertiaIYName, typeof(string));
				ToolDataTable.Columns.Add(InertiaIZName, typeof(string));

				View.BindData(ToolDataTable);
				View.InitGridControl();
			}
		}

        private void RefreshData()
        {
            try
            {
                // Without a project or a tool parameter set, the table and view are left
                // untouched.
                if (RcProject == null || RcProject.ToolParam == null)
                {
                    return;
                }

                // Clearing first keeps repeated refreshes from adding the same tools twice.
                ToolDataTable.Rows.Clear();

                // One row is built for each DataDat position from 0 to GetMaxCount()-1; with a
                // count of 2, rows "0" and "1" are added. The index text is the position, not a
                // field of the entry.
                var maxCount = RcProject.ToolParam.GetMaxCount();
                for (int i = 0; i < maxCount; i++)
                {
                    M_ToolData ToolData = RcProject.ToolParam.DataDat[i];
                    DataRow dataRow = ToolDataTable.NewRow();
                    dataRow[IndexName] = i.ToString();
                    dataRow[IsRobHoldName] = ToolData.RobHold.ToString();
                    // TFrame.Data is read at indexes 0 to 5, X/Y/Z first and then A/B/C. If an
                    // entry holds fewer values, the read throws and ends in the catch block.
                    dataRow[ToolCoordXName] = ToolData.TFrame.Data[0].ToString();
                    dataRow[ToolCoordYName] = ToolData.TFrame.Data[1].ToString();
                    dataRow[ToolCoordZName] = ToolData.TFrame.Data[2].ToString();
                    dataRow[ToolCoordAName] = ToolData.TFrame.Data[3].ToString();
                    dataRow[ToolCoordBName] = ToolData.TFrame.Data[4].ToString();
                    dataRow[ToolCoordCName] = ToolData.TFrame.Data[5].ToString();
                    // Load values come from the tool's own TLoad, read at positions 0 to 2 for
                    // cog, orient and inertia.
                    dataRow[MassName] = ToolData.TLoad.mass.ToString();
                    dataRow[CogXName] = ToolData.TLoad.cog[0].ToString();
                    dataRow[CogYName] = ToolData.TLoad.cog[1].ToString();
                    dataRow[CogZName] = ToolData.TLoad.cog[2].ToString();
                    dataRow[OrientAName] = ToolData.TLoad.orient[0].ToString();
                    dataRow[OrientBName] = ToolData.TLoad.orient[1].ToString();
                    dataRow[OrientCName] = ToolData.TLoad.orient[2].ToString();
                    dataRow[InertiaIXName] = ToolData.TLoad.inertia[0].ToString();
                    dataRow[InertiaIYName] = ToolData.TLoad.inertia[1].ToString();
                    dataRow[InertiaIZName] = ToolData.TLoad.inertia[2].ToString();
                    ToolDataTable.Rows.Add(dataRow);
                }

                // The view redraws once, after every row is in.
                View.ViewShowRefresh(null, 0);
            }
            catch (Exception ex)
            {
                // Any exception while filling is logged, and the view's ClearData is called in
                // place of the redraw.
                Logger.LogException(ex);
                View.ClearData();
            }
        }

        private void ReadData()
		{
			RcProject.ToolParam.ReadToolData();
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
                Logger.PrintTranslatedError("工程-工具参数页面关闭出错");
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
