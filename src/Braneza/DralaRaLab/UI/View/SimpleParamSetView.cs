/*
 * Base for the parameter views: it binds one data source to the inherited grid and hides the
 * columns that are not for display. Subclasses call InitBaseView on Load and may later rebind
 * through RefreshDataSource.
 */
using Braneza.DralaRaLab.BLL.Log;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 单个performList的参数设置窗口
    /// </summary>
    public class SimpleParamSetView : ParamSetBaseView
    {
        private System.ComponentModel.IContainer components = null;
        public SimpleParamSetView()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Everything sits in one try, so if binding or any column lookup throws, the later steps
        /// are skipped and only a translated error is logged. For example, if the data has no
        /// ParamName column, sorting and hiding are both lost. The exception is not rethrown.
        /// </summary>
        protected override void InitBaseView(object dataSource)
        {
            try
            {
                this.GridControl.DataSource = dataSource;
                this.MainGridView.Columns[Braneza.DralaRaLab.DTO.Core.Parameter.FieldParamName].SortOrder = DevExpress.Data.ColumnSortOrder.None;
                // 隐藏不必要的列
                this.MainGridView.Columns[Braneza.DralaRaLab.DTO.Core.Parameter.FieldParamObject].Visible = false;
                this.MainGridView.Columns[Braneza.DralaRaLab.DTO.Core.Parameter.FieldGroupLevelNameA].Visible = false;
                this.MainGridView.Columns[Braneza.DralaRaLab.DTO.Core.Parameter.FieldGroupLevelNameB].Visible = false;
            }
            catch (Exception)
            {
                Logger.PrintTranslatedError("表格初始化失败");
            }
       }
        /// <summary>
        /// 刷新数据源
        /// </summary>
        /// <param name="dataSource"></param>
        protected void RefreshDataSource(object dataSource)
        {
            // This replaces the grid's data source without the column setup done in InitBaseView.
            this.GridControl.DataSource = dataSource;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            this.SuspendLayout();
            // 
            // messageView
            // 
            this.messageView.Size = new System.Drawing.Size(370, 70);
            // 
            // panelWizard
            // 
            this.panelWizard.Location = new System.Drawing.Point(558, 10);
            this.panelWizard.Size = new System.Drawing.Size(369, 484);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(10, 480);
            // 
            // panelData
            // 
            this.panelData.Size = new System.Drawing.Size(370, 280);
            // 
            // SimpleParamSetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SimpleParamSetView";
            this.Size = new System.Drawing.Size(400, 400);
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
