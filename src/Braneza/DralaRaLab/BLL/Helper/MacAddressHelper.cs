/*
 * Finds the physical addresses of network adapters by running ipconfig /all in a hidden cmd.exe
 * and scanning its text output. Both public methods use ExecuteInCmd and the same line splitting.
 * One returns every address found, and the other picks one adapter based on the order of lines in
 * the output.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// Mac地址帮助类
    /// </summary>
    public class MacAddressHelper
    {
        /// <summary>
        /// 获取Mac地址列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetMacByIpList()
        {
            List<string> str = new List<string>();
            // chcp 437 sets the console code page before ipconfig runs. The parsing below matches
            // English labels and a fixed value column.
            string r = ExecuteInCmd("chcp 437&&ipconfig/all");
            // Splitting on both '\r' and '\n' with RemoveEmptyEntries drops the empty pieces a
            // CRLF would leave. Each line is trimmed so its label starts at index 0.
            foreach (string line in r.Split(System.Environment.NewLine.ToCharArray(),
                System.StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()))
            {
                if (!string.IsNullOrEmpty(line))
                    if (line.StartsWith("Physical Address"))
                    {
                        // After trimming, the value of a "Physical Address" line starts at index
                        // 36; a line shorter than that throws.
                        str.Add(line.Substring(36));
                    }
            }

            return str;
        }
        /// <summary>
        /// 获取返回的第一个Mac地址
        /// </summary>
        /// <returns></returns>
        public static string GetMacByIpConfig()
        {
            List<string> str = new List<string>();
            string r = ExecuteInCmd("chcp 437&&ipconfig/all");

            if (string.IsNullOrWhiteSpace(r))
                return string.Empty;

            foreach (string line in r.Split(System.Environment.NewLine.ToCharArray(),
                System.StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()))
            {
                if (!string.IsNullOrEmpty(line))
                    if (line.StartsWith("Physical Address"))
                    {
                        str.Add(line.Substring(36));
                    }
                    else if (line.StartsWith("DNS Servers"))
                    {
                        // A DNS Servers value containing "::" (an IPv6 address) discards the
                        // addresses collected so far, so only adapters listed after it can be
                        // returned.
                        if (line.Length > 36 && line.Substring(36).Contains("::"))
                        {
                            str.Clear();
                        }
                    }
                    else if (str.Count > 0 && line.StartsWith("NetBIOS") && line.Contains("Enabled"))
                    {
                        // The first NetBIOS line containing "Enabled" that follows at least one
                        // address returns the most recently collected address. Without such a
                        // line, the first collected address is returned, or null if none was
                        // found.
                        string macTcp = str.Last();
                        return macTcp;
                    }
            }

            string macd = str.FirstOrDefault();
            return macd;
        } 

        private static string ExecuteInCmd(string cmdline)
        {
            using (Process p = new Process())
            {
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.StandardInput.AutoFlush = true;
                //输入要执行的命令 + exit
                p.StandardInput.WriteLine(cmdline + "&exit");

                //获取cmd窗口的输出信息
                string output = p.StandardOutput.ReadToEnd();
                // ReadToEnd returns only after the shell closes its output, which the "&exit"
                // appended to the command ensures. Stderr is redirected but never read.
                p.WaitForExit();

                p.Close();
                return output;
            }
        }
    }
}
