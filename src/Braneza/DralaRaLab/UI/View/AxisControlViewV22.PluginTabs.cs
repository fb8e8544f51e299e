/*
 * Adds and removes plugin views as tabs on the axis control's tab strip, using the plugin id as
 * each tab page's name so a later removal can find it. It also returns the control itself as its
 * view and disposes designer components.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Model;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 带轴控的界面调试控制
    /// </summary>
    public partial class AxisControlViewV22 : XtraUserControl, IAxisControlViewV22, IView, IPluginViewObserver
    {
        /// <summary>
        /// 将视图加入到对应的Tab中去
        /// </summary>
        /// <param name="userControl"></param>
        /// <param name="plugin"></param>
        /// <param name="isAdd"></param>
        private void AddFromPluginView(UserControl userControl, BLL.PluginManager.PluginParamsItem plugin, bool isAdd)
        {
            // A null control makes the call do nothing in both add and remove mode, even though
            // removal only needs the plugin id.
            if (userControl != null)
            {
                if (isAdd)
                {
                    // The page takes the control's size, and its title is the plugin name passed
                    // through Language.GTR.
                    var xtraTabPage = new DevExpress.XtraTab.XtraTabPage
                    {
                        Name = plugin.Id,
                        Size = new System.Drawing.Size(userControl.Width, userControl.Height),
                        Text = BLL.PluginManager.Language.GTR(plugin.Name)
                    };

                    xtraTabPage.Controls.Add(userControl);
                    this.tabAxisControl.TabPages.Add(xtraTabPage);
                }
                else
                {
                    // The first page whose name equals the plugin id is removed. Adding the same
                    // id twice yields two pages, and one removal takes off only the first.
                    var xtraTabPage = this.tabAxisControl.TabPages.FirstOrDefault((XtraTabPage v) => v.Name == plugin.Id);

                    if (xtraTabPage != null)
                    {
                        this.tabAxisControl.TabPages.Remove(xtraTabPage);
                    }
                }
            }
        }
        public System.Windows.Forms.Control GetView()
        {
            // Returns this control itself, so callers can host it directly.
            return this;
        }

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on Dispose(true); base.Dispose runs in either
            // case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
