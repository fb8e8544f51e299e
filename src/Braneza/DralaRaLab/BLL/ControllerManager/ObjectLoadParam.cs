/*
 * Holds the sixteen object-load entries for one robot and moves one entry at a time between them
 * and the controller. InitParameter picks a creator by robot type to build Items. GetParamAt sets
 * the shared current index, reads that entry, loads it into the single ObjectLoadParamPart and
 * clears edit flags. Saving the part calls WritePartParam, which copies the part's parameters into
 * Items at the same index and sends them through WriteParameter, using per-robot-type position
 * layouts.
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
public class ObjectLoadParam : ParamCollectionBase
{
/// <summary>
/// Filled by InitParameter with keys 0 to 15; the read, write and state methods all index it, so it
/// must be set first.
/// </summary>
public IDictionary<int, ParamItem> Items;
private IDictionary<M_RBTTYPE_E, ParamItemsCreator> _creators;
public M_RBTTYPE_E RobotType { get; set; }
/// <summary>
/// Index of the entry last opened by GetParamAt; ReadParameter, WriteParameter and WritePartParam
/// act on this entry only.
/// </summary>
private int _curIndex = 0;
/// <summary>
/// One part object is reused for every index, so a part returned earlier shows whichever entry
/// GetParamAt loaded last.
/// </summary>
private ObjectLoadParamPart _part = null;
public ObjectLoadParam(Controller controller, M_RBTTYPE_E robotType)
{
this.Controller = controller;
this.RobotType = robotType;
_part = new ObjectLoadParamPart(this);
}
/// <summary>
/// 返回带数据的参数分块
/// </summary>
/// <param name="index"></param>
/// <returns></returns>
public ObjectLoadParamPart GetParamAt(int index)
{
// The index is stored before reading because ReadParameter takes it from _curIndex. The read's
// result is ignored, so on failure or when disconnected the part shows the values already in
// Items. ClearModifyState runs after loading so the fresh values are not flagged as edits, and it
// clears all sixteen entries.
_curIndex = index;
ReadParameter();
_part.InitParameter(Items[index].SubItems);
ClearModifyState();
return this._part;
}
public string Image()
{
// RBTYPE_SCARA_R has no case and falls through to the default SCARA image.
switch (RobotType)
{
case M_RBTTYPE_E.RBTYPE_SCARA_A:
return ImageHelper.SettingObjectLoadScara;
case M_RBTTYPE_E.RBTYPE_SIXR_A:
return ImageHelper.SettingObJectLoadSixJoint;
default:
return ImageHelper.SettingObjectLoadScara;
}
}
protected override void InitParameter()
{
_creators = new Dictionary<M_RBTTYPE_E, ParamItemsCreator>
{
{ M_RBTTYPE_E.RBTYPE_SCARA_A, new ScaraObjectLoadParamItemsCreator() },
{ M_RBTTYPE_E.RBTYPE_SCARA_R, new ScaraObjectLoadParamItemsCreator() },
{ M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointsObjectLoadParamItemsCreator() }
};

// A robot type with no creator in this dictionary makes the indexer throw KeyNotFoundException.
Items = _creators[this.RobotType].Creator();
}
/// <summary>
/// 参数读取 该部分参数只支持单个读取，因此按照参数页的编号对应的是工具的编码进行读取
/// </summary>
/// <returns></returns>
protected override bool ReadParameter()
{
// When disconnected, the method reports success without reading and leaves the current values
// untouched.
if (!Controller.IsConnected()) return true;
string robotCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);//机械臂管理
string groupCode = Command.GetItemPathCode(robotCode, (uint)NodeItemType.ROBOT_CONFIG);//组播
string robotItemCode = Command.GetItemPathCode(groupCode, (uint)NodeItemType.LOAD);
if (string.IsNullOrWhiteSpace(robotItemCode))
{
return false;
}

object result = new object();
var resultState = Command.GetData(robotItemCode, (uint)LoadParaType.WORKPIECE_LOAD_PARAS, ref result, _curIndex);
if (resultState != 0)
{
Logger.PrintTranslatedMessage("参数读取失败");
return false;
}

M_GripLoadPara gripLoadPara = (M_GripLoadPara)result;
// For SCARA, six sub-items take mass, cog[0..2], orient[0] and inertia[2]; for example, sub-item 5
// gets inertia[2]. A type with no case leaves Items unchanged and still returns true.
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

M_GripLoadPara gripLoadPara = new M_GripLoadPara();
// Unlike ReadParameter, no connection check is made here. The entry number travels inside the
// struct, so index 3 becomes gripLoadNo 3.
gripLoadPara.gripLoadNo = (ushort)_curIndex;
switch (RobotType)
{
case M_RBTTYPE_E.RBTYPE_SCARA_A:
case M_RBTTYPE_E.RBTYPE_SCARA_R:
gripLoadPara.load.mass = Convert.ToDouble(Items[_curIndex].SubItems[0].Value);
gripLoadPara.load.cog[0] = Convert.ToDouble(Items[_curIndex].SubItems[1].Value);
gripLoadPara.load.cog[1] = Convert.ToDouble(Items[_curIndex].SubItems[2].Value);
gripLoadPara.load.cog[2] = Convert.ToDouble(Items[_curIndex].SubItems[3].Value);
gripLoadPara.load.orient[0] = Convert.ToDouble(Items[_curIndex].SubItems[4].Value);
// The SCARA layout has no sub-items for these fields, so they are sent as 0.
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
resultState = Command.SetData(robotItemCode, (uint)LoadParaType.WORKPIECE_LOAD_PARAS, gripLoadPara, null);
if (resultState != 0)
{
Logger.PrintTranslatedMessage("参数保存失败");
return false;
}

return true;

}
/// <summary>
/// Clears every entry, not only the current one.
/// </summary>
public override void ClearModifyState()
{
foreach (KeyValuePair<int, ParamItem> kvp in Items)
kvp.Value.ClearModifyState();
}
protected override void SetSaved()
{
foreach (var kv in Items)
kv.Value.SetSaved();
}
public override void UpdateAuthority()
{
}
/// <summary>
/// Sub-items are replaced by position, so the list must follow the creator's order. The write goes
/// to the entry last opened by GetParamAt.
/// </summary>
public bool WritePartParam(List<Parameter> parameterList)
{
for (int i = 0; i < parameterList.Count; i++)
{
Items[_curIndex].SubItems[i] = parameterList[i];
}
//保存参数
return WriteParameter();
}
}
}
