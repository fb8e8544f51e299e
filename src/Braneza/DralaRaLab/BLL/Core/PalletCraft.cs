using Braneza.DralaRaLab;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// 码垛工艺资源管理类
    /// </summary>
    public class PalletCraft : DralaRaDataItemBase
    {
        public PalletCraft() { }

        ~PalletCraft() { }

        /// <summary>
        /// 目前通过工艺资源管理器来统一创建
        /// 创建码垛资源
        /// <returns>
        ///  函数返回执行的错误码，0为成功
        /// </returns>
        public int CreatePallet()
        {
            return 0;
        }

        /// <summary>
        /// 删除码垛资源
        /// <returns>
        ///  函数返回执行的错误码，0为成功
        /// </returns>
        public int DeletePallet()
        {
            return 0;
        }

        /// <summary>
        /// 获取控制器本地资源节点类型
        /// <summary>
        /// <returns>
        /// 控制器本节点类型
        /// </returns>
        public override uint NodeItemType()
        {
            return (uint)TreeNodeImageIndex.TeachCraft;
        }

        /// <summary>
        /// 刷新接口
        /// <summary>
        /// <param name="objParameter">设置参数</param>
        /// <returns>
        /// 函数返回执行的错误码，0为成功
        /// </returns>
        public override int Refresh(object objParameter)
        {
            return 0;
        }

        /// <summary>
        /// 写入数据
        /// <summary>
        /// <param name="objParameter">无用</param>
        /// <returns>
        ///  函数返回执行的错误码，0为成功
        /// </returns>
        public override int Write(object objParameter)
        {
            return 0;
        }

        /// <summary>
        /// 设置数据值接口
        /// <summary>
        /// <param name="objData">写入的数据</param>
        /// <param name="u32ParameterId">参数ID</param>
        /// <param name="objExtParameters">扩展参数</param>
        /// <returns>
        /// 函数返回执行的错误码，0为成功
        /// </returns>
        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            return 0;
        }

        /// <summary>
        /// 获取数据值接口
        /// <summary>
        /// <param name="objData">返回数据</param>
        /// <param name="u32ParameterId">参数ID</param>
        /// <param name="objExtParameters">扩展参数</param>
        /// <returns>
        /// 函数返回执行的错误码，0为成功
        /// </returns>
        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            return 0;
        }

        /// <summary>
        /// 保存指定路径的配置文件
        /// <summary>
        /// <param name="strPathCode">路径码</param>
        /// <returns>
        /// 函数返回执行的错误码，0为成功
        /// </returns>
        public override int SaveData(string strPathCode)
        {
            // Returns 1, unlike the 0 returned by the other members here.
            return 1;
        }

    }
}
