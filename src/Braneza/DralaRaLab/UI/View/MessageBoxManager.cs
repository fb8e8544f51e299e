/*
 * Shows plain and yes/no modal message boxes as the program's IMessageBoxService. The single
 * instance lives in a static field. Its private constructor adds it to ServiceLocator, so
 * registration happens during type initialization and does not depend on StartUp.
 */
using Braneza.DralaRaLab.BLL.Framework;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 程序提示信息管理
    /// </summary>
    public class MessageBoxManager : IMessageBoxService
    {
        #region 构造
        private static readonly MessageBoxManager Singleton = new MessageBoxManager();
        public static MessageBoxManager Instance()
        {
            return Singleton;
        }

        private MessageBoxManager()
        {
            ServiceLocator.Instance().AddService<IMessageBoxService>(this);
        }
        #endregion

        #region IService 成员
        public void StartUp()
        {

        }

        public void TearDown()
        {

        }
        #endregion

        #region IMessageBoxService 成员
        public void ShowModal(string msg)
        {
            MessageBox.Show(msg);
        }

        public bool ShowYesNoModal(string info, string title)
        {
            // The default button is No, so pressing Enter declines. Only an explicit Yes returns
            // true.
            DialogResult dr = MessageBox.Show(info, title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
                return true;
            else
                return false;
        }
        #endregion

    }

}
