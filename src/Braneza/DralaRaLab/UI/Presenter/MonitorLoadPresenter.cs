/*
 * Drives a monitor panel where the user picks an object category (tool, work object or load) and
 * an index, then reads that object's parameters from the controller and appends them to the view
 * as a text report. OnSelectTypeChanged fills the view's object menu with 16 names for the chosen
 * category. OnInquireInfo reads the category and id back from the view, checks the controller
 * connection, logs the operation and hands off to InquireTool, InquireWobj or InquireLoad. Each of
 * these fills a data struct by ref through the MelraLia.MController singleton and, on failure,
 * prints and logs an error instead of appending text. Exceptions in both handlers are logged and
 * not rethrown.
 */
using System;
using System.Collections.Generic;
using DralaRa.Business;
using DralaRa.Model;
using DralaRa.Util;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Presenter for the monitor load view that also implements IDocument, so it can be hosted
    /// wherever documents are handled.
    /// </summary>
    public class MonitorLoadPresenter : Presenter<IMonitorLoadView>, IDocument
    {
        public MonitorLoadPresenter(IMonitorLoadView view) : base(view)
        {
           
        }

        /// <summary>
        /// Must be assigned before OnInquireInfo runs, because that handler calls IsConnected on it
        /// before anything else.
        /// </summary>
        public BLL.ControllerManager.Controller Controller { get; set; }
        
        public string Name { get; set; }
        public string Text { get; set; }
        public bool ReadOnly { get; set; }
        public bool Close()
        {
            return true;
        }

        public bool Rename(string newName)
        {
            return true;
        }

        public bool Copy()
        {
            return true;
        }

        public bool CopyAll()
        {
            return true;
        }

        public bool Cut()
        {
            return true;
        }

        public bool Paste()
        {
            return true;
        }

        public bool Save()
        {
            return true;
        }

        public bool Undo()
        {
            return true;
        }

        public bool Redo()
        {
            return true;
        }

        public bool Find()
        {
            return true;
        }

        public bool Replace()
        {
            return true;
        }

        public bool Forward()
        {
            return true;
        }

        public bool Backward()
        {
            return true;
        }

        /// <summary>
        /// Only this class can set it, and nothing in the class does, so it reads false.
        /// </summary>
        public bool Modified { get; private set; }
        public bool AboutToClose()
        {
            return true;
        }
        
        public void SetValue(object objHeader, object objContent)
        {
            
        }

        public void CloseEditors()
        {
        }

        /// <summary>
        /// Keys 0, 1 and 2 match the declaration order of the Type enum (Tool, Wobj, Load), so the
        /// same view index selects both the label here and the enum case in OnInquireInfo.
        /// </summary>
        private readonly IDictionary<int, string> _objTypeDict = new Dictionary<int, string>
        {
            {0, DTO.Core.DTOTools.GTR("工具")},
            {1, DTO.Core.DTOTools.GTR("工件")},
            {2, DTO.Core.DTOTools.GTR("负载")},
        };

        public void OnSelectTypeChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is expected to be the boxed selected index; any other sender type
                // throws InvalidCastException, which the catch below logs.
                var index = (int)sender;
                // Indexes outside 0 to 2 leave the object menu as it was.
                if (!_objTypeDict.ContainsKey(index))
                    return;

                // The branch is chosen by comparing the stored GTR text, not the key; for example
                // index 1 matches the second entry and produces Wobj0 through Wobj15.
                if (_objTypeDict[index] == DTO.Core.DTOTools.GTR("工具"))
                {
                    List<object> objList = new List<object>();
                    // Always 16 entries, numbered 0 through 15, so menu position equals object id.
                    for (int i = 0; i < 16; i++)
                    {
                        objList.Add(string.Format("Tool{0}", i));
                    }
                    View.SetObjsMenu(objList.ToArray());
                }
                else if (_objTypeDict[index] == DTO.Core.DTOTools.GTR("工件"))
                {
                    List<object> objList = new List<object>();
                    for (int i = 0; i < 16; i++)
                    {
                        objList.Add(string.Format("Wobj{0}", i));
                    }
                    View.SetObjsMenu(objList.ToArray());
                }
                else if (_objTypeDict[index] == DTO.Core.DTOTools.GTR("负载"))
                {
                    List<object> objList = new List<object>();
                    for (int i = 0; i < 16; i++)
                    {
                        objList.Add(string.Format("Load{0}", i));
                    }
                    View.SetObjsMenu(objList.ToArray());
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void OnInquireInfo(object sender, EventArgs e)
        {
            try
            {
                // When offline, a message is printed and the method returns before any operation
                // is logged or queried.
                if (!Controller.IsConnected())
                {
                    Logger.PrintTranslatedMessage("控制器离线");
                    return;
                }
                // The view's integer category is cast straight to the enum, which depends on the
                // enum order matching _objTypeDict.
                Type type = (Type) View.ObjType;
                int id = View.ObjId;
                switch (type)
                {
                    case Type.Tool:
                        // The message is filled by replacing the literal {0} and {1} markers
                        // rather than through string.Format; with ObjType 0 and id 3, {0} becomes
                        // the first dictionary label and {1} becomes 3.
                        Logger.LogOperation(DTO.Core.DTOTools.GTR("监控->查询，查询{0}Tool{1}")
                            .Replace("{0}", _objTypeDict[View.ObjType]??"")
                            .Replace("{1}", id.ToString()??""));
                        InquireTool(id);
                        break;
                    case Type.Wobj:
                        Logger.LogOperation(DTO.Core.DTOTools.GTR("监控->查询，查询{0}Wobj{1}")
                            .Replace("{0}", _objTypeDict[View.ObjType]??"")
                            .Replace("{1}", id.ToString()??""));
                        InquireWobj(id);
                        break;
                    case Type.Load:
                        Logger.LogOperation(DTO.Core.DTOTools.GTR("监控->查询，查询{0}Load{1}")
                            .Replace("{0}", _objTypeDict[View.ObjType]??"")
                            .Replace("{1}", id.ToString()??""));
                        InquireLoad(id);
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void InquireTool(int id)
        {
            MelraLia.M_ToolData objToolData = new MelraLia.M_ToolData();
            // The id is narrowed to ushort for the controller call, and objToolData is only
            // meaningful when result is true.
            bool result = MelraLia.MController.GetInstance().GetTool()
                .GetToolParam((ushort)id, ref objToolData);
            // On failure nothing is appended to the view; only the printed message and the error
            // log record it.
            if (!result)
            {
                Logger.PrintTranslatedMessage("读取工具失败");
                Logger.LogError(DTO.Core.DTOTools.GTR("监控->查询，读取工具失败"));
                return;
            }
            // Builds a multi-line, tab-indented report: a header with id and RobHold, the six
            // TFrame values as X Y Z A B C, then mass, centre-of-mass position, orientation and
            // inertia, each with three decimals, so a mass of 2.5 prints as 2.500.
            string strContent = 
                string.Format("Tool{0}:\r\n\tRobHold:{1}\r\n", id, objToolData.RobHold) +
                "\t" + DTO.Core.DTOTools.GTR("工具坐标系")+ "(TFrame)  " +
                string.Format("X:{0:f3} Y:{1:f3} Z:{2:f3} A:{3:f3} B:{4:f3} C:{5:f3}",
                objToolData.TFrame.Data[0], objToolData.TFrame.Data[1], objToolData.TFrame.Data[2],
                objToolData.TFrame.Data[3], objToolData.TFrame.Data[4], objToolData.TFrame.Data[5]) +
                "\r\n\t" + DTO.Core.DTOTools.GTR("质量")+ "(Kg):  " + string.Format("{0:f3}", objToolData.TLoad.mass) + "," +
                 DTO.Core.DTOTools.GTR("质心位置")+ "(mm):  " +
                string.Format("{0:f3} {1:f3} {2:f3}",
                objToolData.TLoad.cog[0], objToolData.TLoad.cog[1], objToolData.TLoad.cog[2]) + "," +
                "\r\n\t" + DTO.Core.DTOTools.GTR("质心姿态")+ "(°):  " +
                string.Format("{0:f3} {1:f3} {2:f3}",
                objToolData.TLoad.orient[0], objToolData.TLoad.orient[1], objToolData.TLoad.orient[2]) + "," +
                "\r\n\t" + DTO.Core.DTOTools.GTR("负载惯量")+ "(Kg·㎡):  " +
                string.Format("{0:f3} {1:f3} {2:f3}\r\n",
                objToolData.TLoad.inertia[0], objToolData.TLoad.inertia[1], objToolData.TLoad.inertia[2]);
   
            View.AppendText(strContent);
        }

        private void InquireWobj(int id)
        {
            MelraLia.M_WobjData objWobjData = new MelraLia.M_WobjData();
            bool result = MelraLia.MController.GetInstance().GetWobj()
                .GetWobjParam((ushort)id, ref objWobjData);
            if (!result)
            {
                Logger.PrintTranslatedMessage("读取工件失败");
                Logger.LogError(DTO.Core.DTOTools.GTR("监控->查询，读取工件失败"));
                return;
            }

            // UFMec is boxed and cast to byte[], decoded as UTF-8, and its NUL characters removed,
            // so a zero-padded buffer holding M1 yields M1.
            var strMecName = System.Text.Encoding.UTF8.GetString((byte[])(object)objWobjData.UFMec).Replace("\0", "");
            string strContent =
                string.Format("Wobj{0}:\r\n\tRobHold:{1}\r\n", id, objWobjData.RobHold) +
                "\t" + DTO.Core.DTOTools.GTR("是否固定用户坐标系") + ":  " + string.Format("{0}\r\n",objWobjData.UFFix);

            // The linked mechanical unit line is written only when the decoded name has visible
            // characters.
            if (!string.IsNullOrWhiteSpace(strMecName))
                strContent += "\t" + DTO.Core.DTOTools.GTR("关联机械单元名称") + ":  " + string.Format("{0}\r\n",strMecName);
                
            // User frame and object frame are each listed as six values to three decimals, in the
            // same X Y Z A B C order as the tool frame.
            strContent += "\t" + DTO.Core.DTOTools.GTR("用户坐标系") + "(UFrame):  " +
                          string.Format(" X:{0:f3} Y:{1:f3} Z:{2:f3} A:{3:f3} B:{4:f3} C:{5:f3}",
                              objWobjData.UFrame.Data[0], objWobjData.UFrame.Data[1], objWobjData.UFrame.Data[2],
                              objWobjData.UFrame.Data[3], objWobjData.UFrame.Data[4], objWobjData.UFrame.Data[5]) +
                          "\r\n\t" +
                          DTO.Core.DTOTools.GTR("工件坐标系") + "(OFrame):  " +
                          string.Format("X:{0:f3} Y:{1:f3} Z:{2:f3} A:{3:f3} B:{4:f3} C:{5:f3}\r\n",
                              objWobjData.OFrame.Data[0], objWobjData.OFrame.Data[1], objWobjData.OFrame.Data[2],
                              objWobjData.OFrame.Data[3], objWobjData.OFrame.Data[4], objWobjData.OFrame.Data[5]);

            View.AppendText(strContent);
        }

        private void InquireLoad(int id)
        {
            MelraLia.M_LoadData objLoadData = new MelraLia.M_LoadData();
            // Loads are read through Refresh rather than a Get call, with the same ushort id and
            // by-ref result pattern as tools and work objects.
            bool result = MelraLia.MController.GetInstance().GetLoad()
                .Refresh((ushort)id, ref objLoadData);
            if (!result)
            {
                Logger.PrintTranslatedMessage("读取负载失败");
                Logger.LogError(DTO.Core.DTOTools.GTR("监控->查询，读取负载失败"));
                return;
            }
            // Same mass, position, orientation and inertia layout as the TLoad part of the tool
            // report, but read directly from the load struct and without RobHold or frames.
            string strContent =
                string.Format("Load{0}:\r\n\t", id) +
                DTO.Core.DTOTools.GTR("质量")+ "(Kg):  " + string.Format("{0:f3}", objLoadData.mass) + "," + "\r\n\t" +
                DTO.Core.DTOTools.GTR("质心位置")+ "(mm):  " + string.Format("{0:f3} {1:f3} {2:f3}",
                    objLoadData.cog[0], objLoadData.cog[1], objLoadData.cog[2]) + "," + "\r\n\t" +
                DTO.Core.DTOTools.GTR("质心姿态")+ "(°):  " + string.Format("{0:f3} {1:f3} {2:f3}",
                    objLoadData.orient[0], objLoadData.orient[1], objLoadData.orient[2]) + "," + "\r\n\t" +
                DTO.Core.DTOTools.GTR("负载惯量")+ "(Kg·㎡):  " + string.Format("{0:f3} {1:f3} {2:f3}\r\n",
                    objLoadData.inertia[0], objLoadData.inertia[1], objLoadData.inertia[2]);
            View.AppendText(strContent);
        }

        /// <summary>
        /// Member order is relied on: Tool, Wobj and Load must stay 0, 1 and 2 to match
        /// _objTypeDict and the view's ObjType.
        /// </summary>
        public enum Type
        {
            Tool,
            Wobj,
            Load
        }
    }
}
