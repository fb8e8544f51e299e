/*
 * Finds nodes by path code through Command and returns the first code whose node type matches.
 * GetParentBy starts at a node's parent, GetNodeBy starts at the node itself, and
 * GetSpecificPathCode tests the node and then falls back to GetParentBy. IsValidFileName checks a
 * name pattern, and GetProjectDir reads a project's directory string.
 */
using System;
using System.Text.RegularExpressions;
using Braneza.DralaRaLab.BLL.Interface;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Common
{
    public class WorkstationNodeQueryer
    {
        public const int MaxProgramFileNameLength = 28;
        public const int MaxProjectFileNameLength = 16;
        /// <summary>
        /// 从指定节点向上找到该节点类型的父节点
        /// 不包含自己
        /// </summary>
        /// <param name="selfPathCode"></param>
        /// <param name="nodeType"></param>
        /// <returns></returns>
        public static string GetParentBy(string selfPathCode, uint nodeType)
        {
            string curNodeCode = string.Format("{0}", selfPathCode);

            do
            {
                // The parent is taken before the first check, so the start node is never matched;
                // the empty code reached at the top is checked once before the loop ends.
                curNodeCode = Command.GetParentPathCode(curNodeCode);

                if (Command.GetNodeItemType(curNodeCode) == nodeType) return curNodeCode;

            } while (!string.IsNullOrEmpty(curNodeCode));

            // When no ancestor has the requested type, the method throws IndexOutOfRangeException
            // instead of returning null.
            throw new IndexOutOfRangeException();
        }

        public static string GetSpecificPathCode(string selfPathCode, uint nodeType)
        {
            string curNodeCode = string.Format("{0}", selfPathCode);

            if (Command.GetNodeItemType(curNodeCode) == nodeType) return curNodeCode;
            else
            {
                return GetParentBy(curNodeCode, nodeType);
            }
        }

        /// <summary>
        /// 从指定节点向上找到该节点类型的父节点
        /// 包含自己
        /// </summary>
        /// <param name="selfPathCode"></param>
        /// <param name="nodeType"></param>
        /// <returns></returns>
        public static string GetNodeBy(string selfPathCode, uint nodeType)
        {
            string curNodeCode = string.Format("{0}", selfPathCode);

            // An empty or null start code throws at once without any lookup.
            while (!string.IsNullOrEmpty(curNodeCode))
            {
                if (Command.GetNodeItemType(curNodeCode) == nodeType) return curNodeCode;
                curNodeCode = Command.GetParentPathCode(curNodeCode);
            }

            throw new IndexOutOfRangeException();
        }

        /// <summary>
        ///     判断是否是有效的文件名称  以英文字母开头，可以包括英文字母、数字、下划线
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsValidFileName(string name)
        {
            // Requires a leading letter followed by letters, digits or underscores: "a_1" matches,
            // while "1a", "_a" and "" do not. No length limit is checked here.
            string regex = @"^[A-Za-z]([A-Za-z0-9_]?)+$";
            return Regex.IsMatch(name, regex);
        }

        public static string GetProjectDir(string projectPathCode)
        {
            // GetData replaces this placeholder through the ref argument; a negative return
            // throws, and a non-string result throws NullReferenceException.
            object projectDir = new object();
            // 获取工程路径
            if (Command.GetData(projectPathCode, (uint)InfoEnum.ProjectDir, ref projectDir) < 0)
                throw new Exception(DTOTools.GTR("无法从数据模块获取工程路径"));

            if (!(projectDir is string sDir))
                throw new NullReferenceException(DTOTools.GTR("获取的工程路径为空"));
            return sDir;
        }

    }

}
