/*
 * Provides a base editing control for one robot parameter value, configured from a DocumentInfo
 * whose Tag holds either a value model, for an existing parameter, or an add model, which supplies
 * only a data type. The constructor copies what it needs into public fields that derived editors
 * read. The virtual hooks for text setup, name display and reading the value back do nothing here,
 * and GetRobotParam reports success.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotParamValueBase : DevExpress.XtraEditors.XtraUserControl
    {
        public RobotParamNode CurrentParam;
        public bool IsDataFromController;
        public Action<RobotParamNode> UpdateParamTreeTag;
        public bool IsParamAccessReadOnly;
        public RobotParamDataType CurrentRobotParamDataType;
        public RobotParamValueBase()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The Tag is tried as a value model first, and only if that cast fails as an add model; a
        /// Tag of neither kind leaves every field at its default.
        /// </summary>
        public RobotParamValueBase(Braneza.DralaRaLab.DTO.Core.DocumentInfo param)
        {
            var robotParamValueModel = param.Tag as RobotParamValueModel;
            if (robotParamValueModel != null)
            {
                this.CurrentParam = robotParamValueModel.RobotParamNode;

                if (CurrentParam == null)
                {
                    // Without a node the dialog is shown and construction ends here, so
                    // UpdateParamTreeTag, IsDataFromController and IsParamAccessReadOnly keep
                    // their defaults.
                    CommFunClass.ShowDialogOK(UITools.GTR("当前参数值获取失败！"), MessageBoxIcon.Asterisk);
                    return;
                }
                UpdateParamTreeTag = robotParamValueModel.UpdateParamTreeTag;
                IsDataFromController = robotParamValueModel.IsDataFromController;

                // Only controller-sourced parameters take their read-only state from the node's
                // Update flag; other parameters are always editable.
                if (IsDataFromController)
                {
                    IsParamAccessReadOnly = CurrentParam.Update;
                }
                else
                {
                    IsParamAccessReadOnly = false;
                }
            }
            else
            {
                var robotParamAddModel = param.Tag as RobotParamAddModel;
                if (robotParamAddModel != null)
                {
                    CurrentRobotParamDataType = robotParamAddModel.RobotParamDataType;
                }
            }
        }
        /// <summary>
        /// 初始化文本控件,仅适用于TextEdit类型的编辑
        /// </summary>
        /// <param name="dataType"></param>
        public virtual void InitTextEdit(RobotParamDataType dataType)
        {
        }
        /// <summary>
        /// The base version leaves the node unchanged and returns true.
        /// </summary>
        public virtual bool GetRobotParam(RobotParamNode robotParamNode)
        {
            return true;
        }
        public virtual void InitParamName(string paramName)
        {

        }

        #region 组件设计器生成的代码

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
            // The components field starts as null, so it is disposed only once something has
            // assigned it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RobotParamValueBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(555, 444);
            this.Name = "RobotParamValueBase";
            this.Size = new System.Drawing.Size(555, 444);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
