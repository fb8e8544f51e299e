using System.Collections.Generic;

namespace Braneza.DralaRaLab.DTO.Core.InterpreterSyntax
{
    /// <summary>
    /// 文本文件语法分析结构
    /// </summary>
    public class FileBuildResult
    {
        /// <summary>
        /// Full path of the analysed source file.
        /// </summary>
        public string FullFileName { get; set; }

        /// <summary>
        /// 结果数据
        /// </summary>
        public SyntaxAnalyseResult AnalyseResult { get; set; }
        /// <summary>
        /// 错误列表
        /// </summary>
        public IList<SyntaxError> ErrorInfo { get; set; }

        /// <summary>
        /// true 包含错误
        /// </summary>
        public bool HasError
        {
            // With no analysis result this reports false, so HasError alone cannot tell "no
            // errors" from "not analysed". Check Accomplish as well.
            get
            {
                if (AnalyseResult == null)
                {
                    return false;
                }

                return AnalyseResult.SyntaxErrorNum != 0;
            }
           
        }

        /// <summary>
        /// 分析过程成功 与 结果无关
        /// </summary>
        public Accomplish Accomplish { get; set; }

        /// <summary>
        /// Starts as UnknownError, so a result that is never completed does not read as success.
        /// </summary>
        public FileBuildResult()
        {
            this.Accomplish = Braneza.DralaRaLab.DTO.Core.InterpreterSyntax.Accomplish.UnknownError;
        }

    }

    /// <summary>
    /// 工程语法分析结果
    /// </summary>
    public class ProjectBuildResult
    {
        /// <summary>
        /// 工程路径
        /// </summary>
        public string ProjectPathCode { get; set; }

        /// <summary>
        /// 逐条结果 深度遍历
        /// </summary>
        public IList<FileBuildResult> Results { get; set; }

        /// <summary>
        /// 分析过程成功 与 结果无关
        /// </summary>
        public Accomplish Accomplish { get; set; }
        /// <summary>
        /// Results starts empty rather than null, so callers can add to it and iterate over it
        /// directly.
        /// </summary>
        public ProjectBuildResult()
        {
            Results = new List<FileBuildResult>();
            this.Accomplish = Braneza.DralaRaLab.DTO.Core.InterpreterSyntax.Accomplish.UnknownError;
        }
    }
    /// <summary>
    /// 简易版编译错误信息
    /// </summary>
    public class BuildErrorInfo
    {
        /// <summary>
        /// InfoKind is left uninterpreted here. FullFileName holds the path that goes with
        /// FileName.
        /// </summary>
        public string FileName ;                  //文件名
        public string FullFileName;
        public int LineNum;                       //行号
        public string Info;                       //错误信息
        public int InfoKind;
    }
}
