/*
 * Menu captions for add, take-position, copy, paste, delete, save and rename actions, each fetched
 * once through GTR when the class is first used.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
	public class PtsMenuItemDef
	{
		/// <summary>
		/// GPtsMenuItemDef repeats these eleven captions in its own fields and adds Refresh.
		/// </summary>
		public static readonly string SingleAdd = DTO.Core.DTOTools.GTR("新增");
		public static readonly string MultiAdd = DTO.Core.DTOTools.GTR("批量新增");
		public static readonly string TakeCurPos = DTO.Core.DTOTools.GTR("取当前点");
		public static readonly string TakeCurArmParam = DTO.Core.DTOTools.GTR("取当前臂参数");
		public static readonly string Copy = DTO.Core.DTOTools.GTR("复制");
		public static readonly string PasteAsNew = DTO.Core.DTOTools.GTR("粘贴新增");
		public static readonly string PasteAsReplace = DTO.Core.DTOTools.GTR("粘贴替换");
		public static readonly string PaseteOverWrite = DTO.Core.DTOTools.GTR("粘贴覆盖");
		public static readonly string Delete = DTO.Core.DTOTools.GTR("删除");
		public static readonly string SaveToFile = DTO.Core.DTOTools.GTR("保存到文件");
		public static readonly string Rename = DTO.Core.DTOTools.GTR("重命名");

	}



}
