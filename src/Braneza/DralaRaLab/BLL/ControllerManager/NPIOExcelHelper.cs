/*
 * Loads a robot model's parameter-range sheet from an Excel workbook into a DataTable held by one
 * shared instance, answers min, max and default lookups against that table, and writes DataTables
 * out as .xls or .xlsx workbooks. GetInstance hands out the single instance. SetExcelFileName
 * chooses the workbook, ExcelToDataTable reads one sheet and stores the result, and the Get*Value
 * methods query the stored table. RefreshFromFile runs that sequence for a controller's robot
 * model against a fixed configuration workbook. The workbook and file stream fields are shared
 * between calls and released through Dispose or the finalizer.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// NPIO 方式读取 Excel 数据代码文件
    /// </summary>
    public class NPIOExcelHelper : IDisposable
    {
        /// <summary>
        /// 文件名
        /// </summary>
        private string _fileName = null;
        /// <summary>
        /// 表格名
        /// </summary>
        private string _sheetName = null;
        /// <summary>
        /// 当前excel对象
        /// </summary>
        private IWorkbook _workbook = null;
        /// <summary>
        /// 当前文件对象
        /// </summary>
        private FileStream _fs = null;
        /// <summary>
        /// 是否释放
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Table filled by the last successful ExcelToDataTable call and searched by all five
        /// lookup methods. It is null until SetExcelFileName first runs, and it is replaced by an
        /// empty table when the file name changes or RefreshFromFile gets no data.
        /// </summary>
        private System.Data.DataTable _paraMetersDataTable = null;
        /// <summary>
        /// Lock object and lazily created single instance, used only by GetInstance.
        /// </summary>
        private static readonly object _syncRoot = new object();
        private static NPIOExcelHelper _instance = null;
        /// <summary>
        /// The constructor is private, so GetInstance is the only way to get an object, and all
        /// callers share one table, file name and workbook.
        /// </summary>
        private NPIOExcelHelper()
        {
        }

        /// <summary>
        /// 参数范围数据表
        /// </summary>
        public System.Data.DataTable ParaMetersDataTable
        {
            get
            {
                // Returns the live table, not a copy, so any change a caller makes to it is seen
                // by the lookup methods.
                return _paraMetersDataTable;
            }
        }

        /// <summary>
        /// 获取当前对象实例
        /// </summary>
        /// <returns></returns>
        public static NPIOExcelHelper GetInstance()
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the test inside the lock stops two threads that both saw null from each creating an
            // instance.
            if (_instance == null)
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new NPIOExcelHelper(); // work is done here
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// 设置文件名
        /// </summary>
        /// <param name="fileName">文件名字</param>
        public void SetExcelFileName(string fileName)
        {
            // Choosing the same file again returns early, which keeps the table already loaded and
            // the current disposed state.
            if (_fileName != null && _fileName.Equals(fileName))
            {
                return;
            }
            _fileName = fileName;
            // A new file re-arms disposal, so Dispose will close the stream and workbook again.
            // The table stays empty until ExcelToDataTable fills it.
            _disposed = false;
            _paraMetersDataTable = new System.Data.DataTable();
        }

        /// <summary>
        /// 获取文件名
        /// </summary>
        /// <returns>文件名</returns>
        public string GetExcelFileName()
        {
            return _fileName;
        }
        /// <summary>
        /// 获取表格名
        /// </summary>
        /// <returns>表格名</returns>
        public string GetSheetName()
        {
            // Holds the sheet name last passed to a successful ExcelToDataTable. This can differ
            // from the sheet actually read when a suffix had to be stripped to find it.
            return _sheetName;
        }
        /// <summary>
        /// 释放对象
        /// </summary>
        ~NPIOExcelHelper()
        {
            // The finalizer goes through the public Dispose, so it takes the same path as an
            // explicit call, with disposing set to true.
            this.Dispose();
        }

        /// <summary>
        /// Writes each dictionary entry to its own sheet, named by the entry's key, in a new
        /// workbook and saves it to exportFilename, replacing any existing file. Returns 0 on
        /// success. Returns -1 when the extension is not recognised or when any step throws; the
        /// exception is logged, not rethrown.
        /// </summary>
        public int DataTableDicToExcel(string exportFilename, Dictionary<string, System.Data.DataTable> dataDic, bool isColumnWritten)
        {
            int i = 0;
            int j = 0;
            int count = 0;
            ISheet sheet = null;

            IWorkbook workbook = null;

            try
            {
                // The file must be deleted first because the stream below opens with OpenOrCreate,
                // which does not truncate, so a longer old file would otherwise keep trailing
                // bytes.
                if (File.Exists(exportFilename))
                {
                    File.Delete(exportFilename);
                }
                // The .xlsx test must come first because .xls is a prefix of .xlsx. So "out.xlsx"
                // gives an XSSF workbook, "out.xls" gives an HSSF one, and a name with neither
                // leaves the workbook null. The extension may appear anywhere in the name after
                // the first character, not only at its end.
                if (exportFilename.IndexOf(".xlsx") > 0)
                    workbook = new XSSFWorkbook();
                else if (exportFilename.IndexOf(".xls") > 0)
                    workbook = new HSSFWorkbook();
                if (workbook == null)
                {
                    Logger.LogError("DataTableDicToExcel create workbook fail!");
                    return -1;
                }
                foreach (KeyValuePair<string, System.Data.DataTable> data in dataDic)
                {
                    System.Data.DataTable dataTable = data.Value;
                    // count is the index of the next sheet row and restarts at 0 or 1 for every
                    // sheet.
                    sheet = workbook.CreateSheet(data.Key);
                    //写入Excel表头 这个可以通过dataTable或者bulk.columnmapings都行
                    if (isColumnWritten)
                    {
                        IRow headerRow = sheet.CreateRow(0);
                        for (j = 0; j < dataTable.Columns.Count; ++j)
                        {
                            headerRow.CreateCell(j).SetCellValue(dataTable.Columns[j].ColumnName);
                        }
                        // With a header in row 0, data rows start at 1, so a table of 3 rows fills
                        // sheet rows 0 to 3.
                        count = 1;
                    }
                    else
                    {
                        count = 0;
                    }
                    //写入Excel内容
                    for (i = 0; i < dataTable.Rows.Count; ++i)
                    {
                        IRow dataRow = sheet.CreateRow(count);
                        for (j = 0; j < dataTable.Columns.Count; ++j)
                        {
                            // Every value is written as text through ToString, so numbers and
                            // dates lose their type and DBNull becomes an empty string.
                            dataRow.CreateCell(j).SetCellValue(dataTable.Rows[i][j].ToString());
                        }
                        ++count;
                    }
                }
                // The stream is also assigned to the shared _fs field, which still refers to it
                // after the using block closes it.
                using (_fs = new FileStream(exportFilename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    workbook.Write(_fs);
                    // The workbook here is a local variable, so this method never touches the
                    // shared _workbook field.
                    workbook.Close();
                }

            }
            catch (Exception ex)
            {
                Logger.PrintMessage(ex.Message);
                Logger.LogException(ex);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// DataTable数据写入到Excel
        /// </summary>
        /// <param name="data">DataTable数据</param>
        /// <param name="sheetName">sheet名字</param>
        /// <param name="isColumnWritten">列的标题</param>
        /// <returns>影响的行数</returns>
        public int DataTableToExcel(System.Data.DataTable data, string sheetName, bool isColumnWritten)
        {
            // Requires SetExcelFileName first. A null _fileName makes the FileStream constructor
            // below throw before any workbook exists, and that exception reaches the caller.
            int i = 0;
            int j = 0;
            int count = 0;
            ISheet sheet = null;
            // The file is opened with Create, so it is truncated and the new workbook gives the
            // file only this one sheet.
            using (FileStream fs = new FileStream(_fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                // The file has already been created empty at this point, so an unrecognised
                // extension returns -1 and leaves an empty file at _fileName. A recognised one
                // replaces the shared _workbook that Dispose later closes.
                if (_fileName.IndexOf(".xlsx") > 0)
                    _workbook = new XSSFWorkbook();
                else if (_fileName.IndexOf(".xls") > 0)
                    _workbook = new HSSFWorkbook();
                try
                {
                    if (_workbook != null)
                    {
                        sheet = _workbook.CreateSheet(sheetName);
                    }
                    else
                    {
                        return -1;
                    }

                    //写入Excel表头 这个可以通过dataTable或者bulk.columnmapings都行
                    if (isColumnWritten == true)
                    {
                        IRow headerRow = sheet.CreateRow(0);
                        for (j = 0; j < data.Columns.Count; ++j)
                        {
                            headerRow.CreateCell(j).SetCellValue(data.Columns[j].ColumnName);
                        }
                        count = 1;
                    }
                    else
                    {
                        count = 0;
                    }

                    //写入Excel内容
                    for (i = 0; i < data.Rows.Count; ++i)
                    {
                        IRow dataRow = sheet.CreateRow(count);
                        for (j = 0; j < data.Columns.Count; ++j)
                        {
                            dataRow.CreateCell(j).SetCellValue(data.Rows[i][j].ToString());
                        }
                        ++count;
                    }
                    _workbook.Write(fs);
                    fs.Close();
                    // Returns the number of sheet rows written, header included: 5 data rows with
                    // a header give 6, and without a header give 5.
                    return count;
                }
                catch (Exception ex)
                {
                    // Errors while building or writing go back to the caller, unlike
                    // DataTableDicToExcel, which logs them and returns -1.
                    throw ex;
                }
            }
        }
        /// <summary>
        /// excel表格数据写入到DataTable
        /// </summary>
        /// <param name="sheetName">Sheet表格名字</param>
        /// <param name="isFirstRowColumn">是否第一行是列名</param>
        /// <returns>导出的Dtatable对象</returns>
        public System.Data.DataTable ExcelToDataTable(string sheetName, bool isFirstRowColumn)
        {
            // Must follow SetExcelFileName: a null table makes Copy throw here, outside the try,
            // and the exception reaches the caller. Starting from an emptied copy means the stored
            // table is replaced rather than modified, and its columns are rebuilt from this sheet.
            System.Data.DataTable data = _paraMetersDataTable.Copy();//动态数据表类
            //防止多次导入造成的数据叠加
            data.Rows.Clear();
            data.Columns.Clear();

            ISheet sheet = null;
            int startRow = 0;
            try
            {
                // The file is opened read-only with FileShare.ReadWrite, so the open does not fail
                // when another handle already has the file open for reading or writing. The stream
                // is kept in _fs so that the catch block and Dispose can close it.
                using (_fs = new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (_fileName.IndexOf(".xlsx") > 0)
                        _workbook = new XSSFWorkbook(_fs);
                    else if (_fileName.IndexOf(".xls") > 0)
                        _workbook = new HSSFWorkbook(_fs);
                    //获取对应的Sheet
                    if (sheetName != null)
                    {
                        sheet = _workbook.GetSheet(sheetName);
                        if (sheet == null) //如果没有找到指定的sheetName对应的sheet，则尝试去掉后缀后再获取
                        {
                            // When the exact name is missing, a trailing S plus digits is removed,
                            // and then a trailing T plus digits; both are matched
                            // case-insensitively. A strip applies only where the letter follows a
                            // word character and the digits end the word. For ABCT1S2 the names
                            // tried are ABCT1S2, then ABCT1, then ABC.
                            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"(?<=\w)S(\d+?)(?!\w)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);//替换S-1S1，为S-1
                            string tempSheetName = reg.Replace(sheetName, "");//找出来还是自身的话，是反解析失效的原因。
                            sheet = _workbook.GetSheet(tempSheetName);
                            if (sheet == null)
                            {
                                reg = new System.Text.RegularExpressions.Regex(@"(?<=\w)T(\d+?)(?!\w)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);//替换T0T1，为T0
                                tempSheetName = reg.Replace(tempSheetName, "");
                                sheet = _workbook.GetSheet(tempSheetName);
                                // When none of the three names exists, the method returns null and
                                // leaves the stored table and sheet name as they were. A null
                                // sheetName also returns null at once.
                                if (sheet == null)
                                    return null;
                            }
                        }
                    }
                    else
                    {
                        return null;
                    }

                    if (sheet != null)
                    {
                        // The first used row sets the column count. LastCellNum is one past the
                        // last cell index, so a header with cells A to D gives 4, and cells beyond
                        // that in later rows are ignored. A sheet whose first used row cannot be
                        // fetched returns null.
                        IRow headerRow = sheet.GetRow(sheet.FirstRowNum);
                        if (headerRow == null)
                        {
                            return null;
                        }
                        int cellCount = headerRow.LastCellNum;

                        //是否从第一行开始
                        if (isFirstRowColumn == true)
                        {
                            //添加列
                            for (int j = 0; j < cellCount; ++j)
                            {
                                ICell cell = headerRow.GetCell(j);
                                if (cell != null)
                                {
                                    string cellValue = cell.ToString();
                                    if (cellValue != null)
                                    {
                                        DataColumn column = new DataColumn(cellValue);
                                        //重复列过滤
                                        if (!data.Columns.Contains(column.ColumnName))
                                        {
                                            // Duplicate header names are added only once; later
                                            // repeats get a default column name so each sheet
                                            // position keeps its own column.
                                            data.Columns.Add(column);
                                        }
                                        else
                                        {
                                            data.Columns.Add();
                                        }
                                    }
                                }
                                else
                                {
                                    // A missing header cell still adds a default-named column, so
                                    // data column indexes keep matching sheet column indexes.
                                    data.Columns.Add();
                                }
                            }

                            // When the first row is the header, data starts one row below
                            // FirstRowNum. The header itself is taken from the first used row.
                            startRow = sheet.FirstRowNum + 1;
                        }
                        else
                        {
                            // Without a header row, every column gets a default name and the first
                            // used row is read as data too.
                            for (int j = 0; j < cellCount; ++j)
                            {
                                data.Columns.Add();
                            }
                            startRow = sheet.FirstRowNum;
                        }

                        //在Excel中读取行
                        int rowCount = sheet.LastRowNum;
                        // LastRowNum is the index of the last row, so the loop includes it. Rows
                        // never created come back null and are skipped, so blank rows produce no
                        // DataRow.
                        for (int row = startRow; row <= rowCount; ++row)
                        {
                            IRow dataRow = sheet.GetRow(row);
                            if (dataRow == null)
                            {
                                continue;
                            }

                            //添加行，数据表格读取的行
                            DataRow tempRow = data.NewRow();
                            //读取列
                            for (int j = dataRow.FirstCellNum; j < cellCount; ++j)
                            {
                                // Reading starts at the row's first used cell, so columns before
                                // it stay DBNull, while missing cells after it get the literal
                                // text "null". Every value is stored as the cell's ToString text.
                                if (dataRow.GetCell(j) != null)
                                {
                                    string val = dataRow.GetCell(j).ToString();
                                    tempRow[j] = val;
                                }
                                else
                                    tempRow[j] = "null";
                            }
                            data.Rows.Add(tempRow);
                        }
                    }
                    _fs.Close();
                    // Only a read that gets this far replaces the stored table and records the
                    // sheet name.
                    _sheetName = sheetName;
                    _paraMetersDataTable = data;

                    return _paraMetersDataTable;
                }
            }
            catch (Exception ex)
            {
                // Any read error, such as a missing file or an unreadable workbook, closes the
                // stream, logs the exception text and returns null, leaving the stored table
                // unchanged.
                if (_fs != null)
                    _fs.Close();
                Logger.LogMessage(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 刷新数据(只对max min default 进行刷新，刷新失败赋值一个最大值，显示不可修改)
        /// </summary>
        /// <param name="controller">控制器</param>
        public void RefreshFromFile(Controller controller)
        {
            try
            {
                // The workbook path is relative to the process's current directory, so it depends
                // on the working directory the program was started in.
                string fileName = System.IO.Path.Combine(Environment.CurrentDirectory, "Config\\ParameterRange.xlsx");
                string robotName = controller.RobotStructName;
                // Names not in the old format are converted with GetRobotName(..., false), and the
                // converted name is the sheet name looked up.
                if (!RobotParamTypeHelper.IsOldRobotName(robotName))
                {
                    robotName = RobotParamTypeHelper.GetRobotName(robotName, false);
                }
                SetExcelFileName(fileName);
                // A sheet that is not found logs an error and leaves the table empty, so lookups
                // return their fallback values.
                DataTable dataTable = ExcelToDataTable(robotName, true);
                // A null result covers more than a missing sheet: it also comes from a missing
                // file, a sheet without a usable first row, or a read error.
                if (dataTable == null)
                {
                    _paraMetersDataTable = new System.Data.DataTable();
                    Logger.PrintError(DTOTools.GTR("未找到对应机型{0}的数据").Replace("{0}", robotName ?? ""));
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// 获取表格对应列参数的最小值
        /// </summary>
        /// <param name="paraName">参数名字</param>
        /// <param name="paraStructName">代码结构体名</param>
        /// <returns>表格指定行的最小值</returns>
        public double GetMinValue(string paraName, string paraStructName)
        {
            double res = Double.MinValue;
            try
            {
                if (_paraMetersDataTable != null)
                {
                    // The filter is a DataTable.Select expression. The {0} and {1} placeholders of
                    // the template from DTOTools.GTR are replaced by the two names inside single
                    // quotes, with a null name becoming empty. A name containing a quote makes the
                    // expression invalid, so Select throws and the fallback is returned.
                    DataRow[] dataRows = _paraMetersDataTable.Select(DTOTools.GTR("参数名='{0}'and参数结构体名='{1}'").Replace("{0}", paraName ?? "").Replace("{1}", paraStructName ?? ""));
                    if (dataRows != null && dataRows.Count() > 0)
                    {
                        if (dataRows[0]["最小值"].ToString().Equals("-∞") || dataRows[0]["最小值"].ToString().Equals("﹣∞"))//1为全角负号
                        {
                            res = Double.MinValue;
                        }
                        else
                        {
                            res = Convert.ToDouble(dataRows[0][DTOTools.GTR("最小值")].ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return res;
        }
        /// <summary>
        /// 获取表格对应列参数的最大值
        /// </summary>
        /// <param name="paraName">参数名字</param>
        /// <param name="paraStructName">代码结构体名</param>
        /// <returns>表格指定行的最大值</returns>
        public double GetMaxValue(string paraName, string paraStructName)
        {
            double res = Double.MaxValue;
            try
            {
                if (_paraMetersDataTable != null)
                {
                    DataRow[] dataRows = _paraMetersDataTable.Select(DTOTools.GTR("参数名='{0}'and参数结构体名='{1}'").Replace("{0}", paraName ?? "").Replace("{1}", paraStructName ?? ""));
                    if (dataRows != null && dataRows.Count() > 0)
                    {
                        // Both "+∞" and a bare "∞" mean no upper limit. A missing row, a missing
                        // column or unparsable text also returns Double.MaxValue, so the result
                        // looks the same as an unbounded parameter.
                        if (dataRows[0]["最大值"].ToString().Equals("+∞") || dataRows[0]["最大值"].ToString().Equals("∞"))
                        {
                            res = Double.MaxValue;
                        }
                        else
                        {
                            res = Convert.ToDouble(dataRows[0][DTOTools.GTR("最大值")].ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return res;
        }
        /// <summary>
        /// 获取表格对应列参数的默认值
        /// </summary>
        /// <param name="paraName">参数名字</param>
        /// <param name="paraStructName">代码结构体名</param>
        /// <returns>表格指定行的默认值</returns>
        public double GetDefaultValue(string paraName, string paraStructName)
        {
            // With no matching row or a failed parse, the default is 0, not an extreme value as in
            // the min and max lookups.
            double res = 0;
            try
            {
                if (_paraMetersDataTable != null)
                {
                    DataRow[] dataRows = _paraMetersDataTable.Select(DTOTools.GTR("参数名='{0}'and参数结构体名='{1}'").Replace("{0}", paraName ?? "").Replace("{1}", paraStructName ?? ""));
                    if (dataRows != null && dataRows.Count() > 0)
                    {
                        // "+∞" or "∞" map to Double.MaxValue, and "-∞" maps to Double.MinValue.
                        if (dataRows[0]["默认值"].ToString().Equals("+∞") || dataRows[0]["默认值"].ToString().Equals("∞"))
                        {
                            res = Double.MaxValue;
                        }
                        else if (dataRows[0]["默认值"].ToString().Equals("-∞") )
                        {
                            res = Double.MinValue;
                        }
                        else
                        {
                            res = Convert.ToDouble(dataRows[0][DTOTools.GTR("默认值")].ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return res;
        }

        /// <summary>
        /// 获取表格对应列参数的最小值
        /// </summary>
        /// <param name="paraName">参数名字</param>
        /// <param name="paraStructName">代码结构体名</param>
        /// <returns>表格指定行的最小值</returns>
        public int GetIntMinValue(string paraName, string paraStructName)
        {
            int res = Int32.MinValue;
            try
            {
                if (_paraMetersDataTable != null)
                {
                    DataRow[] dataRows = _paraMetersDataTable.Select(DTOTools.GTR("参数名='{0}'and参数结构体名='{1}'").Replace("{0}", paraName ?? "").Replace("{1}", paraStructName ?? ""));
                    if (dataRows != null && dataRows.Count() > 0)
                    {
                        if (dataRows[0]["最小值"].ToString().Equals("-∞") || dataRows[0]["最小值"].ToString().Equals("﹣∞"))//1为全角负号
                        {
                            res = Int32.MinValue;
                        }
                        else
                        {
                            // Convert.ToInt32 accepts only whole numbers within int range, so
                            // "3.5" or "3000000000" throws and the result stays Int32.MinValue.
                            res = Convert.ToInt32(dataRows[0][DTOTools.GTR("最小值")].ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return res;
        }
        /// <summary>
        /// 获取表格对应列参数的最大值
        /// </summary>
        /// <param name="paraName">参数名字</param>
        /// <param name="paraStructName">代码结构体名</param>
        /// <returns>表格指定行的最大值</returns>
        public int GetIntMaxValue(string paraName, string paraStructName)
        {
            int res = Int32.MaxValue;
            try
            {
                if (_paraMetersDataTable != null)
                {
                    DataRow[] dataRows = _paraMetersDataTable.Select(DTOTools.GTR("参数名='{0}'and参数结构体名='{1}'").Replace("{0}", paraName ?? "").Replace("{1}", paraStructName ?? ""));
                    if (dataRows != null && dataRows.Count() > 0)
                    {
                        if (dataRows[0]["最大值"].ToString().Equals("+∞") || dataRows[0]["最大值"].ToString().Equals("∞"))
                        {
                            res = Int32.MaxValue;
                        }
                        else
                        {
                            // As with the minimum, non-integer or out-of-range text leaves
                            // Int32.MaxValue, the same value used for an unbounded maximum.
                            res = Convert.ToInt32(dataRows[0][DTOTools.GTR("最大值")].ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return res;
        }
        /// <summary>
        /// 释放对象
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize stops the finalizer from running Dispose a second time after an
            // explicit call.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 释放对象
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Because of _disposed, repeat calls do nothing until SetExcelFileName selects a
            // different file and clears the flag.
            if (!_disposed)
            {
                if (disposing)
                {
                    // dispose managed resources
                    if (_fs != null)
                        _fs.Close();
                }
                // The workbook is closed whether or not disposing is true. Its reference is kept,
                // while _fs is cleared.
                if (_workbook != null)
                {
                    _workbook.Close();
                }

                _fs = null;

                _disposed = true;
            }
        }
    }
}
