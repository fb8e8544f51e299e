/*
 * Imports a robot model parameter package (a .zip) into the connected controller in two steps.
 * Choosing a file checks its size, extracts it into a temp folder under the working directory and
 * checks that the expected folders and files are there; upZipPath and selectFilePath carry that
 * result to the import step. Importing checks the connection, permission and selection again, asks
 * twice for confirmation, lets the user pick a model from the package, stages that model's files
 * in the temp folder, then syncs, notifies and monitors the controller. The isSyncing flag stops a
 * second import from starting while one is still being awaited.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.EventArgs;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
  public class RobotParamDownloadView : XtraUserControl
  {
    /// <summary>
    /// Resolved against Environment.CurrentDirectory when the view is created, so a later change of
    /// working directory does not move it. The extracted package sits in a subfolder here, and the
    /// import step also stages files at this folder's root.
    /// </summary>
    private string robotParamTempAbsPath = Path.Combine(Environment.CurrentDirectory, RobotParamCommonData.RobotParamTempPath);
    /// <summary>
    /// Guards the async void download handler against re-entry: a click while an import is awaited
    /// only shows a message. It is reset in that handler's finally block.
    /// </summary>
    private bool isSyncing = false;
    private string _selectRobotName = "";
    /// <summary>
    /// Folder the selected zip was extracted into: the temp folder plus the zip name without its
    /// extension. The import step builds every package path from this, so it must come from a
    /// selection that passed validation.
    /// </summary>
    private string upZipPath;
    private RobotTypeSelectView _robCfgView = null;
    private IContainer components = null;
    private InoSimpleButton btnDownload;
    private InoTextEdit textEditFileName;
    private InoSimpleButton btnSelectFile;
    private InoLabelControl labelRobotName;
    private InoLabelControl labelControl1;
    private InoTableLayoutPanel inoTableLayoutPanel1;

    public Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller { get; set; }

    public SynchronizationContext SyncContext { get; private set; }

    private string selectFilePath { get; set; }

    /// <summary>
    /// Tag must hold a Controller, or the cast throws. SyncContext captures whatever context is
    /// current on the creating thread, normally the UI thread.
    /// </summary>
    public RobotParamDownloadView(DocumentInfo param)
    {
      this.Controller = (Braneza.DralaRaLab.BLL.ControllerManager.Controller) param.Tag;
      this.InitializeComponent();
      this.SyncContext = SynchronizationContext.Current;
      this._robCfgView = new RobotTypeSelectView();
      // Read-only so the path can only come from the file dialog and always matches
      // selectFilePath.
      this.textEditFileName.ReadOnly = true;
      this.InitData(param);
    }

    private void InitData(DocumentInfo param)
    {
      this.Name = param.Name;
      this.Text = param.Text;
      this.labelRobotName.Text = IdeConfig.Data.RobotStructName;
    }

    /// <summary>
    /// Any failure after a path is chosen clears the selection, so the import step sees a non-empty
    /// selectFilePath only for a package that extracted and passed both structure checks. Returning
    /// after a cancelled dialog leaves an earlier selection untouched.
    /// </summary>
    private async void btnSelectFile_Click(object sender, EventArgs e)
    {
      IMainViewPresenterService service = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
      try
      {
        using (IInoFileDlg dlg = service.CreateOpenFileDlg())
        {
          dlg.Caption = UITools.GTR("选择机型参数包");
          dlg.ButtonOpenText = UITools.GTR("确定");
          dlg.FileFilters = new List<string>()
          {
            UITools.GTR("机型参数包(.zip)")
          };
          if (dlg.ShowDialog() != DialogResult.OK)
            return;
          this.selectFilePath = Path.Combine(dlg.CurDiertory, dlg.FileName);
          this.textEditFileName.Text = dlg.FileName;
        }
        if (!File.Exists(selectFilePath))
        {
          CommFunClass.ShowDialogOK(UITools.GTR("所选择的文件不存在，请重新选择！"), MessageBoxIcon.Asterisk);
          return;
        }
        else
        {
          FileInfo fileInfo = new FileInfo(selectFilePath);
          // 104857600 bytes is 100 MiB; a larger file is rejected before any extraction.
          if (fileInfo.Length > 104857600L)
          {
            CommFunClass.ShowDialogOK(UITools.GTR("指定的文件太大，不是正常的参数文件"), MessageBoxIcon.Asterisk);
            this.clearFileSelect();
            return;
          }
          else
          {
            // Wipes what an earlier selection extracted, so files from two packages never mix.
            FileHelper.DeleteAndCreateDirectory(this.robotParamTempAbsPath);
            this.upZipPath = string.Empty;
            WaitFormCustom waitFormCustom = new WaitFormCustom(this.ParentForm);
            waitFormCustom.ShowForm(UITools.GTR("参数包解压"), UITools.GTR("解压中..."));
            // Extraction runs on a pool thread so the wait form stays responsive. The lambda turns
            // any exception into false, and the failure path below then clears the selection.
            bool ret = await System.Threading.Tasks.Task.Run<bool>(() =>
            {
              try
              {
                string withoutExtension = Path.GetFileNameWithoutExtension(this.selectFilePath);
                this.upZipPath = Path.Combine(this.robotParamTempAbsPath, withoutExtension);
                FileHelper.DeleteAndCreateDirectory(this.upZipPath);
                // The empty file filter passed to FastZip extracts every entry of the archive.
                new FastZip().ExtractZip(this.selectFilePath, this.upZipPath, "");
                return true;
              }
              catch (Exception ex)
              {
                waitFormCustom.CloseForm();
                CommFunClass.ShowDialogOK(UITools.GTR("导入机型参数，解析文件异常，请联系厂家处理！"), MessageBoxIcon.Asterisk);
                Logger.LogMessage(UITools.GTR("导入机型参数，解析文件报错：{0}").Replace("{0}", ex?.ToString() ?? ""));
                return false;
              }
            });
            waitFormCustom.CloseForm();
            if (!ret)
            {
              this.clearFileSelect();
              return;
            }
            else
            {
              // The first check needs only the body folder to exist. The second needs the standard
              // folder to hold every required file and folder.
              string paramParentPath = Path.Combine(this.upZipPath, RobotParamCommonData.RobotParamBodyPath);
              if (!Directory.Exists(paramParentPath))
              {
                CommFunClass.ShowDialogOK(UITools.GTR("导入失败：导入的文件不是正常的参数包！"), MessageBoxIcon.Asterisk);
                this.clearFileSelect();
                return;
              }
              else
              {
                paramParentPath = Path.Combine(this.upZipPath, RobotParamCommonData.RobotParamStandardDirName);
                if (!this.IsFilesAllExist(paramParentPath))
                {
                  CommFunClass.ShowDialogOK(UITools.GTR("导入失败：导入的文件不是正常的参数包！"), MessageBoxIcon.Asterisk);
                  this.clearFileSelect();
                  return;
                }
                else
                  CommFunClass.ShowDialogOK(UITools.GTR("参数包解压成功！"), MessageBoxIcon.Asterisk);
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex);
        CommFunClass.ShowDialogOK(UITools.GTR("导入机型参数异常，请联系厂家处理！"), MessageBoxIcon.Asterisk);
      }
    }

    private void clearFileSelect()
    {
      this.textEditFileName.Text = string.Empty;
      this.selectFilePath = string.Empty;
    }

    /// <summary>
    /// Top-level file names of targetDir must include every name in CheckFileList, and the names
    /// from GetAllDirNames must include every name in CheckFolderList. One missing name gives
    /// false; empty lists give true. Directory.GetFiles throws if targetDir does not exist, and the
    /// caller's outer catch then reports the error.
    /// </summary>
    private bool IsFilesAllExist(string targetDir)
    {
      List<string> filePaths = Directory.GetFiles(targetDir).ToList<string>();
      List<string> fileNames = new List<string>();
      foreach (string str in filePaths)
        fileNames.Add(Path.GetFileName(str));
      foreach (string checkFile in RobotParamCommonData.CheckFileList)
      {
        if (!fileNames.Contains(checkFile))
          return false;
      }
      List<string> allDirNames = FileHelper.GetAllDirNames(targetDir);
      foreach (string checkFolder in RobotParamCommonData.CheckFolderList)
      {
        if (!allDirNames.Contains(checkFolder))
          return false;
      }
      return true;
    }

    private async void btnDownload_Click(object sender, EventArgs e)
    {
      if (this.isSyncing)
      {
        CommFunClass.ShowDialogOK(UITools.GTR("正在同步中，请稍后再试！"), MessageBoxIcon.Asterisk);
      }
      else
      {
        this.isSyncing = true;
        // Created before the try so the catch block can close it whichever step threw.
        WaitFormCustom waitFormCustom = new WaitFormCustom(this.ParentForm);
        try
        {
          if (!this.isAllowSyncToController())
            return;
          DialogResult dialogResult = CommFunClass.ShowDialogYesNo(UITools.GTR("导入会覆盖控制器和本体中的机型参数") + Environment.NewLine + UITools.GTR("建议先到控制器参数配置->系统设置->系统备份与加载中进行备份后再导入。") + Environment.NewLine + UITools.GTR("是否继续？"), UITools.GTR("机型参数导入"), MessageBoxIcon.Asterisk);
          if (dialogResult == DialogResult.No)
            return;
          dialogResult = CommFunClass.ShowDialogYesNo(UITools.GTR("即将开始导入，导入过程中请保持线路稳定，中途中断将可能导致系统异常。") + Environment.NewLine + UITools.GTR("是否继续？"), UITools.GTR("机型参数导入"), MessageBoxIcon.Asterisk);
          if (dialogResult == DialogResult.No)
            return;
          string paramParentPath = Path.Combine(this.upZipPath, RobotParamCommonData.RobotParamBodyPath);
          // The model list comes from the body folder of the extracted package, and the current
          // model name is passed in as well.
          if (this.popupRobotSelectView(paramParentPath, this.labelRobotName.Text))
          {
            this._selectRobotName = this._robCfgView.SelectRobotName;
            if (!this.isAllowSync(this._selectRobotName))
              return;
            RobotParamFileModel robotFilePath = RobotParamHelper.GetRobotFilePath(paramParentPath, this._selectRobotName);
            if (robotFilePath == null)
            {
              CommFunClass.ShowDialogOK(UITools.GTR("机型{0}的参数文件有误！").Replace("{0}", this._selectRobotName ?? ""), MessageBoxIcon.Asterisk);
            }
            else
            {
              // selectFilePath now names the chosen model's UI file; the finally block clears it
              // either way.
              this.selectFilePath = robotFilePath.RobotParamUIFilePath;
              // Moving rather than copying takes the parameter file out of the extracted tree, and
              // File.Move throws if the target name already exists in the temp folder. The model's
              // folder is then copied to the temp root beside it.
              File.Move(robotFilePath.RobotParamFilePath, Path.Combine(this.robotParamTempAbsPath, RobotParamCommonData.RobotParamFileName));
              FileHelper.CopyDirectory(Path.Combine(paramParentPath, this._selectRobotName), this.robotParamTempAbsPath);
              string versionFilePath = Path.Combine(this.upZipPath, RobotParamCommonData.RobotParamVerFilePath);
              // A package without its version file fails here, after the model files are already
              // staged; the temp folder is wiped only on the next selection or after a successful
              // sync.
              if (File.Exists(versionFilePath))
              {
                string destFileName = Path.Combine(this.robotParamTempAbsPath, RobotParamCommonData.RobotParamVerName);
                File.Copy(versionFilePath, destFileName, true);
              }
              else
              {
                CommFunClass.ShowDialogOK(UITools.GTR("导入失败：导入的参数包缺少version文件！"), MessageBoxIcon.Asterisk);
                return;
              }
              waitFormCustom.ShowForm(UITools.GTR("导入机型参数到控制器..."), UITools.GTR("正在导入..."));
              string log = UITools.GTR("导入机型参数");
              // The controller sync runs on a pool thread. Only on success is the temp folder
              // emptied and the controller notified.
              bool ret = await System.Threading.Tasks.Task.Run<bool>(() => CommonHelper.IsSyncRobotParamToControllerSuccess(this.Controller, false, false));
              if (ret)
              {
                FileHelper.DeleteAndCreateDirectory(this.robotParamTempAbsPath);
                waitFormCustom.UpdateDescription(UITools.GTR("通知机型参数已导入..."));
                int notifyRet = CommonHelper.IsRobotParamFileNotifySuccessNew(this.Controller, this._selectRobotName, 0);
                // Codes 0, 1 and 2 each get their own branch, and any other code is reported as
                // failure. Only 0 goes on to monitoring, and only a successful monitor syncs the
                // version file back and shows the restart-to-apply message.
                switch (notifyRet)
                {
                  case 0:
                    ret = await CommonHelper.Moniter(waitFormCustom, this.Controller);
                    if (ret)
                    {
                      this.selectFilePath = string.Empty;
                      await System.Threading.Tasks.Task.Run((Action) (() => this.syncRobotParamVersionFileToLocal()));
                      waitFormCustom.CloseForm();
                      CommFunClass.ShowDialogOK(log + UITools.GTR("成功，重启控制器参数生效"), MessageBoxIcon.Asterisk);
                      break;
                    }
                    break;
                  case 1:
                    waitFormCustom.CloseForm();
                    CommFunClass.ShowDialogOK(log + UITools.GTR("失败，请联系厂家处理！"), MessageBoxIcon.Asterisk);
                    break;
                  case 2:
                    waitFormCustom.CloseForm();
                    CommFunClass.ShowDialogOK(UITools.GTR("控制器正在处理中，请稍后重试"), MessageBoxIcon.Asterisk);
                    break;
                  default:
                    waitFormCustom.CloseForm();
                    CommFunClass.ShowDialogOK(log + UITools.GTR("失败，请联系厂家处理！"), MessageBoxIcon.Asterisk);
                    break;
                }
                // Reached after every notify result, so the view closes whether the notification
                // succeeded or not.
                UIHelper.CloseView(this);
              }
            }
          }
        }
        catch (Exception ex)
        {
          Logger.LogException(ex);
          waitFormCustom.CloseForm();
          CommFunClass.ShowDialogOK(UITools.GTR("导入机型参数到控制器失败，请联系厂家处理！"), MessageBoxIcon.Asterisk);
        }
        finally
        {
          // Clearing the selection here means each import needs a fresh file selection, even after
          // a failure.
          this.clearFileSelect();
          this.isSyncing = false;
        }
      }
    }

    /// <summary>
    /// Checks run in order: connection first, then the permission check (only when
    /// IsRobotParamDebugAccessOn is set), then the selection. The first one that fails shows its
    /// own message or returns false, and the later checks are skipped.
    /// </summary>
    private bool isAllowSyncToController()
    {
      if (!this.Controller.IsConnected())
      {
        CommFunClass.ShowDialogOK(UITools.GTR("控制器未连接，请先连接控制器！"), MessageBoxIcon.Asterisk);
        return false;
      }
      else
      {
        if (RobotParamCommonData.IsRobotParamDebugAccessOn && !UIHelper.CheckPermission(this.Controller, UITools.GTR("导入机型参数到控制器")))
          return false;
        if (string.IsNullOrEmpty(this.selectFilePath))
        {
          CommFunClass.ShowDialogOK(UITools.GTR("请先选择一个文件！"), MessageBoxIcon.Asterisk);
          return false;
        }
        else if (!File.Exists(this.selectFilePath))
        {
          CommFunClass.ShowDialogOK(UITools.GTR("文件:{0} 不存在").Replace("{0}", this.selectFilePath ?? ""), MessageBoxIcon.Asterisk);
          return false;
        }
        else
          return true;
      }
    }

    /// <summary>
    /// Only crossings between ArticulatedArm_A and any other body type are blocked. For example,
    /// current non-A and selected A is rejected, current A and selected non-A is rejected, and two
    /// non-A types of different kinds are allowed.
    /// </summary>
    private bool isAllowSync(string selectRobotName)
    {
      RobotBodyType selectBodyType = RobotParamTypeHelper.GetRobotBodyType(selectRobotName);
      RobotBodyType currentBodyType = RobotParamTypeHelper.GetRobotBodyType(this.labelRobotName.Text);
      if (currentBodyType != RobotBodyType.ArticulatedArm_A && selectBodyType == RobotBodyType.ArticulatedArm_A)
      {
        CommFunClass.ShowDialogOK(UITools.GTR("导入失败：当前控制器是4轴，不允许导入6轴机型！"), MessageBoxIcon.Asterisk);
        return false;
      }
      else if (currentBodyType == RobotBodyType.ArticulatedArm_A && selectBodyType != RobotBodyType.ArticulatedArm_A)
      {
        CommFunClass.ShowDialogOK(UITools.GTR("导入失败：当前控制器是6轴，不允许导入4轴机型！"), MessageBoxIcon.Asterisk);
        return false;
      }
      else
        return true;
    }

    /// <summary>
    /// Reloads the model list and shows the dialog again until OK is pressed with a non-empty
    /// SelectRobotName. Cancel ends the loop with false, so the caller reads SelectRobotName only
    /// after a true result.
    /// </summary>
    private bool popupRobotSelectView(string paramParentPath, string currentRobotName)
    {
      while (true)
      {
        if (this._robCfgView != null)
        {
          this._robCfgView.InitRobotNames(paramParentPath, currentRobotName);
        }
        else
        {
          CommFunClass.ShowDialogOK(UITools.GTR("导入失败：参数包解析后没有找到机型！"), MessageBoxIcon.Asterisk);
          return false;
        }
        if (XtraDialog.Show((Control) this._robCfgView, UITools.GTR("机型选择"), MessageBoxButtons.OKCancel) != DialogResult.OK)
        {
          CommFunClass.ShowDialogOK(UITools.GTR("导入失败：用户选择了取消！"), MessageBoxIcon.Asterisk);
          return false;
        }
        if (!string.IsNullOrEmpty(this._robCfgView.SelectRobotName))
          break;
      }
      return true;
    }

    /// <summary>
    /// Without a parameter manager this returns false and sends nothing; otherwise it sends the
    /// version-sync command with an empty payload and returns what SendData reports.
    /// </summary>
    private bool syncRobotParamVersionFileToLocal()
    {
      RobotParamCfg robotParamManager = this.Controller.RobotCollect.CurrentRobot.GetRobotParamManager();
      return robotParamManager != null && robotParamManager.SendData("", RobotParamCommandType.SyncRobotParamVersionFileToLocal);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The layout table places cells as (column, row): the caption at (0,0), the current model name
    /// at (1,0), the select button at (0,1), the file-name box at (1,1) and the import button at
    /// (0,2).
    /// </summary>
    private void InitializeComponent()
    {
      this.btnDownload = new InoSimpleButton();
      this.textEditFileName = new InoTextEdit();
      this.btnSelectFile = new InoSimpleButton();
      this.labelRobotName = new InoLabelControl();
      this.labelControl1 = new InoLabelControl();
      this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
      ((ISupportInitialize) this.textEditFileName.Properties).BeginInit();
      this.inoTableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      this.btnDownload.Anchor = AnchorStyles.Left;
      this.btnDownload.AutoSize = true;
      this.btnDownload.Location = new Point(5, 69);
      this.btnDownload.Margin = new Padding(5);
      this.btnDownload.MinimumSize = new Size(86, 25);
      this.btnDownload.Name = "btnDownload";
      this.btnDownload.Size = new Size(86, 25);
      this.btnDownload.TabIndex = 1;
      this.btnDownload.Text = UITools.GTR("导入到控制器");
      this.btnDownload.Click += new EventHandler(this.btnDownload_Click);
      this.textEditFileName.Anchor = AnchorStyles.Left;
      this.textEditFileName.Location = new Point(111, 36);
      this.textEditFileName.Margin = new Padding(5);
      this.textEditFileName.MinimumSize = new Size(70, 20);
      this.textEditFileName.Name = "textEditFileName";
      this.textEditFileName.Size = new Size(398, 20);
      this.textEditFileName.TabIndex = 4;
      this.btnSelectFile.Anchor = AnchorStyles.Left;
      this.btnSelectFile.AutoSize = true;
      this.btnSelectFile.Location = new Point(5, 34);
      this.btnSelectFile.Margin = new Padding(5);
      this.btnSelectFile.MinimumSize = new Size(80, 25);
      this.btnSelectFile.Name = "btnSelectFile";
      this.btnSelectFile.Size = new Size(80, 25);
      this.btnSelectFile.TabIndex = 3;
      this.btnSelectFile.Text = UITools.GTR("选择文件");
      this.btnSelectFile.Click += new EventHandler(this.btnSelectFile_Click);
      this.labelRobotName.Anchor = AnchorStyles.Left;
      this.labelRobotName.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.labelRobotName.Appearance.Options.UseFont = true;
      this.labelRobotName.Location = new Point(111, 5);
      this.labelRobotName.Margin = new Padding(5);
      this.labelRobotName.Name = "labelRobotName";
      this.labelRobotName.Size = new Size(153, 19);
      this.labelRobotName.TabIndex = 4;
      this.labelRobotName.Text = UITools.GTR("当前控制器机型名称");
      this.labelControl1.Anchor = AnchorStyles.Left;
      this.labelControl1.Location = new Point(5, 7);
      this.labelControl1.Margin = new Padding(5);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new Size(96, 14);
      this.labelControl1.TabIndex = 3;
      this.labelControl1.Text = UITools.GTR("当前机器人型号：");
      this.inoTableLayoutPanel1.AutoSize = true;
      this.inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.inoTableLayoutPanel1.ColumnCount = 3;
      this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      this.inoTableLayoutPanel1.Controls.Add((Control) this.textEditFileName, 1, 1);
      this.inoTableLayoutPanel1.Controls.Add((Control) this.labelControl1, 0, 0);
      this.inoTableLayoutPanel1.Controls.Add((Control) this.btnDownload, 0, 2);
      this.inoTableLayoutPanel1.Controls.Add((Control) this.btnSelectFile, 0, 1);
      this.inoTableLayoutPanel1.Controls.Add((Control) this.labelRobotName, 1, 0);
      this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
      this.inoTableLayoutPanel1.Location = new Point(5, 5);
      this.inoTableLayoutPanel1.Margin = new Padding(0);
      this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
      this.inoTableLayoutPanel1.RowCount = 4;
      this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.inoTableLayoutPanel1.Size = new Size(514, 99);
      this.inoTableLayoutPanel1.TabIndex = 6;
      this.AutoScaleDimensions = new SizeF(7f, 14f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.Controls.Add((Control) this.inoTableLayoutPanel1);
      this.Name = "RobotParamDownloadView";
      this.Padding = new Padding(5);
      this.Size = new Size(524, 109);
      ((ISupportInitialize) this.textEditFileName.Properties).EndInit();
      this.inoTableLayoutPanel1.ResumeLayout(false);
      this.inoTableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
