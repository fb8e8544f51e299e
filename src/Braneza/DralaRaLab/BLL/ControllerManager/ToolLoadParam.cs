/*
 * Keeps the sixteen tool-load entries for one robot and transfers one entry at a time to and from
 * the controller. InitParameter builds Items through the creator for the robot type. GetParamAt
 * records the current index, reads that tool's load, loads it into the shared ToolLoadParamPart
 * and clears edit flags. Saving the part copies its parameters into Items at the same index and
 * sends them with WriteParameter, which packs them into a tool-load struct using the same
 * positional layout ReadParameter reads.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using MelraLia;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
public class ToolLoadParam : ParamCollectionBase
{
/// <summary>
/// Keys 0 to 15, set by InitParameter; the read, write and state methods all index it, so it must
/// exist first.
/// </summary>
public IDictionary<int, ParamItem> Items;
private IDictionary<M_RBTTYPE_E, ParamItemsCreator> _creators;

public M_RBTTYPE_E RobotType { get; set; }
/// <summary>
/// Shared between GetParamAt and the read and write methods; only the entry at this index moves to
/// or from the controller.
/// </summary>
private int _curIndex = 0;
/// <summary>
/// A single part reused for all indexes, so it reflects the last GetParamAt call.
/// </summary>
private ToolLoadParamPart _part;

public ToolLoadParam(Controller controller, M_RBTTYPE_E robotType)
{
this.Controller = controller;
this.RobotType = robotType;
_part = new ToolLoadParamPart(this);
}
/// <summary>
/// 返回带数据的参数分块
/// </summary>
/// <param name="index"></param>
/// <returns></returns>
public ToolLoadParamPart GetParamAt(int index)
{
// ReadParameter reads _curIndex, so the index must be set first. The read's result is dropped, so
// on failure the part shows whatever Items held. An index outside 0 to 15 has no key in Items and
// fails at a dictionary lookup.
_curIndex = index;
ReadParameter();
_part.InitParameter(Items[index].SubItems);
ClearModifyState();
return this._part;
}

public string Image()
{
// RBTYPE_SCARA_R is not listed, so it gets the default SCARA image.
switch (RobotType) 
{ 
case M_RBTTYPE_E.RBTYPE_SCARA_A:
return ImageHelper.SettingToolLoadScara;
case M_RBTTYPE_E.RBTYPE_SIXR_A:
return ImageHelper.SettingToolLoadSixJoint;
default:
return ImageHelper.SettingToolLoadScara;
}
}

protected override void InitParameter()
{
_creators = new Dictionary<M_RBTTYPE_E, ParamItemsCreator>
{
{ M_RBTTYPE_E.RBTYPE_SCARA_A, new ScaraToolLoadParamItemsCreator() },
{ M_RBTTYPE_E.RBTYPE_SCARA_R, new ScaraToolLoadParamItemsCreator() },
{ M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointsToolLoadParamItemsCreator() }
};

// Any robot type not listed above makes this lookup throw KeyNotFoundException.
Items = _creators[this.RobotType].Creator();
}

/// <summary>
/// 参数读取 该部分参数只支持单个读取，因此按照参数页的编号对应的是工具的编码进行读取
/// </summary>
/// <returns></returns>
protected override bool ReadParameter()
{
// When offline, the method reports success without reading, so Items keeps its defaults or
// last-read values.
if (!Controller.IsConnected()) return true;
string robotCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);//机械臂管理
string groupCode = Command.GetItemPathCode(robotCode, (uint)NodeItemType.ROBOT_CONFIG);//组播
string robotItemCode = Command.GetItemPathCode(groupCode, (uint)NodeItemType.LOAD);
if (string.IsNullOrWhiteSpace(robotItemCode))
{
return false;
}

object result = new object();
var resultState = Command.GetData(robotItemCode, (uint)LoadParaType.TOOL_LOAD_PARAS, ref result, _curIndex);
if (resultState != 0)
{
Logger.PrintTranslatedMessage("参数读取失败");
return false;
}

M_ToolLoadPara gripLoadPara = (M_ToolLoadPara)result;
// The six-joint case fills ten sub-items in the order mass, cog[0..2], orient[0..2],
// inertia[0..2]. For SCARA, sub-item 4 takes orient[0] and sub-item 5 takes inertia[2].
switch (RobotType)
{
case M_RBTTYPE_E.RBTYPE_SCARA_A:
case M_RBTTYPE_E.RBTYPE_SCARA_R:
Items[_curIndex].SubItems[0].Value = gripLoadPara.load.mass;
Items[_curIndex].SubItems[1].Value = gripLoadPara.load.cog[0];
Items[_curIndex].SubItems[2].Value = gripLoadPara.load.cog[1];
Items[_curIndex].SubItems[3].Value = gripLoadPara.load.cog[2];
Items[_curIndex].SubItems[4].Value = gripLoadPara.load.orient[0];
Items[_curIndex].SubItems[5].Value = gripLoadPara.load.inertia[2];
break;
case M_RBTTYPE_E.RBTYPE_SIXR_A:
Items[_curIndex].SubItems[0].Value = gripLoadPara.load.mass;
Items[_curIndex].SubItems[1].Value = gripLoadPara.load.cog[0];
Items[_curIndex].SubItems[2].Value = gripLoadPara.load.cog[1];
Items[_curIndex].SubItems[3].Value = gripLoadPara.load.cog[2];
Items[_curIndex].SubItems[4].Value = gripLoadPara.load.orient[0];
Items[_curIndex].SubItems[5].Value = gripLoadPara.load.orient[1];
Items[_curIndex].SubItems[6].Value = gripLoadPara.load.orient[2];
Items[_curIndex].SubItems[7].Value = gripLoadPara.load.inertia[0];
Items[_curIndex].SubItems[8].Value = gripLoadPara.load.inertia[1];
Items[_curIndex].SubItems[9].Value = gripLoadPara.load.inertia[2];
break;
}

return true;
}
protected override bool WriteParameter()
{
string robotCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG); //机械臂管理
string groupCode = Command.GetItemPathCode(robotCode, (uint)NodeItemType.ROBOT_CONFIG); //组播
string robotItemCode = Command.GetItemPathCode(groupCode, (uint)NodeItemType.LOAD);
if (string.IsNullOrWhiteSpace(robotItemCode))
{
return false;
}

M_ToolLoadPara gripLoadPara = new M_ToolLoadPara();
// No connection check is made before writing. The tool number travels inside the struct, so index
// 5 gives toolNum 5.
gripLoadPara.toolNum = (short)_curIndex;
switch (RobotType)
{
case M_RBTTYPE_E.RBTYPE_SCARA_A:
case M_RBTTYPE_E.RBTYPE_SCARA_R:
gripLoadPara.load.mass = Convert.ToDouble(Items[_curIndex].SubItems[0].Value);
gripLoadPara.load.cog[0] = Convert.ToDouble(Items[_curIndex].SubItems[1].Value);
gripLoadPara.load.cog[1] = Convert.ToDouble(Items[_curIndex].SubItems[2].Value);
gripLoadPara.load.cog[2] = Convert.ToDouble(Items[_curIndex].SubItems[3].Value);
gripLoadPara.load.orient[0] = Convert.ToDouble(Items[_curIndex].SubItems[4].Value);
// These fields have no SCARA sub-item and are sent as 0.
gripLoadPara.load.orient[1] = 0;
gripLoadPara.load.orient[2] = 0;
gripLoadPara.load.inertia[0] = 0;
gripLoadPara.load.inertia[1] = 0;
gripLoadPara.load.inertia[2] = Convert.ToDouble(Items[_curIndex].SubItems[5].Value);

break;
case M_RBTTYPE_E.RBTYPE_SIXR_A:
gripLoadPara.load.mass = Convert.ToDouble(Items[_curIndex].SubItems[0].Value);
gripLoadPara.load.cog[0] = Convert.ToDouble(Items[_curIndex].SubItems[1].Value);
gripLoadPara.load.cog[1] = Convert.ToDouble(Items[_curIndex].SubItems[2].Value);
gripLoadPara.load.cog[2] = Convert.ToDouble(Items[_curIndex].SubItems[3].Value);
gripLoadPara.load.orient[0] = Convert.ToDouble(Items[_curIndex].SubItems[4].Value);
gripLoadPara.load.orient[1] = Convert.ToDouble(Items[_curIndex].SubItems[5].Value);
gripLoadPara.load.orient[2] = Convert.ToDouble(Items[_curIndex].SubItems[6].Value);
gripLoadPara.load.inertia[0] = Convert.ToDouble(Items[_curIndex].SubItems[7].Value);
gripLoadPara.load.inertia[1] = Convert.ToDouble(Items[_curIndex].SubItems[8].Value);
gripLoadPara.load.inertia[2] = Convert.ToDouble(Items[_curIndex].SubItems[9].Value);
break;
}
var resultState = 0;
// A nonzero state is logged and returned as false; Items keeps the edited values either way.
resultState = Command.SetData(robotItemCode, (uint)LoadParaType.TOOL_LOAD_PARAS, gripLoadPara, null);
if (resultState != 0)
{
Logger.PrintTranslatedMessage("参数保存失败");
return false;
}

return true;

}

public override void ClearModifyState()
{
foreach (KeyValuePair<int, ParamItem> kvp in Items)
kvp.Value.ClearModifyState();
}
/// <summary>
/// Marks every entry saved, not only the one just written.
/// </summary>
protected override void SetSaved()
{
foreach (var kv in Items)
kv.Value.SetSaved();
}
public override void UpdateAuthority()
{
}
/// <summary>
/// Copies sub-items by position into the current tool entry and saves; the returned value
/// reflects the write result.
/// </summary>
public bool WritePartParam(List<Parameter> parameterList)
{
// The list must follow the creator's order, since positions map straight onto the layout
// WriteParameter packs.
for (int i = 0; i < parameterList.Count; i++)
{
Items[_curIndex].SubItems[i] = parameterList[i];
}
//保存参数
return WriteParameter();
}
}
}
