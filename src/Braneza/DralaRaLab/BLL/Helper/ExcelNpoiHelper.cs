/*
 * Loads the first worksheet, or a named one, of an .xlsx or .xls workbook through NPOI into a
 * DataTable of strings, and can serialize that table to JSON with Newtonsoft. Each reader opens
 * the file with read-write sharing so a workbook already open elsewhere can still be read. It then
 * picks the XSSF or HSSF reader from the path text and builds columns from a header row. Data rows
 * below are copied cell by cell, with missing or whitespace-only cells stored as empty strings.
 * The readers differ only in which row is the header and which rows are copied, and the JSON
 * wrappers turn a null table into an empty string.
 */
using Braneza.DralaRaLab.BLL.Helper;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.Helper
{
 /// <summary>
 /// Excel 的读写辅助工具
 /// </summary>
 public class ExcelNpoiHelper
 {
  /// <summary>
  /// 读取 excel 的工作表1 （第一行作为表头）
  /// </summary>
  /// <param name="filePath">文件路径</param>
  public static DataTable ReadExcel(string filePath)
  {
   // Reads the first sheet with its first used row as the header. Returns null when that row is
   // absent. Every value is stored as the cell's display text.
   DataTable dt = new DataTable();
   List<string> listValue = new List<string>();
   using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
   {
    fs.Position = 0;
    IWorkbook wk = null;
    // ".xlsx" is tested before ".xls" because ".xls" also occurs inside ".xlsx". The match is
    // case-sensitive, so "DATA.XLSX" falls through to the empty table.
    if (filePath.IndexOf(".xlsx") > 0)//2007版本
     wk = new XSSFWorkbook(fs);
    else if (filePath.IndexOf(".xls") > 0)//2003版本
     wk = new HSSFWorkbook(fs);
    else return dt;
    ISheet sheet = wk.GetSheetAt(0);
    //表头
    IRow header = sheet.GetRow(sheet.FirstRowNum);
    if (header == null)
    {
     return null;
    }
    // LastCellNum is one past the last cell index, so header cells A to C give 3 columns. A header
    // row without cells gives -1, and no columns are made.
    int count = header.LastCellNum;
    for (int j = 0; j < count; j++)
    {
     ICell cell = header.GetCell(j);

     if (cell == null)
     {
      // A header gap still gets a column so later cells keep their positions; DataTable names it
      // Column1, Column2 and so on. Two header cells with the same text make Columns.Add throw.
      dt.Columns.Add(string.Empty);

     }
     else
     {
      if (cell.ToString() == "value")
      {
       // The new style goes only on this header cell in the in-memory workbook, and every call
       // adds one more style to it.
       IDataFormat dataFormat = wk.CreateDataFormat();
       ICellStyle cellStyle = wk.CreateCellStyle();
       cellStyle.DataFormat = dataFormat.GetFormat(HelperTools.GTR("G/通用格式"));
       cell.CellStyle = cellStyle;

      }
      dt.Columns.Add(cell.ToString());
     }

    }
    //数据
    for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
    {
     IRow row = sheet.GetRow(i);
     if (row == null)
      continue;
     // Cells holds only defined cells, so a row whose defined cells are all Blank is skipped, and
     // so is a row with no cells at all.
     if (row.Cells.All(d => d.CellType == CellType.Blank)) continue;
     for (int j = 0; j < count; j++)
     {
      if (row.GetCell(j) != null)
      {
       // IsNullOrWhiteSpace already covers null and empty, so a cell of only spaces becomes an
       // empty string.
       if (!string.IsNullOrEmpty(row.GetCell(j).ToString()) && !string.IsNullOrWhiteSpace(row.GetCell(j).ToString()))
       { listValue.Add(row.GetCell(j).ToString()); }
       else { listValue.Add(string.Empty); }
      }
      else { listValue.Add(string.Empty); }
     }
     // The list always holds one entry per header column, so it is empty only when there are no
     // columns. Rows.Add fills the columns by position, and the list is cleared so each row is
     // built afresh.
     if (listValue.Count > 0)
     { dt.Rows.Add(listValue.ToArray()); }

     listValue.Clear();
    }
    return dt;
   }

  }
  /// <summary>
  /// 读取 excel 的工作表1 并转换为 Json （第一行作为表头）
  /// </summary>
  /// <param name="filePath">文件路径</param>
  public static string ReadExcelToJson(string filePath)
  {
   DataTable dt = ReadExcel(filePath);
   if (dt != null)
    return JsonConvert.SerializeObject(dt);
   return string.Empty;
  }
  /// <summary>
  /// 读取 excel 的工作表1 的指定行范围 （第一行作为表头）
  /// </summary>
  /// <param name="filePath">文件路径</param>
  public static DataTable ReadExcel(string filePath,int startRow,int endRow)
  {
   DataTable dt = new DataTable();
   List<string> listValue = new List<string>();
   using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
   {
    fs.Position = 0;
    IWorkbook wk = null;
    if (filePath.IndexOf(".xlsx") > 0)//2007版本
     wk = new XSSFWorkbook(fs);
    else if (filePath.IndexOf(".xls") > 0)//2003版本
     wk = new HSSFWorkbook(fs);
    else return dt;
    ISheet sheet = wk.GetSheetAt(0);
    //表头
    IRow header = sheet.GetRow(0);
    if (header == null)
    {
     return null;
    }
    int count = header.LastCellNum;
    for (int j = 0; j < count; j++)
    {
     ICell cell = header.GetCell(j);
     if (cell == null)
     { dt.Columns.Add(string.Empty); }
     else
     { dt.Columns.Add(cell.ToString()); }
    }
    //数据
    for (int i = startRow; i <= endRow; i++)
    {
     IRow row = sheet.GetRow(i);
     if (row == null)
      continue;
     if (row.Cells.All(d => d.CellType == CellType.Blank)) continue;
     for (int j = 0; j < count; j++)
     {
      if (row.GetCell(j) != null)
      {
       if (!string.IsNullOrEmpty(row.GetCell(j).ToString()) && !string.IsNullOrWhiteSpace(row.GetCell(j).ToString()))
       { listValue.Add(row.GetCell(j).ToString()); }
       else { listValue.Add(string.Empty); }
      }
      else { listValue.Add(string.Empty); }
     }
     if (listValue.Count > 0)
     { dt.Rows.Add(listValue.ToArray()); }

     listValue.Clear();
    }
    return dt;
   }

  }
  public static int GetExcelRows(string filePath)
  {
   DataTable dt = new DataTable();
   List<string> listValue = new List<string>();
   using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
   {
    fs.Position = 0;
    IWorkbook wk = null;
    if (filePath.IndexOf(".xlsx") > 0)//2007版本
     wk = new XSSFWorkbook(fs);
    else if (filePath.IndexOf(".xls") > 0)//2003版本
     wk = new HSSFWorkbook(fs);
    else return 0;
    ISheet sheet = wk.GetSheetAt(0);
    // LastRowNum is the zero-based index of the last row. A sheet with a header in row 0 and five
    // data rows in rows 1 to 5 gives 5, and a sheet holding only row 0 gives 0, the same as an
    // unknown extension.
    return sheet.LastRowNum;
   }
  }
  /// <summary>
  /// 读取 excel 的指定工作表，未指定时读取工作表1 （第四行作为表头）
  /// </summary>
  /// <param name="filePath">文件路径</param>
  public static DataTable ReadServoExcel(string filePath,string sheetName)
  {
   DataTable dt = new DataTable();
   List<string> listValue = new List<string>();
   using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
   {
    fs.Position = 0;
    IWorkbook wk = null;
    if (filePath.IndexOf(".xlsx") > 0)//2007版本
     wk = new XSSFWorkbook(fs);
    else if (filePath.IndexOf(".xls") > 0)//2003版本
     wk = new HSSFWorkbook(fs);

    else return dt;
    ISheet sheet = null;
    // A null or empty sheet name selects the first sheet; a name that is not found leads to null
    // below.
    if (string.IsNullOrEmpty(sheetName))
    { sheet = wk.GetSheetAt(0); }
    else
    { sheet = wk.GetSheet(sheetName); }
    if (sheet==null)
     return null;
    //表头
    IRow header = sheet.GetRow(3);
    if (header == null)
    {
     return null;
    }
    int count = header.LastCellNum;
    for (int j = 0; j < count; j++)
    {
     ICell cell = header.GetCell(j);
     if (cell == null)
     { dt.Columns.Add(string.Empty); }
     else
     { dt.Columns.Add(cell.ToString()); }
    }
    //数据
    for (int i = 3+1; i <= sheet.LastRowNum; i++)
    {
     // Data rows start at index 4, just under the header.
     IRow row = sheet.GetRow(i);
     if (row == null)
      continue;
     if (row.Cells.All(d => d.CellType == CellType.Blank)) continue;
     for (int j = 0; j < count; j++)
     {
      if (row.GetCell(j) != null)
      {
       if (!string.IsNullOrEmpty(row.GetCell(j).ToString()) && !string.IsNullOrWhiteSpace(row.GetCell(j).ToString()))
       { listValue.Add(row.GetCell(j).ToString()); }
       else { listValue.Add(string.Empty); }
      }
      else { listValue.Add(string.Empty); }
     }
     if (listValue.Count > 0)
     { dt.Rows.Add(listValue.ToArray()); }

     listValue.Clear();
    }
    return dt;
   }

  }
  /// <summary>
  /// 读取 excel 的指定工作表并转换为 Json （第四行作为表头）
  /// </summary>
  /// <param name="filePath">文件路径</param>
  public static string ReadServoExcelToJson(string filePath, string sheetName)
  {
   DataTable dt = ReadServoExcel(filePath, sheetName);
   // Null comes from a missing sheet or header. An unrecognized extension yields an empty table
   // instead, which serializes to "[]" rather than an empty string.
   if (dt== null)
    return string.Empty;
   return JsonConvert.SerializeObject(dt);

  }
  public static List<string> GetAllSheetNames(string filePath)
  {
   List<string> sheetNames = new List<string>();
   using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
   {
    fs.Position = 0;
    IWorkbook wk = null;
    if (filePath.IndexOf(".xlsx") > 0)//2007版本
     wk = new XSSFWorkbook(fs);
    else if (filePath.IndexOf(".xls") > 0)//2003版本
     wk = new HSSFWorkbook(fs);

    // With no recognized extension no workbook is opened and the list stays empty; otherwise the
    // names follow workbook order.
    if (wk == null)
    {
     return sheetNames;

    }
    int sheetCount = wk.NumberOfSheets;

    for (int i = 0; i < sheetCount; i++)
     sheetNames.Add(wk.GetSheetName(i));
   }
   return sheetNames;
  }


 }
}
