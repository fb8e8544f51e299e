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
    }
}
