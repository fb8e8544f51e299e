/*
 * Parser contract for workstation projects, fixed to IGrammarParser<IView>. Callers register what
 * is to be generated: job codes, workstation codes, the automation flow, IEC text, global variable
 * and typed entities, and control and simple programs. GenerateAllCodes takes a synchronization
 * context. Refresher callbacks and a progress callback are registered through their own methods,
 * and WriteProjectFinish is a separate finishing call.
 */
using System.Threading;
using DralaRa.Business.Model.Project;
using DralaRa.Business.Model.Workstation;
using MelraLia;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 抽象解析工程文本内容的接口。
    /// </summary>
    public interface IWorkstationProjectGrammarParser : IGrammarParser<IView>
    {
        void RegisterGeneratedJobCodes(IWorkstation workstation, string path, ulong groupMask);

        /// <summary>
        /// 注册要生成的工程代码
        /// </summary>
        /// <param name="workstation">指定的工程文本对象</param>
        void RegisterGeneratedCodes(IWorkstation workstation);

        void RegisterAutomationFlow();

        void RegisterCodesAndIECText(IWorkstation workstation);

        void RegisterGobalVarEntity(string path, object globalVarEntity);
        void RegisterEntity(uint type, string path, object entity);

        /// <summary>
        /// RegisterCtrlProgram and RegisterSimpleProgram share one signature: the project, a file
        /// name, a ulong group mask, three uint auto settings and a bool interference flag.
        /// </summary>
        void RegisterCtrlProgram(IProject project, string fileName, ulong groupMask, uint autoToolCoord, uint autoWObjCoord,
            uint autoExAx, bool autoInterFrence);

        void RegisterSimpleProgram(IProject project, string fileName, ulong groupMask, uint autoToolCoord, uint autoWObjCoord,
            uint autoExAx, bool autoInterFrence);

        void GenerateAllCodes(SynchronizationContext context);

        bool UpdateIrPara(object irPara);

        /// <summary>
        /// 注册解析工程时上下文管理器刷新通知函数
        /// </summary>
        /// <param name="referesher">指定的上下文管理器刷新通知函数</param>
        void RegisterContextManagerRefresher(ContextManagerRefresher referesher);

        /// <summary>
        /// 注册解析工程时错误消息瘦新通知函数
        /// </summary>
        /// <param name="referesher">指定的错误消息刷新通知函数</param>
        void RegisterErrorMessageRefresher(ErrorMessageRefresher referesher);

        void WriteProjectFinish();

        void SendRegGrammarParseProgressCallBack(ProgressCallBack callBack);
    }
}
