/*
 * Shows the latest operation log file as a table of index, time and description, with the newest
 * line first. The constructor registers the presenter as the IOperationLogSystemService and binds
 * the table to the view. RefreshData clears the table and reloads it from the last path in the
 * view's file list. Clearing, filling and rebinding all lock the same object, so these steps do
 * not overlap across threads.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Braneza.DralaRaLab.UI.Presenter
{
  public class OperationLogSystemPresenter : Presenter<IOperationLogSystemView>, IOperationLogSystemService
  {

    public OperationLogSystemPresenter(IOperationLogSystemView view)
      : base(view)
    {
      ServiceLocator.Instance().AddService<IOperationLogSystemService>(this);
      objectLock = new object();
      OperationLogDt.Columns.Add(OperationLogDataStr.IndexName, typeof(string));
      OperationLogDt.Columns.Add(OperationLogDataStr.TimeName, typeof(string));
      OperationLogDt.Columns.Add(OperationLogDataStr.DescriptionName, typeof(string));
      // The same DataTable instance stays bound. Later loads change its rows rather than replacing
      // the table.
      View.BindDataList(OperationLogDt);
    }

    public DataTable OperationLogDt = new DataTable();
    public void DataSourceChanged(object sender, EventArgs e)
    {

    }
    private object objectLock;
    public void InitialLoad()
    {
      string csvPath = string.Empty;
      var pathTemp = View.SystempDiagnoseLogFile.FileList;
      if (pathTemp == null || pathTemp.Count == 0)
        return;
      // The last entry of FileList is the file that gets loaded. A null or empty list leaves the
      // table empty.
      csvPath = pathTemp[pathTemp.Count - 1];
      if (File.Exists(csvPath))
      {
        AddOperationLogFromFile(csvPath);
      }
    }

    public void StartUp()
    {

    }

    public void TearDown()
    {

    }
    public void ClearOperationLogDataList()
    {
      lock (objectLock)
      {
        OperationLogDt.Clear();
      }
    }

    public void ShowCalendarView(object sender)
    {
      View.ShowCalendarView(sender);
    }

    public void AddOperationLogFromFile(string fileName)
    {
      try
      {
        string title = DTOTools.GTR("正在解析数据");
        string content = DTOTools.GTR("加载中...");
        // The waiting form is closed on both the normal path and the exception path. Nothing is
        // read while View or its SyncContext is null.
        FormsManage.CreateWaitingForm(title, content);
        if (View != null && View.SyncContext != null)
        {
          if (File.Exists(fileName))
          {
            lock (objectLock)
            {
              string[] lines = File.ReadAllLines(fileName, Encoding.UTF8);

              // Lines are walked from the end backwards, so the file's last line becomes the first
              // row. listNum is the 1-based line number: in a 5-line file the last line gets index
              // "5" and the first line gets "1". Skipped lines still use up their number.
              int readline = lines.Count() - 1;
              int listNum = lines.Count();
              while (readline >= 0)
              {
                if (listNum < 1)
                  break;
                // A line needs at least 25 characters and a date such as 2024-01-31 somewhere in
                // it. Its first 23 characters become the time, the character at index 23 is
                // dropped, and the rest becomes the description, which the length check keeps
                // non-empty.
                if (lines[readline].Length >= 25 && StrIsMatched(lines[readline]))
                {
                  var id = listNum.ToString();//编号
                  var time = lines[readline].Substring(0, 23);
                  var log = lines[readline].Substring(24);
                  OperationLogDt.Rows.Add(id, time, log);
                }
                readline--;
                listNum--;
              }
              View.SetSelectRow(0);
            }
          }
        }
        FormsManage.CloseWaitingForm();
      }
      catch (Exception ex)
      {
        FormsManage.CloseWaitingForm();
        Logger.LogException(ex);
      }
    }

    /// <summary>
    /// Regex.Match searches the whole input, so the date does not have to be at the start of the
    /// line.
    /// </summary>
    public bool StrIsMatched(string input)
    {
      //匹配 时间
      string pattern = @"\d{4}-\d{2}-\d{2}";
      Match match = Regex.Match(input, pattern);
      return match.Success;
    }

    public void OnViewLoad(object sender, EventArgs e)
    {
      RefreshData();
      lock (objectLock)
      {
        View.BindDataList(OperationLogDt);
      }
    }

    public void RefreshData()
    {
      ClearOperationLogDataList();
      InitialLoad();
    }
  }
}
