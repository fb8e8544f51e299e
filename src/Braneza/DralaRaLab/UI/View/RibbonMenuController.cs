/*
 * Applies a map of element names to ControlState values to a DevExpress ribbon: pages are shown or
 * hidden by page name, and bar items get their visibility and enabled state. ControlUI runs pages
 * first, then items. Each step moves itself onto the ribbon's UI thread through Invoke when it is
 * called from another thread, and it logs exceptions instead of passing them on. Entries that are
 * not RibbonControlState are skipped.
 */
using Braneza.DralaRaLab.BLL.Log;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    public class RibbonMenuController : IMenuController, IControlsController
    {
        private RibbonControl Ribbon { get; set; }

        public RibbonMenuController(RibbonControl ribbon)
        {
            // A null ribbon is replaced by a new, unattached RibbonControl, so later calls never
            // dereference null.
            this.Ribbon = ribbon ?? new RibbonControl();
        }

        public void ControlUI(IDictionary<string, ControlState> elements)
        {
            ControlPage(elements);
            ControlItem(elements);
        }

        public void UpdateUIShowingStrategy(IUIShowingStrategy strategy)
        {
            var showingStrategy = strategy.ShowingStrategy;
            this.ControlUI(showingStrategy);
        }

        private delegate void ControlUIDelegate(IDictionary<string, ControlState> pagesState);

        /// <summary>
        /// 根据strategy相应的元素的Visible，控制Ribbonpage的隐藏/显示
        /// </summary>
        /// <param name="pagesState">元素显示策略</param>
        public void ControlPage(IDictionary<string, ControlState> pagesState)
        {
            try
            {
                // Called from another thread, the method re-runs itself on the UI thread with the
                // same dictionary and returns.
                if (Ribbon.InvokeRequired)
                {
                    Ribbon.Invoke(new ControlUIDelegate(ControlPage), pagesState);
                    return;
                }
                // 遍历显示策略
                foreach (var pageState in pagesState)
                {
                    // The dictionary key is not used here; the page is looked up by PageName, and
                    // a missing page yields null, which ModifyPageState ignores.
                    var ribbonPageState = pageState.Value as RibbonControlState; // page的状态
                    if (ribbonPageState == null) continue;
                    var page = Ribbon.Pages.GetPageByName(ribbonPageState.PageName); // 需要修改状态的page
                    ModifyPageState(page, ribbonPageState);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 根据元素显示策略，调整page显示
        /// </summary>
        /// <param name="page">操作对象</param>
        /// <param name="state"></param>
        private void ModifyPageState(RibbonPage page, RibbonControlState state)
        {
            if (state == null || page == null) return;
            page.Visible = state.Visible;
            // Each visible page becomes the selected page in turn, so the last visible page in
            // dictionary order ends up selected.
            if (state.Visible)
                Ribbon.SelectedPage = page;
        }

        public void ControlItem(IDictionary<string, ControlState> itemsState)
        {
            try
            {
                if (Ribbon.InvokeRequired)
                {
                    Ribbon.Invoke(new ControlUIDelegate(ControlItem), itemsState);
                    return;
                }
                // Items are matched by their Name against the dictionary keys; items without an
                // entry keep their current state.
                List<BarItem> barItems = Ribbon.Items.GetSortedList();
                foreach (var item in barItems)
                {
                    if (!itemsState.ContainsKey(item.Name)) continue;
                    // A value that is not a RibbonControlState becomes null here, and ModifyItem
                    // then returns without changes.
                    ModifyItem(item, itemsState[item.Name] as RibbonControlState);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private static void ModifyItem(BarItem item, RibbonControlState state)
        {
            if (item == null || state == null) return;
            if (state.Visible)
            {
                item.Visibility = BarItemVisibility.Always;
            }
            else
            {
                item.Visibility = BarItemVisibility.Never;
            }
            // Enabled is applied independently of visibility, so a hidden item can still be
            // enabled.
            item.Enabled = state.Enable;
        }
    }
}
