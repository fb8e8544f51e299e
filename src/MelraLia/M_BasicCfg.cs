/*
 * Holds four short-valued belt settings and moves them between this object and an unmanaged
 * BasicCfg struct. FromUm reads through a pointer, ToUm writes through one, From copies from
 * another instance, and Initialize sets all four to zero, the values a new instance already has.
 */
namespace MelraLia
{
    public class M_BasicCfg
    {
        /// <summary>
        /// The pointer is dereferenced with no null check, so callers must pass the address of a
        /// live BasicCfg.
        /// </summary>
        public unsafe void FromUm(BasicCfg* um)
        {
            BeltType = um->BeltType;
            EncoderId = um->EncoderId;
            WobjCoorId = um->WobjCoorId;
            DetectType = um->DetectType;
        }

        public void From(M_BasicCfg data)
        {
            BeltType = data.BeltType;
            EncoderId = data.EncoderId;
            WobjCoorId = data.WobjCoorId;
            DetectType = data.DetectType;
        }

        public unsafe void ToUm(BasicCfg* um)
        {
            um->BeltType = BeltType;
            um->EncoderId = EncoderId;
            um->WobjCoorId = WobjCoorId;
            um->DetectType = DetectType;
        }

        public void Initialize()
        {
            BeltType = 0;
            EncoderId = 0;
            WobjCoorId = 0;
            DetectType = 0;
        }
        #region 数据定义
        public short BeltType;//皮带类型
        public short EncoderId;//使用的编码器
        public short WobjCoorId;//E系标定坐标系Id
        public short DetectType;//检测方式     
        #endregion
    }
}
