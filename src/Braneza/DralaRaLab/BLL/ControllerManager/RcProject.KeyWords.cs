namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public partial class RcProject
    {
        /// <summary>是否为语言关键字(标签名不可使用)</summary>
        public static bool IsKeyWord(string name)
        {
            return Interpreter.RcInterpreter.IsKeyWord(name);
        }
    }
}
