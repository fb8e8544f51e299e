/*
 * Holds a ToolLoadParam and saves this part's ParameterList by passing it to that object's
 * WritePartParam, returning its result.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ToolLoadParamPart : ParameterCollection
    {
        private ToolLoadParam _totalParam = null;

        public ToolLoadParamPart(ToolLoadParam totalParam)
        {
            _totalParam = totalParam;
        }
        protected override bool WriteParameter()
        {
            return _totalParam.WritePartParam(ParameterList);
        }
    }
}
