using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;
using ScintillaNET;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    partial class CodeEditorView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeEditorView));
            this.programEditorLayout = new TableLayoutPanel();
            lookUpFunction = new DevExpress.XtraEditors.LookUpEdit();
            lookUpVariable = new DevExpress.XtraEditors.LookUpEdit();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.programEditor = new ScintillaNET.Scintilla();
            this.autoCompleteMenu = new AutocompleteMenuNS.AutocompleteMenu();
            this.programEditorLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFunction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpVariable.Properties)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // programEditorLayout
            // 
            this.programEditorLayout.ColumnCount = 2;
            this.programEditorLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.programEditorLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.programEditorLayout.Controls.Add(this.lookUpFunction, 0, 0);
            this.programEditorLayout.Controls.Add(this.lookUpVariable, 1, 0);
            this.programEditorLayout.Controls.Add(this.tableLayoutPanel, 0, 1);
            this.programEditorLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programEditorLayout.Location = new System.Drawing.Point(0, 0);
            this.programEditorLayout.Margin = new System.Windows.Forms.Padding(0);
            this.programEditorLayout.Name = "programEditorLayout";
            this.programEditorLayout.RowCount = 2;
            this.programEditorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.programEditorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.programEditorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.programEditorLayout.Size = new System.Drawing.Size(491, 300);
            this.programEditorLayout.TabIndex = 0;
            // 
            // lookUpFunction
            // 
            this.lookUpFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lookUpFunction.Location = new System.Drawing.Point(0, 0);
            this.lookUpFunction.Margin = new System.Windows.Forms.Padding(0);
            this.lookUpFunction.Name = "lookUpFunction";
            this.lookUpFunction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpFunction.Properties.NullText = UITools.GTR("Functions");
            this.lookUpFunction.Size = new System.Drawing.Size(245, 20);
            this.lookUpFunction.TabIndex = 0;
            this.lookUpFunction.Visible = false;
            // 
            // lookUpVariable
            // 
            this.lookUpVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lookUpVariable.Location = new System.Drawing.Point(245, 0);
            this.lookUpVariable.Margin = new System.Windows.Forms.Padding(0);
            this.lookUpVariable.Name = "lookUpVariable";
            this.lookUpVariable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpVariable.Properties.NullText = UITools.GTR("Variables");
            this.lookUpVariable.Size = new System.Drawing.Size(246, 20);
            this.lookUpVariable.TabIndex = 1;
            this.lookUpVariable.Visible = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.programEditorLayout.SetColumnSpan(this.tableLayoutPanel, 2);
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Controls.Add(this.programEditor, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 20);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(491, 280);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // programEditor
            // 
            this.programEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel.SetColumnSpan(this.programEditor, 2);
            this.programEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programEditor.Location = new System.Drawing.Point(0, 0);
            this.programEditor.Margin = new System.Windows.Forms.Padding(0);
            this.programEditor.Name = "programEditor";
            this.tableLayoutPanel.SetRowSpan(this.programEditor, 2);
            this.programEditor.ScrollWidth = 1000;
            this.programEditor.Size = new System.Drawing.Size(491, 280);
            this.programEditor.TabIndex = 2;
            this.programEditor.UseTabs = true;
            this.programEditor.CharAdded += new System.EventHandler<ScintillaNET.CharAddedEventArgs>(this.programEditor_CharAdded);
            this.programEditor.DoubleClick += new System.EventHandler<ScintillaNET.DoubleClickEventArgs>(this.programEditor_DoubleClick);
            this.programEditor.MarginClick += new System.EventHandler<ScintillaNET.MarginClickEventArgs>(this.programEditor_MarginClick);
            this.programEditor.ModifyAttempt += new System.EventHandler<System.EventArgs>(this.programEditor_ModifyAttempt);
            this.programEditor.UpdateUI += new System.EventHandler<ScintillaNET.UpdateUIEventArgs>(this.OnEditorUpdate);
            this.programEditor.ZoomChanged += new System.EventHandler<System.EventArgs>(this.programEditor_ZoomChanged);
            this.programEditor.TextChanged += new System.EventHandler(this.programEditor_TextChanged);
            this.programEditor.Click += new System.EventHandler(this.programEditor_Click);
            this.programEditor.Enter += new System.EventHandler(this.programEditor_Enter);
            this.programEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.programEditor_KeyDown);
            this.programEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.programEditor_KeyPress);
            this.programEditor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.programEditor_MouseClick);
            this.programEditor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.programEditor_MouseMove);
            // 
            // autoCompleteMenu
            // 
            this.autoCompleteMenu.AllowsTabKey = true;
            this.autoCompleteMenu.Colors = ((AutocompleteMenuNS.Colors)(resources.GetObject("autoCompleteMenu.Colors")));
            this.autoCompleteMenu.Font = new System.Drawing.Font("Tahoma", 9F);
            this.autoCompleteMenu.ImageList = null;
            this.autoCompleteMenu.Items = new string[0];
            this.autoCompleteMenu.SearchPattern = "[\\w\\.\\(]";
            this.autoCompleteMenu.SnippetSearchPattern = "[ \\[\\(]";
            this.autoCompleteMenu.SyntaxTipPattern = "^\\s*\\w+[\\s\\(;]";
            this.autoCompleteMenu.SysFuncSearchPattern = "[\\w\\(]";
            this.autoCompleteMenu.TargetControlWrapper = null;
            this.autoCompleteMenu.Selecting += new System.EventHandler<AutocompleteMenuNS.SelectingEventArgs>(this.autoCompleteMenu_Selecting);
            this.autoCompleteMenu.Selected += new System.EventHandler<AutocompleteMenuNS.SelectedEventArgs>(this.autoCompleteMenu_Selected);
            // 
            // CodeEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.programEditorLayout);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CodeEditorView";
            this.Size = new System.Drawing.Size(491, 300);
            this.Load += new System.EventHandler(this.CodeEditorView_Load);
            this.BackColorChanged += new System.EventHandler(this.CodeEditorView_BackColorChanged);
            this.programEditorLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFunction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpVariable.Properties)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel programEditorLayout;
        private DevExpress.XtraEditors.LookUpEdit lookUpFunction;
        private DevExpress.XtraEditors.LookUpEdit lookUpVariable;
        private ScintillaNET.Scintilla programEditor;
        private AutocompleteMenuNS.AutocompleteMenu autoCompleteMenu;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    }
}
