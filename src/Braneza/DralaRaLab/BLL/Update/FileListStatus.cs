using System.Windows.Forms;
using MelraLia;
using ICSharpCode.SharpZipLib.Zip;
using Braneza.DralaRaLab.BLL.Helper;
using DevExpress.XtraEditors;

using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Update
{
    // 文件列表状态
    public enum FileListStatus
    {
        // 生效状态
        enable = 1,
        // 失效状态
        disable = 0
    }
}
