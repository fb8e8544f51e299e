/*
 * Wraps one load entry for editing; saving hands its parameter list back to the owning
 * ObjectLoadParam through WritePartParam.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using MelraLia;
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
public class ObjectLoadParamPart : ParameterCollection
{
private ObjectLoadParam _totalParam = null;
public ObjectLoadParamPart(ObjectLoadParam totalParam)
{
_totalParam = totalParam;
}
protected override bool WriteParameter()
{
return _totalParam.WritePartParam(this.ParameterList);
}
}
}
