/*
 * Network helpers behind one lazily created shared instance. GetLocalIpv4 lists this host's IPv4
 * addresses with the 192.168 ones first. Three PcPingTargetIp overloads report reachability: one
 * sends a single ICMP echo, one repeats echoes until a deadline given in seconds, and one runs the
 * ping command through cmd.exe so that the echo leaves from a chosen local address. Every ping
 * overload swallows exceptions and returns false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class EtherNetHelper
    {
        // singleton  
        private static EtherNetHelper instance = null;
        private static readonly object obj = new object();

        private EtherNetHelper()
        {
        }

        public static EtherNetHelper Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two racing first callers from both constructing it.
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new EtherNetHelper();
                        }
                    }
                }
                return instance;
            }
        }

        //获取主机以 IPv4 地址形式的所有网络接口信息
        /// <summary>
        /// 获取本机的IPV4地址。
        /// 多个则全部获取。
        /// </summary>
        /// <returns>IP地址清单。如果获取到的地址为null，则返回空的列表。列表的内容为{string}</returns>
        public List<string> GetLocalIpv4()
        {
            // Addresses come from resolving this host's own name, and only InterNetwork (IPv4)
            // entries are kept. Insert(0) puts each 192.168 address in front of everything added
            // so far, so any other address ends up behind them, and two 192.168 addresses come out
            // in reverse of their resolved order.
            List<string> ips = new List<string>();

            //获取本地主机名称
            string hostname = Dns.GetHostName();

            //获取本地主机的IP
            IPHostEntry iphe = Dns.GetHostEntry(hostname);
            //遍历并获取本地主机的IP4地址
            for (int i = 0; i < iphe.AddressList.Length; i++)
            {
                if (iphe.AddressList[i].AddressFamily.Equals(AddressFamily.InterNetwork))
                {
                    if (iphe.AddressList[i].ToString().StartsWith("192.168"))
                    {
                        ips.Insert(0, iphe.AddressList[i].ToString());
                    }
                    else
                        ips.Add(iphe.AddressList[i].ToString());
                }
            }
            return ips;
        }

        /// <summary>
        /// 本机IP PING目标IP  
        /// </summary>
        /// <param name="targetIp">网线连接的远程机器IP</param>
        /// <returns></returns>
        public bool PcPingTargetIp(string targetIp)
        {
            bool result = false;

            //使用PING通，而不是点击业务窗口确定按钮。
            var ping = new System.Net.NetworkInformation.Ping();
            // Any exception from Send lands in the empty catch, and the method returns false.
            try
            {
                //发送数据到计算机 
                //1、要ping的计算机地址 
                //2、每次发送消息的大小 
                //3、给定字符换缓冲区 
                //4、发送消息的延文字（timeout）
                // create a ping options 
                var pingoptions = new PingOptions(50, true);

                // Nine ASCII bytes of payload; Send below waits up to 300 ms and uses the options
                // above, TTL 50 with don't-fragment set.
                var buffStr = "ping test";

                // convert to byte array 
                byte[] buff = Encoding.ASCII.GetBytes(buffStr);

                //开始ping  
                PingReply pingreplay = ping.Send(targetIp, 300, buff, pingoptions);

                //获取ping通讯结果 
                if (pingreplay.Status == IPStatus.Success)
                {
                    result = true;
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                if (ping != null)
                    ping.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Sends single echoes until one succeeds or timeOut seconds pass. When each Send waits its
        /// full 300 ms, a round costs about 800 ms with the sleep, so timeOut 3 allows about four
        /// attempts. Zero or a negative value sends none, and an exception ends the retries with
        /// false.
        /// </summary>
        public bool PcPingTargetIp(string targetIp, int timeOut)
        {
            bool result = false;

            //使用PING通，而不是点击业务窗口确定按钮。
            var ping = new System.Net.NetworkInformation.Ping();
            var pingoptions = new PingOptions(50, true);
            try
            {
                //发送数据到计算机 
                //1、要ping的计算机地址 
                //2、每次发送消息的大小 
                //3、给定字符换缓冲区 
                //4、发送消息的延文字（timeout）

                var buffStr = "ping test";

                // convert to byte array 
                byte[] buff = Encoding.ASCII.GetBytes(buffStr);

                // The deadline is checked only before each attempt, so the last attempt can finish
                // a little after it.
                long endTicks = DateTime.Now.AddSeconds(timeOut).Ticks;
                while (DateTime.Now.Ticks < endTicks)
                {
                    //开始ping  
                    PingReply pingreplay = ping.Send(targetIp, 300, buff, pingoptions);

                    //获取ping通讯结果 
                    if (pingreplay.Status == IPStatus.Success)
                    {
                        result = true;
                        break;
                    }
                    Thread.Sleep(500);  //五百毫秒
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (ping != null)
                    ping.Dispose();
            }
            return result;
        }

        /// <summary>
        /// 指定本地IP Ping指定远程IP
        /// </summary>
        /// <param name="localIP">本地IP</param>
        /// <param name="targetIp">远程IP</param>
        /// <returns></returns>
        public bool PcPingTargetIp(string localIP, string targetIp, int timeOut)
        {
            // Binds the echo to localIP by running ping -S and matching its text output; any
            // exception returns false.
            try
            {
                bool result = false; //定义函数的返回值

                //只接受合法的地址，避免命令注入
                UriHostNameType localType = Uri.CheckHostName(localIP);
                UriHostNameType targetType = Uri.CheckHostName(targetIp);
                // Both values are placed into a command line, so only an IPv4 local address and an
                // IPv4 or DNS-name target get through. A target containing a space or an ampersand
                // is neither, so the method returns false.
                if (localType != UriHostNameType.IPv4 || (targetType != UriHostNameType.IPv4 && targetType != UriHostNameType.Dns))
                {
                    return false;
                }

                string msg = string.Empty;    //定义返回的消息

                string mStr = string.Empty;   //定义状态字符串

                //这里主要调用cmd的窗口，让它执行Ping命令，进而实现指定原地址的Ping命令
                Process ps = new Process(); //实例化进程类
                ps.StartInfo.FileName = "cmd.exe"; //指定进程启动的文件
                ps.StartInfo.UseShellExecute = false;  //不适用系统外壳程序启动 
                ps.StartInfo.RedirectStandardInput = true; //重定向输入流
                ps.StartInfo.RedirectStandardOutput = true; //重定向输出流
                ps.StartInfo.RedirectStandardError = true;  //重定向错误输出
                ps.StartInfo.CreateNoWindow = true;  //不显示窗口

                long endTicks = DateTime.Now.AddSeconds(timeOut).Ticks;
                using (ps)
                while (DateTime.Now.Ticks < endTicks)
                {
                    msg = string.Empty;
                    // The same Process object is started again each round, running one cmd.exe per
                    // attempt, and it is disposed after the loop.
                    ps.Start();
                    // Code page 437 is set before ping runs, so its output arrives in a fixed code
                    // page for the text matching below.
                    ps.StandardInput.WriteLine("chcp 437");  //设置代码页
                    ps.StandardInput.WriteLine("ping -n 1 -w 500 -S " + localIP + " " + targetIp);

                    ps.StandardInput.WriteLine("exit");
                    ps.WaitForExit(1000);

                    // ReadToEnd waits for cmd.exe to close its output, which the exit command
                    // triggers after ping finishes.
                    msg = ps.StandardOutput.ReadToEnd();  //读取进程的输出
                    mStr = msg.ToUpper();  //转化为大写，以适应下边的字符判定
                    // Tested first because a ping answered with an unreachable message can still
                    // count that reply as received and show 0% loss; this case retries at once,
                    // without the sleep.
                    if (mStr.IndexOf("DESTINATION HOST UNREACHABLE") != -1) //目标地址不可达
                    {

                    }
                    else if (msg.IndexOf("(0%") != -1 || msg.IndexOf(" 0%)") != -1) //丢包率为0时，说明已经连通
                    {
                        // A summary such as "Lost = 0 (0% loss)" contains "(0%", while "(100%
                        // loss)" does not, so only a received reply counts.
                        result = true;
                        break;
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                }

                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
