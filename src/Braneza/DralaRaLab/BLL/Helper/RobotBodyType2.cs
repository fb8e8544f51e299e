namespace Braneza.DralaRaLab.BLL.Helper
{
    public enum RobotBodyType2
    {
        SCARA_A = 1, //水平串联机器人  
        SCARA_R = 2, //水平并联机器人
        ArticulatedArm_A = 3, //关节机器人   
    }


    //定义参数访问类型
    public enum RobotParamAccessType2
    {
        Unknow = 0, // 未知类型
        RO = 1, //只读类型
        WO = 2, //只写类型
        RW = 3, //读写类型 
    }


}
