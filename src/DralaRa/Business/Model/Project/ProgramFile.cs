/*
 * Represents one program file of a project: its code lines keyed by line number, its version data
 * and its robot points, stored at ProjectDirPath combined with FileName. Repository serializes the
 * object through Helper and writes it to that path. UpdateFromRepository reads the same path,
 * deserializes it into a temporary ProgramFile and copies its content fields into this one. Both
 * require FileName and ProjectDirPath to be set first, and they report errors as Result values
 * rather than throwing. SearchCode and SearchPoint return null until Codes or Points hold entries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DralaRa.Model;
using DralaRa.Business.Model.Controller;
using DralaRa.Business.Model.Workstation;

using DralaRa.Util;
using DralaRa.Business.Repository.Project;
using System.IO;
namespace DralaRa.Business.Model.Project
{
    /// <summary>
    /// IProgramFile 的默认实现
    /// </summary>
    public class ProgramFile : IProgramFile
    {
        public string FileName { get; set; }
        public string ProjectDirPath { get; set; }
        /// <summary>
        /// Maps line number to line text; SearchCode reports the key as the line number of a match.
        /// </summary>
        public Dictionary<int, string> Codes { get; set; }
        public string Version { get; set; }
        public DateTime UpdateTime { get; set; }
        public string RobotName { get; set; }
        public List<RobotPoint> Points { get; set; }




        /// <summary>
        /// 将资源库中的数据结构保存到对应的文件中
        /// </summary>
        /// <returns></returns>
        public Result Repository()
        {
            try
            {
                // Both parts of the path are required; an empty one gives OperationFailed rather
                // than an exception.
                if (string.IsNullOrEmpty(this.FileName) || string.IsNullOrEmpty(this.ProjectDirPath))
                {
                    return ResultCode.OperationFailed.BuildResult( GetTranslate.GTR( "文件名或工程目录有误"));
                }
                Result<string> serializeResult = Helper.ProgramFileSerialize(this);
                if(serializeResult.Code != ResultCode.Succ)
                {
                    return serializeResult.Code.BuildResult(serializeResult.Message);
                }

                // Written with Encoding.Default, while UpdateFromRepository detects the encoding
                // when reading back instead of assuming it.
                Io.TextWrite(Path.Combine(this.ProjectDirPath, this.FileName), serializeResult.Data, false, Encoding.Default);
                return ResultCode.Succ.BuildResult();
            }
            catch (Exception exc)
            {
                return ResultCode.ExceptionOccur.BuildResult(exc.ToString());
            }
        }

        /// <summary>
        /// 依据repository资源库中的数据结构，
        /// 更新内部变量数据
        /// </summary>
        /// <returns></returns>
        public Result UpdateFromRepository()
        {
            try
            {
                if (string.IsNullOrEmpty(this.FileName) || string.IsNullOrEmpty(this.ProjectDirPath))
                {
                    return ResultCode.OperationFailed.BuildResult( GetTranslate.GTR( "文件名或工程目录有误"));
                }
                string programFilePath = Path.Combine(this.ProjectDirPath, this.FileName);
                Encoding encoding = Io.FileEncoding(programFilePath);
                string rawString = File.ReadAllText(programFilePath, encoding);
                // An empty file counts as a bad program file.
                if (string.IsNullOrEmpty(rawString))
                {
                    return ResultCode.OperationFailed.BuildResult( GetTranslate.GTR( "程序文件有误"));
                }
                Result<ProgramFile> repository = Helper.ProgramFileDeserialize(rawString);
                if (repository.Code != ResultCode.Succ)
                {
                    return repository.Code.BuildResult(repository.Message);
                }
                //这不应该出现的情况
                if (repository.Data == null)
                {
                    return ResultCode.OperationFailed.BuildResult(GetTranslate.GTR("反序列化结果为空"));
                }
                // Only content fields are copied; FileName and ProjectDirPath keep the values used
                // to locate the file.
                this.Codes = repository.Data.Codes;
                this.Version = repository.Data.Version;
                this.UpdateTime = repository.Data.UpdateTime;
                this.RobotName = repository.Data.RobotName;
                this.Points = repository.Data.Points;
                return ResultCode.Succ.BuildResult();
            }
            catch (Exception exc)
            {
                return ResultCode.ExceptionOccur.BuildResult(exc.ToString());
            }
        }

        /// <summary>
        /// 在文件中搜索
        /// 当 searchKey 为空时返回 null 
        /// 当 Codes 为空或者没有的时候返回 null
        /// 返回搜索源为 ProgramFile（程序文件）
        /// </summary>
        /// <param name="searchKey"></param>
        /// <param name="isCaseSensitive">搜索区分大小写</param>
        /// <param name="isMatchWhole">搜索匹配整词</param>
        /// <returns></returns>
        public SearchResultFile SearchCode(string searchKey, bool isCaseSensitive, bool isMatchWhole)
        {
            // Null is returned for an empty key or when there is no code. A search with no hits
            // instead returns a result whose line list is empty.
            if (string.IsNullOrEmpty(searchKey))
            {
                return null;
            }
            if (this.Codes == null || this.Codes.Count == 0)
            {
                return null;
            }
            SearchResultFile searchResultFile = new SearchResultFile()
            {
                Location = System.IO.Path.Combine(this.ProjectDirPath, this.FileName),
                SearchSource = SearchSource.ProgramFile,
                SearchResultLines = new List<SearchResultLine>()
            };
            // offset is the character position where each line starts in the whole text, counting
            // every line as followed by a two-character line break. Example: lines of length 4 and
            // 3 start at 0 and 6, and a third line starts at 11. Offsets follow the order in which
            // Codes enumerates its entries.
            int offset = 0;
            foreach (var code in Codes)
            {
                var lineSearchResult = code.Value.SearchLine(searchKey, offset, isCaseSensitive, isMatchWhole, code.Key);
                if (lineSearchResult != null)
                {
                    searchResultFile.SearchResultLines.Add(lineSearchResult);
                }
                offset += code.Value.Length + 2;
            }
            return searchResultFile;
        }

        /// <summary>
        /// 在文件的点位中搜索
        /// 当 searchKey 为空时返回 null 
        /// 当 Points 为空或者没有的时候返回 null
        /// 返回搜索源为 ProgramPoint（程序文件的点位）
        /// </summary>
        /// <param name="searchKey"></param>
        /// <param name="isCaseSensitive">搜索区分大小写</param>
        /// <param name="isMatchWhole">搜索匹配整词</param>
        /// <returns></returns>
        public SearchResultFile SearchPoint(string searchKey, bool isCaseSensitive, bool isMatchWhole)
        {
            if (string.IsNullOrEmpty(searchKey))
            {
                return null;
            }
            if (this.Points == null || this.Points.Count == 0)
            {
                return null;
            }
            SearchResultFile searchResultFile = new SearchResultFile()
            {
                Location = System.IO.Path.Combine(this.ProjectDirPath, this.FileName),
                SearchSource = SearchSource.ProgramPoint,
                SearchResultLines = new List<SearchResultLine>()
            };
            foreach(RobotPoint robotPoint in this.Points)
            {
                // Each point is searched as its Tag and Description joined by one space, with
                // offset 0 and PointID in the line-number slot. For example, Tag P1 with
                // Description pick is searched as "P1 pick".
                var lineSearchResult = string.Format("{0} {1}", robotPoint.Tag, robotPoint.Description).SearchLine(searchKey, 0, isCaseSensitive, isMatchWhole, robotPoint.PointID);
                if(lineSearchResult != null)
                {
                    searchResultFile.SearchResultLines.Add(lineSearchResult);
                }
            }
            return searchResultFile;
        }
    }
}
