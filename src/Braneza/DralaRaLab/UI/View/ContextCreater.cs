/*
 * Rebuilds and shows a DevExpress popup menu from a list of ContextData entries. ShowContext
 * stores its arguments in static fields, clears the popup's links and every item in the bar
 * manager, rebuilds the menu and shows it at the given point. Because this state is static, each
 * call replaces whatever the previous call stored.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraBars;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    public class ContextCreater
    {
        private static BarManager   menubarManager;
        private static IList<ContextData> ContextData
        {
            get;set;
        }
        private static PopupMenu popupMenu;
        private static Point MousePosition
        {
            get;set;
        }
        /// <summary>
        /// The steps must run in this order, since each helper reads the static fields assigned
        /// just above.
        /// </summary>
        public static void ShowContext(BarManager barManager,PopupMenu menu, IList<ContextData> contextMenuData, Point position )
        {
            menubarManager = barManager;
            popupMenu = menu;
            ContextData = contextMenuData;
            MousePosition = position;
            ResetContextMenu();
            CreateContextMenu();
            ShowPopupMenu();
        }

        private static void ResetContextMenu()
        {
            popupMenu.LinksPersistInfo.Clear();
            // Every item in the passed BarManager is removed, not only the items built by an
            // earlier call.
            menubarManager.Items.Clear();
        }

        private static void CreateContextMenu()
        {
            // Items and links are added between BeginInit and EndInit so the changes are applied
            // as one batch.
            menubarManager.BeginInit();
            popupMenu.BeginInit();
            
            var id = 0;
            var subCnt = 0;
            foreach (var cd in ContextData)
            {
                // Hidden entries get no item and use up no id.
                if (!cd.Visible)
                {
                    continue;
                }

                if (cd.SubContextData == null)
                {
                    subCnt = 0;
                }
                else
                {
                    subCnt = cd.SubContextData.Count;
                }

                // An entry whose SubContextData is null or empty becomes a plain button. Otherwise
                // it becomes a submenu whose buttons follow the order of SubContextData.Values.
                if (subCnt == 0)
                {
                    var menuitem = new BarButtonItem
                    {
                        Caption = cd.Name,
                        Name = cd.Name,
                        Id = id,
                        Enabled = cd.Enable
                    };
                    popupMenu.LinksPersistInfo.Add(new LinkPersistInfo(menuitem));
                    menubarManager.Items.Add(menuitem);
                    // The id counter advances once per button created. For example, two visible
                    // leaf entries get ids 0 and 1, and MaxItemId ends at 2.
                    ++id;
                }
                else
                {
                    var parentMenu = new BarSubItem
                    {
                        Caption = cd.Name,
                        Name = cd.Name,
                        Id = id,
                        Enabled = cd.Enable
                    };

                    var childMenu = cd.SubContextData.Values.ToList();
                    for (var i = 0; i < subCnt; i++)
                    {
                        var menuitem = new BarButtonItem
                        {
                            Caption = childMenu[i].Name,
                            Name = childMenu[i].Name,
                            Id = id,
                            Enabled = childMenu[i].Enable
                        };
                        parentMenu.LinksPersistInfo.Add(new LinkPersistInfo(menuitem));
                        ++id;
                    }
                    popupMenu.LinksPersistInfo.Add(new LinkPersistInfo(parentMenu));
                    menubarManager.Items.Add(parentMenu);
                }
            }

            menubarManager.MaxItemId = id;

            menubarManager.EndInit();
            popupMenu.EndInit();
        }
        private static void ShowPopupMenu()
        {
            popupMenu.ShowPopup(MousePosition);
        }

    }
}
