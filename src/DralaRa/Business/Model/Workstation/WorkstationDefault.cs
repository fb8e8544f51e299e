/*
 * Holds a workstation's identity, its controller, and two lists of recent search and replace keys.
 * Both add methods keep their list most-recent-first and capped at SEARCH_HISTORY_MAX. Each call
 * moves an existing key to the front instead of adding it twice, and recreates the list if it is
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DralaRa.Model;
using DralaRa.Business.Model.Controller;
using DralaRa.Business.Model.Project;

namespace DralaRa.Business.Model.Workstation
{
    /// <summary>
    /// IWorkstation 的默认实现
    /// </summary>
    public class WorkstationDefault : IWorkstation
    {
        /// <summary>
        /// Cap shared by both history lists.
        /// </summary>
        private const int SEARCH_HISTORY_MAX = 100;

        /// <summary>
        /// 工作站编号
        /// </summary>
        public string WorkstationID { get; set; }
        /// <summary>
        /// 工作站名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 工作站对应的控制器
        /// </summary>
        public IController Controller { get; set; }

        /// <summary>
        /// 搜索供应商，可能会提供搜索框的下拉列表
        /// </summary>
        public List<string> SearchHistory { get; private set; } = new List<string>();
        /// <summary>
        /// 替代供应商，可能会提供替代框的下拉列表
        /// </summary>
        public List<string> ReplaceHistory { get; private set; } = new List<string>();


        /// <summary>
        /// 追加搜索历史
        /// 新的key显示在列表最前列，相同的key只显示一次，最大数量为100
        /// </summary>
        /// <param name="searchKey"></param>
        public void SearchHistoryAdd(string searchKey)
        {
            if (string.IsNullOrEmpty(searchKey))
            {
                return;
            }
            if(this.SearchHistory == null)
            {
                this.SearchHistory = new List<string>();
            }
            // Contains and Remove use default string equality, so keys that differ only in case
            // stay as separate entries. Removing before inserting moves a repeated key to the
            // front.
            if (this.SearchHistory.Contains(searchKey))
            {
                this.SearchHistory.Remove(searchKey);
                this.SearchHistory.Insert(0, searchKey);
            }
            else
            {
                this.SearchHistory.Insert(0, searchKey);
            }
            if(this.SearchHistory.Count > SEARCH_HISTORY_MAX)
            {
                // One add grows the list by at most one entry, so the list is trimmed back from
                // 101. That makes this call RemoveRange(100, 1), which drops the oldest entry at
                // the end.
                this.SearchHistory.RemoveRange(this.SearchHistory.Count - 1, this.SearchHistory.Count - SEARCH_HISTORY_MAX);
            }
        }

        /// <summary>
        /// 追加替代历史
        /// 新的key显示在列表最前列，相同的key只显示一次，最大数量为100
        /// </summary>
        /// <param name="replaceKey"></param>
        public void ReplaceHistoryAdd(string replaceKey)
        {
            if (string.IsNullOrEmpty(replaceKey))
            {
                return;
            }
            if (this.ReplaceHistory == null)
            {
                this.ReplaceHistory = new List<string>();
            }
            if (this.ReplaceHistory.Contains(replaceKey))
            {
                this.ReplaceHistory.Remove(replaceKey);
                this.ReplaceHistory.Insert(0, replaceKey);
            }
            else
            {
                this.ReplaceHistory.Insert(0, replaceKey);
            }
            if (this.ReplaceHistory.Count > SEARCH_HISTORY_MAX)
            {
                // Trims the same way as the search history: with 101 entries it removes the single
                // oldest one at index 100.
                this.ReplaceHistory.RemoveRange(this.ReplaceHistory.Count - 1, this.ReplaceHistory.Count - SEARCH_HISTORY_MAX);
            }
        }
    
    }
}
