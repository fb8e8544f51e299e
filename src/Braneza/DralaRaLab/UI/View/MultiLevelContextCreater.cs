/*
 * Builds a DevExpress popup menu from a tree of MenuItem objects, shows it, and returns a map from
 * each created menu entry to its executor. Show clears the shared static dictionary and the menu's
 * items and turns the top-level items into entries. AddSubMenuItems recurses into nested lists and
 * adds to the same dictionary. Hidden items are skipped along with their whole subtree.
 */
#region using

using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MenuItem = Braneza.DralaRaLab.DTO.Core.MenuItem;

#endregion

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 生成器
    /// </summary>
    public class MultiLevelContextCreater
    {
        /// <summary>
        /// One instance shared by all calls: Show clears and returns this same object, so a map
        /// returned earlier is emptied by the next Show.
        /// </summary>
        private static readonly IDictionary<DXMenuItem, IExecutor> _executorsDic = new Dictionary<DXMenuItem, IExecutor>();

        private static DXPopupMenu _menu;

        /// <summary>
        /// 根据 MenuIem 展示菜单
        /// </summary>
        /// <param name="items"></param>
        /// <param name="control"></param>
        /// <param name="menu"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public static IDictionary<DXMenuItem, IExecutor> Show(
            IList<MenuItem> items,
            Control control,
            DXPopupMenu menu,
            Point position)
        {
            // Cleared before the null check, so even a call with no menu or items drops the
            // previous mappings and returns an empty map without showing anything.
            _executorsDic.Clear();
            if (menu == null || items == null)
                return _executorsDic;

            _menu = menu;
            _menu.Items.Clear();

            foreach (var item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }

                // An item whose SubItems is null or empty becomes a plain entry; otherwise it
                // becomes a submenu, filled before it is added. Submenu entries are mapped to
                // their item's executor as well.
                if (item.SubItems == null || item.SubItems.Count == 0)
                {
                    DXMenuItem dxItem = new DXMenuItem
                    {
                        Caption = item.Name,
                        Enabled = item.Enable,
                        Visible = item.Visible
                    };
                    _menu.Items.Add(dxItem);
                    _executorsDic.Add(dxItem, item.Executor);
                }
                else
                {
                    DXSubMenuItem subItem = new DXSubMenuItem
                    {
                        Caption = item.Name,
                        Enabled = item.Enable,
                        Visible = item.Visible
                    };
                    AddSubMenuItems(subItem, item.SubItems);

                    _menu.Items.Add(subItem);
                    _executorsDic.Add(subItem, item.Executor);
                }
            }

            // Shown at the given position relative to the control, after every entry has been
            // built and mapped.
            menu.ShowPopup(control, position);

            return _executorsDic;
        }

        /// <summary>
        /// 递归添加子菜单
        /// </summary>
        /// <param name="parenBtn"></param>
        /// <param name="subItems"></param>
        private static void AddSubMenuItems(DXSubMenuItem parenBtn, IList<MenuItem> subItems)
        {
            // Applies the same rules as Show's loop at each nesting level, with depth bounded only
            // by the input. Every entry goes into the shared dictionary, whose keys are newly
            // created objects, so Add never meets a duplicate.
            foreach (var item in subItems)
            {
                if (!item.Visible)
                {
                    continue;
                }

                if (item.SubItems == null || item.SubItems.Count == 0)
                {
                    DXMenuItem dxItem = new DXMenuItem
                    {
                        Caption = item.Name,
                        Enabled = item.Enable,
                        Visible = item.Visible
                    };
                    parenBtn.Items.Add(dxItem);
                    _executorsDic.Add(dxItem, item.Executor);
                }
                else
                {
                    DXSubMenuItem subItem = new DXSubMenuItem
                    {
                        Caption = item.Name,
                        Enabled = item.Enable,
                        Visible = item.Visible
                    };
                    AddSubMenuItems(subItem, item.SubItems);

                    parenBtn.Items.Add(subItem);
                    _executorsDic.Add(subItem, item.Executor);
                }
            }
        }
    }
}
