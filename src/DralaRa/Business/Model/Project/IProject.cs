/*
 * Defines what a project exposes: its directory and name, plus global robot points, global joint
 * points, program files, custom alarms and labels. Each data set has a read-only property, a
 * reload-from-file method and a search method that returns a SearchResultFile. Only the two point
 * sets also have a method to write back to file. Failures are reported through Result codes
 * instead of exceptions.
 */
using DralaRa.Business.Model.Workstation;
using DralaRa.Model;
using MelraLia;
using System;
using System.Collections.Generic;

namespace DralaRa.Business.Model.Project
{
    public interface IProject
    {
        string DirPath { get; set; }
        string ProjectName { get; set; }
        /// <summary>
        /// .prj
        /// </summary>
        string ExtensionName { get; }
        /// <summary>
        /// P.pts
        /// </summary>
        GlobalRobotPoints GlobalRobotPoints { get; }
        /// <summary>
        /// 外部调用
        /// </summary>
        /// <returns></returns>
        Result GlobalRobotPointsRepository();
        Result GlobalRobotPointsUpdateFromRepository();
        /// <summary>
        /// Unlike the other searches, the points to scan and the file name to report come from the
        /// caller, not from the project's own state.
        /// </summary>
        SearchResultFile GlobalRobotPointsSearch(List<M_RobPosItemV22> positions, string fileName, string searchKey, Boolean isCaseSensitive, Boolean isMatchWhole);

        /// <summary>
        /// JP.pts
        /// </summary>
        GlobalJointPoints GlobalJointPoints { get; }
        Result GlobalJointPointsRepository();
        Result GlobalJointPointsUpdateFromRepository();
        SearchResultFile GlobalJointPointsSearch(string searchKey, Boolean isCaseSensitive, Boolean isMatchWhole);

        /// <summary>
        /// *.pro
        /// key   : *.ROB
        /// value : *.pro
        /// </summary>
        Dictionary<string, IProgramFile> ProgramFiles { get; }

        /// <summary>
        /// UserDefineWarning.jsn
        /// </summary>
        List<string> CustomAlarms { get; }
        /// <summary>
        /// No matching write method exists here, so alarms are read from file but not saved through
        /// this interface.
        /// </summary>
        Result CustomAlarmsUpdateFromRepository();
        SearchResultFile CustomAlarmsSearch(string searchKey, Boolean isCaseSensitive, Boolean isMatchWhole);

        /// <summary>
        /// 总标签
        /// Labels.jsn
        /// </summary>
        List<Label> Labels { get; }
        /// <summary>
        /// As with alarms, labels can be reloaded and searched, but this interface has no method to
        /// save them.
        /// </summary>
        Result LabelsUpdateFromRepository();
        SearchResultFile LabelsSearch(string searchKey, Boolean isCaseSensitive, Boolean isMatchWhole);
    }
}
