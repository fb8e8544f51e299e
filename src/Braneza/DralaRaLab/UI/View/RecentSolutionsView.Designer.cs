namespace Braneza.DralaRaLab.UI.View
{
    partial class RecentSolutionsView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TableLayout.ItemTemplateBase itemTemplateBase4 = new DevExpress.XtraEditors.TableLayout.ItemTemplateBase();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition2 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition3 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElement1 = new DevExpress.XtraEditors.TableLayout.TemplatedItemElement();
            DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElement2 = new DevExpress.XtraEditors.TableLayout.TemplatedItemElement();
            DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElement3 = new DevExpress.XtraEditors.TableLayout.TemplatedItemElement();
            DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElement4 = new DevExpress.XtraEditors.TableLayout.TemplatedItemElement();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan1 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan2 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            this.imageListBoxControl = new DevExpress.XtraEditors.ImageListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControl)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListBoxControl
            // 
            this.imageListBoxControl.AppearanceSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(192)))),((int)(((byte)(128)))));
            this.imageListBoxControl.AppearanceSelected.Options.UseBackColor = true;
            this.imageListBoxControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imageListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageListBoxControl.HotTrackItems = true;
            this.imageListBoxControl.ItemHeight = 50;
            this.imageListBoxControl.Location = new System.Drawing.Point(0, 0);
            this.imageListBoxControl.Name = "imageListBoxControl";
            this.imageListBoxControl.Size = new System.Drawing.Size(622, 476);
            this.imageListBoxControl.TabIndex = 0;
            itemTemplateBase4.Columns.Add(tableColumnDefinition1);
            itemTemplateBase4.Columns.Add(tableColumnDefinition2);
            itemTemplateBase4.Columns.Add(tableColumnDefinition3);
            // 
            // 
            // 
            templatedItemElement1.FieldName = "SolutionIndex";
            templatedItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            templatedItemElement1.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            templatedItemElement1.RowIndex = 1;
            templatedItemElement1.Text = UITools.GTR("SolutionIndex");
            templatedItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            // 
            // 
            // 
            templatedItemElement2.ColumnIndex = 1;
            templatedItemElement2.FieldName = "SolutionPic";
            templatedItemElement2.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.ControllerBig;
            templatedItemElement2.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            templatedItemElement2.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            templatedItemElement2.Text = UITools.GTR("SolutionPic");
            templatedItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            // 
            // 
            // 
            templatedItemElement3.ColumnIndex = 2;
            templatedItemElement3.FieldName = "SolutionName";
            templatedItemElement3.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            templatedItemElement3.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            templatedItemElement3.Text = UITools.GTR("SolutionName");
            templatedItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            // 
            // 
            // 
            templatedItemElement4.ColumnIndex = 2;
            templatedItemElement4.FieldName = "SolutionPath";
            templatedItemElement4.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            templatedItemElement4.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            templatedItemElement4.RowIndex = 1;
            templatedItemElement4.Text = UITools.GTR("SolutionPath");
            templatedItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            itemTemplateBase4.Elements.Add(templatedItemElement1);
            itemTemplateBase4.Elements.Add(templatedItemElement2);
            itemTemplateBase4.Elements.Add(templatedItemElement3);
            itemTemplateBase4.Elements.Add(templatedItemElement4);
            itemTemplateBase4.Name = "template";
            itemTemplateBase4.Rows.Add(tableRowDefinition1);
            itemTemplateBase4.Rows.Add(tableRowDefinition2);
            tableSpan1.RowSpan = 2;
            tableSpan2.ColumnIndex = 1;
            tableSpan2.RowSpan = 2;
            itemTemplateBase4.Spans.Add(tableSpan1);
            itemTemplateBase4.Spans.Add(tableSpan2);
            this.imageListBoxControl.Templates.Add(itemTemplateBase4);
            tableColumnDefinition1.Length.Value = 23D;
            tableColumnDefinition2.Length.Value = 25D;
            tableColumnDefinition3.Length.Value = 570D;
            tableRowDefinition1.Length.Value = 23D;
            tableRowDefinition2.Length.Value = 23D;
            // 
            // RecentSolutionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.imageListBoxControl);
            this.Name = "RecentSolutionsView";
            this.Size = new System.Drawing.Size(622, 476);
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ImageListBoxControl imageListBoxControl;
    }
}
