/*
 * Takes a V1.0 project straight to V2.0 by running the V1.0→V1.1 converter and then the V1.1→V2.0
 * converter on the same project. It returns false at once if the first step fails, and otherwise
 * returns the second step's result.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class RcProjectConvert_1_0_2_0 : IRcProjectConvert
    {
        public int SrcMajorV
        {
            get { return 1; }
        }
        public int SrcMinorV
        {
            get { return 0; }
        }
        public int DestMajorV
        {
            get { return 2; }
        }
        public int DestMinorV
        {
            get { return 0; }
        }

        public bool Excute(RcProject project)
        {
            //1 执行V1.0->V1.1升级
            RcProjectConvert_1_0_1_1 convert_1_0_1_1 = new RcProjectConvert_1_0_1_1();
            bool ok = convert_1_0_1_1.Excute(project);
            if (!ok)
                return ok;

            //2 执行V1.1->V2.0升级
            RcProjectConvert_1_1_2_0 convert_1_1_2_0 = new RcProjectConvert_1_1_2_0();
            ok = convert_1_1_2_0.Excute(project);
            return ok;
        }
    }
}
