/*
 * Describes a program file that belongs to a project directory. It holds its code text keyed by
 * integer, can be saved or reloaded through the two repository methods, and can be searched for
 * code or points, each search giving a SearchResultFile.
 */
using DralaRa.Business.Model.Workstation;
using DralaRa.Model;
using MelraLia;
using System;
using System.Collections.Generic;

namespace DralaRa.Business.Model.Project
{
    public interface IProgramFile
    {
        /// <summary>
        /// *.ROB  MAIN
        /// </summary>
        string FileName { get; set; }
        string ProjectDirPath { get; set; }
        Dictionary<int, string> Codes { get; set; }
        Result Repository();
        Result UpdateFromRepository();
        SearchResultFile SearchCode(string searchKey, Boolean isCaseSensitive, Boolean isMatchWhole);
        SearchResultFile SearchPoint(string searchKey, Boolean isCaseSensitive, Boolean isMatchWhole);
    }
}
