/*
 * Shows a fixed grid of 16 user-defined warning texts for a project and keeps it in step with the
 * project's warning store. On view load it builds a two-column DataTable, lets the view set up its
 * controls, copies the stored texts into the table, registers for show-refresh notices and hands
 * itself to the store as its document. Every cell edit flags the controller for sync and writes
 * all 16 rows back to the store. Destroying the view undoes both registrations. Editing is allowed
 * only while the controller confirms the project is editable.
 */
using System;
using System.ComponentModel;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Common;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class UserDefineWarningPresenter : Presenter<IUserDefineWarningView>, IDocument, IViewShowRefresh
    {
        /// <summary>
        /// Created in InitDt, so it stays null until OnViewLoad runs, and RefreshData and SaveData
        /// depend on that load having happened first.
        /// </summary>
        public DataTable DataTable;
        public const int MaxChineseStrLen = 20;
        public const int MaxEnglishStrLen = 40;
        public static readonly string NumFieldName = DTOTools.GTR("编号");
        public static readonly string LabelFieldName = DTOTools.GTR("标签");
        public static readonly string InfoName = DTOTools.GTR("信息");
        public RcProject RcProject
        {
            get;
            set;
        }
        public UserDefineWarningPresenter(IUserDefineWarningView view)
            : base(view)
        { }
        /// <summary>
        /// Name and Text pass straight through to the view and hold no state of their own.
        /// </summary>
        public string Name { get => this.View.Name; set => this.View.Name = value; }
        public string Text { get => this.View.Text; set => this.View.Text = value; }
        public bool ReadOnly { get => View.ReadOnly; set => View.ReadOnly = value; }

        public bool Close()
        {
            try
            {
                // Any exception raised while closing is logged and reported as a false return
                // instead of being rethrown.
                DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("用户自定义报警页面关闭出错");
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

        /// <summary>
        /// Returns true whenever SaveData completes without throwing.
        /// </summary>
        public bool Save()
        {
            SaveData();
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
        /// Set true when a cell editor is shown, and cleared when it is hidden or after a save.
        /// </summary>
        public bool Modified { get; private set; }
        public bool AboutToClose()
        {
            return BLL.Common.DocumentOperator.DocumentAboutToClose(this);
        }
        public void SetValue(object objHeader, object objContent)
        {

        }
        public void CloseEditors()
        {
            View.CloseEditors();
        }
        public void OnViewLoad(object sender, EventArgs e)
        {
            // InitDt runs before RefreshData so the rows exist when RefreshData fills the InfoName
            // column.
            InitDt();
            View.InitControls();
            RefreshData();
            this.AddShowRefresh(this);

            // The store keeps this back reference until OnViewDestroyed clears it.
            RcProject.UserDefineWarings.Document = this;
        }
        void InitDt()
        {
            DataTable = new DataTable();
            DataTable.Columns.Add(NumFieldName, typeof(int));
            DataTable.Columns.Add(InfoName, typeof(string));
            // Creates rows 0 to 15 with empty texts. RefreshData and SaveData match store entries
            // to rows by this same position.
            for (int i = 0; i < 16; i++)
            {
                DataTable.Rows.Add(i, "");
            }
        }
        public void OnCellValueChanged(object sender, EventArgs e)
        {
            // Each cell change flags the controller for sync and saves immediately, so edits never
            // wait for an explicit Save.
            RcProject.Controller.SetNeedSync(1);
            SaveData();
        }
        public override void OnViewShowRefresh(object controller, uint refreshType)
        {
            // ReadOnly is recomputed on every refresh, so the grid locks or unlocks as the
            // controller's editable state changes.
            ReadOnly = !RcProject.Controller.ConfirmEditable(false);
            base.OnViewShowRefresh(controller, refreshType);
        }
        void RefreshData()
        {
            ReadOnly = !RcProject.Controller.ConfirmEditable(false);
            // The store reloads before copying. Row i receives Warings[i], so Warings needs at
            // least as many entries as the table has rows.
            RcProject.UserDefineWarings.RefreshData();
            var data = RcProject.UserDefineWarings.Data;
            for (int i = 0; i < DataTable.Rows.Count; i++)
                DataTable.Rows[i][InfoName] = data.Warings[i];

        }
        void SaveData()
        {
            // Closing editors first commits any cell still being edited into the DataTable, so
            // that value is included in the copy.
            View.CloseEditors();
            for (int i = 0; i < 16; i++)
                RcProject.UserDefineWarings.Data.Warings[i] = (string)DataTable.Rows[i][InfoName];
            RcProject.UserDefineWarings.SaveData();
            Modified = false;
        }
        public bool IsContain(string warningInfo, int rowIndex)
        {
            // Delegates to the store, passing the row index together with the text.
            return RcProject.UserDefineWarings.IsExsitLabel(warningInfo, rowIndex);
        }
        public void OnShownEditor(object sender, EventArgs e)
        {
            Modified = true;
        }

        public void OnHideEditor(object sender, EventArgs e)
        {
            Modified = false;
        }
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            // Clears the back reference set in OnViewLoad and stops show-refresh notices to this
            // presenter.
            RcProject.UserDefineWarings.Document = null;
            RemoveShowRefresh(this);
        }
        public void SelectRow(int index)
        {
            View.SelectRow(index);
        }
    }
}
