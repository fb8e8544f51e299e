using System;
using FennoRex;

namespace MelraLia
{
    public unsafe partial class MController
    {
        /// <summary>
        /// 本程序(IDE)的安装目录
        /// </summary>
        public string GetAppRootPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// 安全门状态
        /// </summary>
        public byte GetSafeDoorState()
        {
            return _controller->GetSafeDoorState();
        }

        /// <summary>
        /// 触发DO输出(相机触发)
        /// </summary>
        public int TrigDo(short doNum, short signalType)
        {
            return _controller->TrigDo(doNum, signalType);
        }

        public M_IdentifyFunctionType GetIdentifyFunctionType()
        {
            return (M_IdentifyFunctionType)_controller->GetIdentifyFunctionType();
        }

        /// <summary>
        /// 是否允许开始辨识：没有辨识在进行时允许
        /// </summary>
        public bool GetIdentifyPermitFlag()
        {
            return !_controller->GetIdentifyState();
        }

        /// <summary>
        /// 控制器版本
        /// </summary>
        public string GetControllerVersion()
        {
            return _controller->GetControllerVersion();
        }

        /// <summary>
        /// The controller version as three numbers (major, minor, revision), read from the version
        /// text in either form the controller reports: "V4R24C02" or "4.24.2". 0 on success, -1 when
        /// there is no version (not connected) or its text has no such numbers.
        /// </summary>
        public int GetRcVersionNum(ref int major, ref int minor, ref int revision)
        {
            string version = GetControllerVersion();
            if (string.IsNullOrEmpty(version)) return -1;
            var m = System.Text.RegularExpressions.Regex.Match(version, @"V(\d+)R(\d+)C(\d+)");
            if (!m.Success) m = System.Text.RegularExpressions.Regex.Match(version, @"(\d+)\.(\d+)\.(\d+)");
            if (!m.Success) return -1;
            major = int.Parse(m.Groups[1].Value);
            minor = int.Parse(m.Groups[2].Value);
            revision = int.Parse(m.Groups[3].Value);
            return 0;
        }

        /// <summary>
        /// 记录控制器类型（连接前设置）：0 真实控制器，1 虚拟控制器
        /// </summary>
        public void MSetControllerType(int type)
        {
            _controller->SetControllerType(type);
        }

        /// <summary>
        /// 记录虚拟控制器的根目录（连接前设置；真实控制器为空）
        /// </summary>
        public void MSetVCRootLocation(string path)
        {
            _controller->SetVCRootLocation(path);
        }

        /// <summary>
        /// 读取"0"编程模式；读取失败(未连接)返回false
        /// </summary>
        public bool GetZeroProgramMode(ref UInt16 mode)
        {
            return _controller->GetZeroProgramMode(ref mode);
        }

        /// <summary>数字输入点数</summary>
        public int GetInputNum() { return _controller->GetIoNum(0); }
        /// <summary>数字输出点数</summary>
        public int GetOutputNum() { return _controller->GetIoNum(1); }
        /// <summary>模拟输入点数</summary>
        public int GetAdNum() { return _controller->GetIoNum(2); }
        /// <summary>模拟输出点数</summary>
        public int GetDaNum() { return _controller->GetIoNum(3); }
    }

    public unsafe partial class MLanguage
    {
        /// <summary>
        /// 控制器上的语言包及当前语言
        /// </summary>
        public MLanguageInfo GetLanguage()
        {
            var info = new MLanguageInfo();
            info.IsInit = true;
            string current = _language->GetCurrentLanguage();
            LanguageItem um;
            int count = _language->GetLanguageCount();
            for (int i = 0; i < count; i++)
            {
                if (!_language->GetLanguageItem(i, &um))
                    continue;
                var item = new MLanguageItem();
                item.FromUm(&um);
                info.Items[item.Code] = item;
                if (item.Code == current)
                    info.Current = item;
            }
            return info;
        }

        /// <summary>
        /// 解析语言包文件: its header and entries; an empty package when the file is missing
        /// </summary>
        public MLanguagePackage LanguagePackageParse(string path)
        {
            var package = new MLanguagePackage();
            LanguageModule.ReadPackage(path, out package.lang, out package.name, out package.ver, out package.date, out package.entries);
            return package;
        }

        /// <summary>
        /// 切换控制器的当前语言
        /// </summary>
        public bool ChangeCurrentLanguage(string code)
        {
            return _language->ChangeCurrentLanguage(code);
        }
    }
}
