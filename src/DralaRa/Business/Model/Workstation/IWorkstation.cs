/*
 * Describes a workstation: its ID, its name, its linked controller, and search and replace
 * histories. The history lists are exposed read-only and are added to through their Add methods.
 */
using DralaRa.Business.Model.Controller;
using System;
using System.Collections.Generic;

namespace DralaRa.Business.Model.Workstation
{
    public interface IWorkstation
    {
        String WorkstationID { get; set; }
        String Name { get; set; }
        IController Controller { get; set; }
        List<String> SearchHistory { get; }
        void SearchHistoryAdd(String searchKey);
        List<String> ReplaceHistory { get; }
        void ReplaceHistoryAdd(String replaceKey);
    }
}
