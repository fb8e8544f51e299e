using FennoRex;

namespace MelraLia
{
    public partial class MLoad
    {
        /// <summary>
        /// 从控制器读取指定编号的负载数据
        /// </summary>
        public unsafe bool Refresh(ushort id, ref M_LoadData data)
        {
            _Load_Para um;
            if (!_load->GetLoadData(id, &um))
                return false;
            data.FromUm(in um);
            return true;
        }
    }
}
