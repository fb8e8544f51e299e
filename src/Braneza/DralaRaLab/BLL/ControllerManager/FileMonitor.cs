/*
 * Watches a robot controller for finished data-collection runs, downloads the resulting .json
 * files over FTP into a local cache folder, announces them and trims the cache. Two paths start a
 * download: a background polling task that reads the controller's document flag, and a handler for
 * the controller's reducer-data-ready event. Both take FTPBusinessLock with TryEnter, so only one
 * download runs at a time and the other path skips that round. After a download, both paths send
 * the upload-done handshake, raise FileSignal with FileList, optionally decode each file into an
 * attachment, and delete the oldest cached files. Decoding fills shared basic_ and collec_ fields,
 * which DataClear resets at the start of each decode.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Braneza.DralaRaLab.BLL.Log;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Helper;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
	/*********************** Flow Chart ***********************
	 * A. Polling: Get docu flag. If flag == true -> GO TO B
	 * B. Call DLL function to download files to Local Dir
	 *    Write file list to public var FileList
	 * C. Push data signal to IHM: FileChange
	 * D. Clear docu flag
	 * 
	 *********************** Data Flow ***********************
	 * DataSerManage::DataUp2MMC (.DLL) --- by controller
	 * FtpClient::GetFile (.DLL) --- by IHM
	 * FileMonitor::DownloadFiles() --- by IHM
	 * FileMonitor::public List<string> FileList {get;} --- by IHM --- FTP Server as <ParaIndex 2>(DLL)
	 */

	public class FileMonitor : IDisposable
	{
		/// <summary>
		/// Number of consecutive failed connection checks the polling loop tolerates before it
		/// stops monitoring.
		/// </summary>
		public const int ConnectErrThresh = 2;
		#region constants and member variables

		#region constant

		/*** ~ ---Begin--- : User Config - for transit and debug ~ ***/
		private const string FtpUser = "robot";
		private const string FtpPwd = "<ftp-password>";
		private const int FtpPort = 7777;
											/*** ~ ---End--- : User Config - for transit and debug ~ ***/
		private const string sKey_ControllerDir = "DataCollectionA";
		/// <summary>
		/// Folder name under the working directory, used when no valid path is configured.
		/// </summary>
		private const string sKey_DefaultLocalDestDir = "DateAcquistion";

		/// <summary>
		/// appSettings key that Init reads and the LocalDest setter writes.
		/// </summary>
		private const string sKey_DataCollectionPath = "DataCollectionPath"; //NOTE：Must be same with AppSetting

		/// <summary>
		/// The alternatives cover 10–99, 100–999, 1000–1999, 2000–2199 and 2200, which is the same
		/// range the CacheCapa setter clamps to.
		/// </summary>
		public const string CacheCapaLimitRegex = "[1-9][0-9]|[1-9][0-9][0-9]|[1][0-9][0-9][0-9]|[2][0-1][0-9][0-9]|[2][2][0][0]";

		#endregion

		#region Attam file

		private const string sKey_AttachFile = "AttachFile"; //NOTE：Must be same with AppSetting

		/// <summary>
		/// Subfolder of a file's directory that receives "_Att" files; it is also trimmed by
		/// FileManageSrategy.
		/// </summary>
		private const string sKey_AttachSubRoute = "Attach";
		/// <summary>
		/// Subfolder that receives the "_De" files written by the single-argument DecryptDataFile.
		/// </summary>
		private const string sKey_DeSubRoute = "Decrypt";

		#endregion

		#endregion

		#region properties

		/// <summary>
		/// The basic_ fields are filled by DeserializeHeader from a decoded file header and read
		/// while writing plain-text output.
		/// </summary>
		private byte basic_MajorVer;

		private byte basic_MinorVer;

		private UInt16 basic_Freq;

		private UInt16 basic_AxisNum;

		/// <summary>
		/// Number of samples per column; the LenTotal case rejects the header if this exceeds
		/// basic_LenBuffer.
		/// </summary>
		private UInt16 basic_LenTotal;

		/// <summary>
		/// Slots reserved per column in the binary body; DeserializeDataMemory uses it to step
		/// between columns.
		/// </summary>
		private UInt16 basic_LenBuffer;

		private string basic_DocuTime;

		private string basic_Info;

		private string basic_RobotType;

		private string basic_Project;

		private List<UInt16> basic_LenPer;

		private List<string> basic_ColumnNames;

		private List<string> basic_UnitFormat;

		/// <summary>
		/// Outer list holds one entry per parsed body, the middle list one entry per column, and
		/// the inner list the sampled values of that column.
		/// </summary>
		private List<List<List<double>>> collec_Columns;

		#endregion

		//Notify to other exe or dll while new data up done
		public event EventHandler FileSignal;

		//Notify when controller disconnected 
		public event EventHandler ConnectStatusCloseSignal;

		/// <summary>
		/// Full local paths of the files that were new in the last DownloadFiles call. It is the
		/// sender of FileSignal and SwitchOnSignal and is rebuilt by DownloadFiles while
		/// FTPBusinessLock is held.
		/// </summary>
		public List<string> FileList = new List<string>();
		public int PollingSleep = 2000; //in ms

		/// <summary>
		/// Set by BuildPolling; the polling loop runs for as long as it is true.
		/// </summary>
		private bool _pollingFlag = false;
		Task _pollingTask = null; //for _pollingFlag checking

		private static readonly FileMonitor _inst = new FileMonitor();
		/// <summary>
		/// Status seen on the previous ConnectionStatusChanged event, so a drop from connected can
		/// be told apart from a repeated closed event.
		/// </summary>
		private MControllerConnectionStatus lastConnectionStatus = MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED;
		/// <summary>
		/// Consecutive failed connection checks in the polling loop; it is reset only when a check
		/// succeeds.
		/// </summary>
		int connectErrTimes = 0;
		/// <summary>
		/// Shared by the polling task and the event handler, so that the two never run
		/// DownloadFiles at the same time.
		/// </summary>
		private static readonly object FTPBusinessLock = new object();
		/// <summary>
		/// Backing field of FileMonitorFlag; while it is false, neither download path does
		/// anything.
		/// </summary>
		bool fileMonitorFlag = false;
		private string _ftpIP = "";
		private string _localDest = null;
		/// <summary>
		/// Number of newest .json files kept per folder; it is clamped through CacheCapa.
		/// </summary>
		private ushort cacheCapa = 2200;
		private bool attachFile = false;
		/// <summary>
		/// Sampling step used when a body is decoded: only every Nth raw sample is kept.
		/// </summary>
		private ushort frameExtract = 5;
		/// <summary>
		/// Key string whose characters are cycled over the header bytes by DecryptDataFile.
		/// </summary>
		private static string dKey = "Braneza";

		/// <summary>
		/// The singleton is built once through _inst, so Init and its event subscriptions run once.
		/// </summary>
		private FileMonitor()
		{
			Init();
		}

		/// <summary>
		/// Removes the two handlers that Init added; until then the controller's events keep this
		/// instance alive.
		/// </summary>
		public void Dispose()
		{
			MController.GetInstance().GetRobotControllerEvents().SignalReducerDataReadyChanged -= new EventHandler(FileMonitor_SignalReducerDataReadyChanged);
			MController.GetInstance().GetConnection().ConnectionStatusChanged -= new EventHandler(FileMonitor_ConnectionStatusChanged);
		}

		private void Init()
		{
			// ConnectionStatus holds 0 here and after every disconnect; nothing in this class sets
			// any other value.
			ConnectionStatus = 0;

			string customDir = Convert.ToString(ConfigurationManager.AppSettings[sKey_DataCollectionPath]);
			// A configured path is used only if it already exists; otherwise the default folder is
			// created under the current directory.
			if (!string.IsNullOrWhiteSpace(customDir) && Directory.Exists(customDir))
			{
				_localDest = customDir;
			}
			else
			{
				_localDest = Path.Combine(Environment.CurrentDirectory, sKey_DefaultLocalDestDir);
				if (!Directory.Exists(_localDest))
					Directory.CreateDirectory(_localDest);
			}

			// A missing AttachFile setting reads as false, and a value that is not a boolean makes
			// Convert.ToBoolean throw.
			bool attch = Convert.ToBoolean(ConfigurationManager.AppSettings[sKey_AttachFile]);
			attachFile = attch;
			//Register reducer signal
			MController.GetInstance().GetRobotControllerEvents().SignalReducerDataReadyChanged += new EventHandler(FileMonitor_SignalReducerDataReadyChanged);
			MController.GetInstance().GetConnection().ConnectionStatusChanged += new EventHandler(FileMonitor_ConnectionStatusChanged);
		}

		/// <summary>
		/// The sender carries the new MControllerConnectionStatus, not the object that raised the
		/// event.
		/// </summary>
		private void FileMonitor_ConnectionStatusChanged(object sender, System.EventArgs e)
		{
			if ((MControllerConnectionStatus)sender == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED)//offline
			{
				// The error is logged only on a change from connected to closed while monitoring
				// was on, so repeated closed events stay quiet; monitoring is still switched off
				// every time.
				if (lastConnectionStatus == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED &&
				FileMonitorFlag)
					Logger.PrintError(DTOTools.GTR("数据监听停止, 无法连接到控制柜"));
				ConnectionStatus = 0;
				FileMonitorFlag = false;
				ConnectStatusCloseSignal?.Invoke(null, null);
			}
			else if ((MControllerConnectionStatus)sender == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)//online
			{
				// The warning is logged only if real-time monitoring is on while file monitoring
				// is off when the link comes up.
				if (!FileMonitorFlag &&
				RealTimeMonitor.Inst().RealTimeMonitorOn)
					Logger.PrintWarning(DTOTools.GTR("数据监听未开启, 请检查"));
			}
			lastConnectionStatus = (MControllerConnectionStatus)sender;
		}

		#region Singleton

		public static FileMonitor Inst() => _inst;

		#endregion

		#region public members

		public int ConnectionStatus { get; private set; }

		/// <summary>
		/// Calling it more than once does nothing, so only one polling task is ever started; it
		/// always returns 0.
		/// </summary>
		public int BuildPolling()
		{
			if (_pollingFlag)
			{
				return 0;  //Have built FTP polling, return directly
			}
			_pollingFlag = true; //Start task
			Polling();
			return 0;
		}

		public bool FileMonitorFlag
		{
			get
			{
				return fileMonitorFlag;
			}

			set
			{
				// Every assignment raises SwitchOnSignal, whether the value is true or false and
				// whether or not it changed.
				fileMonitorFlag = value;
				if (value)
					RTMLogger.LogMessage(string.Format(DTOTools.GTR("开启数据采集: {0}"), LocalDest));
				SwitchOnSignal?.Invoke(FileList, null);
			}
		}

		#endregion

		#region Polling

		/// <summary>
		/// Raised from the FileMonitorFlag setter with FileList as the sender.
		/// </summary>
		public event EventHandler SwitchOnSignal;

		/// <summary>
		/// Starts the background loop and returns right away; the loop runs until _pollingFlag is
		/// false and waits PollingSleep ms between rounds.
		/// </summary>
		int Polling()
		{
			_pollingTask = Task.Run(async () =>
			{
				uint flag = 0;
				int nRet = -1;
				string msg = null;
				while (_pollingFlag)//Note：could use QueueUserWorkItem as RealTimeDataManager.Polling
				{
					//wait FileMonitorFlag == true
					if (FileMonitorFlag)
					{
						// Trace with ConnectErrThresh = 2: the first two failed checks raise the
						// count to 1 and then 2 and wait 2 s each. The third finds 2, stops
						// monitoring, raises ConnectStatusCloseSignal and raises the count to 3.
						// From then on, the FileMonitorFlag check skips this block until
						// monitoring is switched on again.
						if (!ControllerManager.GetActiveController().IsConnected())
						{
							if (connectErrTimes == ConnectErrThresh)//offline
							{
								ConnectionStatus = 0;
								FileMonitorFlag = false;
								Logger.PrintError(DTOTools.GTR("数据监听停止, 无法连接到控制柜"));
								ConnectStatusCloseSignal?.Invoke(null, null);
								connectErrTimes++;
								await Task.Delay(2000);
							}
							else
							{
								connectErrTimes++;
								await Task.Delay(2000);
							}
							continue;
						}
						else
						{
							connectErrTimes = 0;

							//Do docu check
							flag = 0;
							// A flag value of 0x01 from the controller marks a finished data file
							// that is ready for download.
							nRet = DataSerManage.Inst().MGet_ADocuFlag(ref flag);
							// TryEnter does not wait: if the event handler is downloading, this
							// round is skipped. There is no await between TryEnter and Exit, so
							// the lock is released on the same thread that took it, as Monitor
							// requires.
							if (nRet == 0 && flag == 0x01 && Monitor.TryEnter(FTPBusinessLock))//new data done
							{
								try
								{
								msg = string.Empty;

								#region download

								nRet = DownloadFiles(); //return all file list
								if (nRet != 0)
								{
									msg = string.Format(DTOTools.GTR("数据采集：数据下载操作失败({0})"), nRet.ToString());//说明：Controller ⇒ ActuatorData_{yyyyMMdd_HHmmss} and ".json"
									RTMLogger.LogError(msg);
									Logger.PrintWarning(msg);
								}
								else
								{
									#region handyshark

									uint handyshakVal = 0;
									// The handshake is sent only after a successful download; if
									// it fails, notification, attachment and cleanup are all
									// skipped.
									nRet = DataSerManage.Inst().MDataUpLoadDone(handyshakVal);
									if (nRet != 0)
									{
										RTMLogger.LogError(DTOTools.GTR("数据采集：下载完成握手失败"));
										Logger.PrintError(DTOTools.GTR("数据采集：下载完成握手失败"));
									}
									else
									{
										try
										{
											// FileSignal is raised only if
											// RealTimeMonitorLock.BusinessLock is free at once; if
											// it is not, this batch is not announced.
											if (System.Threading.Monitor.TryEnter(RealTimeMonitorLock.BusinessLock))
											{
												if (FileSignal != null &&
												FileList != null &&
												FileList.Count >= 1)
												{
													FileSignal?.Invoke(FileList, null);
												}
											}
										}
										catch (Exception ex)
										{
											RTMLogger.LogException(ex);
										}
										finally
										{
											if (System.Threading.Monitor.IsEntered(RealTimeMonitorLock.BusinessLock))
												System.Threading.Monitor.Exit(RealTimeMonitorLock.BusinessLock);
										}

										#region attach file

										try
										{
											if (attachFile)
											{

												// DecryptAndExtract returns an error code rather
												// than throwing for most failures, so one bad file
												// does not stop the others.
												foreach (string route in FileList)
												{
													DecryptAndExtract(route);
												}
											}
										}
										catch (Exception ex)
										{
											RTMLogger.LogException(ex);
										}

										#endregion
										// Cleanup runs on the cache folder and on its Attach
										// subfolder; each is trimmed to CacheCapa files on its
										// own.
										FileManageSrategy(LocalDest);
										FileManageSrategy(Path.Combine(LocalDest, sKey_AttachSubRoute));
									}

									#endregion
								}

								#endregion
								}
								finally
								{
									Monitor.Exit(FTPBusinessLock);
								}
							}
						}
					}
					//wait next check
					await Task.Delay(PollingSleep);
					//Release
					msg = null;
				}
			});
			return 0;
		}

		//using 2 threads -- a notifier and a timer
		//reducer data ready
		public void FileMonitor_SignalReducerDataReadyChanged(object sender, System.EventArgs e)
		{
			// The work runs on the thread pool, so the controller's event thread returns at once.
			Task.Run(() =>
			{
				// Nothing is done while monitoring is off or the controller is offline.
				if (!FileMonitorFlag)//关闭数据监听
					return;

				if (!ControllerManager.GetActiveController().IsConnected())
					return;

				uint flag = 0;
				int nRet = -1;

				//new data done
				if ((int)sender == 1)
				{
					string msg = string.Empty;
					//wait up task
					try//lock and catch exception, for data read
					{
						// If the polling task holds the lock, this event is dropped.
						if (Monitor.TryEnter(FTPBusinessLock))
						{
							nRet = DownloadFiles(); //return all file list
							if (nRet != 0)
							{
								// DownloadFiles returns -4 when the local cache folder is missing.
								if (nRet == -4)
									msg = string.Format(DTOTools.GTR("数据采集：数据下载操作失败, 无效的本地缓存路径"));
								else
									msg = string.Format(DTOTools.GTR("数据采集：数据下载操作失败({0})"), nRet.ToString());//说明：Controller ⇒ ActuatorData_{yyyyMMdd_HHmmss} and ".json"
								RTMLogger.LogError(msg);
								Logger.PrintWarning(msg);
								return;
							}
							else
							{
								#region handyshark

								uint handyshakVal = 0;
								nRet = DataSerManage.Inst().MDataUpLoadDone(handyshakVal);
								if (nRet != 0)
								{
									RTMLogger.LogError(DTOTools.GTR("数据采集：下载完成握手失败"));
									Logger.PrintError(DTOTools.GTR("数据采集：下载完成握手失败"));
									return;
								}

								#endregion
							}

						}
						else
							return;
					}
					catch (Exception ex)
					{
						RTMLogger.LogException(ex);
						nRet = -1;
						return;
					}
					finally
					{
						// On success nRet is 0, so the lock is kept on purpose through
						// notification, attachment and cleanup, and is released by the last
						// finally below.
						if (nRet != 0 && Monitor.IsEntered(FTPBusinessLock))
							Monitor.Exit(FTPBusinessLock);
					}
					try//lock and catch exception, for data read
					{
						// Same rule as in the polling loop: FileSignal is raised only if the
						// real-time lock is free at once.
						if (Monitor.TryEnter(RealTimeMonitorLock.BusinessLock))
						{
							if (FileSignal != null &&
							FileList != null &&
							FileList.Count >= 1)
							{
								FileSignal?.Invoke(FileList, null);
							}
						}
					}
					catch (Exception ex)
					{
						RTMLogger.LogException(ex);
					}
					finally
					{
						if (Monitor.IsEntered(RealTimeMonitorLock.BusinessLock))
							Monitor.Exit(RealTimeMonitorLock.BusinessLock);
					}
					//Start attachment process
					try
					{
						if (attachFile)
						{
							foreach (string route in FileList)
							{
								DecryptAndExtract(route);
							}
						}

						FileManageSrategy(LocalDest);
						FileManageSrategy(Path.Combine(LocalDest, sKey_AttachSubRoute));
					}
					catch (Exception ex)
					{
						RTMLogger.LogException(ex);
					}
					finally
					{
						// Releases the FTPBusinessLock kept since the successful download.
						if (Monitor.IsEntered(FTPBusinessLock))
							Monitor.Exit(FTPBusinessLock);
					}
				}
			});
		}

		//for debug and stressing testing
		public void FileMonitor_SignalReducerDataReadyChanged_Test(object sender, System.EventArgs e)
		{
			// Replays the list passed as sender one file at a time through the notification,
			// attachment and cleanup steps, without FTP or the handshake, pausing 6 s per file.
			Task.Run(async () =>
			{
				uint flag = 0;
				int nRet = -1;
				string msg = string.Empty;
				//wait up task
				//mock red-sign arrive
				List<string> files = (List<string>)sender;
				for (int i = 0; i < files.Count; i++)
				{
					try//lock and catch exception, for data read
					{
						// FileList is replaced by the single current file so that handlers see one
						// file per signal.
						FileList.Clear();
						FileList.Add(files[i]);
						if (Monitor.TryEnter(RealTimeMonitorLock.BusinessLock))
						{
							if (FileSignal != null &&
							FileList != null &&
							FileList.Count >= 1)
							{
								FileSignal?.Invoke(FileList, null);
							}
						}
					}
					catch (Exception ex)
					{
						RTMLogger.LogException(ex);
					}
					finally
					{
						if (Monitor.IsEntered(RealTimeMonitorLock.BusinessLock))
							Monitor.Exit(RealTimeMonitorLock.BusinessLock);
					}

					#region attach file
					try
					{
						if (attachFile)
						{
							foreach (string route in FileList)
							{
								DecryptAndExtract(route);
							}
						}
					}
					catch (Exception ex)
					{
						RTMLogger.LogException(ex);
					}

					#endregion

					FileManageSrategy(LocalDest);
					FileManageSrategy(Path.Combine(LocalDest, sKey_AttachSubRoute));

					#region For Debug Temp


					Thread.Sleep(6000);
					if (i == files.Count - 1)
						i = 0;

					#endregion
				}
			});
		}

		#endregion
		/// <summary>
		/// The address is used by the next DownloadFiles login; it is not checked here.
		/// </summary>
		public void SetFtpIP(string ip)
		{
			_ftpIP = ip;
		}

		#region FTP

		//File Manager
		/// <本地文件管理策略>
		///  In the data acquisition interface: Provide two buttons to set the storage location 
		///  for cached data (setting a data directory), respectively in two modes: default storage 
		///  directory to the program startup directory "DateAcquistion" and the directory provided by the customer
		///   
		///  Determine whether to complete one data collection (after the end of UploadDone ： 0 ⇒ 1) by 
		///  means of online communication (asynchronous reception) or scanning the directory file for new 
		///  files (synchronous detection) and cache it in the local storage file directory;
		///  
		///  Obtain the real time operational data at a user-set interval and cache it in the local storage file directory. 
		///  (Note : The real time operation status display
		///  and the amount of the real time operation data are cached in the local storage file directory 
		///  in chronological order, and the maximum number of cached file directories is 2200 (refresh each 
		///  sampling process, sampling period 3s to avoid IO Concurrency)
		/// </本地文件管理策略>
		public string LocalDest
		{
			get
			{
				return _localDest;
			}
			set
			{
				// An invalid path is only logged; the current folder stays in use and the config
				// is left unchanged.
				if (!Directory.Exists(value))
				{
					Logger.PrintError(DTOTools.GTR("设置文件路径失败"));
				}
				else
				{
					//modify values
					_localDest = value;
					//Write to config file
					var configCollection = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
					// Writes the path to the executable's config so that Init picks it up on the
					// next start, then refreshes the cached section.
					if (configCollection.AppSettings.Settings[sKey_DataCollectionPath] != null)
						configCollection.AppSettings.Settings[sKey_DataCollectionPath].Value = value;
					else
						configCollection.AppSettings.Settings.Add(sKey_DataCollectionPath, value);
					configCollection.Save(ConfigurationSaveMode.Modified);
					ConfigurationManager.RefreshSection("appSettings");
				}
			}
		}

		//Start at a specified time polling, 1~few seconds, maybe serveral hundred thousands lines
		//Suppose FTP server at controller up and running
		//Download json files to local folder
		public int DownloadFiles()
		{
			// Return codes: -4 missing local folder, -1 login failed, -2 remote folder not found,
			// -3 listing failed, -5 a file failed to download, 0 success.
			if (!Directory.Exists(_localDest))
				return -4;

			#region FTP Files

			MFtpClient ftpClient = new MFtpClient();
			//Login
			if (!ftpClient.LogOn(_ftpIP, FtpPort, FtpUser, FtpPwd))
			{
				RTMLogger.LogError(String.Format(DTOTools.GTR("数据采集：登录到数据服务端失败（IP:{0}）"), _ftpIP));
				return -1;
			}

			//Switch to the controller data directory
			if (!ftpClient.Cd(sKey_ControllerDir))
			{
				// Each failure path logs off before it returns.
				ftpClient.LogOff();
				return -2;
			}

			//List all files
			string[] fileLst = new string[] { };
			if (!ftpClient.List(ref fileLst))
			{
				ftpClient.LogOff();
				return -3;
			}

			//Download all .json files in local dir
			List<string> lastList = FileList.ToList();
			List<string> filterList = new List<string>();
			// Because FileList is cleared first, a download that fails partway leaves it holding
			// only the files fetched so far.
			FileList.Clear();
			foreach (var fileName in fileLst)
			{
				// Only .json files are fetched; all other entries in the listing are ignored.
				if (!fileName.EndsWith(".json"))
				{
					continue;
				}
				string fileRoute = Path.Combine(_localDest, fileName);
				// Names whose combined full path lands outside the cache folder are skipped and
				// never downloaded.
				if (!IsInsideFolder(_localDest, fileRoute))
				{
					continue;
				}
				// Each file is written over any local copy of the same name.
				if (!ftpClient.GetFile(fileName, fileRoute))
				{
					ftpClient.LogOff();
					return -5;
				}
				FileList.Add(fileRoute);
			}
			ftpClient.LogOff();
			RTMLogger.LogMessage(string.Format("download: {0}", string.Join(", ", FileList.Select(Path.GetFileName))));
			// Files already reported last time are dropped from FileList. Example: previous [a,b]
			// and downloaded [a,b,c] leave FileList = [c], and the log reports 3 downloaded and 2
			// filtered.
			foreach (string item in lastList)
			{
				if (FileList.Remove(item))
					filterList.Add(item);
			}
			string msg = string.Format(DTOTools.GTR("数据采集：数据下载成功! 下载{0}, 过滤{1}"), FileList.Count() + filterList.Count, filterList.Count);
			RTMLogger.LogMessage(msg);
			Logger.PrintMessage(msg);
			if (filterList.Count > 0)
				RTMLogger.LogMessage(string.Format(DTOTools.GTR("过滤: {0}"), string.Join(", ", filterList.Select(Path.GetFileName))));
			#endregion

			return 0;
		}

		private static bool IsInsideFolder(string baseDir, string path)
		{
			// A trailing separator is added so that "C:\data2\x" does not count as inside
			// "C:\data". The comparison is ordinal and ignores case.
			string fullBase = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(path);
			return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
		}

		#endregion

		#region Cache Capa and file management

		#endregion

		/// <summary>
		/// Out-of-range values are clamped: 5 becomes 10 and 3000 becomes 2200.
		/// </summary>
		public ushort CacheCapa
		{
			set
			{
				cacheCapa = value;
				if (cacheCapa < 10)
					cacheCapa = 10;
				if (cacheCapa > 2200)
					cacheCapa = 2200;
			}
			get
			{
				return cacheCapa;
			}
		}

		//-1 目录不存在
		private int FileManageSrategy(string directory)
		{
			// Returns -1 if the folder is missing and 0 otherwise, including when nothing is
			// deleted.
			if (!Directory.Exists(directory))
				return -1;

			//ORDER BY last write datetime
			DirectoryInfo info = new DirectoryInfo(directory);

			// Only top-level .json files count, ordered oldest first by last write time.
			FileInfo[] files = info.GetFiles("*.json", SearchOption.TopDirectoryOnly).OrderBy(file => file.LastWriteTime).ToArray();

			//文档容量超过设定值按照时间先后进行删除
			//2. 本地文件数量超过N(NMax=2200, Min=10，默认2200)个进行删除(当文件目录下，已保存的文件数量大于等于2200个的时候，将修改之前的旧文件)
			if (files.Length <= CacheCapa)
				return 0;

			// Deletes the oldest files beyond the limit. Example: 2205 files with CacheCapa 2200
			// delete files[0] to files[4] and keep the 2200 newest.
			for (int i = 0; i < files.Length - CacheCapa; i++)
			{
				string deleteFile = files[i].FullName;

				if (File.Exists(deleteFile))
					File.Delete(deleteFile);
			}

			return 0;
		}

		#region attach

		/// <summary>
		/// The setter stores the value and also saves it to the executable's config, like
		/// LocalDest.
		/// </summary>
		public bool AttachFile
		{
			get
			{
				return attachFile;
			}

			set
			{
				attachFile = value;
				//Write to config file
				var configCollection = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
				if (configCollection.AppSettings.Settings[sKey_AttachFile] != null)
					configCollection.AppSettings.Settings[sKey_AttachFile].Value = value.ToString();
				else
					configCollection.AppSettings.Settings.Add(sKey_AttachFile, value.ToString());
				configCollection.Save(ConfigurationSaveMode.Modified);
				ConfigurationManager.RefreshSection("appSettings");
			}
		}

		/// <summary>
		/// Used as the loop step in DeserializeDataMemory; a value of 0 would stop those loops from
		/// advancing.
		/// </summary>
		public ushort FrameExtract
		{
			get
			{
				return frameExtract;
			}

			set
			{
				frameExtract = value;
			}
		}

		//解密数据文件，生成明文数据文件
		public int DecryptDataFile(string route)
		{
			// Decodes the file and writes every column, with Freq and LenPer, to
			// "Decrypt/<name>_De.json" beside the source. Returns -1 if the file is missing or
			// cannot be split, -3 if a part is blank, the parser's code on a bad header or body,
			// and 255 if anything throws.
			if (!File.Exists(route))
				return -1;

			string header = string.Empty;
			string body = string.Empty;

			if (DecryptDataFile(route, ref header, ref body) != 0)
				return -1;

			if (string.IsNullOrWhiteSpace(header) ||
			string.IsNullOrWhiteSpace(body))
				return -3;

			string directory = Path.GetDirectoryName(route);

			string deDirectory = Path.Combine(directory, sKey_DeSubRoute);
			if (!Directory.Exists(deDirectory))
			{
				Directory.CreateDirectory(deDirectory);
			}

			string fileName = Path.GetFileName(route);
			string fileNameNoSuffix = Path.GetFileNameWithoutExtension(fileName);
			string fileSuffix = Path.GetExtension(fileName);

			string filePath = Path.Combine(deDirectory, fileNameNoSuffix + "_De" + fileSuffix);

			try
			{
				// Header JSON parse errors throw and are returned as 255 by the catch below.
				JObject job = JObject.Parse(header);
				// The shared parse fields are reset first so that nothing from an earlier file is
				// carried into this output.
				DataClear();
				int dnRet = DeserializeHeader(job);
				if (dnRet != 0) return dnRet;
				//after Deserialize Header
				collec_Columns = new List<List<List<double>>>();
				dnRet = DeserializeDataMemory(ref body);
				if (dnRet != 0) return dnRet;

				//After All Deserialize Done
				//Export
				dnRet = Data2Plaintext_Full(filePath);
				if (dnRet != 0) return dnRet;
			}
			catch (Exception)
			{
				return 255;
			}

			return 0;
		}

		//解密数据文件，生成"附加数据文件"
		public int DecryptAndExtract(string route)
		{
			// Same pipeline as the single-argument DecryptDataFile, but writes
			// "Attach/<name>_Att.json" through Data2Plaintext. Example: "X.json" becomes
			// "Attach/X_Att.json", with gyro columns left out.
			if (!File.Exists(route))
				return -1;

			string header = string.Empty;
			string body = string.Empty;

			if (DecryptDataFile(route, ref header, ref body) != 0)
				return -1;

			if (string.IsNullOrWhiteSpace(header) ||
			string.IsNullOrWhiteSpace(body))
				return -3;

			string directory = Path.GetDirectoryName(route);
			string attDirectory = Path.Combine(directory, sKey_AttachSubRoute);
			if (!Directory.Exists(attDirectory))
			{
				Directory.CreateDirectory(attDirectory);
			}

			string fileName = Path.GetFileName(route);
			string fileNameNoSuffix = Path.GetFileNameWithoutExtension(fileName);
			string fileSuffix = Path.GetExtension(fileName);

			string filePath = Path.Combine(attDirectory, fileNameNoSuffix + "_Att" + fileSuffix);

			try
			{
				JObject job = JObject.Parse(header);
				DataClear();
				int dnRet = DeserializeHeader(job);
				if (dnRet != 0) return dnRet;
				collec_Columns = new List<List<List<double>>>();
				dnRet = DeserializeDataMemory(ref body);
				if (dnRet != 0) return dnRet;

				//After All Deserialize Done
				//Export
				dnRet = Data2Plaintext(filePath);
				if (dnRet != 0) return dnRet;

				Logger.PrintMessage(string.Format(DTOTools.GTR("生成数据附件成功: {0}"), Path.GetFileName(filePath)));
			}
			catch (Exception)
			{
				return 255;
			}

			return 0;
		}

		//解密数据文件，并返回解密数后的"正文数据"和"Json头数据"
		public int DecryptDataFile(string filePath, ref string header, ref string tail)
		{
			// File layout: "(N)", then Base64 text of the N-byte XOR-coded header, then the raw
			// binary body. Returns 0 on success, -1 if no ')' is found, and 255 on any exception
			// such as a bad length or a file that is too short.
			try
			{
				header = string.Empty;
				tail = string.Empty;
				byte[] bytes = File.ReadAllBytes(filePath);
				long base64Start = -1;//base64 Start byte

				//Seek end of the length prefix, using ')' to indicate its end
				for (long i = 0; i < bytes.Length; i++)
				{
					// The first ')' byte ends the length prefix; the prefix bytes run up to that
					// position.
					if (bytes[i] == 0x29)//')'
					{
						base64Start = i;
						break;
					}
				}
				if (base64Start == -1) return -1;

				//Get Base64 string length
				string lenStr = Encoding.Default.GetString(bytes.Take((int)base64Start).ToArray());
				// Strips the brackets so that only the decimal byte count N is left.
				lenStr = lenStr.TrimEnd(')');
				lenStr = lenStr.TrimStart('(');

				int base64len = Convert.ToInt32(lenStr);

				//Parse Base64
				int checkSumLen = (base64len + 2) / 3 * 4;
				// N header bytes take (N+2)/3*4 Base64 characters. Example: N = 100 gives 102/3 =
				// 34 groups, which is 136 characters.
				byte[] json64 = new byte[checkSumLen];
				Array.Copy(bytes, base64Start + 1, json64, 0, checkSumLen);

				string json64Str = Encoding.Default.GetString(json64);

				byte[] rawJsonBytes = Convert.FromBase64String(json64Str);

				//Decrypt
				for (int i = 0; i < rawJsonBytes.Length; i++)
				{
					// Each decoded byte is XORed with the key character at position i mod the key
					// length, so the key repeats across the header.
					rawJsonBytes[i] = (byte)(rawJsonBytes[i] ^ dKey[i % dKey.Length]);
				}

				//data => string
				header = Encoding.Default.GetString(rawJsonBytes);

				//Body starts after ')' and the Base64 Json-head-data
				long base64End = base64Start + 1 + checkSumLen;
				// Shifts the body to the start of the array and trims it. The body is returned as
				// Base64 because DeserializeDataMemory takes a Base64 string.
				Array.Copy(bytes, base64End, bytes, 0, bytes.Length - base64End);
				Array.Resize(ref bytes, (int)(bytes.Length - base64End));
				tail = Convert.ToBase64String(bytes);
				return 0;
			}
			catch (Exception)
			{
				return 255;
			}
		}

		#endregion

		#region Basic Data Parameters(get)

		private string Basic_DocuTime
		{
			get
			{
				return basic_DocuTime;
			}
		}

		private string Basic_Info
		{
			get
			{
				return basic_Info;
			}
		}

		public UInt16 Basic_AxisNum
		{
			get
			{
				return basic_AxisNum;
			}
		}

		private string Basic_RobotType
		{
			get
			{
				return basic_RobotType;
			}
		}

		private string Basic_Project
		{
			get
			{
				return basic_Project;
			}
		}

		private UInt16 Basic_Freq
		{
			get
			{
				return basic_Freq;
			}
		}

		private UInt16 Basic_LenTotal
		{
			get
			{
				return basic_LenTotal;
			}
		}

		private UInt16 Basic_LenBuffer
		{
			get
			{
				return basic_LenBuffer;
			}
		}

		private List<UInt16> Basic_LenPer
		{
			get
			{
				return basic_LenPer;
			}
		}


		private List<string> Basic_ColumnNames
		{
			get
			{
				return basic_ColumnNames;
			}
		}

		private List<string> Basic_UnitFormat
		{
			get
			{
				return basic_UnitFormat;
			}
		}

		/// <summary>
		/// Exposes the shared parse result; it is replaced on every decode.
		/// </summary>
		public List<List<List<double>>> Collec_Columns
		{
			get
			{
				return collec_Columns;
			}
		}

		#endregion

		#region FTP

		#endregion

		#region data analysis

		#region 数据清除

		/// <summary>
		/// Clears nested double and object lists in place; any other element type is left as it is.
		/// </summary>
		private void ClearNestedLists<T>(List<T> list) where T : class
		{
			if (list == null)
				return;

			foreach (T item in list)
			{
				if (item is List<double>)
				{
					var doubleList = item as List<double>;
					doubleList.Clear();
					doubleList = null;
				}
				else if (item is List<object>)
				{
					var subList = item as List<object>;
					foreach (object subItem in subList)
					{
						if (subItem is List<double>)
						{
							var subDoubleList = subItem as List<double>;
							subDoubleList.Clear();
							subDoubleList = null;
						}
						//D)第二种情况：内部嵌套了List<object>，那么递归
						else if (subItem is List<object>)
						{
							ClearNestedLists(subItem as List<object>);
						}
					}
					subList.Clear();
					subList = null;
				}
			}
			list.Clear();
			list = null;
		}

		/// <summary>
		/// Resets the name, format and column lists. Numeric header fields and basic_LenPer keep
		/// their old values until the next header overwrites them.
		/// </summary>
		private int DataClear()
		{
			basic_UnitFormat?.Clear();
			basic_ColumnNames?.Clear();

			collec_Columns?.Clear();

			ClearNestedLists(collec_Columns);

			basic_UnitFormat = null;
			basic_ColumnNames = null;
			collec_Columns = null;

			return 0;
		}

		#endregion

		/// <summary>
		/// Checks that the per-part lengths add up to the total. Example: [4,6] with a total of 10
		/// passes.
		/// </summary>
		private bool CheckLen(int lenTotal, List<UInt16> lenPer)
		{
			uint total = 0;
			foreach (UInt16 p in lenPer)
				total += p;
			return lenTotal == Convert.ToInt32(total);
		}

		/// <summary>
		/// Returns 0 or a negative code: -8 if LenTotal exceeds LenB, -1, -5 or -4 if LenPer,
		/// ColumnNames or UnitFor is not an array, -3 if the LenPer sum differs from LenTotal, -6
		/// if the column and format counts differ. Keys are handled in file order, and unknown keys
		/// are ignored.
		/// </summary>
		private int DeserializeHeader(JObject whole)
		{
			foreach (var item in whole)
			{
				switch (item.Key.ToString())
				{
					case @"MajorVer":
						basic_MajorVer = Convert.ToByte(item.Value);
						break;
					case @"MinorVer":
						basic_MinorVer = Convert.ToByte(item.Value);
						break;
					case @"Time":
						basic_DocuTime = item.Value.ToString();
						break;
					case @"Info":
						basic_Info = item.Value.ToString();
						break;
					case @"AxisNum":
						basic_AxisNum = Convert.ToUInt16(item.Value);
						break;
					case @"RobotType":
						basic_RobotType = item.Value.ToString();
						break;
					case @"Project":
						basic_Project = item.Value.ToString();
						break;
					case @"Freq":
						basic_Freq = Convert.ToUInt16(item.Value);
						break;
					case @"LenB":
						basic_LenBuffer = Convert.ToUInt16(item.Value);
						break;
					case @"LenTotal":
						basic_LenTotal = Convert.ToUInt16(item.Value);
						// This compares against whatever LenB value is already set, so the check
						// depends on LenB appearing before LenTotal in the header.
						if(Basic_LenBuffer<Basic_LenTotal)
						{
							return -8;
						}
						break;
					case @"LenPer":
						if (!(item.Value is JArray))
						{
							return -1;
						}
						JArray lenPerArray = item.Value as JArray;
						basic_LenPer = new List<ushort>(lenPerArray.Count);
						foreach (JToken j in lenPerArray)
							basic_LenPer.Add(Convert.ToUInt16(j));
						// This compares against the LenTotal value set so far, so LenTotal must
						// appear before LenPer.
						if (!CheckLen(Basic_LenTotal, Basic_LenPer))
						{
							return -3;
						}
						break;
					case @"ColumnNames":
						if (!(item.Value is JArray))
						{
							return -5;
						}
						basic_ColumnNames = new List<string>();
						JArray columnNamesArray = item.Value as JArray;
						foreach (JToken j in columnNamesArray)
							basic_ColumnNames.Add(j.ToString());
						break;
					case @"UnitFor":
						if (!(item.Value is JArray))
						{
							return -4;
						}
						basic_UnitFormat = new List<string>();
						JArray unitForArray = item.Value as JArray;
						foreach (JToken j in unitForArray)
							basic_UnitFormat.Add(j.ToString());
						// Needs ColumnNames to be parsed first; if it is not, basic_ColumnNames is
						// null and the exception reaches the caller's catch as 255.
						if (basic_ColumnNames.Count != basic_UnitFormat.Count)
						{
							return -6;
						}
						break;
					default: break;
				}
			}

			return 0;

		}

		/// <summary>
		/// The body is column-major: one block per entry of basic_UnitFormat, each reserving
		/// LenBuffer slots of its element size, of which the first LenTotal are read. Returns 255
		/// for an unknown type name, and an out-of-range read throws.
		/// </summary>
		public int DeserializeDataMemory(ref string strBuffer)
		{
			byte[] rawData = Convert.FromBase64String(strBuffer);

			long counter = 0;

			var currentCol = new List<List<double>>();
			//Colume Majored
			for (int i = 0; i < basic_UnitFormat.Count(); i++)
			{
				// The type names accepted are int16_t, float and double, each widened to double.
				string columeFormat = basic_UnitFormat[i];
				int byteLen = -1;
				List<double> colLst = new List<double>();
				switch (columeFormat)
				{
					case "int16_t":
						short[] int16Array = new short[Basic_LenTotal];
						Buffer.BlockCopy(rawData, (int)counter, int16Array, 0, Basic_LenTotal * 2);
						// Sampling trace: LenTotal 10 with frameExtract 5 keeps indices 0 and 5,
						// which is 2 values.
						for (int j = 0; j < int16Array.Count(); j += frameExtract)
						{
							colLst.Add(Convert.ToDouble(int16Array[j]));
						}
						byteLen = 2;
						break;
					case "float":
						float[] floatArray = new float[Basic_LenTotal];
						Buffer.BlockCopy(rawData, (int)counter, floatArray, 0, Basic_LenTotal * 4);
						for (int j = 0; j < floatArray.Count(); j += frameExtract)
						{
							colLst.Add(Convert.ToDouble(floatArray[j]));
						}
						byteLen = 4;
						break;
					case "double":
						double[] doubleArray = new double[Basic_LenTotal];
						Buffer.BlockCopy(rawData, (int)counter, doubleArray, 0, Basic_LenTotal * 8);
						for (int j = 0; j < doubleArray.Count(); j += frameExtract)
						{
							colLst.Add(doubleArray[j]);
						}
						byteLen = 8;
						break;
					default:
						return 255;

				}
				currentCol.Add(colLst);

				// The offset advances by the reserved buffer, not by the samples read. Example:
				// float with LenBuffer 12 puts the next column 48 bytes further on.
				counter += (byteLen * basic_LenBuffer);//Note: use buffer length -- the nums in bytes
			}

			// The whole file becomes one entry, so the output writers read only collec_Columns[0].
			collec_Columns.Add(currentCol);
			return 0;
		}

		#endregion


		#region Data Plain-text Output

		/// <summary>
		/// Writes the header fields and sampled columns as indented JSON, leaving out columns whose
		/// names start with the gyro prefix.
		/// </summary>
		private int Data2Plaintext(string filePath)
		{
			Dictionary<string, object> fileDictionary = new Dictionary<string, object>();
			fileDictionary.Add(@"Time", basic_DocuTime);
			fileDictionary.Add(@"Info", basic_Info);
			fileDictionary.Add(@"AxisNum", basic_AxisNum);
			fileDictionary.Add(@"RobotType", basic_RobotType);
			fileDictionary.Add(@"Project", basic_Project);
			// LenTotal here is the count after sampling, such as 2 for 10 raw samples at step 5,
			// and not the header value.
			fileDictionary.Add(@"LenTotal", collec_Columns[0][0].Count);
			Dictionary<string, object> columnDictionary = new Dictionary<string, object>();
			//分离gyro数据
			for (int i = 0; i < basic_ColumnNames.Count && i < collec_Columns[0].Count; i++)
			{
				// Names and columns are paired by index, and the loop stops at the shorter of the
				// two lists.
				if (basic_ColumnNames[i].StartsWith(RealTimeMonitor.sKey_GyroData))
				{
					continue;
				}
				columnDictionary.Add(basic_ColumnNames[i], collec_Columns[0][i]);
			}
			fileDictionary.Add(@"Columns", columnDictionary);
			string strJsf = JsonConvert.SerializeObject(fileDictionary, Newtonsoft.Json.Formatting.Indented);

			//Writer
			var outputTask = Task.Run(() =>
			{
				string directoryPath = Path.GetDirectoryName(filePath);
				if (!Directory.Exists(directoryPath))
				{
					// If the directory doesn't exist, create it
					Directory.CreateDirectory(directoryPath);
				}

				if (!File.Exists(filePath))
				{
					// Create the file
					using (FileStream fs = File.Create(filePath))
					{
						// Close the file stream
						fs.Close();
					}
				}
				File.WriteAllText(filePath, strJsf);
			});
			// Waiting on the task makes the write synchronous, so the method returns only after
			// the file is written, and a write exception surfaces here as an AggregateException.
			outputTask.Wait();
			return 0;
		}

		/// <summary>
		/// Same as Data2Plaintext but keeps every column and adds Freq and LenPer; it reads the
		/// shared fields through their private getters.
		/// </summary>
		private int Data2Plaintext_Full(string filePath)
		{
			Dictionary<string, object> fileDictionary = new Dictionary<string, object>();
			fileDictionary.Add(@"Time", Basic_DocuTime);
			fileDictionary.Add(@"Info", Basic_Info);
			fileDictionary.Add(@"AxisNum", Basic_AxisNum);
			fileDictionary.Add(@"RobotType", Basic_RobotType);
			fileDictionary.Add(@"Project", Basic_Project);
			fileDictionary.Add(@"Freq", Basic_Freq);
			fileDictionary.Add(@"LenTotal", Collec_Columns[0][0].Count);
			fileDictionary.Add(@"LenPer", Basic_LenPer);
			Dictionary<string, object> columnDictionary = new Dictionary<string, object>();
			for (int i = 0; i < Basic_ColumnNames.Count && i < Collec_Columns[0].Count; i++)
			{
				columnDictionary.Add(Basic_ColumnNames[i], Collec_Columns[0][i]);
			}
			fileDictionary.Add(@"Columns", columnDictionary);
			string strJsf = JsonConvert.SerializeObject(fileDictionary, Newtonsoft.Json.Formatting.Indented);

			//Writer
			var outputTask = Task.Run(() =>
			{
				string directoryPath = Path.GetDirectoryName(filePath);
				if (!Directory.Exists(directoryPath))
				{
					// If the directory doesn't exist, create it
					Directory.CreateDirectory(directoryPath);
				}

				if (!File.Exists(filePath))
				{
					// Create the file
					using (FileStream fs = File.Create(filePath))
					{
						// Close the file stream
						fs.Close();
					}
				}
				File.WriteAllText(filePath, strJsf);
			});
			outputTask.Wait();
			return 0;
		}

		#endregion

	}
}
