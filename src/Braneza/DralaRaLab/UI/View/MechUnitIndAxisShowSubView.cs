/*
 * Shows the independent-axis table held by a MechUnitConfigPresenter in a grid, with a return
 * button. DataBind stores the presenter, and IndAxisInfoLoad must come after it: it asks the
 * presenter to rebuild IndAxisesShowDt and then binds the grid to that table. The return button
 * only raises ReturnMechUnitConfigEvent, so the host decides how to switch back to the unit
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.DTO;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class MechUnitIndAxisShowSubView : UserControl
    {
        private InoSimpleButton btn_Reture;
        private RenroRix gridControl_ShowIndAxises;
        private GridView gridView_ShowIndAxises;
        private InoLabelControl label1;
        private InoLabelControl labelControl1;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private IContainer components = null;

        private bool _isInitilized = false;
        /// <summary>
        /// 返回机械单元配置
        /// </summary>
        public event EventHandler ReturnMechUnitConfigEvent;

        #region 属性

        public MechUnitConfigPresenter Presenter { get; set; }

        #endregion

        #region  公共属性

        #endregion
        #region 事件回调响应

        #endregion

        #region  消息接收响应

        #endregion

        #region 界面初始化
        /// <summary>
        /// Unlike the create view, Dock is not set here, so the host decides placement while the
        /// control grows and shrinks to fit its layout.
        /// </summary>
        public MechUnitIndAxisShowSubView()
        {
            InitializeComponent();
        }

        public void DataBind(MechUnitConfigPresenter presenter)
        {
            Presenter = presenter;
        }
        
        /// <summary>
        /// 控件初始化
        /// </summary>
        public void InitSubView()
        {
            // The flag is cleared and set straight away, so after this call it is always true;
            // nothing shown here reads it.
            _isInitilized = false;
            _isInitilized = true;
        }
        #endregion

        #region 控件操作响应

        /// <summary>
        /// The presenter rebuilds the table before the grid is bound, so the grid shows the state
        /// at the time of this call. Call it again to refresh.
        /// </summary>
        public void IndAxisInfoLoad()
        {
            // Presenter must be set through DataBind before this call, because it is used without
            // a null check.
            Presenter.UpdateIndAxisesShowAttributeDt();
            gridControl_ShowIndAxises.DataSource = Presenter.IndAxisesShowDt;
        }


        private void btn_Reture_Click(object sender, EventArgs e)
        {
            // The event is raised with a null sender, so handlers cannot tell which view raised
            // it.
            EventTrigger.TriggerEvent(ReturnMechUnitConfigEvent, null, EventArgs.Empty);
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Only the designer container is disposed here; the presenter is shared with the caller
        /// and is not disposed by this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid spans two columns, so it sits under both the title label and the right-anchored
        /// return button in the top row. The percent-sized middle row gives the grid the spare
        /// height.
        /// </summary>
        private void InitializeComponent()
        {
            btn_Reture = new InoSimpleButton();
            gridControl_ShowIndAxises = new RenroRix();
            gridView_ShowIndAxises = new GridView();
            label1 = new InoLabelControl();
            labelControl1 = new InoLabelControl();
            inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((ISupportInitialize)gridControl_ShowIndAxises).BeginInit();
            ((ISupportInitialize)gridView_ShowIndAxises).BeginInit();
            inoTableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // btn_Reture
            // 
            btn_Reture.Anchor = AnchorStyles.Right;
            btn_Reture.AutoSize = true;
            btn_Reture.Location = new Point(423, 5);
            btn_Reture.Margin = new Padding(5);
            btn_Reture.MinimumSize = new Size(80, 25);
            btn_Reture.Name = "btn_Reture";
            btn_Reture.Padding = new Padding(9, 0, 9, 0);
            btn_Reture.Size = new Size(80, 25);
            btn_Reture.TabIndex = 22;
            btn_Reture.Text = UITools.GTR("返回");
            btn_Reture.Click += new EventHandler(btn_Reture_Click);
            // 
            // gridControl_ShowIndAxises
            // 
            inoTableLayoutPanel1.SetColumnSpan(gridControl_ShowIndAxises, 2);
            gridControl_ShowIndAxises.Location = new Point(5, 40);
            gridControl_ShowIndAxises.MainView = gridView_ShowIndAxises;
            gridControl_ShowIndAxises.Margin = new Padding(5);
            gridControl_ShowIndAxises.Name = "gridControl_ShowIndAxises";
            gridControl_ShowIndAxises.Size = new Size(498, 148);
            gridControl_ShowIndAxises.TabIndex = 3;
            gridControl_ShowIndAxises.ViewCollection.AddRange(new BaseView[] { gridView_ShowIndAxises });
            // 
            // gridView_ShowIndAxises
            // 
            gridView_ShowIndAxises.GridControl = gridControl_ShowIndAxises;
            gridView_ShowIndAxises.Name = "gridView_ShowIndAxises";
            gridView_ShowIndAxises.OptionsMenu.EnableGroupPanelMenu = false;
            gridView_ShowIndAxises.OptionsView.ShowGroupPanel = false;
            gridView_ShowIndAxises.OptionsView.ShowIndicator = false;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.Location = new Point(5, 10);
            label1.Margin = new Padding(5);
            label1.Name = "label1";
            label1.Size = new Size(60, 14);
            label1.TabIndex = 24;
            label1.Text = UITools.GTR("独立轴状态");
            // 
            // labelControl1
            // 
            labelControl1.Anchor = AnchorStyles.Left;
            labelControl1.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            labelControl1.LineVisible = true;
            labelControl1.Location = new Point(5, 198);
            labelControl1.Margin = new Padding(5);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(136, 14);
            labelControl1.TabIndex = 26;
            labelControl1.Text = UITools.GTR("※ 保存后独立轴配置生效");
            // 
            // inoTableLayoutPanel1
            // 
            inoTableLayoutPanel1.AutoSize = true;
            inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            inoTableLayoutPanel1.ColumnCount = 3;
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.Controls.Add(gridControl_ShowIndAxises, 0, 1);
            inoTableLayoutPanel1.Controls.Add(labelControl1, 0, 2);
            inoTableLayoutPanel1.Controls.Add(label1, 0, 0);
            inoTableLayoutPanel1.Controls.Add(btn_Reture, 1, 0);
            inoTableLayoutPanel1.Dock = DockStyle.Fill;
            inoTableLayoutPanel1.Location = new Point(0, 0);
            inoTableLayoutPanel1.Margin = new Padding(0);
            inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            inoTableLayoutPanel1.RowCount = 3;
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            inoTableLayoutPanel1.Size = new Size(508, 217);
            inoTableLayoutPanel1.TabIndex = 27;
            // 
            // MechUnitIndAxisShowSubView
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(inoTableLayoutPanel1);
            DoubleBuffered = true;
            Name = "MechUnitIndAxisShowSubView";
            Size = new Size(508, 217);
            ((ISupportInitialize)gridControl_ShowIndAxises).EndInit();
            ((ISupportInitialize)gridView_ShowIndAxises).EndInit();
            inoTableLayoutPanel1.ResumeLayout(false);
            inoTableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
