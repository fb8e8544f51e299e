/*
 * Exports robot parameter packages in one of two modes picked by radio buttons. In export-all
 * mode, the confirm handler checks the typed version and takes the compatible version from the
 * text after its last dash, or else from the read-only field. It then clears the export folder and
 * runs GetParamZip on a worker thread while a wait view shows. GetParamZip copies the current
 * parameter tree into a folder named after the version, rebuilds each model's files, writes a
 * version file, decrypts and formats JSON, stamps CRC32 check codes into metadata and zips the
 * folder. The handler hands that zip to the package export. In single mode the chosen model name
 * goes to a one-model export instead.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class RobotParamExportView : DevExpress.XtraEditors.XtraUserControl
    {
        private string _versionUniqueID = string.Empty;

        private string _curVerPfefix = string.Empty;

        private long m_IndexsCount = 0;
        private List<RobotParamNode> _RobotParamNodeListFromCsv = new List<RobotParamNode>();

        /// <summary>
        /// InitializeComponent must run first because initData writes into labels and text edits
        /// that only exist after it has built them.
        /// </summary>
        public RobotParamExportView(DocumentInfo param)
        {
            InitializeComponent();
            initData(param);
        }

        /// <summary>
        /// Values read from GlobalRobotLibData replace the designer's sample text in both version
        /// fields.
        /// </summary>
        private void initData(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
            // The current version is appended to the existing label text, so each call to initData
            // adds another copy.
            labelVersionSelect.Text += "，" + UITools.GTR(@"当前版本：") + GlobalRobotLibData.CurrentVersion;
            this.panelSingle.Visible = false;
            this.radioButton_ExportAll.Checked = true;
            this.textEditVersion.Text = GlobalRobotLibData.CurrentVersion;
            this.textCompatibleVersion.Text = GlobalRobotLibData.CurrentCompatibleVersion;
            // The field is read only. Its value is used only when the entered version has no dash.
            this.textCompatibleVersion.Enabled = false;
        }

        /// <summary>
        /// Switching back to export-all hides the single-model panel and shows the version inputs.
        /// </summary>
        private void radioButton_ExportAll_CheckedChanged(object sender, EventArgs e)
        {
            this.panelSingle.Visible = false;
            if (!this.panelVersion.Visible)
            {
                this.panelVersion.Visible = true;
            }
        }

        /// <summary>
        /// The single-model panel is placed and filled only when it goes from hidden to visible.
        /// </summary>
        private void radioButton_ExportOne_CheckedChanged(object sender, EventArgs e)
        {
            this.panelVersion.Visible = false;
            if (!this.panelSingle.Visible)
            {
                this.panelSingle.Location = new Point(35, 133);
                this.panelSingle.Visible = true;
                // The list is rebuilt each time the panel goes from hidden to visible, so it shows
                // the model folders that exist at that moment.
                initRobotName();
            }
        }

        /// <summary>
        /// Fills the model list from the current parameter path. The current robot is preselected
        /// only when at least one name was found.
        /// </summary>
        private void initRobotName()
        {
            var itemsCollection = comboRobotName.Properties.Items;
            // EndUpdate sits in the finally block, so the combo resumes updating even if reading
            // the names throws. The exception still reaches the radio handler.
            itemsCollection.BeginUpdate();
            try
            {
                itemsCollection.Clear();
                // A null or empty result leaves the combo with no items.
                var lstRobotNames = RobotParamHelper.GetRobotNamesByParentPath(GlobalRobotLibData.CurrentRobotParamPath);
                if (lstRobotNames != null && lstRobotNames.Count > 0)
                {
                    itemsCollection.AddRange(lstRobotNames);
                }
            }
            finally
            {
                itemsCollection.EndUpdate();
            }
            if (comboRobotName.Properties.Items.Count > 0)
            {
                // The current robot name is assigned without checking that it is among the listed
                // items.
                comboRobotName.EditValue = GlobalRobotLibData.CurrentRobotName;
            }
        }

        /// <summary>
        /// An async void handler, so exceptions must be caught here. The catch logs the error and
        /// shows its message to the user.
        /// </summary>
        private async void btnConfirm_Click(object sender, EventArgs e)
        {
            // The service is fetched outside the try block, so the finally block never calls
            // CloseWaittingView on a null service. A missing service ends the click silently.
            var waitService = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (waitService == null) return;
            try
            {
                if (radioButton_ExportAll.Checked)
                {
                    //导出所有参数包
                    string newVersion = textEditVersion.Text.Trim();
                    // The text is trimmed first, so input made only of spaces is rejected here.
                    if (string.IsNullOrWhiteSpace(newVersion))
                    {
                        CommFunClass.ShowDialogOK(UITools.GTR(@"导出失败，导出的版本号不能为空！"), MessageBoxIcon.Asterisk);
                        return;
                    }
                    string newCompatibleVersion = string.Empty;
                    // Only the last dash splits the text. For example, A-B-2.0 yields the
                    // compatible version 2.0.
                    var intRet = newVersion.LastIndexOf('-');
                    // With no dash, the compatible version comes from the read-only field that
                    // initData filled with CurrentCompatibleVersion.
                    if (intRet < 0)
                    {
                        //说明要求操作的版本 没有输入兼容号，需要使用附加的兼容号
                        //检查兼容版本输入框的内容是否符合格式
                        newCompatibleVersion = textCompatibleVersion.Text.Trim();
                        if (string.IsNullOrEmpty(newCompatibleVersion))
                        {
                            CommFunClass.ShowDialogOK(UITools.GTR(@"导出失败，导出的版本号不符合格式（需要用-号连接一个兼容版本号）！"), MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else
                    {
                        //要求操作的版本号直接从版本号中解析
                        newCompatibleVersion = newVersion.Substring(intRet + 1);  //-之后的字符串做为兼容字段
                    }

                    //处理成Zip
                    string zipDirName = newVersion;

                    // The export folder is emptied first, so files from an earlier export cannot
                    // end up in this zip.
                    FileHelper.ClearPath(RobotParamCommonData.RobotExportAbsPathName);

                    string zipFullPath = Path.Combine(RobotParamCommonData.RobotExportAbsPathName, zipDirName);
                    if (!Directory.Exists(zipFullPath))
                    {
                        Directory.CreateDirectory(zipFullPath);
                    }

                    //显示等待界面
                    waitService.ShowWaittingView(new ShowWaittingModel(newVersion, UITools.GTR(@"正在制作..."), false));
                    //生成参数包并压缩
                    string targetZipFile = await Task.Run(() => { return GetParamZip(zipFullPath, newVersion, newCompatibleVersion); });
                    // The wait view closes before any dialog shows. The finally block closes it
                    // again on every path.
                    waitService.CloseWaittingView();
                    // An empty result means the copy failed or an exception was logged inside
                    // GetParamZip. This return skips the clearing below, so the folder stays until
                    // the next export-all clears it at the start.
                    if (string.IsNullOrWhiteSpace(targetZipFile))
                    {
                        CommFunClass.ShowDialogOK(UITools.GTR(@"参数包处理并压缩失败！"), MessageBoxIcon.Asterisk);
                        return;
                    }
                    // If this export throws, the second clearing and the view close are skipped
                    // and control passes to the catch block.
                    await CommonHelper.ExportRobotPackage(zipDirName, targetZipFile);

                    //说明：如果导出失败也是直接清理
                    FileHelper.ClearPath(RobotParamCommonData.RobotExportAbsPathName);
                }
                else
                {
                    //导出单个机型的参数包
                    string robotName = comboRobotName.EditValue as string;
                    // The single-model export runs synchronously on the UI thread. EditValue is
                    // null when the combo has no items.
                    CommonHelper.ExportOneRobot(robotName, false);
                }
                // The view closes only after a successful export. Validation failures return early
                // and keep the view open for correction.
                UIHelper.CloseView(this);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // The placeholder is filled with Replace instead of string.Format, so braces
                // inside the exception message cannot break the formatting.
                CommFunClass.ShowDialogOK(UITools.GTR(@"导出失败，{0}").Replace("{0}", $"{ex.Message}"), MessageBoxIcon.Asterisk);
            }
            finally
            {
                // This also runs when the wait view was never shown, as after a validation return
                // or a single-model export.
                waitService.CloseWaittingView();
            }
        }

        /// <summary>
        /// 完成参数包制作并压缩；任何失败都直接返回 空字符串
        /// </summary>
        /// <param name="zipFullPath">参数包目录</param>
        /// <param name="version">参数包版本号</param>
        /// <param name="compatibleVersion">兼容版本号</param>
        /// <returns></returns>
        private string GetParamZip(string zipFullPath, string version, string compatibleVersion)
        {
            try
            {
                // The body path is stripped from the current parameter path to get its root. The
                // whole tree is copied, so work below only touches the copy.
                string srcPath = GlobalRobotLibData.CurrentRobotParamPath.Replace(RobotParamCommonData.RobotParamBodyPath, "");
                // When the copy reports false, nothing below runs and the method falls through to
                // return an empty string.
                bool bRet = FileHelper.CopyDirectory(srcPath, zipFullPath);
                if (bRet)
                {
                    string newRobotParamBodyPath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamBodyPath);
                    //读取所有机型目录
                    List<string> robotDirs = FileHelper.GetAllDirs(newRobotParamBodyPath);
                    foreach (string robotDir in robotDirs)
                    {
                        string curRobotName = "";
                        // Folders with no recognizable parameter files are skipped but still
                        // counted in the loop.
                        RobotParamFileModel model = RobotParamHelper.GetRobotFilePath(robotDir);
                        if (model != null)
                        {
                            //重新生成各个文件的标记符
                            RobotParamHelper.ServoParamReGeneration(model.RobotParamUIFilePath);

                            // The model name is the parameter file's name without its extension.
                            // For example, a file named ABC.json gives ABC, which then names the
                            // range file.
                            curRobotName = Path.GetFileNameWithoutExtension(model.RobotParamFilePath);

                            //UI界面文件转为参数文件
                            RobotParamHelper.TransUIParamToParam(model.RobotParamUIFilePath, model.RobotParamFilePath, null);

                            //UI界面文件转化为Range文件
                            string rangeFilePath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamStandardDirName, RobotParamCommonData.RobotParamRangeDirName, curRobotName + ".json");
                            RobotParamHelperExt.TransUIParamToRangeFile(model.RobotParamUIFilePath, rangeFilePath, curRobotName);
                        }
                        // The pause applies to every folder, skipped ones included. With 50
                        // folders it adds about half a second.
                        Thread.Sleep(10);
                    }

                    //创建ver文件
                    string verFilePath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamVerFilePath);
                    string verContent = RobotFileHelper.GenerateVersionContent(version, compatibleVersion);
                    // WriteAllText replaces any version file that came over with the copied tree.
                    File.WriteAllText(verFilePath, verContent);

                    // Decryption runs after all files are generated, so every file in the package
                    // is stored unencrypted.
                    if (JsonHelper.IsRobotJsonEncrypt)
                    {
                        //Body目录解密,robotParam目录解密,Range文件解密
                        AESHelper.DecryptDir(newRobotParamBodyPath);
                        // The body and controller folders are decrypted as whole directories,
                        // while the range location is decrypted file by file.
                        string newControllerPath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamControllerPath);
                        AESHelper.DecryptDir(newControllerPath);
                        string newRangePath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamRangePath);
                        AESHelper.DecryptFiles(newRangePath);
                    }

                    //对新建的参数包进行格式化
                    JsonHelper.FormatJsonFiles(Path.Combine(zipFullPath, RobotParamCommonData.RobotParamStandardDirName));

                    // This second pass runs after decryption and formatting, so each CRC32
                    // CheckCode covers the final bytes of the parameter file that go into the zip.
                    foreach (string robotDir in robotDirs)
                    {
                        string curRobotName = string.Empty;
                        // The model is looked up again from the folder, so its file paths reflect
                        // the files as they are after the first pass.
                        RobotParamFileModel model = RobotParamHelper.GetRobotFilePath(robotDir);
                        if (model != null)
                        {
                            curRobotName = Path.GetFileNameWithoutExtension(model.RobotParamFilePath);
                            // A model without metadata gets a new file whose create and modify
                            // times are the same. Existing metadata keeps all fields except
                            // CheckCode. If it deserializes to null, it is left untouched.
                            if (string.IsNullOrEmpty(model.MetaDataFilePath))
                            {
                                //创建新的MetaData
                                MetaDataModel metaData = new MetaDataModel();
                                metaData.RobotName = curRobotName;
                                metaData.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                metaData.ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                metaData.Version = version;
                                metaData.CheckCode = CrcHelper.GetCrc32FromFile(model.RobotParamFilePath).ToString();
                                JsonHelper.WriteDataToFileNoEncrypt(metaData, Path.Combine(robotDir, RobotParamCommonData.MetaDataFileName));
                            }
                            else
                            {
                                //更新MetaData的CheckCode
                                string strData = JsonHelper.ReadDataFromFileNoEncrypt(model.MetaDataFilePath);
                                // A malformed metadata file throws here. The outer catch then logs
                                // it and the whole export returns an empty string.
                                MetaDataModel metaData = Newtonsoft.Json.JsonConvert.DeserializeObject<MetaDataModel>(strData);
                                if (metaData != null)
                                {
                                    metaData.CheckCode = CrcHelper.GetCrc32FromFile(model.RobotParamFilePath).ToString();
                                    JsonHelper.WriteDataToFileNoEncrypt(metaData, model.MetaDataFilePath);
                                }
                            }
                        }
                    }

                    // The zip sits beside its folder, for example ...\S03.21 and ...\S03.21.zip.
                    // CreateZip recurses into subfolders, and an empty filter includes every file.
                    string zipFile = zipFullPath + ".zip";
                    ICSharpCode.SharpZipLib.Zip.FastZip fastZip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                    fastZip.CreateZip(zipFile, zipFullPath, true, "");

                    return zipFile;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            // A failed copy or any exception returns an empty string. The caller treats an empty
            // string as failure and shows a dialog.
            return string.Empty;
        }

        /// <summary>
        /// The designer container is released before the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three nested table panels. panelMain stacks the type label, both radio buttons,
        /// panelVersion, panelSingle and the confirm button in rows 0 to 5. The radio handlers show
        /// one of the two inner panels at a time. Visible text passes through UITools.GTR, and the
        /// sample values in the version fields are overwritten by initData.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelVersion = new InoTableLayoutPanel();
            this.textEditVersion = new InoTextEdit();
            this.textCompatibleVersion = new InoTextEdit();
            this.labelVersion = new InoLabelControl();
            this.labelVersionSelect = new InoLabelControl();
            this.labelCompatibleVersion = new InoLabelControl();
            this.btnConfirm = new InoSimpleButton();
            this.radioButton_ExportAll = new InoRadioButton();
            this.radioButton_ExportOne = new InoRadioButton();
            this.labelSelectType = new InoLabelControl();
            this.comboRobotName = new InoComboBoxEdit();
            this.labelSelectRobotName = new InoLabelControl();
            this.panelMain = new InoTableLayoutPanel();
            this.panelSingle = new InoTableLayoutPanel();
            this.panelVersion.SuspendLayout();
            ((ISupportInitialize)(this.textEditVersion.Properties)).BeginInit();
            ((ISupportInitialize)(this.textCompatibleVersion.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboRobotName.Properties)).BeginInit();
            this.panelMain.SuspendLayout();
            this.panelSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVersion
            // 
            this.panelVersion.AutoSize = true;
            this.panelVersion.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelVersion.ColumnCount = 2;
            this.panelVersion.ColumnStyles.Add(new ColumnStyle());
            this.panelVersion.ColumnStyles.Add(new ColumnStyle());
            this.panelVersion.Controls.Add(this.textEditVersion, 1, 2);
            this.panelVersion.Controls.Add(this.textCompatibleVersion, 1, 1);
            this.panelVersion.Controls.Add(this.labelVersion, 0, 2);
            this.panelVersion.Controls.Add(this.labelVersionSelect, 0, 0);
            this.panelVersion.Controls.Add(this.labelCompatibleVersion, 0, 1);
            this.panelVersion.Location = new Point(0, 80);
            this.panelVersion.Margin = new Padding(0);
            this.panelVersion.Name = "panelVersion";
            this.panelVersion.RowCount = 3;
            this.panelVersion.RowStyles.Add(new RowStyle());
            this.panelVersion.RowStyles.Add(new RowStyle());
            this.panelVersion.RowStyles.Add(new RowStyle());
            this.panelVersion.Size = new Size(383, 84);
            this.panelVersion.TabIndex = 23;
            // 
            // textEditVersion
            // 
            this.textEditVersion.Anchor = AnchorStyles.Left;
            this.textEditVersion.EditValue = "S03.21";
            this.textEditVersion.Location = new Point(178, 59);
            this.textEditVersion.Margin = new Padding(5);
            this.textEditVersion.MinimumSize = new Size(70, 20);
            this.textEditVersion.Name = "textEditVersion";
            this.textEditVersion.Size = new Size(200, 20);
            this.textEditVersion.TabIndex = 27;
            // 
            // textCompatibleVersion
            // 
            this.textCompatibleVersion.Anchor = AnchorStyles.Left;
            this.textCompatibleVersion.EditValue = "1.0.0.0";
            this.textCompatibleVersion.Location = new Point(178, 29);
            this.textCompatibleVersion.Margin = new Padding(5);
            this.textCompatibleVersion.MinimumSize = new Size(70, 20);
            this.textCompatibleVersion.Name = "textCompatibleVersion";
            this.textCompatibleVersion.Size = new Size(70, 20);
            this.textCompatibleVersion.TabIndex = 30;
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = AnchorStyles.Left;
            this.labelVersion.Location = new Point(5, 62);
            this.labelVersion.Margin = new Padding(5);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(84, 14);
            this.labelVersion.TabIndex = 26;
            this.labelVersion.Text = UITools.GTR(@"导出的版本号：");
            // 
            // labelVersionSelect
            // 
            this.labelVersionSelect.Anchor = AnchorStyles.Left;
            this.labelVersionSelect.Location = new Point(5, 5);
            this.labelVersionSelect.Margin = new Padding(5);
            this.labelVersionSelect.Name = "labelVersionSelect";
            this.labelVersionSelect.Size = new Size(163, 14);
            this.labelVersionSelect.TabIndex = 19;
            this.labelVersionSelect.Text = UITools.GTR(@"2、填写导出的机型参数包版本");
            // 
            // labelCompatibleVersion
            // 
            this.labelCompatibleVersion.Anchor = AnchorStyles.Left;
            this.labelCompatibleVersion.Location = new Point(5, 32);
            this.labelCompatibleVersion.Margin = new Padding(5);
            this.labelCompatibleVersion.Name = "labelCompatibleVersion";
            this.labelCompatibleVersion.Size = new Size(96, 14);
            this.labelCompatibleVersion.TabIndex = 20;
            this.labelCompatibleVersion.Text = UITools.GTR(@"内部兼容版本号：");
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = AnchorStyles.Left;
            this.btnConfirm.AutoSize = true;
            this.btnConfirm.Location = new Point(5, 223);
            this.btnConfirm.Margin = new Padding(5);
            this.btnConfirm.MinimumSize = new Size(80, 25);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(80, 25);
            this.btnConfirm.TabIndex = 23;
            this.btnConfirm.Text = UITools.GTR(@"确定");
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // radioButton_ExportAll
            // 
            this.radioButton_ExportAll.Anchor = AnchorStyles.Left;
            this.radioButton_ExportAll.AutoSize = true;
            this.radioButton_ExportAll.Checked = true;
            this.radioButton_ExportAll.Location = new Point(5, 29);
            this.radioButton_ExportAll.Margin = new Padding(5);
            this.radioButton_ExportAll.Name = "radioButton_ExportAll";
            this.radioButton_ExportAll.Size = new Size(157, 18);
            this.radioButton_ExportAll.TabIndex = 17;
            this.radioButton_ExportAll.TabStop = true;
            this.radioButton_ExportAll.Text = UITools.GTR(@"导出所有机型制作参数包");
            this.radioButton_ExportAll.UseVisualStyleBackColor = true;
            this.radioButton_ExportAll.CheckedChanged += new EventHandler(this.radioButton_ExportAll_CheckedChanged);
            // 
            // radioButton_ExportOne
            // 
            this.radioButton_ExportOne.Anchor = AnchorStyles.Left;
            this.radioButton_ExportOne.AutoSize = true;
            this.radioButton_ExportOne.Location = new Point(5, 57);
            this.radioButton_ExportOne.Margin = new Padding(5);
            this.radioButton_ExportOne.Name = "radioButton_ExportOne";
            this.radioButton_ExportOne.Size = new Size(145, 18);
            this.radioButton_ExportOne.TabIndex = 18;
            this.radioButton_ExportOne.Text = UITools.GTR(@"导出单个机型参数文件");
            this.radioButton_ExportOne.UseVisualStyleBackColor = true;
            this.radioButton_ExportOne.CheckedChanged += new EventHandler(this.radioButton_ExportOne_CheckedChanged);
            // 
            // labelSelectType
            // 
            this.labelSelectType.Anchor = AnchorStyles.Left;
            this.labelSelectType.Location = new Point(5, 5);
            this.labelSelectType.Margin = new Padding(5);
            this.labelSelectType.Name = "labelSelectType";
            this.labelSelectType.Size = new Size(91, 14);
            this.labelSelectType.TabIndex = 0;
            this.labelSelectType.Text = UITools.GTR(@"1、选择导出类型");
            // 
            // comboRobotName
            // 
            this.comboRobotName.Anchor = AnchorStyles.Left;
            this.comboRobotName.Location = new Point(5, 29);
            this.comboRobotName.Margin = new Padding(5);
            this.comboRobotName.Name = "comboRobotName";
            this.comboRobotName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboRobotName.Size = new Size(257, 20);
            this.comboRobotName.TabIndex = 21;
            // 
            // labelSelectRobotName
            // 
            this.labelSelectRobotName.Anchor = AnchorStyles.Left;
            this.labelSelectRobotName.Location = new Point(5, 5);
            this.labelSelectRobotName.Margin = new Padding(5);
            this.labelSelectRobotName.Name = "labelSelectRobotName";
            this.labelSelectRobotName.Size = new Size(151, 14);
            this.labelSelectRobotName.TabIndex = 20;
            this.labelSelectRobotName.Text = UITools.GTR(@"2、选择需要导出的机型名称");
            // 
            // panelMain
            // 
            this.panelMain.AutoSize = true;
            this.panelMain.ColumnCount = 2;
            this.panelMain.ColumnStyles.Add(new ColumnStyle());
            this.panelMain.ColumnStyles.Add(new ColumnStyle());
            this.panelMain.Controls.Add(this.btnConfirm, 0, 5);
            this.panelMain.Controls.Add(this.panelSingle, 0, 4);
            this.panelMain.Controls.Add(this.panelVersion, 0, 3);
            this.panelMain.Controls.Add(this.labelSelectType, 0, 0);
            this.panelMain.Controls.Add(this.radioButton_ExportAll, 0, 1);
            this.panelMain.Controls.Add(this.radioButton_ExportOne, 0, 2);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(5, 5);
            this.panelMain.Margin = new Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.RowCount = 7;
            this.panelMain.RowStyles.Add(new RowStyle());
            this.panelMain.RowStyles.Add(new RowStyle());
            this.panelMain.RowStyles.Add(new RowStyle());
            this.panelMain.RowStyles.Add(new RowStyle());
            this.panelMain.RowStyles.Add(new RowStyle());
            this.panelMain.RowStyles.Add(new RowStyle());
            this.panelMain.RowStyles.Add(new RowStyle());
            this.panelMain.Size = new Size(383, 253);
            this.panelMain.TabIndex = 22;
            // 
            // panelSingle
            // 
            this.panelSingle.AutoSize = true;
            this.panelSingle.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelSingle.ColumnCount = 2;
            this.panelSingle.ColumnStyles.Add(new ColumnStyle());
            this.panelSingle.ColumnStyles.Add(new ColumnStyle());
            this.panelSingle.Controls.Add(this.comboRobotName, 0, 1);
            this.panelSingle.Controls.Add(this.labelSelectRobotName, 0, 0);
            this.panelSingle.Location = new Point(0, 164);
            this.panelSingle.Margin = new Padding(0);
            this.panelSingle.Name = "panelSingle";
            this.panelSingle.RowCount = 3;
            this.panelSingle.RowStyles.Add(new RowStyle());
            this.panelSingle.RowStyles.Add(new RowStyle());
            this.panelSingle.RowStyles.Add(new RowStyle());
            this.panelSingle.Size = new Size(267, 54);
            this.panelSingle.TabIndex = 23;
            // 
            // RobotParamExportView
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelMain);
            this.Name = "RobotParamExportView";
            this.Padding = new Padding(5);
            this.Size = new Size(393, 263);
            this.panelVersion.ResumeLayout(false);
            this.panelVersion.PerformLayout();
            ((ISupportInitialize)(this.textEditVersion.Properties)).EndInit();
            ((ISupportInitialize)(this.textCompatibleVersion.Properties)).EndInit();
            ((ISupportInitialize)(this.comboRobotName.Properties)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelSingle.ResumeLayout(false);
            this.panelSingle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
        private InoLabelControl labelSelectType;
        private InoRadioButton radioButton_ExportAll;
        private InoRadioButton radioButton_ExportOne;
        private InoSimpleButton btnConfirm;
        private InoLabelControl labelVersionSelect;
        /// <summary>
        /// Filled by initRobotName. Its EditValue is the model name passed to the single-model
        /// export.
        /// </summary>
        private InoComboBoxEdit comboRobotName;
        private InoLabelControl labelSelectRobotName;
        private InoLabelControl labelVersion;
        /// <summary>
        /// Its trimmed text becomes both the package folder name and the version written into the
        /// version file and new metadata.
        /// </summary>
        private InoTextEdit textEditVersion;
        private InoLabelControl labelCompatibleVersion;
        /// <summary>
        /// Kept disabled. Its text is read only when the entered version contains no dash.
        /// </summary>
        private InoTextEdit textCompatibleVersion;
        private InoTableLayoutPanel panelVersion;
        private InoTableLayoutPanel panelMain;
        private InoTableLayoutPanel panelSingle;
    }
}
