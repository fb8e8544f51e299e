/*
 * Builds the list of robot models, each with the cabinet types it can carry, from two list files
 * in the wizard's version-file folder, and feeds it to the configuration view. OnRefreshConfig
 * picks the old or new line format from the package type. It loads models first and cabinets
 * second, because each cabinet line is attached to an already loaded model, and then gives the
 * view the models found in the wizard's machine list. OnCh1FwSelected fills the cabinet list for
 * the model chosen on channel 1. All loaders share one RobotFwManager, whose list is emptied and
 * refilled on each refresh.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// P层:新的机型选择界面，新的fw更新过程通过机型确定更新内容
    /// </summary>
    public class RobotTypeCfgPresenter
    {
        /// <summary>
        /// P层中的V层
        /// </summary>
        private IRobotTypeCfgView _view;

        /// <summary>
        /// 机型管理器
        /// </summary>
        private RobotFwManager _fwManager;
        /// <summary>
        /// 机型列表文件名
        /// </summary>
        public const string FwListFileName = "dsp_fw.list"; 
        /// <summary>
        /// 柜子列表文件名
        /// </summary>
        public const string PfListFileName = "dsp_pf.list"; 
        
        
        /// <summary>
        /// 机型配置界面构造方法
        /// </summary>
        /// <param name="view">实现机型配置界面接口</param>
        public RobotTypeCfgPresenter(IRobotTypeCfgView view)
        {
            _view = view;
            _fwManager = new RobotFwManager();
            _fwManager.ClearList();
        }
        /// <summary>
        /// 刷新配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRefreshConfig(object sender, EventArgs e)
        {
            // Only the OldPF package type uses the delimited format; every other value goes to the
            // plain-line loaders.
            if (WizardManager.Instance.SoftPackageType == SoftPackageType.OldPF)
            {
                LoadFwPf();
            }
            else
            {
                LoadFwPfNew();
            }
            
            // Runs even if a list file was missing, so the view then gets whichever models were
            // loaded, possibly none.
            RefreshCh1Fw();
        }
        private void LoadFwPf()
        {
            LoadFw();
            LoadPf();
        }
        private void LoadFw()
        {
            // Clearing drops the previous models together with their cabinet lists, so cabinets
            // from an earlier refresh are not carried over.
            _fwManager.ClearList();
            string fpath = Path.Combine(WizardManager.Instance.VerFilesFolder, FwListFileName);
            if (!File.Exists(fpath))
            {
                DevMessageboxHelper.Show(DTOTools.GTR("加载机型列表文件失败"));
                // On a missing file the model list stays empty, and each cabinet line read next
                // then fails to match a model.
                return;
            }
            string[] ss = FileHelper.ReadTxtFile(fpath);

            foreach (string item in ss)
            {
                RobotFw fwObj = new RobotFw();
                // The model name is the part StringHelper.GetSubBetween takes between ':' and ';',
                // with '.FW' removed; empty lines are not skipped in this format.
                fwObj.Name = StringHelper.GetSubBetween(item, ':', ';').Replace(@".FW", @"");
                _fwManager.FwList.Add(fwObj);
            }
        }
        private void LoadPf()
        {
            
            string fpath = Path.Combine(WizardManager.Instance.VerFilesFolder, PfListFileName);
            if (!File.Exists(fpath))
            {
                DevMessageboxHelper.Show(DTOTools.GTR("加载柜型列表文件失败"));
                return;
            }
            string[] ss = FileHelper.ReadTxtFile(fpath);

            foreach (string item in ss)
            {
                // The owning model is taken the same way, with '.Default.PF' removed instead of
                // '.FW', and must equal a loaded model name exactly.
                string belongFw = StringHelper.GetSubBetween(item, ':', ';').Replace(@".Default.PF", @"");
                var query = _fwManager.FwList.Where(fwObj => fwObj.Name == belongFw);
                if (!query.Any())
                {
                    //未识别出柜型所属的机型是不应该的
                    CommFunClass.ShowDialogOK(DTOTools.GTR("发现未识别的柜型:{0}").Replace("{0}",item??""), DTOTools.GTR("加载异常"), MessageBoxIcon.Error);
                    // An unmatched line is reported in a dialog and skipped, so loading continues
                    // with the next line.
                    continue;
                }
                string temp = "";
                // Lines beginning with 'PF:' get a fixed cabinet name; any other line takes the
                // text GetSubBetween returns between '_' and ':'.
                if (item.StartsWith("PF:"))
                {
                    temp = "IRCB10";
                }
                else
                {
                    temp = StringHelper.GetSubBetween(item, '_', ':');
                }
                // If several models share the name, only the first one receives the cabinet.
                query.FirstOrDefault().PfList.Add(temp);
            }
        }

        private void LoadFwPfNew()
        {
            LoadFwNew();
            LoadPfNew();
        }
        private void LoadFwNew()
        {
            _fwManager.ClearList();
            string fpath = Path.Combine(WizardManager.Instance.VerFilesFolder, FwListFileName);
            if (!File.Exists(fpath))
            {
                DevMessageboxHelper.Show(DTOTools.GTR("加载机型列表文件失败"));
                return;
            }
            string[] ss = FileHelper.ReadTxtFile(fpath);

            foreach (string item in ss)
            {
                if (string.IsNullOrEmpty(item))
                {
                    continue;
                }
                RobotFw fwObj = new RobotFw();
                // New-format model lines are whole names, trimmed of surrounding whitespace; empty
                // lines were skipped above.
                fwObj.Name = item.Trim();
                _fwManager.FwList.Add(fwObj);
            }
        }
        private void LoadPfNew()
        {

            string fpath = Path.Combine(WizardManager.Instance.VerFilesFolder, PfListFileName);
            if (!File.Exists(fpath))
            {
                DevMessageboxHelper.Show(DTOTools.GTR("加载柜型列表文件失败"));
                return;
            }
            string[] ss = FileHelper.ReadTxtFile(fpath);

            foreach (string item in ss)
            {
                if (string.IsNullOrEmpty(item))
                {
                    continue;
                }
                // A new-format cabinet line is split on ':': GetSubLast gives the owning model and
                // GetSubFirst gives the cabinet name.
                string belongFw = StringHelper.GetSubLast(item, ':');
                var query = _fwManager.FwList.Where(fwObj => fwObj.Name == belongFw);
                if (!query.Any())
                {
                    //未识别出柜型所属的机型是不应该的
                    CommFunClass.ShowDialogOK(DTOTools.GTR("发现未识别的柜型:{0}").Replace("{0}", item ?? ""), DTOTools.GTR("加载异常"), MessageBoxIcon.Error);
                    continue;
                }
                
                string temp = StringHelper.GetSubFirst(item, ':');
                
                query.FirstOrDefault().PfList.Add(temp);
            }
        }


        private void RefreshCh1Fw()
        {
            List<string> fwList = new List<string>();
            // Only models also present in the wizard's machine list are offered, then ordered by
            // the key RobotParamHelper.PadNumbers builds from each name.
            var query1 =  _fwManager.FwList.Where(fwObj => WizardManager.Instance.MachineList.Contains(fwObj.Name));
            foreach (var item in query1)
            {
                fwList.Add(item.Name);
            }
            fwList = fwList.OrderBy(p => RobotParamHelper.PadNumbers(p)).ToList<string>();
            _view.Ch1FwList = fwList;
        }
        private void RefreshCh1Pf()
        {
            string strSelFw = _view.Ch1Fw;
            List<string> pfList = new List<string>();
            // A channel set to the closed value, compared in upper case, gets an empty cabinet
            // list.
            if (strSelFw.ToUpper().Equals(RcInstallRules.StrChClosed))
            {
                _view.Ch1PfList = pfList;
                return;
            }
            var query = _fwManager.FwList.Where(fwObj => fwObj.Name == strSelFw);
            // A model that is not in the loaded list also yields an empty list rather than an
            // error.
            if (!query.Any())
            {
                //某通道选择的机型未识别
                _view.Ch1PfList = pfList;
                return;
            }
            var selObj = query.FirstOrDefault();
            // The names are copied into a new list, so the view does not hold the model's own
            // PfList.
            foreach (string pfItem in selObj.PfList)
            {
                pfList.Add(pfItem);
            }
            _view.Ch1PfList = pfList;
        }

        public void OnCh1FwSelected(object sender, EventArgs e)
        {
            
             RefreshCh1Pf();
        }
    }
    /// <summary>
    /// 机器人机型管理
    /// </summary>
    public class RobotFwManager
    {
        /// <summary>
        /// Filled by the presenter's loaders, which add models to it directly.
        /// </summary>
        public List<RobotFw> FwList;
        /// <summary>
        /// 构造方法
        /// </summary>
        public RobotFwManager( )
        {
            this.FwList = new List<RobotFw>();
        }
        /// <summary>
        /// 清除机器人机型清单
        /// </summary>
        public void ClearList()
        {
            this.FwList.Clear();
        }
    }

    /// <summary>
    /// 机器人机型
    /// </summary>
    public class RobotFw
    {
        /// <summary>
        /// 机型名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 该机型可搭载的柜型
        /// </summary>
        public List<string> PfList;
        /// <summary>
        /// 构造方法
        /// </summary>
        public RobotFw()
        {
            // Created empty so the cabinet loaders can add to any model without a null check.
            this.PfList = new List<string>();
           
        }

        /// <summary>
        /// 清除该机型下可搭载的柜型
        /// </summary>
        public void ClearList()
        {
            this.PfList.Clear();
        }
    }
    
}
