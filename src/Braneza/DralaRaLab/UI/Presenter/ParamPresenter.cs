/*
 * Presenter bases that keep editable parameters in a DataTable for a grid. ParamPresenter fixes
 * the contract: subclasses clear, save and refresh, with save and refresh shaped as event
 * handlers. SimpleParamPresenter builds a six-column table in its constructor and keeps a list of
 * ParameterCollection sources. RefreshGrid empties the rows and refills them by walking that list.
 * The same layout and loading rules can be applied to a caller's own table through the public
 * LoadParamToDataTable overload.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
	public abstract class ParamPresenter<T> : Presenter<T> where T : IView
	{
		public virtual object Parameters { get; set; }

		protected ParamPresenter(T view) : base(view) { }

		/// <summary>
		/// 清除数据
		/// </summary>
		protected abstract void ClearParameters();

		public abstract void SaveData(object sender, EventArgs e);

		public abstract void RefreshData(object sender, EventArgs e);

	}

	public abstract class SimpleParamPresenter<T> : ParamPresenter<T> where T : IView
	{
		private DataTable _parameters;

		public List<BLL.ControllerManager.ParameterCollection> ParameterCollect;
		/// <summary>
		/// Only a DataTable is kept; assigning any other object stores null through the as cast.
		/// </summary>
		public sealed override object Parameters
		{
			get { return _parameters; }
			set { _parameters = value as DataTable; }
		}

		protected SimpleParamPresenter(T view) : base(view)
		{
			// Parameters must be assigned before InitParameters runs, because the column setup
			// writes into _parameters.
			Parameters = new DataTable();
			ParameterCollect = new List<BLL.ControllerManager.ParameterCollection>();

			// 初始化表格
			InitParameters();
		}

		private void InitParameters()
		{
			// Column order is positional: LoadParam passes row values in exactly this order, so
			// adding or moving a column means changing both.
			_parameters.Columns.Add(DTO.Core.Parameter.FieldParamName, typeof(string)).ReadOnly = true;

			DataColumn col3 = _parameters.Columns.Add("Value1", typeof(object));
			col3.ReadOnly = false;
			col3.Caption = DTO.Core.DTOTools.GTR("值");

			_parameters.Columns.Add(DTO.Core.Parameter.FieldParamRange, typeof(string)).ReadOnly = true;
			_parameters.Columns.Add(DTO.Core.Parameter.FieldParamObject, typeof(DTO.Core.Parameter)).ReadOnly = true;

			_parameters.Columns.Add(DTO.Core.Parameter.FieldGroupLevelNameA, typeof(string)).ReadOnly = true;
			_parameters.Columns.Add(DTO.Core.Parameter.FieldGroupLevelNameB, typeof(string)).ReadOnly = true;
		}

		/// <summary>
		/// Builds the same six-column layout in a caller's table so it can take rows from the
		/// public LoadParamToDataTable overload; an override must keep that order.
		/// </summary>
		protected virtual void InitParameters(DataTable localParameters)
		{
			localParameters.Columns.Add(DTO.Core.Parameter.FieldParamName, typeof(string)).ReadOnly = true;
			DataColumn col3 = localParameters.Columns.Add("Value1", typeof(object));
			col3.ReadOnly = false;
			col3.Caption = DTO.Core.DTOTools.GTR("值");
			localParameters.Columns.Add(DTO.Core.Parameter.FieldParamRange, typeof(string)).ReadOnly = true;
			localParameters.Columns.Add(DTO.Core.Parameter.FieldParamObject, typeof(DTO.Core.Parameter)).ReadOnly = true;
			localParameters.Columns.Add(DTO.Core.Parameter.FieldGroupLevelNameA, typeof(string)).ReadOnly = true;
			localParameters.Columns.Add(DTO.Core.Parameter.FieldGroupLevelNameB, typeof(string)).ReadOnly = true;
		}

		protected override void ClearParameters()
		{
			ClearParamCollect();
			// DataTable.Clear removes rows but keeps the columns, so the table stays ready for
			// reloading.
			ClearDataTable();
		}

		/// <summary>
		/// 清除参数集合
		/// </summary>
		protected void ClearParamCollect()
		{
			ParameterCollect.Clear();
		}

		/// <summary>
		/// 清除数据
		/// </summary>
		protected void ClearDataTable()
		{
			// Rows only; RefreshGrid calls this before reloading so earlier rows are not
			// duplicated.
			_parameters.Clear();
		}

		/// <summary>
		/// 刷新参数
		/// </summary>
		protected void RefreshGrid()
		{
			// 清空数据
			ClearDataTable();

			// 从控制器中读取参数
			LoadParamToDataTable();
		}

		/// <summary>
		/// 从参数集合中加载参数到DataTable中
		/// </summary>
		protected void LoadParamToDataTable()
		{
			// Sources are read in list order and each one's parameters appended as Parameters()
			// yields them, so grid order follows ParameterCollect.
			foreach (var paramCollect in ParameterCollect)
			{
				foreach (DTO.Core.Parameter param in paramCollect.Parameters())
				{
					LoadParam(param);
				}
			}
		}

		private void LoadParam(DTO.Core.Parameter param)
		{
			// A disabled parameter is skipped along with everything below it, because this return
			// comes before its children are reached.
			if (!param.Enable) return;

			// Value1 gets param.ToString() as text, while the Parameter object itself goes into
			// the object column.
			_parameters.Rows.Add(param.Name, param.ToString(), param.GetRange(), param, param.GroupLevelNameA, param.GroupLevelNameB);

			if (!param.HasChildren()) return;

			// LoadParam is handed to Foreach, so any parameter Foreach passes back goes through
			// the same enable check and is appended after this row.
			param.Foreach(LoadParam);
		}

		/// <summary>
		/// localDt needs the layout from InitParameters(DataTable); with fewer columns Rows.Add
		/// throws. The ref is never reassigned, so rows land in the caller's table.
		/// </summary>
		public void LoadParamToDataTable(ref DataTable localDt, IEnumerable<DTO.Core.Parameter> localParameterList)
		{
			foreach (DTO.Core.Parameter param in localParameterList)
			{
				LoadParam(localDt, param);
			}
		}

		private void LoadParam(DataTable dt, DTO.Core.Parameter param)
		{
			if (!param.Enable) return;

			dt.Rows.Add(param.Name, param.ToString(), param.GetRange(), param, param.GroupLevelNameA, param.GroupLevelNameB);

			if (!param.HasChildren()) return;

			// Foreach also receives dt, so nested parameters reach the same table and not
			// _parameters.
			param.Foreach(dt, LoadParam);
		}
	}
}
