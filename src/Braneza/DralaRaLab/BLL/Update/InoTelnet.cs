/*
 * Runs a small telnet client over a raw TCP socket. Connect opens the socket and starts an
 * asynchronous receive. Each received chunk has its line endings normalized and is split into text
 * and telnet option sequences. The text is appended to DisplayText and the session log, and the
 * options are answered in one reply. Sending that reply re-arms the next receive. On the caller's
 * thread, Send clears DisplayText and writes a command line. WaitFor polls DisplayText for a
 * substring, and SendAndCheck combines the two to run a shell command and compare the value
 * printed by echo $? with an expected string. DisplayText is the only state both threads share,
 * and it sits behind a lock.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class InoTelnet
    {
        //Telnet 相关配置文件
        public const string TelnetFinishFlag = "[root@Braneza"; 
        public const string TelnetLoginMsg = "Braneza login:";
        public const string TelnetPasswordMsg = "Password:";
        public const string TelnetAccount = "root";
        public const string TelnetPassword = "<telnet-password>";
        public const int TelnetPort = 23;
        public const int TelnetTimeout = 600;
        public const string TelnetChMod = "chmod 777 -R *";
        public const string TelnetEcho = "echo $?";
        public const string TelnetNextLine = ""; // 以\r\n发送会分两次 故以"" 发送

        /// <summary>
        /// Used as a set of characters to trim (CR, LF, '$', '?' and space), not as one sequence.
        /// </summary>
        public const string StartEndDelim = "\r\n$? ";

        /// <summary>
        /// Of these subnegotiation characters, only IS is used, as the '0' sent back in an SB
        /// reply.
        /// </summary>
        private const char IS = '0';
        private const char SEND = '1';
        private const char INFO = '2';
        private const char VAR = '0';
        private const char VALUE = '1';
        private const char ESC = '2';
        private const char USERVAR = '3';

        private string m_strResp = "";
        private Socket s;
        private IPEndPoint iep;
        private string address;
        private int port;
        private int timeout;

        /// <summary>
        /// The telnet command bytes are held as chars with codes 240–255, because received bytes
        /// are widened one-to-one into chars before parsing.
        /// </summary>
        private readonly char IAC = Convert.ToChar(255);
        private readonly char DO = Convert.ToChar(253);
        private readonly char DONT = Convert.ToChar(254);
        private readonly char WILL = Convert.ToChar(251);
        private readonly char WONT = Convert.ToChar(252);
        private readonly char SB = Convert.ToChar(250);
        private readonly char SE = Convert.ToChar(240);
       
        /// <summary>
        /// One buffer is reused by every receive, which works because only one receive is pending
        /// at a time.
        /// </summary>
        private byte[] m_byBuff = new byte[100000]; //接收

        private ArrayList m_ListOptions = new ArrayList();

        /// <summary>
        /// OnRecievedData appends to it, and SessionLog exposes it.
        /// </summary>
        private string strFullLog = "";

        //响应信息文本
        private string _displayTex = "";
        private readonly object _displayTexMutex = new object();

        public InoTelnet() { }

        public InoTelnet(string Address, int Port, int CommandTimeout)
        {
            address = Address;
            port = Port;
            timeout = CommandTimeout;
        }
        /// <summary>
        /// The lock lets the receive callback and a thread inside WaitFor or SendAndCheck use the
        /// text safely. Example: a 6000-character value keeps only the characters from index 2000
        /// onward, which leaves 4000.
        /// </summary>
        private string DisplayText
        {
            get
            {
                lock (_displayTexMutex)
                {
                    return _displayTex;
                }
            }
            set{ 
                lock (_displayTexMutex)
                {
                    _displayTex = value.Length > 5000 ? value.Substring(2000) : value;
                }
            }
        }

        public string Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }

        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        public int Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                timeout = value;
            }
        }

        public bool Connect()
        {
            // GetIP runs outside the try, so name-resolution errors propagate instead of returning
            // false.
            IPAddress ipAdd = GetIP(address);

            iep = new IPEndPoint(ipAdd, port);
            try
            {
                s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                s.Connect(iep);

                var buffer = new AsyncCallback(OnRecievedData);
                // The socket is passed as the state so that the callback can call EndReceive on
                // it.
                s.BeginReceive(m_byBuff, 0, m_byBuff.Length, SocketFlags.None,
                                   buffer, s);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 异步接收数据
        /// </summary>
        /// <param name="ar"></param>
        private void OnRecievedData(IAsyncResult ar)
        {
            // Every exception ends here silently. After a parsing error the next receive has
            // already been armed by the inner catch, but an error in EndReceive stops reading.
            try
            {
                Socket socket = (Socket)ar.AsyncState;

                int iRead = socket.EndReceive(ar);
                if (iRead > 0)
                {
                    string strTextReceived = "";

                    for (int i = 0; i < iRead; i++)
                    {
                        // Each '\r' becomes "\r\n" and each '\n' is dropped. Example: "ok\r\n"
                        // stays "ok\r\n", while "ok\n" becomes "ok".
                        char chTemp = Convert.ToChar(m_byBuff[i]);
                        switch (chTemp)
                        {
                            case '\r':
                                strTextReceived += Convert.ToString("\r\n");
                                break;
                            case '\n':
                                break;
                            default:
                                strTextReceived += Convert.ToString(chTemp);
                                break;
                        }
                    }

                    try
                    {
                        int byteLen = strTextReceived.Length;
                        if (byteLen == 0)
                        {
                            strTextReceived = Convert.ToString("\r\n");
                        }
                        byte[] byteTarget = new byte[byteLen];

                        // Every char came from a byte, so each fits back into one byte.
                        for (int j = 0; j < byteLen; j++) byteTarget[j] = Convert.ToByte(strTextReceived[j]);

                        string strBuff = ProcessOptions(byteTarget);

                        if (strBuff != "")
                        {
                            Console.Write(strBuff);
                            strFullLog += strBuff;
                        }
                        // The reply is dispatched even when it is empty, and its send callback
                        // queues the next receive.
                        RespondToOptions();
                    }
                    catch (Exception ee)
                    {
                        // The replies still go out, and with them the next receive is queued.
                        RespondToOptions();
                        throw new Exception(DTOTools.GTR("接收数据的时候出错了! {0}")
                            .Replace("{0}",ee.Message??""));
                    }
                }
                else
                {
                    // A read of zero bytes means the peer closed the connection, so the socket is
                    // closed and no receive is re-armed.
                    socket.Shutdown(SocketShutdown.Both);
                    socket.Close();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Builds one reply from all options collected from the current chunk and sends it in a
        /// single write. It then resets the reply and the option list for the next chunk. Errors
        /// are only written to the console.
        /// </summary>
        private void RespondToOptions()
        {
            try
            {
                string strOption;
                int x = 0;
                while (x < m_ListOptions.Count)
                {
                    strOption = (string)m_ListOptions[x];
                    if (!string.IsNullOrEmpty(strOption))
                    {
                        ArrangeReply(strOption);
                    }
                    x++;
                }
                DispatchMessage(m_strResp);

                m_strResp = "";
                m_ListOptions.Clear();
            }
            catch (Exception e)
            {
                Console.WriteLine(DTOTools.GTR("出错了,在回发数据的时候 {0}")
                    .Replace("{0}",e.Message??""));
            }
        }

        /// <summary>
        /// Splits the chunk into display text and IAC sequences. DO, DONT, WILL and WONT use three
        /// bytes, subnegotiation runs up to SE, and any other command uses two. The display text is returned.
        /// </summary>
        private string ProcessOptions(byte[] m_strLineToProcess)
        {
            string inBuffer = "";
            string strOption = "";
            bool boolTemp = false;

            string strReturn = "";

            int m_intIAC = 0;
            int nextEndPos = 0;

            try
            {
                // Bytes are widened to chars so that IndexOf can find IAC.
                for (int yy = 0; yy < m_strLineToProcess.Length; yy++)
                {
                    char value = Convert.ToChar(m_strLineToProcess[yy]);
                    inBuffer += Convert.ToString(value);
                }


                while (!boolTemp)
                {
                    int m_iLength = inBuffer.Length;

                    m_intIAC = inBuffer.IndexOf(Convert.ToString(IAC));

                    if (m_intIAC > m_iLength) m_intIAC = inBuffer.Length;
                    if (m_intIAC != -1)
                    {
                        // Text before each IAC is appended to the accumulated display text.
                        DisplayText = DisplayText + inBuffer.Substring(0, m_intIAC);

                        char chTemp = inBuffer[m_intIAC + 1];
                        if (chTemp == DO || chTemp == DONT || chTemp == WILL
                                            || chTemp == WONT)
                        {
                            // Example: IAC WILL 1 is queued as a three-character string for
                            // ArrangeReply and removed from the buffer.
                            strOption = inBuffer.Substring(m_intIAC, 3);
                            m_ListOptions.Add(strOption);
                            
                            string sTemp = inBuffer.Substring(m_intIAC + 3);
                            inBuffer = sTemp;
                        }
                        else if (chTemp == IAC)
                        {
                            DisplayText = inBuffer.Substring(0, m_intIAC);
                            inBuffer = inBuffer.Substring(m_intIAC + 1);
                        }
                        else if (chTemp == SB)
                        {
                            DisplayText = inBuffer.Substring(0, m_intIAC);
                            nextEndPos = inBuffer.IndexOf(Convert.ToString(SE));

                            strOption = inBuffer.Substring(m_intIAC, nextEndPos);
                            m_ListOptions.Add(strOption);
                            inBuffer = inBuffer.Substring(nextEndPos);
                        }
                        else
                        {
                            // Any other command (NOP, GA, ...) is two bytes, with no option byte.
                            inBuffer = inBuffer.Substring(m_intIAC + 2);
                        }
                    }
                    else
                    {
                        DisplayText = DisplayText + inBuffer;
                        boolTemp = true;
                    }
                }

                // The returned value is all text since the last Send, not just this chunk.
                strReturn = DisplayText;
            }
            catch (Exception e)
            {
                throw new Exception(DTOTools.GTR("解析传入的字符串错误:{0}")
                    .Replace("{0}",e.Message??""));
            }
            return strReturn;
        }

        /// <summary>
        /// A literal IP string resolves to itself. For a host name, the first address returned is
        /// used.
        /// </summary>
        private static IPAddress GetIP(string import)
        {
            IPAddress[] aryIP = Dns.GetHostAddresses(import);
            return aryIP[0];
        }

        /// <summary>
        /// Appends one reply to m_strResp. For option codes 1 and 3 it agrees: DO gets WILL, WILL
        /// gets DO, DONT gets WONT and WONT gets DONT. Every other option is refused: DO and DONT
        /// get WONT, WILL and WONT get DONT. Example: IAC WILL 1 gets IAC DO 1, and IAC DO 24 gets
        /// IAC WONT 24.
        /// </summary>
        private void ArrangeReply(string strOption)
        {
            try
            {
                char chOption1, chOption2, chOption3, chIACOption;
                bool boolTemp = false;

                // Sequences shorter than three characters get no reply.
                if (strOption.Length < 3) return;

                chOption1 = strOption[1];
                chOption2 = strOption[2];

                if ((chOption2 == 1) || (chOption2 == 3))
                {
                    boolTemp = true;
                }

                m_strResp = m_strResp + IAC.ToString();

                if (boolTemp)
                {
                    if (chOption1 == DO)
                    {
                        chIACOption = WILL;
                        m_strResp = m_strResp + chIACOption.ToString();
                        m_strResp = m_strResp + chOption2.ToString();
                    }
                    if (chOption1 == DONT)
                    {
                        chIACOption = WONT;
                        m_strResp = m_strResp + chIACOption.ToString();
                        m_strResp = m_strResp + chOption2.ToString();
                    }
                    if (chOption1 == WILL)
                    {
                        chIACOption = DO;
                        m_strResp = m_strResp + chIACOption.ToString();
                        m_strResp = m_strResp + chOption2.ToString();
                    }
                    if (chOption1 == WONT)
                    {
                        chIACOption = DONT;
                        m_strResp = m_strResp + chIACOption.ToString();
                        m_strResp = m_strResp + chOption2.ToString();
                    }
                    if (chOption1 == SB)
                    {
                        chOption3 = strOption[3];
                        if (chOption3 == '1')
                        {
                            chIACOption = SB;
                            m_strResp = m_strResp + chIACOption.ToString();
                            m_strResp = m_strResp + chOption2.ToString();
                            m_strResp = m_strResp + IS.ToString();
                            m_strResp = m_strResp + IAC.ToString();
                            m_strResp = m_strResp + SE.ToString();
                        }
                    }

                }
                else
                {
                    if (chOption1 == DO)
                    {
                        chIACOption = WONT;
                        m_strResp = m_strResp + chIACOption.ToString();
                        m_strResp = m_strResp + chOption2.ToString();
                    }
                    if (chOption1 == DONT)
                    {
                        chIACOption = WONT;
                        m_strResp = m_strResp + chIACOption.ToString();
                        m_strResp = m_strResp + chOption2.ToString();
                    }
                    if (chOption1 == WILL)
                    {
                        chIACOption = DONT;
                        m_strResp = m_strResp + chIACOption.ToString();
                        m_strResp = m_strResp + chOption2.ToString();
                    }
                    if (chOption1 == WONT)
                    {
                        chIACOption = DONT;
                        m_strResp = m_strResp + chIACOption.ToString();
                        m_strResp = m_strResp + chOption2.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(DTOTools.GTR("解析参数时出错:{0}")
                    .Replace("{0}",e.Message??""));
            }
        }

        private void DispatchMessage(string strText, bool receiveNext = true)
        {
            try
            {
                // Converts each char to one byte. A char above 255 makes ToByte throw, and the
                // catch below only writes that to the console.
                byte[] byteDateLine = new byte[strText.Length];

                for (int i = 0; i < strText.Length; i++)
                {
                    byte chArray = System.Convert.ToByte(strText[i]);
                    byteDateLine[i] = chArray;
                }

                // The receive callback is re-armed from inside the send callback of the reply to a
                // received chunk. This pairing of send and receive is what keeps the session
                // reading; a command sent by Send arms none, so one receive is pending at a time.
                var asyncSend = s.BeginSend(byteDateLine, 0, byteDateLine.Length, SocketFlags.None, new AsyncCallback((IAsyncResult ar) =>
                {
                    try
                    {
                        Socket client = (Socket)ar.AsyncState;

                        if (client.Connected && receiveNext)
                        {
                            var buffer2 = new AsyncCallback(OnRecievedData);
                            client.BeginReceive(m_byBuff, 0, m_byBuff.Length, SocketFlags.None,
                                                          buffer2, client);
                        }
                    }
                    catch (Exception e)
                    {
                        LogFile.Exception(e);
                    }

                }), s);
                // EndSend blocks until the write completes, so both Send and the option replies
                // finish before returning.
                s.EndSend(asyncSend);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(DTOTools.GTR("出错了,在回发数据的时候:{0}")
                    .Replace("{0}",e.Message??""));
            }
        }

        /// <summary>
        /// Returns 0 when the text appears, 1 when the network check fails and 2 after timeout
        /// seconds. Example: with a timeout of 30, it gives up after about 30 seconds and returns
        /// 2.
        /// </summary>
        public int WaitFor(string dataToWaitFor)
        {
            DateTime dt = System.DateTime.Now;
            dt = dt.AddSeconds(timeout);
            long maxticks = dt.Ticks; //转换为tick
            long currentTicks = 0;
            int iRet = 0;
            // The match ignores case, and a match anywhere in the text since the last Send counts.
            while (DisplayText.ToLower().IndexOf(dataToWaitFor.ToLower()) == -1)
            {
                dt = System.DateTime.Now;
                currentTicks = dt.Ticks;
                if (currentTicks > maxticks)
                {
                    iRet = 2;
                    break;
                }

                // The network check runs on each pass, so each poll takes at least 50 ms plus the
                // time this check takes.
                if (!EtherNetHelper.Instance.PcPingTargetIp(address, 20)) //几次确认断开网络
                { 
                    iRet = 1;
                    break;
                }
                Thread.Sleep(50);
            }//等到指定的数据
            // The extra pause gives any output right after the match time to arrive.
            Thread.Sleep(100);
            return iRet;
        }

        /// <summary>
        /// Sends the command, waits for the prompt, then sends empty lines until output is quiet.
        /// Finally it sends echo $? and reads the printed value. It returns true only when that
        /// value equals checkStr, and a disconnect returns false with a localized message in
        /// retStr.
        /// </summary>
        public bool SendAndCheck(string cmdStr, string checkStr, ref string retStr)
        {
            Send(cmdStr);
            int iRet = WaitFor(TelnetFinishFlag);

            if (iRet == 1)
            {
                retStr = DTOTools.GTR("网络异常断开，请退出更新向导并重新操作");
                return false;
            }

            // After a second timeout the method carries on, because only a disconnect (1) stops it
            // here.
            if (iRet == 2)
            {
                iRet = WaitFor(TelnetFinishFlag);
                if (iRet == 1)
                {
                    retStr = DTOTools.GTR("网络异常断开，请退出更新向导并重新操作");
                    return false;
                }
            }

            // The settle loop is capped at three timeouts. Example: a timeout of 60 allows about
            // 180 seconds.
            int nRetryMul = 3;
            DateTime dt = System.DateTime.Now;
            dt = dt.AddSeconds(timeout * nRetryMul);
            long maxticks = dt.Ticks; //转换为tick
            long currentTicks = 0;
            int nRetry = 0;


            // nRetry counts consecutive quiet replies, and any output before the prompt resets it.
            // A reply with no prompt counts as neither, so without prompts the loop runs until the
            // time cap.
            while (nRetry < 5)
            {
                dt = System.DateTime.Now;
                currentTicks = dt.Ticks;
                if (currentTicks > maxticks)
                {
                    break;
                }

                Send("");
                iRet = WaitFor(TelnetFinishFlag);
                if (iRet == 1)
                {
                    retStr = DTOTools.GTR("网络异常断开，请退出更新向导并重新操作");
                    return false;
                }
                
                var index = DisplayText.IndexOf(TelnetFinishFlag,System.StringComparison.Ordinal);

                if (index < 0)
                {
                    continue;
                }

                // Send has just cleared DisplayText, so text before the first prompt is output
                // that arrived after the empty line. An empty string or a bare CRLF counts as
                // quiet.
                var tmpRet = DisplayText.Substring(0, index);
                if (tmpRet == ""||tmpRet=="\r\n") //例如“26 \r\n\r\n[root@Braneza...”
                {
                    nRetry++;
                }
                else
                {
                    nRetry = 0;
                }
                Thread.Sleep(100);
             }


            // The shell prints the previous command's exit status, and that status becomes the
            // value compared with checkStr.
            Send(InoTelnet.TelnetEcho);

            iRet = WaitFor(TelnetFinishFlag);
            if (iRet == 1)
            {
                retStr = DTOTools.GTR("网络异常断开，请退出更新向导并重新操作");
                return false;
            }


            string strRtn = string.Empty;

            // Slices the text from the second-to-last prompt to the last prompt, or from the start
            // when there is only one prompt. Example: "echo $?\r\n0\r\n[root@Braneza ~]# " yields
            // "echo $?\r\n0\r\n", which the steps below reduce to "0".
            int index2 = DisplayText.LastIndexOf(TelnetFinishFlag,System.StringComparison.Ordinal);
            LogFile.Info(DisplayText);
            if (index2 < 0)
            {
                retStr = "";
                return false;
            }

            var sTmp = DisplayText.Substring(0, index2);

            int lastIndex = sTmp.LastIndexOf(TelnetFinishFlag,System.StringComparison.Ordinal);

            if (lastIndex < 0)
            {
                strRtn = DisplayText.Substring(0, index2);
            }
            else
            {
                strRtn = DisplayText.Substring(lastIndex, index2 - lastIndex);
            }

            // Trim removes any leading or trailing CR, LF, '$', '?' or space characters. The
            // echoed command is then removed so that only its output remains.
            strRtn = strRtn.Trim().Trim(StartEndDelim.ToCharArray());
            if(strRtn.Contains(InoTelnet.TelnetEcho)) strRtn = strRtn.Replace(InoTelnet.TelnetEcho, ""); //剔除返回中包含命令行内容

            strRtn = strRtn.Trim().Trim(StartEndDelim.ToCharArray());

            var nnn = "\r\n";

            if (strRtn.Contains(nnn))
            {
                // Splitting on '\r' and '\n' separately leaves empty entries between them. Among
                // lines that StringHelper.IsDecNumberString accepts, the one equal to checkStr
                // wins, otherwise the last accepted line is kept. If no line is accepted, the text
                // is unchanged.
                var  strValue = strRtn.Split(nnn.ToCharArray());

                for (var i = 0; i < strValue.Length; i++)
                {
                    if (StringHelper.IsDecNumberString(strValue[i]))
                    {
                        strRtn = strValue[i];

                        if (strRtn == checkStr)
                        {
                            break;
                        }
                    }
                }
            }
            
            // The localized message carries whatever value was parsed, whether or not it matches.
            retStr = DTOTools.GTR("返回值={0}").Replace("{0}",strRtn??"");
            return strRtn == checkStr;
        }

        /// <summary>
        /// Clearing DisplayText makes later waits see only output produced after this command. The
        /// message and the line break go out as two writes, and neither re-arms a receive.
        /// </summary>
        public void Send(string message)
        {
            Thread.Sleep(100);
            DisplayText = "";
            DispatchMessage(message, false);
            DispatchMessage("\r\n", false);
        }

        /// <summary>
        /// Processes pairs in the dictionary's enumeration order. An empty key means wait without
        /// sending, and an empty value means send without waiting. It stops at the first nonzero
        /// WaitFor result and returns it, or 0 when every wait succeeds.
        /// </summary>
        public int SendAndWaitFor(Dictionary<string,string> msg)
        {
            int iRet = 0;
            string sendMsg = string.Empty;
            string waitMsg = string.Empty;

            foreach (var pair in msg)
            {
                sendMsg = pair.Key;
                waitMsg = pair.Value;

                if (!string.IsNullOrEmpty(sendMsg))
                {
                    Send(sendMsg);//发送关键字,如果不输入关键字则是空
                }

                if (!string.IsNullOrEmpty(waitMsg))
                {
                    iRet = WaitFor(waitMsg); //等待显示对应的数据
                    if (iRet != 0)
                    {
                        break;
                    }
                }
            }
            return iRet;
        }

        /// <summary>
        /// Holds the text accumulated by the receive callback since this instance was created.
        /// </summary>
        public string SessionLog
        {
            get
            {
                return strFullLog;
            }
        }
    }
}
