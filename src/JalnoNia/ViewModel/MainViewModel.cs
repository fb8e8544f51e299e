/*
 * Adapts an IManageWindowInterop to the IVariableInterop calls made by a page, and picks that page
 * from the item id and the product module ID. The constructor sets the product IDs and then runs
 * Initialize, which creates the PageView and gives it this object as its Interop. The page's
 * reads, writes and variable queries therefore pass through here to the interop. When started, a
 * DispatcherTimer asks the page to update its controls once a second. After Destroy clears the
 * interop, the forwarding methods return NaN, false or an unfilled result, or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InoFunctionDiagramControl.View;
using JalnoNia.Interop;
using InoFunctionDiagramControl.Interface;
using System.Windows.Threading;
using System.Collections.ObjectModel;


namespace JalnoNia.ViewModel
{
    public class MainViewModel : IVariableInterop
    {
        private IManageWindowInterop _interop;
        /// <summary>
        /// Null while refresh is stopped, which is how StopRefreshVariableValue tells whether a
        /// timer is running.
        /// </summary>
        private DispatcherTimer _timer;

        public uint ProductLineID
        {
            get;
            set;
        }
        public uint ProductModuleID
        {
            get;
            set;
        }
        public MainViewModel(IManageWindowInterop interop, string moduleGuid, string itemId, uint uiProductID, uint uiModuleID)
        {
            _interop = interop;
            ProductLineID = uiProductID;
            ProductModuleID = uiModuleID;
            this.Initialize(moduleGuid, itemId);
        }

        public void StartRefreshVariableValue()
        {
            // Stopping first means a repeated Start replaces the old timer instead of leaving two
            // ticking. The new DispatcherTimer binds to the current thread's dispatcher, so this
            // has to run on the UI thread.
            StopRefreshVariableValue();
            _timer = new DispatcherTimer();
            _timer.Tick += OnTimerTick;
            _timer.Interval = new TimeSpan(0, 0, 1);
            _timer.Start();
        }

        public void StopRefreshVariableValue()
        {
            if (_timer != null)
            {
                _timer.Stop();
                _timer = null;
            }
        }

        public PageView PageView
        {
            get;
            private set;
        }

        #region IVariableInterop接口实现
        /// <summary>
        ///  获取某变量值
        /// </summary>
        /// <param name="address">变量地址(此功能弃用参数地址)</param>
        /// <returns></returns>
        public double GetVariableValue(string address)
        {
            if (this._interop != null)
            {
                return this._interop.GetVarValue(address);
            }

            // NaN marks that no interop is attached, for example after Destroy.
            return double.NaN;
        }

        /// <summary>
        /// 写变量的值
        /// </summary>
        /// <param name="address">变量地址(此功能弃用参数地址)</param>
        /// <param name="value">变量值</param>
        /// <returns></returns>
        public bool WriteVariableValue(string address, double value)
        {
            if (this._interop != null)
            {
                return this._interop.WriteVarValue(address, value);
            }

            return false;
        }


        /// <summary>
        /// 读变量的值
        /// </summary>
        /// <param name="address">变量地址(此功能弃用参数地址)</param>
        /// <returns></returns>
        public double ReadVariableValue(string address)
        {
            if (this._interop != null)
            {
                return this._interop.ReadVarValue(address);
            }

            return double.NaN;
        }

        /// <summary>
        /// 获取变量信息(此功能废弃参数地址)
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public VariableInfo_Iner GetVarInfo(string address)
        {
            // With no interop, this freshly created value is returned without being filled.
            VariableInfo_Iner var = new VariableInfo_Iner();

            if (this._interop != null)
            {
                VariableInfo vip = this._interop.GetVarInfo(address);
                var.Name = vip.Name;
                var.MinVal = vip.MinVal;
                var.MaxVal = vip.MaxVal;
                var.DefaultVal = vip.DefaultVal;
                // Addr is parsed from the address string, not taken from the interop result, so
                // "12" gives 12, and a non-numeric address throws FormatException.
                var.Addr = int.Parse(address);
                var.UnitName = vip.UnitName;
                var.Precision = vip.Precision;
                var.Items = new System.Collections.ObjectModel.Collection<VariableItem_Iner>();
                VariableItem_Iner tmpVar;
                // Each interop item is copied into a new VariableItem_Iner in the same order, so
                // three source items yield a collection of three.
                VariableItem[] tmpVarItems = vip.Items;
                int len = tmpVarItems.Length;
                for (int i = 0; i < len; i++)
                {
                    tmpVar = new VariableItem_Iner();
                    tmpVar.ItemName = tmpVarItems[i].ItemName;
                    tmpVar.ItemVal = tmpVarItems[i].ItemVal;
                    var.Items.Add(tmpVar);
                }
            }

            return var;
        }

        /// <summary>
        /// 保存变量到存储路径(视图变量)--添加到工程文件
        /// </summary>
        /// <param name="strFilePath">文件路径</param>
        /// <param name="lstVar">变量集合</param>
        /// <returns></returns>
        public void SaveVars(string strFilePath, Collection<VariableInfo_Iner> lstVar)
        {
            Collection<VariableInfo> swV = new Collection<VariableInfo>();
            VariableInfo vF;
            // Only Addr and the current value are carried over, and the other VariableInfo fields
            // stay at their defaults. The array is sent only when an interop is attached.
            foreach (var item in lstVar)
            {
                vF = new VariableInfo();
                vF.Addr = item.Addr;
                vF.CurrentVal = item.CurentVal;
                swV.Add(vF);
            }
            VariableInfo[] vfs;
            if (this._interop != null)
            {
                vfs = swV.ToArray();
                this._interop.SaveVarsLocal(strFilePath, ref vfs);
            }
        }

        /// <summary>
        /// 把变量保存到界面,并下载到主控
        /// </summary>
        /// <param name="lstVar">变量集合</param>
        /// <returns></returns>
        public void DownloadVars(VariableInfo_Iner[] lstVar)
        {
            Collection<VariableInfo> swV = new Collection<VariableInfo>();
            VariableInfo vF;
            // Converted the same way as in SaveVars, then passed by ref to the interop for
            // download.
            foreach (var item in lstVar)
            {
                vF = new VariableInfo();
                vF.Addr = item.Addr;
                vF.CurrentVal = item.CurentVal;
                swV.Add(vF);
            }
            VariableInfo[] vfs;
            if (this._interop != null)
            {
                vfs = swV.ToArray();
                this._interop.DownloadVars(ref vfs);
            }
        }
        #endregion

        public IList<string> GetBindingVariableIdCollection()
        {
            if (this.PageView != null)
            {
                return this.PageView.GetBindingVariableIdCollection();
            }

            // Null, not an empty list, when no page was chosen for the item id.
            return null;
        }

        private void Initialize(string moduleGuid, string itemId)
        {
            // For "DriverInstallWizard" the module ID picks the wizard variant: 264 gives the 620N
            // control, 777 the 620F control, and any other value the general one. For example,
            // module 777 yields DriverInstallationWizardControlFor620F.
            if ("DriverInstallWizard" == itemId)
            {
                if (264 == this.ProductModuleID)
                {
                    PageView = new DriverInstallationWizard.DriverInstallationWizardControlFor620N();
                }
                else if(777 == this.ProductModuleID)
                {
                    PageView = new DriverInstallationWizard.DriverInstallationWizardControlFor620F();
                }
                else
                {
                    PageView = new DriverInstallationWizard.DriverInstallationWizardControl();
                }
               
            }

            // An itemId that matches neither string leaves PageView null, and every page-dependent
            // method then does nothing or returns null.
            if ("DIDOSetting" == itemId)
            {
                PageView = new DIDOSettingPage.DidoManageControl();
            }

            if (this.PageView != null)
            {
                // With Interop set to this, the page's variable calls go through the forwarding
                // methods above. The page gets the product IDs already set by the constructor.
                this.PageView.Interop = this;
                this.PageView.ProductLineID = this.ProductLineID;
                this.PageView.ProductModuleID = this.ProductModuleID;
            }
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            // Ticks run on the dispatcher thread that created the timer, so the page updates its
            // controls there.
            this.UpdateControlValue();
        }

        private void UpdateControlValue()
        {
            if (this.PageView != null)
            {
                this.PageView.UpdateControlValue();
            }
        }

        public void Destroy()
        {
            if (this._interop != null)
            {
                // Once the reference is cleared, later forwarding calls fall back to their
                // no-interop results.
                this._interop = null;
            }
        }
    }
}
