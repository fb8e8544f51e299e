using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
	public partial class AlignView
	{
		/// <summary>  
		/// 必需的设计器变量。  
		/// </summary>  
		private System.ComponentModel.IContainer components = null;

		/// <summary>  
		/// 清理所有正在使用的资源。  
		/// </summary>  
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>  
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码  

		/// <summary>  
		/// 设计器支持所需的方法 - 不要修改  
		/// 使用代码编辑器修改此方法的内容。  
		/// </summary>  
		private void InitializeComponent( )
		{
			this.labToolText = new SyvaTia.Business.InoLabelControl( );
			this.labStep1 = new SyvaTia.Business.InoLabelControl( );
			this.labStep2 = new SyvaTia.Business.InoLabelControl( );
			this.btnAlign = new SyvaTia.Business.InoSimpleButton( );
			this.combCoord = new SyvaTia.Business.InoComboBoxEdit( );
			this.labTool = new SyvaTia.Business.InoLabelControl( );
			this.inoTableLayoutPanel1 = new InoTableLayoutPanel( );
			( (System.ComponentModel.ISupportInitialize)( this.combCoord.Properties ) ).BeginInit( );
			this.inoTableLayoutPanel1.SuspendLayout( );
			this.SuspendLayout( );
			// 
			// labToolText
			// 
			this.labToolText.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labToolText.Location = new System.Drawing.Point( 5, 5 );
			this.labToolText.Margin = new System.Windows.Forms.Padding( 5 );
			this.labToolText.Name = "labToolText";
			this.labToolText.Size = new System.Drawing.Size( 60, 14 );
			this.labToolText.TabIndex = 0;
			this.labToolText.Text = Braneza.DralaRaLab.UI.View.UITools.GTR( "当前工具：" );
			// 
			// labStep1
			// 
			this.labStep1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.inoTableLayoutPanel1.SetColumnSpan( this.labStep1, 2 );
			this.labStep1.Location = new System.Drawing.Point( 5, 29 );
			this.labStep1.Margin = new System.Windows.Forms.Padding( 5 );
			this.labStep1.Name = "labStep1";
			this.labStep1.Size = new System.Drawing.Size( 175, 14 );
			this.labStep1.TabIndex = 1;
			this.labStep1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR( "1、选择与当前工具对准的坐标系" );
			// 
			// labStep2
			// 
			this.labStep2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.inoTableLayoutPanel1.SetColumnSpan( this.labStep2, 2 );
			this.labStep2.Location = new System.Drawing.Point( 5, 83 );
			this.labStep2.Margin = new System.Windows.Forms.Padding( 5 );
			this.labStep2.Name = "labStep2";
			this.labStep2.Size = new System.Drawing.Size( 223, 14 );
			this.labStep2.TabIndex = 2;
			this.labStep2.Text = Braneza.DralaRaLab.UI.View.UITools.GTR( "2、按下按钮开始对准，松开按钮停止对准" );
			// 
			// btnAlign
			// 
			this.btnAlign.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnAlign.AutoSize = true;
			this.btnAlign.Location = new System.Drawing.Point( 5, 107 );
			this.btnAlign.Margin = new System.Windows.Forms.Padding( 5 );
			this.btnAlign.MinimumSize = new System.Drawing.Size( 80, 25 );
			this.btnAlign.Name = "btnAlign";
			this.btnAlign.Size = new System.Drawing.Size( 80, 25 );
			this.btnAlign.TabIndex = 3;
			this.btnAlign.Text = Braneza.DralaRaLab.UI.View.UITools.GTR( "开始对准" );
			this.btnAlign.MouseDown += new System.Windows.Forms.MouseEventHandler( this.btnAlign_MouseDown );
			this.btnAlign.MouseUp += new System.Windows.Forms.MouseEventHandler( this.btnAlign_MouseUp );
			// 
			// combCoord
			// 
			this.combCoord.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.inoTableLayoutPanel1.SetColumnSpan( this.combCoord, 2 );
			this.combCoord.Location = new System.Drawing.Point( 5, 53 );
			this.combCoord.Margin = new System.Windows.Forms.Padding( 5 );
			this.combCoord.Name = "combCoord";
			this.combCoord.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
			this.combCoord.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.combCoord.Size = new System.Drawing.Size( 205, 20 );
			this.combCoord.TabIndex = 4;
			// 
			// labTool
			// 
			this.labTool.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labTool.Appearance.Font = new System.Drawing.Font( "Tahoma",9F,System.Drawing.FontStyle.Bold );
			this.labTool.Appearance.Options.UseFont = true;
			this.labTool.Location = new System.Drawing.Point( 95, 5 );
			this.labTool.Margin = new System.Windows.Forms.Padding( 5 );
			this.labTool.Name = "labTool";
			this.labTool.Size = new System.Drawing.Size( 38, 14 );
			this.labTool.TabIndex = 5;
			this.labTool.Text = Braneza.DralaRaLab.UI.View.UITools.GTR( "Tool 0" );
			// 
			// inoTableLayoutPanel1
			// 
			this.inoTableLayoutPanel1.AutoSize = true;
			this.inoTableLayoutPanel1.ColumnCount = 3;
			this.inoTableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( ) );
			this.inoTableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( ) );
			this.inoTableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( ) );
			this.inoTableLayoutPanel1.Controls.Add( this.labToolText, 0, 0 );
			this.inoTableLayoutPanel1.Controls.Add( this.labStep1, 0, 1 );
			this.inoTableLayoutPanel1.Controls.Add( this.combCoord, 0, 2 );
			this.inoTableLayoutPanel1.Controls.Add( this.labStep2, 0, 3 );
			this.inoTableLayoutPanel1.Controls.Add( this.btnAlign, 0, 4 );
			this.inoTableLayoutPanel1.Controls.Add( this.labTool, 1, 0 );
			this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.inoTableLayoutPanel1.Location = new System.Drawing.Point( 10, 10 );
			this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding( 0 );
			this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
			this.inoTableLayoutPanel1.RowCount = 6;
			this.inoTableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( ) );
			this.inoTableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( ) );
			this.inoTableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( ) );
			this.inoTableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( ) );
			this.inoTableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( ) );
			this.inoTableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( ) );
			this.inoTableLayoutPanel1.Size = new System.Drawing.Size( 233, 137 );
			this.inoTableLayoutPanel1.TabIndex = 7;
			// 
			// AlignView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 14F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add( this.inoTableLayoutPanel1 );
			this.DoubleBuffered = true;
			this.Name = "AlignView";
			this.Padding = new System.Windows.Forms.Padding( 5 );
			this.Size = new System.Drawing.Size( 253, 157 );
			( (System.ComponentModel.ISupportInitialize)( this.combCoord.Properties ) ).EndInit( );
			this.inoTableLayoutPanel1.ResumeLayout( false );
			this.inoTableLayoutPanel1.PerformLayout( );
			this.ResumeLayout( false );
			this.PerformLayout( );
		}

		#endregion

		private InoLabelControl labToolText;
		private InoLabelControl labStep1;
		private InoLabelControl labStep2;
		private InoSimpleButton btnAlign;
		private InoComboBoxEdit combCoord;
		private InoLabelControl labTool;
		private InoTableLayoutPanel inoTableLayoutPanel1;
	}
}
