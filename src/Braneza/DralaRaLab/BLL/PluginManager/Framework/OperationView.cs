/*
 * Base user control for editable views. Callers subscribe save and refresh handlers first.
 * SaveData and RefreshData then run the virtual Begin hook, raise the matching event and run the
 * Finish hook, in that order.
 */
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.BLL.PluginManager.Framework
{
    public class OperationView : XtraUserControl
    {
        protected MVVMContext _mvvmContext;
        protected event EventHandler SaveEvent;
        protected event EventHandler RefreshEvent;
        
        public OperationView()
        {

        }

        public void BindingSaveEvent(EventHandler fun)
        {
            SaveEvent += fun;
        }

        public void BindingRefreshEvent(EventHandler fun)
        {
            RefreshEvent += fun;
        }

        public void SaveData()
        {
            try
            {
                SaveBegin();

                //界面参数保存
                EventTrigger.TriggerEvent(SaveEvent, this, System.EventArgs.Empty);

                SaveFinish();
            }
            catch (Exception ex)
            {
                // An exception from a hook or from any save handler is logged and swallowed, so
                // the remaining handlers and SaveFinish are skipped; RefreshData has no such catch
                // and lets exceptions through.
                LogHelper.GetInstance.LogException(ex);
            }
        }

        public void RefreshData()
        {
            RefreshBegin();
            EventTrigger.TriggerEvent(RefreshEvent, this, System.EventArgs.Empty);
            RefreshFinish();
        }
        protected virtual void SaveBegin()
        {

        }
        protected virtual void SaveFinish()
        {

        }
        public virtual void RefreshView()
        {

        }
        protected virtual void RefreshBegin()
        {

        }
        protected virtual void RefreshFinish()
        {

        }

        /// <summary>
        /// Marks every key press as handled, so a control wired to this accepts no typed
        /// characters.
        /// </summary>
        protected void OnCmb_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

    }
}
