using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    partial class DetectSettingSensorPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelDiNum = new InoLabelControl();
            this.textDiNum = new InoTextEdit();
            this.labelSignalType = new InoLabelControl();
            this.cmbSignalType = new InoComboBoxEdit();
            this.labelObjTypeNum = new InoLabelControl();
            this.textObjTypeNum = new InoTextEdit();
            this.labelObjRepeatRemoveLength = new InoLabelControl();
            this.textObjRepeatRemoveLength = new InoTextEdit();
            this.labelTeachX = new InoLabelControl();
            this.textTeachX = new InoTextEdit();
            this.labelTeachY = new InoLabelControl();
            this.textTeachY = new InoTextEdit();
            this.labelTeachA = new InoLabelControl();
            this.textTeachA = new InoTextEdit();
            this.labelDetectX = new InoLabelControl();
            this.textDetectX = new InoTextEdit();
            this.labelDetectY = new InoLabelControl();
            this.textDetectY = new InoTextEdit();
            this.labelDetectA = new InoLabelControl();
            this.textDetectA = new InoTextEdit();
            this.btnReadTeachPos = new InoSimpleButton();
            this.btnDetectPosCalc = new InoSimpleButton();
            this.btnSend = new InoSimpleButton();
            this.pictureEdit = new InoPictureEdit();
            this.SuspendLayout();
            // 
            // labelDiNum
            // 
            this.labelDiNum.Location = new System.Drawing.Point(10, 13);
            this.labelDiNum.Name = "labelDiNum";
            this.labelDiNum.Size = new System.Drawing.Size(160, 20);
            this.labelDiNum.Text = UITools.GTR("传感器DI编号");
            // 
            // textDiNum
            // 
            this.textDiNum.Location = new System.Drawing.Point(180, 10);
            this.textDiNum.Name = "textDiNum";
            this.textDiNum.Size = new System.Drawing.Size(150, 24);
            this.textDiNum.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelSignalType
            // 
            this.labelSignalType.Location = new System.Drawing.Point(10, 45);
            this.labelSignalType.Name = "labelSignalType";
            this.labelSignalType.Size = new System.Drawing.Size(160, 20);
            this.labelSignalType.Text = UITools.GTR("触发方式");
            // 
            // cmbSignalType
            // 
            this.cmbSignalType.Location = new System.Drawing.Point(180, 42);
            this.cmbSignalType.Name = "cmbSignalType";
            this.cmbSignalType.Size = new System.Drawing.Size(150, 24);
            this.cmbSignalType.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelObjTypeNum
            // 
            this.labelObjTypeNum.Location = new System.Drawing.Point(10, 77);
            this.labelObjTypeNum.Name = "labelObjTypeNum";
            this.labelObjTypeNum.Size = new System.Drawing.Size(160, 20);
            this.labelObjTypeNum.Text = UITools.GTR("目标类型数量");
            // 
            // textObjTypeNum
            // 
            this.textObjTypeNum.Location = new System.Drawing.Point(180, 74);
            this.textObjTypeNum.Name = "textObjTypeNum";
            this.textObjTypeNum.Size = new System.Drawing.Size(150, 24);
            this.textObjTypeNum.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelObjRepeatRemoveLength
            // 
            this.labelObjRepeatRemoveLength.Location = new System.Drawing.Point(10, 109);
            this.labelObjRepeatRemoveLength.Name = "labelObjRepeatRemoveLength";
            this.labelObjRepeatRemoveLength.Size = new System.Drawing.Size(160, 20);
            this.labelObjRepeatRemoveLength.Text = UITools.GTR("物体重复剔除长度(mm)");
            // 
            // textObjRepeatRemoveLength
            // 
            this.textObjRepeatRemoveLength.Location = new System.Drawing.Point(180, 106);
            this.textObjRepeatRemoveLength.Name = "textObjRepeatRemoveLength";
            this.textObjRepeatRemoveLength.Size = new System.Drawing.Size(150, 24);
            this.textObjRepeatRemoveLength.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelTeachX
            // 
            this.labelTeachX.Location = new System.Drawing.Point(10, 141);
            this.labelTeachX.Name = "labelTeachX";
            this.labelTeachX.Size = new System.Drawing.Size(160, 20);
            this.labelTeachX.Text = UITools.GTR("示教点X");
            // 
            // textTeachX
            // 
            this.textTeachX.Location = new System.Drawing.Point(180, 138);
            this.textTeachX.Name = "textTeachX";
            this.textTeachX.Size = new System.Drawing.Size(150, 24);
            this.textTeachX.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelTeachY
            // 
            this.labelTeachY.Location = new System.Drawing.Point(10, 173);
            this.labelTeachY.Name = "labelTeachY";
            this.labelTeachY.Size = new System.Drawing.Size(160, 20);
            this.labelTeachY.Text = UITools.GTR("示教点Y");
            // 
            // textTeachY
            // 
            this.textTeachY.Location = new System.Drawing.Point(180, 170);
            this.textTeachY.Name = "textTeachY";
            this.textTeachY.Size = new System.Drawing.Size(150, 24);
            this.textTeachY.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelTeachA
            // 
            this.labelTeachA.Location = new System.Drawing.Point(10, 205);
            this.labelTeachA.Name = "labelTeachA";
            this.labelTeachA.Size = new System.Drawing.Size(160, 20);
            this.labelTeachA.Text = UITools.GTR("示教点角度");
            // 
            // textTeachA
            // 
            this.textTeachA.Location = new System.Drawing.Point(180, 202);
            this.textTeachA.Name = "textTeachA";
            this.textTeachA.Size = new System.Drawing.Size(150, 24);
            this.textTeachA.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelDetectX
            // 
            this.labelDetectX.Location = new System.Drawing.Point(10, 237);
            this.labelDetectX.Name = "labelDetectX";
            this.labelDetectX.Size = new System.Drawing.Size(160, 20);
            this.labelDetectX.Text = UITools.GTR("检测点X");
            // 
            // textDetectX
            // 
            this.textDetectX.Location = new System.Drawing.Point(180, 234);
            this.textDetectX.Name = "textDetectX";
            this.textDetectX.Size = new System.Drawing.Size(150, 24);
            this.textDetectX.Properties.ReadOnly = true;
            this.textDetectX.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelDetectY
            // 
            this.labelDetectY.Location = new System.Drawing.Point(10, 269);
            this.labelDetectY.Name = "labelDetectY";
            this.labelDetectY.Size = new System.Drawing.Size(160, 20);
            this.labelDetectY.Text = UITools.GTR("检测点Y");
            // 
            // textDetectY
            // 
            this.textDetectY.Location = new System.Drawing.Point(180, 266);
            this.textDetectY.Name = "textDetectY";
            this.textDetectY.Size = new System.Drawing.Size(150, 24);
            this.textDetectY.Properties.ReadOnly = true;
            this.textDetectY.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelDetectA
            // 
            this.labelDetectA.Location = new System.Drawing.Point(10, 301);
            this.labelDetectA.Name = "labelDetectA";
            this.labelDetectA.Size = new System.Drawing.Size(160, 20);
            this.labelDetectA.Text = UITools.GTR("检测点角度");
            // 
            // textDetectA
            // 
            this.textDetectA.Location = new System.Drawing.Point(180, 298);
            this.textDetectA.Name = "textDetectA";
            this.textDetectA.Size = new System.Drawing.Size(150, 24);
            this.textDetectA.Properties.ReadOnly = true;
            this.textDetectA.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // btnReadTeachPos
            // 
            this.btnReadTeachPos.Location = new System.Drawing.Point(10, 338);
            this.btnReadTeachPos.Name = "btnReadTeachPos";
            this.btnReadTeachPos.Size = new System.Drawing.Size(100, 28);
            this.btnReadTeachPos.Text = UITools.GTR("读取示教点");
            this.btnReadTeachPos.Click += new System.EventHandler(this.btnReadTeachPos_Click);
            // 
            // btnDetectPosCalc
            // 
            this.btnDetectPosCalc.Location = new System.Drawing.Point(120, 338);
            this.btnDetectPosCalc.Name = "btnDetectPosCalc";
            this.btnDetectPosCalc.Size = new System.Drawing.Size(100, 28);
            this.btnDetectPosCalc.Text = UITools.GTR("计算检测点");
            this.btnDetectPosCalc.Click += new System.EventHandler(this.btnDetectPosCalc_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(230, 338);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 28);
            this.btnSend.Text = UITools.GTR("发送");
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // pictureEdit
            // 
            this.pictureEdit.Location = new System.Drawing.Point(350, 10);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Size = new System.Drawing.Size(400, 360);
            // 
            // DetectSettingSensorPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelDiNum);
            this.Controls.Add(this.textDiNum);
            this.Controls.Add(this.labelSignalType);
            this.Controls.Add(this.cmbSignalType);
            this.Controls.Add(this.labelObjTypeNum);
            this.Controls.Add(this.textObjTypeNum);
            this.Controls.Add(this.labelObjRepeatRemoveLength);
            this.Controls.Add(this.textObjRepeatRemoveLength);
            this.Controls.Add(this.labelTeachX);
            this.Controls.Add(this.textTeachX);
            this.Controls.Add(this.labelTeachY);
            this.Controls.Add(this.textTeachY);
            this.Controls.Add(this.labelTeachA);
            this.Controls.Add(this.textTeachA);
            this.Controls.Add(this.labelDetectX);
            this.Controls.Add(this.textDetectX);
            this.Controls.Add(this.labelDetectY);
            this.Controls.Add(this.textDetectY);
            this.Controls.Add(this.labelDetectA);
            this.Controls.Add(this.textDetectA);
            this.Controls.Add(this.btnReadTeachPos);
            this.Controls.Add(this.btnDetectPosCalc);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.pictureEdit);
            this.Name = "DetectSettingSensorPage";
            this.Size = new System.Drawing.Size(760, 480);
            this.ResumeLayout(false);
        }

        #endregion

        private InoLabelControl labelDiNum;
        private InoTextEdit textDiNum;
        private InoLabelControl labelSignalType;
        private InoComboBoxEdit cmbSignalType;
        private InoLabelControl labelObjTypeNum;
        private InoTextEdit textObjTypeNum;
        private InoLabelControl labelObjRepeatRemoveLength;
        private InoTextEdit textObjRepeatRemoveLength;
        private InoLabelControl labelTeachX;
        private InoTextEdit textTeachX;
        private InoLabelControl labelTeachY;
        private InoTextEdit textTeachY;
        private InoLabelControl labelTeachA;
        private InoTextEdit textTeachA;
        private InoLabelControl labelDetectX;
        private InoTextEdit textDetectX;
        private InoLabelControl labelDetectY;
        private InoTextEdit textDetectY;
        private InoLabelControl labelDetectA;
        private InoTextEdit textDetectA;
        private InoSimpleButton btnReadTeachPos;
        private InoSimpleButton btnDetectPosCalc;
        private InoSimpleButton btnSend;
        private InoPictureEdit pictureEdit;
    }
}
