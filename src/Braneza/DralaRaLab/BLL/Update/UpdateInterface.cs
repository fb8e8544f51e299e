using System.Collections.Generic;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// 对话框管理接口
    /// </summary>
    public interface IWizardManager
    {
        /// <summary>
        /// 设置页面管理从类
        /// </summary>
        /// <param name="pageList"></param>
        void SetPageList(List<IWizardPage> pageList);

        /// <summary>
        /// 当前页面
        /// </summary>
        IWizardPage CurrentPage {get;}

        /// <summary>
        /// 完成当前页面
        /// </summary>
        void PageCompleted();

        /// <summary>
        /// 返回前一个页面
        /// </summary>
        /// <returns></returns>
        bool CanPrev();

        /// <summary>
        /// 返回前一个页面
        /// </summary>
        void Prev();

        /// <summary>
        /// 回到下一个页面
        /// </summary>
        /// <returns></returns>
        bool CanNext();

        /// <summary>
        /// 前往下一个页面
        /// </summary>
        void Next();

        /// <summary>
        /// 判断是否可以最小化
        /// </summary>
        /// <returns></returns>
        bool CanMinimize();

        /// <summary>
        /// 最小化
        /// </summary>
        void Minimize();

        /// <summary>
        /// 判断是否可以关闭
        /// </summary>
        /// <returns></returns>
        bool CanClose();

        /// <summary>
        /// 关闭
        /// </summary>
        void Close(bool isClosing);

        /// <summary>
        /// 获取伺服软件包所在文件夹目录
        /// </summary>
        List<string> ServoSoftPath { get; set; }

        /// <summary>
        /// 是否有伺服文件
        /// </summary>
        /// <returns>是否有伺服文件</returns>
        bool HasServoFile();

        /// <summary>
        /// 安装版本包范围枚举： 只安装新的版本软件包中的控制器 或者 包含两个版本软件包与运动控制器的安装包
        /// </summary>
        RobotVerPackageType VerPackageType { get; set; }

        /// <summary>
        /// 安装范围枚举
        /// </summary>
        RobotInstallRange InstallRange { get; set; }

        /// <summary>
        /// 控制器升级类型枚举:使用SD卡 或者 使用网络
        /// </summary>
        RobotControllerInstalWay RcInstallType { get; set; }

        /// <summary>
        /// Set only; the manager skips all main-window calls until this is given.
        /// </summary>
        IMainFormService PopupService { set; }

        void PopupWaitForm(string caption = "");

        void UpdateDescription(string description);

        void CloseWaitForm();
    }

    /// <summary>
    /// 页面管理接口
    /// </summary>
    public interface IWizardPage
    {
        /// <summary>
        /// 完成状态
        /// </summary>
        bool IsComplete { get; set; }

        /// <summary>
        /// 允许页面返回
        /// </summary>
        bool CanReturn { get; }

        /// <summary>
        /// 页面类型
        /// </summary>
        WizardNode Node { get; }

        /// <summary>
        /// 上个页面类型
        /// </summary>
        WizardNode PrevNode { get; set; }

        /// <summary>
        /// 下个页面类型
        /// </summary>
        WizardNode NextNode { get; set; }

        /// <summary>
        /// 是否存在管理类
        /// </summary>
        bool ManagerExist { get; }

    }
}
