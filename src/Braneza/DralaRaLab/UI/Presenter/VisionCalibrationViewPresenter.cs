/*
 * Wraps the vision calibration view as a document for the host workspace and as a refreshable view
 * registered with the main view service. Name and Text pass straight through to the view, and the
 * document commands are accepted without doing anything. The only real check is AboutToClose,
 * which asks the user before closing while a vision calibration is running and stops it on
 * confirmation.
 */
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class VisionCalibrationViewPresenter : Presenter<IVisionCalibrationView>,IDocument,IViewShowRefresh
    {
        public string Name { get { return View.Name; } set { View.Name = value; } }
        public string Text { get { return View.Text; } set { View.Text = value; } }
        /// <summary>
        /// Always reports the document as editable and unmodified; assigning ReadOnly has no
        /// effect.
        /// </summary>
        public bool ReadOnly { get { return false; } set { } }
        public bool Modified
        {
            get { return false; }
        }

        public VisionCalibrationViewPresenter(IVisionCalibrationView view)
            : base(view)
        {

        }

        /// <summary>
        ///初始化视图，将状态栏消息窗口发送给ui更新服务类
        /// </summary>
        public void OnViewLoad(object sender, System.EventArgs e)
        {
            // Registration here is undone in OnViewDestroyed, so the two must stay paired.
            IMainViewPresenterService mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            mainViewPresenterService.AddViewShowRefresh(this);
        }

        /// <summary>
        /// 视图释放响应Presenter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewDestroyed(object sender, System.EventArgs e)
        {
            IMainViewPresenterService mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            mainViewPresenterService.RemoveViewShowRefresh(this);
        }



        #region 公共属性

        /// <summary>
        /// Close and the editing and navigation commands in this region do nothing and always
        /// report success.
        /// </summary>
        public bool Close()
        {
            return true;
        }

        

        public bool Rename(string newName)
        {
            return true;
        }

        public bool Copy()
        {
            return true;
        }

        public bool CopyAll()
        {
            return true;
        }

        public bool Cut()
        {
            return true;
        }

        public bool Paste()
        {
            return true;
        }

        public bool Save()
        {
            return true;
        }

        public bool Undo()
        {
            return true;
        }

        public bool Redo()
        {
            return true;
        }

        public bool Find()
        {
            return true;
        }

        public bool Replace()
        {
            return true;
        }

        public bool Forward()
        {
            return true;
        }

        public bool Backward()
        {
            return true;
        }

        /// <summary>
        /// Closing is allowed at once when no motion object exists or no calibration is running.
        /// Cancel keeps the page open, while OK stops the calibration through the view and clears
        /// the calibrating flag before allowing the close.
        /// </summary>
        public bool AboutToClose()
        {
            MMotion motion = MController.GetInstance().GetMotion();
            if (motion == null)
            {
                return true;
            }
            IWorkstationViewPresenterService bllService = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (motion.GetIsVisionCalibrating())
            {
                DialogResult dr = MessageBox.Show(DTOTools.GTR("正在进行视觉标定中，是否中止标定并关闭当前页面？"), DTOTools.GTR("提示"),MessageBoxButtons.OKCancel);
                if (dr == DialogResult.Cancel)
                {
                    return false;
                }
                base.View.StopCalib();
                motion.SetIsVisionCalibrating(false);
            }

            return true;
        }

        /// <summary>
        /// Ignores both arguments.
        /// </summary>
        public void SetValue(object objHeader, object objContent)
        {

        }

        public void CloseEditors()
        {
        }
        #endregion
    }
}
