namespace MelraLia
{
    public partial class MMechUnit
    {
        /// <summary>机构单元状态(当前激活的为ACTIVE)</summary>
        public MMechUnitStatus Status;
    }

    public unsafe partial class MController
    {
        /// <summary>
        /// 设置自动测试标志(消息服务启用时)：对话框不再模态
        /// </summary>
        public void MSetAutoTestFlag(bool flag)
        {
            _controller->SetAutoTestFlag(flag);
        }

        /// <summary>
        /// 用备用密码找回用户的旧密码：0 成功，-1 控制器未连接，-11 备用密码错误，-14 当前权限不允许
        /// </summary>
        public int FindOldPassword(M_EUSER_MODE userMode, string backupPassword, ref string password)
        {
            return _controller->FindOldPassword((int)userMode, backupPassword, ref password);
        }
    }

    public unsafe partial class MLanguage
    {
        /// <summary>
        /// 语言包初始化状态：有语言包即初始化成功(包签名不在此校验)
        /// </summary>
        public void RequireLanguageInitState(ref M_LanguageInitState state)
        {
            if (state == null) state = new M_LanguageInitState();
            state.Init_Success = _language->GetLanguageCount() > 0;
        }

        /// <summary>
        /// 语言包校验(签名、版本)
        /// </summary>
        public M_LanguagePackageValidResult LanguagePackageValid(string path, ref string code, ref string name)
        {
            return (M_LanguagePackageValidResult)_language->LanguagePackageValid(path, ref code, ref name);
        }

        /// <summary>
        /// 导入已校验的语言包
        /// </summary>
        public bool LanguagePackageImport(string path, string code, string name)
        {
            return _language->LanguagePackageImport(path, code, name);
        }

        /// <summary>
        /// 单个语言文件按其签名文件校验：0 成功，其他为 M_LanguagePackageValidResult
        /// </summary>
        public int SingleLanguageFileValid(string languageFile, string signFile, bool isFromController)
        {
            return _language->SingleLanguageFileValid(languageFile, signFile, isFromController);
        }

        /// <summary>
        /// 通知控制器更新语言包缓存：0 成功
        /// </summary>
        public int UpdataControllerMemoryCache(bool reload)
        {
            return _language->UpdataControllerMemoryCache(reload);
        }
    }
}
