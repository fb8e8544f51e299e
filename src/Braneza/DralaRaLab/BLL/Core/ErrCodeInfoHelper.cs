/*
 * Serves alarm-code description, reason and resolvent lookups from an ErroCodeInfo read lazily
 * from Config\ErroCodeInfo.xml under the current directory and kept in static fields. Plugin alarm
 * files are parsed per plugin into PluginErrorCodeDic and merged into one plugin list. Each later
 * successful lookup copies that list into the main one. A parse exception on either path sets a
 * flag, and after that every lookup returns an empty string until Reset is called.
 */
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Braneza.DralaRaLab.BLL.Core
{
    public class ErrCodeInfoHelper
    {
        /// <summary>
        /// 报警码文件相对路径
        /// </summary>
        public const string ErrCodeInfoRelativeFileName = @"Config\ErroCodeInfo.xml";

        /// <summary>
        /// 配置文件实例
        /// </summary>
        static ErroCodeInfo _erroCodeInfo = null;

        /// <summary>
        /// 插件报警码信息
        /// </summary>
        static ErroCodeInfo _pluginErroCodeInfo = null;

        /// <summary>
        /// 报警码文件是否解析出错
        /// </summary>
        static bool _parserFileErr = false;

        /// <summary>
        /// 插件对应的ErrorCode文件字典：交给用户通过配置文件打包
        /// </summary>
        public static Dictionary<string, ErroCodeInfo> PluginErrorCodeDic = new Dictionary<string, ErroCodeInfo>();

        /// <summary>
        /// 重置
        /// </summary>
        public static void Reset()
        {
            // Clears only the flag; loaded codes and plugin data stay. The file is read again only
            // if _erroCodeInfo is still null.
            _parserFileErr = false;
        }

        /// <summary>
        /// 配置文件是否解析出错
        /// </summary>
        /// <returns>是：出错；否：正确</returns>
        public static bool FileErr()
        {
            return _parserFileErr;
        }

        /// <summary>
        /// 通过报警码id获取错误信息描述
        /// </summary>
        /// <param name="id">报警码</param>
        /// <returns>错误描述</returns>
        public static string GetDescription(string id)
        {
            // An empty string means the file is absent, failed to parse now, or failed earlier. It
            // cannot be told apart from an empty description.
            if (MakesureHaveReadFile() == false) return "";
            return _erroCodeInfo.GetDescriptionByID(id);

        }

        /// <summary>
        /// 通过报警码id获取错误信息原因
        /// </summary>
        /// <param name="id">报警码</param>
        /// <returns>错误原因</returns>
        public static string GetReason(string id)
        {
            if (MakesureHaveReadFile() == false) return "";
            return _erroCodeInfo.GetReasonByID(id);
        }

        /// <summary>
        /// 通过报警码id获取错误信息解决方案
        /// </summary>
        /// <param name="id">报警码</param>
        /// <returns>解决方案</returns>
        public static string GetResolvent(string id)
        {
            if (MakesureHaveReadFile() == false) return "";
            return _erroCodeInfo.GetResolventByID(id);
        }

        /// <summary>
        /// 确保有加载错误信息文件
        /// </summary>
        /// <returns>是否解析成功</returns>
        public static bool MakesureHaveReadFile()
        {
            // The flag is checked first, so after one failure a file repaired on disk is not read
            // again until Reset.
            if (_parserFileErr) return false;
            if (_erroCodeInfo != null)
            {
                // This runs on every call once the file is loaded, so plugin codes parsed after
                // the first load still reach the main list. Ids already in the main list are
                // skipped.
                if (_pluginErroCodeInfo != null)
                {
                    AddPluginErrorCode();
                }
                return true;
            }

            try
            {
                string filePath = Path.Combine(Environment.CurrentDirectory, ErrCodeInfoRelativeFileName);
                // A missing file returns false without setting the flag, so the next call checks
                // for the file again.
                if (File.Exists(filePath))
                {
                    XDocument doc = XmlSerializeUtil.LoadXml(ErrCodeInfoRelativeFileName);
                    // If the as-cast yields null, _erroCodeInfo stays unset and false is returned
                    // without flagging an error.
                    ErroCodeInfo errCodeInfo = XmlSerializeUtil.Deserialize(typeof(ErroCodeInfo), doc.ToString()) as ErroCodeInfo;
                    if (errCodeInfo!=null)
                    {
                        _erroCodeInfo = errCodeInfo;
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                // 解析报警码文件失败，记录错误状态
                _parserFileErr = true;
            }
            return false;
        }

        /// <summary>
        /// Parses a plugin's alarm-code file and stores it under pluginId, replacing any earlier
        /// entry for that id. The return value is false on every path. A failure shows only through
        /// the flag, which also blocks the main lookups. A missing file changes nothing.
        /// </summary>
        public static bool ParseDataFromPluginConfig(string pluginId, string configPath)
        {
            try
            {
                if (File.Exists(configPath))
                {
                    XDocument doc = XmlSerializeUtil.LoadXml(configPath);
                    ErroCodeInfo errCodeInfo = XmlSerializeUtil.Deserialize(typeof(ErroCodeInfo), doc.ToString()) as ErroCodeInfo;
                   
                    if (PluginErrorCodeDic.ContainsKey(pluginId))
                    {
                        // The entry is stored before the null check, so a file that deserializes
                        // to null still leaves a null value under pluginId.
                        PluginErrorCodeDic[pluginId] = errCodeInfo;
                    }
                    else
                    {
                        PluginErrorCodeDic.Add(pluginId, errCodeInfo);
                    }
                    errCodeInfo = PluginErrorCodeDic[pluginId];
                    if (errCodeInfo != null)
                    {
                        // The first plugin's codes are deserialized again from the same document.
                        // So _pluginErroCodeInfo is a separate object from the dictionary entry,
                        // and later merges leave that entry unchanged.
                        if (_pluginErroCodeInfo == null)
                        {
                            _pluginErroCodeInfo = XmlSerializeUtil.Deserialize(typeof(ErroCodeInfo), doc.ToString()) as ErroCodeInfo;
                        }
                        else
                        {
                            foreach (var error in errCodeInfo.ErrorsList)
                            {
                                // Example: plugin A adds code 100, then plugin B lists 100 and
                                // 200. Only 200 is appended, so code 100 keeps A's texts.
                                if (!_pluginErroCodeInfo.CheckIsExistErrorCodeBy(error.ErrorCodeId))
                                {
                                    _pluginErroCodeInfo.ErrorsList.Add(error);
                                }
                            }
                        }
                    }
                    else
                    {
                        // This throw only serves to reach the catch below, which turns it into the
                        // flag.
                        throw new FileNotFoundException("插件包的报警码文件有误或不存在，请检查...");
                    }
                }
            }
            catch (Exception)
            {
                // 解析插件报警码文件失败，记录错误状态
                _parserFileErr = true;
            }
            return false;
        }

        /// <summary>
        /// Copies merged plugin codes into the main list, skipping ids already present. Any
        /// exception is swallowed, so a partial copy can remain.
        /// </summary>
        private static void AddPluginErrorCode()
        {
            try
            {
                foreach (var error in _pluginErroCodeInfo.ErrorsList)
                {
                    if (!_erroCodeInfo.CheckIsExistErrorCodeBy(error.ErrorCodeId))
                        _erroCodeInfo.AddErrorCodeBy(error);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Removes a plugin's codes from the merged plugin list by id and deletes its dictionary
        /// entry. Codes already copied into _erroCodeInfo by AddPluginErrorCode stay there.
        /// </summary>
        public static  void RemovePluginErrorCode(string pluginId)
        {
            if (PluginErrorCodeDic.Count > 0)
            {
                ErroCodeInfo info;
                PluginErrorCodeDic.TryGetValue(pluginId, out info);
                if (info != null)
                {
                    // Both branches require _pluginErroCodeInfo and do the same removal, so
                    // _erroCodeInfo does not change the outcome.
                    if (_erroCodeInfo == null && _pluginErroCodeInfo != null)
                    {
                        RemovePluginErrorCodeBy(info);
                    }
                    else if (_erroCodeInfo != null && _pluginErroCodeInfo != null)
                    {
                        RemovePluginErrorCodeBy(info);
                    }
                }

                // This runs even when the entry was null or absent.
                PluginErrorCodeDic.Remove(pluginId);
            }
        }

        private static void RemovePluginErrorCodeBy(ErroCodeInfo errInfo)
        {
            foreach (var error in errInfo.ErrorsList)
            {
                // Removal goes by id, so a code that a still-loaded plugin also listed leaves the
                // merged list too. In the example above, removing B also removes 100.
                _pluginErroCodeInfo.RemoveErrorCodeBy(error.ErrorCodeId);
            }
        }

    }
}
