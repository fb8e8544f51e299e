/*
 * Starts the application with at most one running copy per install folder. GetRunningProcess holds
 * a named mutex while it checks flag files named by process id in StartFlag, and returns null when
 * this process may run. When another live copy owns the folder, Main passes that copy's process to
 * HandleRunningInstance instead. Otherwise Main installs managed and native crash handlers that
 * append to Log/AppException.log through SaveLog, then sets skin, language and culture, warns on
 * low temp space, registers services and runs the main frame. flagFilePath is set by
 * GetRunningProcess and read by Main's finally block, which deletes this process's flag file.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Log;
using ScintillaNET;

namespace Braneza.DralaRaLab.UI.View
{
    static class Program
    {
        // "kernel32": Mono's own config sends "kernel32.dll" into the runtime, which lacks this function.
        [DllImport("kernel32")]
        private static extern IntPtr SetUnhandledExceptionFilter(IntPtr lpTopLevelExceptionFilter);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate Int32 TopLevelExceptionFilterDelegate(IntPtr exceptionPointers);
        /// <summary>
        /// The delegate is kept in a static field so the function pointer handed to
        /// SetUnhandledExceptionFilter stays valid for the whole run; a delegate referenced only
        /// from native code could be collected by the garbage collector.
        /// </summary>
        private static readonly TopLevelExceptionFilterDelegate exceptionFilter = new TopLevelExceptionFilterDelegate(CustomExceptionHandler);
        private const int SW_SHOWMAXIMIZED = 3;
        /// <summary>
        /// The flag folder lives under the startup path, so two copies installed in different
        /// folders don't block each other.
        /// </summary>
        private static string flagDir = Path.Combine(Application.StartupPath, "StartFlag");
        /// <summary>
        /// Stays null if GetRunningProcess fails before setting it; File.Exists(null) returns
        /// false, so Main's finally then deletes nothing.
        /// </summary>
        private static string flagFilePath;

        /// <summary>
        /// HandleProcessCorruptedStateExceptions lets the catch blocks in Main also receive
        /// corrupted-state exceptions such as access violations on .NET Framework.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        [STAThread]
        static void Main(string[] args)
        {
            // A null result means this process created its flag file and may run; any process
            // returned is the one to bring forward.
            var runningInstance = GetRunningProcess();
            if (runningInstance == null)
            {
                Trace.WriteLine("********** SydaDex Start **********");
                Thread.CurrentThread.Name = "MainUIThread";//更新线程名称
                Logger.RegCallBackInBllCore();

                //设置托管异常捕获
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                // With CatchException mode, exceptions on the UI thread go to OnThreadException
                // and the message loop keeps running; exceptions on other threads reach
                // OnCurrentDomainUnhandleException. The mode must be set before any form is
                // created.
                Application.ThreadException += OnThreadException;
                AppDomain.CurrentDomain.UnhandledException += OnCurrentDomainUnhandleException;

                //设置Native异常捕获,在main()方法第一行尽可能早的调用
                SetUnhandledExceptionFilter(Marshal.GetFunctionPointerForDelegate(exceptionFilter));

                // Both calls must come before the first window is created, which is why they
                // precede the splash screen.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                DevExpress.Skins.SkinManager.EnableFormSkins();
                //皮肤更改
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Style");

                InoInterface.ShowSplashScreen();
                //加载配置文件
                IdeConfig.Refresh();
                //检查是否支持多语言
                var langInfo = MelraLia.MController.GetInstance().GetLanguage().GetLanguage();
                // The language prompt appears only when not in message-server mode, language info
                // exists and it isn't initialized yet. This return bypasses the try/finally, so
                // this process's flag file stays in StartFlag until a later launch finds no live
                // process with that id and deletes it. Logger.LogWrite is skipped as well.
                if (!IdeConfig.Data.MsgServerActive && langInfo != null && !langInfo.IsInit)
                {
                    //弹框选择默认语言
                    InoInterface.CloseSplashScreen();
                    Application.Run(new LanguageInit(args));
                    return;
                }
                MelraLia.MController.GetInstance().MSetAutoTestFlag(IdeConfig.Data.MsgServerActive);

                // Sets the UI culture, which controls resource lookup for forms opened later. The
                // formatting culture is set separately below.
                if (langInfo != null) Thread.CurrentThread.CurrentUICulture = new CultureInfo(langInfo.Current.Code); //解决打开窗口时多语言的默认语言问题

                // The decimal separator is forced to "."; a group separator of "." becomes ",",
                // and other culture settings stay as the user's culture has them.
                CultureInfo myCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
                myCulture.NumberFormat.NumberDecimalSeparator = ".";//避免与英文因逗号界定符导致莫名错误
                // Example: a culture with "." as group separator and "," as decimal separator
                // writes 1234.5 as "1.234,5"; once the decimal separator is forced to ".", the
                // group separator becomes "," and the value is written "1,234.5".
                if (myCulture.NumberFormat.NumberGroupSeparator == ".")
                    myCulture.NumberFormat.NumberGroupSeparator = ",";
                Thread.CurrentThread.CurrentCulture = myCulture;

                //获取TMP目录所在盘剩余容量并给出提示
                string temp = Environment.GetEnvironmentVariable("TMP");
                // tempDrive may be null; the message below then substitutes an empty string for
                // {0}.
                string tempDrive = FileHelper.GetHardDiskName(temp);
                Int64 freeSpace = 1000L;
                // The size is divided by 1024 twice and compared in MiB. For example, 104857600
                // becomes 100, which doesn't trigger the warning, while 99 or less does.
                freeSpace = FileHelper.GetHardDiskSize(tempDrive) / 1024 / 1024;

                if (freeSpace < 100)
                {
                    // The second button is the default, so pressing Enter declines and exits.
                    // ServiceNotification lets the box show with no owner window. Declining
                    // returns before the try/finally, so the flag file is left in place, as in the
                    // language branch.
                    DialogResult dialogResult = MessageBox.Show(UITools.GTR("临时目录所在{0}盘剩余空间小于100MB，继续运行可能会出现异常，\r\n是否继续？").Replace("{0}", tempDrive ?? ""), "警告",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification);
                    if (dialogResult != DialogResult.Yes)
                    {
                        return;
                    }
                }

                // The outer finally removes the flag file whether the frame closes normally or the
                // inner catch handles a failure.
                try
                {
                    try
                    {
                        // The order is environment, business services, UI services, terminal
                        // interpreter, then the main frame. IdeConfig.Save runs only when
                        // RunFrameMain returns without throwing.
                        EnvironmentInitializer.InitEnvironmentVariable(args, Application.StartupPath);
                        ServiceRegister.RegisterServices();
                        UIServiceRegister.RegisterUIServices();
                        RcInterpreter.Inst();//软件启动初始化终端
                        InoInterface.RunFrameMain(Environment.CommandLine, args);
                        IdeConfig.Save();
                    }
                    catch (Exception ex)
                    {
                        // On failure the configuration isn't saved. The exception is shown through
                        // RunFrameException and its full text goes to AppException.log.
                        Logger.PrintTranslatedError("注意!程序出现严重错误!");
                        InoInterface.RunFrameException(ex);
                        SaveLog(ex.ToString());
                    }
                }
                finally
                {
                    //移除自己的Flag文件
                    if (File.Exists(flagFilePath))
                    {
                        File.Delete(flagFilePath);
                        // The timestamp and the exit message are written as two separate lines.
                        SaveLog(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        SaveLog("[Message] Delete File " + Path.GetFileName(flagFilePath) + " ,Exit APP...");
                    }
                }
            }
            else
            {
                HandleRunningInstance(runningInstance);
            }
            // Reached on both branches, but not after the early returns for the language prompt or
            // the low-space refusal.
            Logger.LogWrite();
        }

        /// <summary>
        /// 托管线程异常捕获函数
        /// </summary>
        private static void OnCurrentDomainUnhandleException(object sender, UnhandledExceptionEventArgs e)
        {
            // Can run on any thread. When IsTerminating is true the process ends after this
            // handler, so everything worth keeping is written line by line before returning.
            SaveLog("-----------------------begin-------------------------");
            SaveLog("CurrentDomainUnHandledException" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            SaveLog("isTerminating : " + e.IsTerminating);
            SaveLog(e.ExceptionObject.ToString());
            string memoryUsage = string.Empty;
            // GetProcessAvailableMemory writes its text into memoryUsage through the ref argument.
            var result = MemoryHelper.GetProcessAvailableMemory(ref memoryUsage);
            SaveLog("Memory usage：" + memoryUsage);
            SaveLog("-----------------------end---------------------------");
        }

        /// <summary>
        /// 托管全局异常捕获函数
        /// </summary>
        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Logs message, stack trace and full ToString separately. Execution then continues in
            // the message loop because of CatchException mode.
            SaveLog("-----------------------begin-------------------------");
            SaveLog("ApplicationThreadException" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            SaveLog(e.Exception.Message);
            SaveLog(e.Exception.StackTrace);
            SaveLog(e.Exception.ToString());
            string memoryUsage = string.Empty;
            var result = MemoryHelper.GetProcessAvailableMemory(ref memoryUsage);
            SaveLog("Memory usage：" + memoryUsage);
            SaveLog("-----------------------end---------------------------");
        }
        //NOTE：DevExpress窗体的机制决定了无法通过以下方式解决从激活弹窗切换至FrameMain时弹窗被FrameMain覆盖的问题
        private static void OnEnterThreadModal(object sender, EventArgs e)
        {
            // Clears TopMost on every visible, named, top-most form other than FrameMain. Invoke
            // runs the change on the thread that owns each form.
            Form form = null;
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                form = Application.OpenForms[i];
                // Null, disposed and unnamed forms are skipped. A name is required because
                // FrameMain is recognised only by its Name.
                if (form == null || (form != null && form.IsDisposed) || string.IsNullOrEmpty(form.Name)) continue;
                if (form.TopMost && form.Name != "FrameMain")
                {
                    form?.Invoke(new Action(() =>
                     {
                         if (form.Visible)
                         {
                             //设置可使松手窗口弹框出现在FrameMain前面
                             form.TopMost = false;
                         }
                     }));
                }
            }
        }

        /// <summary>
        /// Sets TopMost on every visible, named form other than FrameMain that isn't already
        /// top-most, not just on the forms the enter handler changed.
        /// </summary>
        private static void OnLeaveThreadModal(object sender, EventArgs e)
        {
            Form form = null;
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                form = Application.OpenForms[i];
                if (form == null || (form != null && form.IsDisposed) || string.IsNullOrEmpty(form.Name)) continue;
                if (!form.TopMost && form.Name != "FrameMain")
                {
                    form?.Invoke(new Action(() =>
                    {
                        if (form.Visible)
                        {
                            //设置可使松手窗口弹框出现在FrameMain前面
                            form.TopMost = true;
                        }
                    }));
                }
            }
        }

        /// <summary>
        /// 将异常信息记录到单独log
        /// </summary>
        private static void SaveLog(string msg)
        {
            //记录日志
            string logPath = Path.Combine(Application.StartupPath, "Log");
            // Each call opens the file in append mode, writes one line and closes it, so every
            // line reaches disk even if the process ends right after. The Log folder is created on
            // first use.
            string logFile = Path.Combine(logPath, "AppException.log");

            if (!Directory.Exists(logPath))
                Directory.CreateDirectory(logPath);

            using (FileStream fs = new FileStream(logFile, FileMode.Append))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                {
                    //记录BUG信息
                    sw.WriteLine(msg);
                }
            }
        }

        /// <summary>
        /// Whether the process has this program's file on its command line (/proc), as a copy of it run by Mono has.
        /// </summary>
        private static bool RunsThisProgram(Process process)
        {
            // Reads /proc/<id>/cmdline, which is null-separated. For example,
            // "mono\0/opt/x/App.exe\0" splits into "mono", "/opt/x/App.exe" and "", and matches
            // when exe is "App.exe". Where /proc doesn't exist or the process has exited, the read
            // throws and the result is false.
            string exe = Path.GetFileName(typeof(Program).Assembly.Location);
            try
            {
                return File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0')
                    .Any(arg => string.Equals(Path.GetFileName(arg), exe, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获取已运行的实例个数
        /// </summary>
        /// <returns></returns>
        public static Process GetRunningProcess()
        {
            // Creating the folder first lets the file listing below succeed on a first run.
            if (!Directory.Exists(flagDir))
            {
                Directory.CreateDirectory(flagDir);
            }

            // The named mutex is held while the flag files are scanned and written, so
            // concurrent launches run this block one at a time.
            using (var mutex = new Mutex(false, "ProcessControl"))
            {
                try
                {
                    // AbandonedMutexException means the previous holder ended without releasing.
                    // The wait still acquires the mutex, so the check continues.
                    mutex.WaitOne();
                }
                catch (AbandonedMutexException)
                {
                }
                bool result = false;
                Process owner = null;
                try
                {
                    int id = Process.GetCurrentProcess().Id;
                    // If the listing returns null, result stays false. This process then shows the
                    // "already open" message and returns itself.
                    var fileNames = FileHelper.GetAllFilesName(flagDir);
                    if (fileNames != null)
                    {
                        flagFilePath = Path.Combine(flagDir, id.ToString());
                        // An empty folder means no copy owns it, so this process creates its flag
                        // file and claims the folder. The using closes the new file at once.
                        if (fileNames.Count == 0)
                        {
                            using (File.Create(flagFilePath))
                            {
                                result = true;
                            }
                        }
                        else
                        {
                            // This program's processes: by its name, or under Mono the runtime
                            // (mono-sgen) with this executable on its command line.
                            var processName = Process.GetCurrentProcess();
                            // processes is a deferred query, so the FirstOrDefault below queries
                            // the running processes again.
                            var processes = Process.GetProcessesByName(processName.ProcessName).Concat(Process.GetProcesses().Where(RunsThisProgram));
                            List<string> prcesssIds = processes.ToList().Select(p => p.Id.ToString()).ToList();
                            // Walks flag files newest-index first: a file named after a live
                            // process of this program means another copy owns this folder, and
                            // any stale file from a dead process is deleted.
                            for (int i = fileNames.Count - 1; i >= 0; i--)
                            {
                                // Example: with flag files "1200" and "3400" and only 3400 live,
                                // index 1 matches first. Owner becomes process 3400 and the loop
                                // stops, leaving "1200" in place. With no live match, every file
                                // is deleted.
                                if (prcesssIds.Exists(p => p == fileNames[i]))
                                {
                                    owner = processes.FirstOrDefault(p => p.Id.ToString() == fileNames[i]);
                                    result = false;
                                    break;
                                }
                                else
                                {
                                    File.Delete(Path.Combine(flagDir, fileNames[i]));
                                }
                            }
                            // Listing again confirms the folder was emptied. If a live owner was
                            // found, the folder isn't empty and no flag is created, so result
                            // stays false.
                            fileNames = FileHelper.GetAllFilesName(flagDir);
                            if (fileNames != null && fileNames.Count == 0)
                            {
                                using (File.Create(flagFilePath))
                                {
                                    result = true;
                                }
                            }
                        }
                    }
                    if (result)
                    {
                        SaveLog(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        SaveLog($"[Message] Create File {id} ,Start APP...");
                        // Null tells Main to start the application normally.
                        return null;
                    }
                    else
                    {
                        SaveLog(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        SaveLog("[Message] StartFlag File Exist,Not Start APP...");
                        MessageBox.Show(DTO.Core.DTOTools.GTR("当前路径的SydaDex软件已经打开，如需打开多个，请选择打开其他路径的软件!"));
                        // Returns the process that owns the folder, so the activation that follows
                        // targets its main window; this process is returned when the owner is unknown.
                        return owner ?? Process.GetCurrentProcess();
                    }
                }
                catch (Exception ex)
                {
                    // After a failure the exception is logged and the method falls through to
                    // return the current process. Main then doesn't start the application.
                    SaveLogForException(ex);
                }
                finally
                {
                    // The mutex is released before the using block disposes it, including on the
                    // early returns above.
                    mutex.ReleaseMutex();
                }
                return Process.GetCurrentProcess();
            }
        }
        /// <summary>
        /// 处理
        /// </summary>
        /// <param name="instance"></param>
        public static void HandleRunningInstance(Process instance)
        {
            //确保窗体被激活和可见
            WinApi.ShowWindowAsync(instance.MainWindowHandle, SW_SHOWMAXIMIZED);
            // ShowWindowAsync with SW_SHOWMAXIMIZED restores a minimized window maximized before
            // it is brought to the foreground.
            WinApi.SetForegroundWindow(instance.MainWindowHandle);
        }

        /// <summary>
        /// 异常错误写入本地
        /// </summary>
        /// <param name="msg">错误日志</param>
        private static void SaveLogForException(Exception e)
        {
            // Writes only the message and stack trace; inner exceptions aren't logged.
            SaveLog("-----------------------begin-------------------------");

            SaveLog("Excepition" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            SaveLog(e.Message);
            SaveLog(e.StackTrace);
            SaveLog("-----------------------end---------------------------");
        }

        /// <summary>
        /// Native异常捕获
        /// .net framewrok:如果下面这个函数不返回值，会报错，error CS0126: 必须将类型为“int”的对象显式转换为“void”,所以声明返回Int32
        /// </summary>
        /// <param name="exceptionPointers">指向EXCEPTION_POINTERS指针</param>
        /// <returns></returns>
        private static Int32 CustomExceptionHandler(IntPtr exceptionPointers)
        {
            //读取提交的exception对象信息
            ExceptionPointers exceptionPointer = (ExceptionPointers)Marshal.PtrToStructure(exceptionPointers, typeof(ExceptionPointers));
            // The EXCEPTION_POINTERS block points to the EXCEPTION_RECORD, so the first structure
            // must be read before the second.
            ExceptionRecords exceptionRecord = (ExceptionRecords)Marshal.PtrToStructure(exceptionPointer.ExceptionRecord, typeof(ExceptionRecords));

            SaveLog("-----------------------begin-------------------------");
            SaveLog("C++ UnHandledException" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // "X8" pads to at least eight hex digits; 64-bit addresses print with more.
            SaveLog("ExceptionPointers ContextRecord:0x" + exceptionPointer.ContextRecord.ToString("X8"));
            SaveLog("ExceptionPointers ExceptionRecord:0x" + exceptionPointer.ExceptionRecord.ToString("X8"));
            SaveLog("Exception Code:0x" + exceptionRecord.ExceptionCode.ToString("X8"));
            SaveLog("Exception Address:0x" + exceptionRecord.ExceptionAddress.ToString("X8"));
            SaveLog("Exception Record:0x" + exceptionRecord.ExceptionRecord.ToString("X8"));
            SaveLog("Exception Flags:0x" + exceptionRecord.ExceptionFlags.ToString("X8"));
            SaveLog("NumberParameters:ExceptionInformation:0x" + exceptionRecord.NumberParameters.ToString("X8"));

            // NumberParameters says how many ExceptionInformation entries are filled; an
            // EXCEPTION_RECORD holds at most 15.
            for (int i = 0; i < exceptionRecord.NumberParameters; i++)
            {
                SaveLog("NumberParameters:[" + i + "] = 0x" + exceptionRecord.ExceptionInformation[i].ToString("X8"));
            }

            // Captures the managed frames around this filter call, with file line numbers where
            // symbol files exist and 0 where they don't. Native frames don't appear.
            StackTrace stackTrace = new StackTrace(true);
            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                StackFrame frame = stackTrace.GetFrame(i);
                string frameMsg = string.Format("Error occurs when：{0}.{1}，Code line number：{2}", frame.GetMethod().DeclaringType, frame.GetMethod().Name, frame.GetFileLineNumber());
                SaveLog(frameMsg);
            }

            string memoryUsage = string.Empty;
            var result = MemoryHelper.GetProcessAvailableMemory(ref memoryUsage);
            SaveLog("Memory usage：" + memoryUsage);
            SaveLog("-----------------------end---------------------------");

            //如果返回0，会接着进行搜索exception。
            //如果返回1.程序会终止运行。
            //如果返回-1，程序会继续执行发生exception的代码，但通常会再次引发exception，导致死循环。
            return 1;
        }
    }
}
