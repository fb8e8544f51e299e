/*
 * Upgrades a project's program and points files to the newer format and rewrites each in place as
 * UTF-8 without a byte order mark. Each public method reads the file and parses its header into
 * _fileInfo, with Version and VRC taken from the controller. It converts the file's points through
 * ConvertPointsToV22 and puts a fresh header from FileInfoContent first. When the controller is
 * connected, conversion first loads robot, tool and work-object data into the interpreter. A null
 * result from that step stops the method before anything is written.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using TelveRia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class FileConvert_3020_3022 : IFileConvert
    {
        /// <summary>
        /// Header of the file being converted; each public call overwrites it before
        /// FileInfoContent reads it.
        /// </summary>
        DTO.Core.ProgramInfoData _fileInfo;
        /// <summary>
        /// Maps nonzero return codes of MInterpreter.MRobotPointExchange to translated log
        /// messages; a code not listed here is reported by its number instead.
        /// </summary>
        public Dictionary<int, string> PtConvertErr = new Dictionary<int, string>
            {
                {-2, "该位置无法逆解".GTR()},
                {1, "臂型错误或逆解错误".GTR()},  {6000, "初始化错误".GTR()}, 
                {6100, "用户坐标系设置错误".GTR()}, 
                {6210, "工具坐标系设置错误".GTR()}, 
                {6220, "工具坐标系设置错误".GTR()},
                {6701, "重力计算错误".GTR()},  {6702, "奇异点".GTR()}, {6703, "初始数值和迭代结果相差太大".GTR()}, {6704, "奇异区域附近".GTR()},
                {6501, "计算错误".GTR()}, {6502,"1、2轴同线奇异姿态".GTR()}
            };
        /// <summary>
        /// Returns false without writing when the file is missing or point conversion fails,
        /// because the file is only overwritten after the whole new text is built.
        /// </summary>
        public bool ProgramFile(RcProject project, string fullFileName)
        {
            if (!File.Exists(fullFileName))
            {
                return false;
            }

            // The encoding is detected for each file so older files read correctly, while the
            // output below is written as UTF-8 without a BOM.
            Encoding srcEncoding = EncodingType.GetType(fullFileName);
            string srcContent = File.ReadAllText(fullFileName, srcEncoding);

            _fileInfo = DTO.Core.ProgramFile.GetFileInfoByContent(srcContent);
            // Keeps the other parsed header fields but replaces Version and VRC with values
            // derived from the controller version.
            _fileInfo.Version = DTO.Core.ProgramFile.VRCToVersion(RobotController.Version);
            _fileInfo.VRC = DTO.Core.ProgramFile.VersionToVRC(RobotController.Version);

            // Points must be read from the original text, because RemoveFileInfoAndPointInfo
            // strips the leading LP[ lines.
            List<M_PosItemV19> pointsInProgram = RobotPositionSerializerV19.Deserialize(srcContent, 1);

            //--udpate file info
            srcContent = RemoveFileInfoAndPointInfo(srcContent);//删除点位信息和版本信息

            //--convert user -> Wobj

            Regex regexUser = new Regex(@"(?<!\w)User\[", RegexOptions.IgnoreCase);
            // The lookbehind skips matches inside longer identifiers. "MoveL p1, User[2]" becomes
            // "MoveL p1, Wobj[2]", and "user[2]" matches too through IgnoreCase, but "MyUser[2]"
            // stays as it is.
            srcContent = regexUser.Replace(srcContent, "Wobj[");

            //-- prepend point info
            srcContent = AppendPointInfoBeforeOthers(project,srcContent, pointsInProgram, Path.GetFileName(fullFileName));
            if (srcContent == null)
            {
                return false;
            }

            // The final order is the header, then the converted point block, then the remaining
            // program text.
            srcContent = FileInfoContent + srcContent;//工程所在机器人版本信息加入
            FileHelper.Create(fullFileName);
            File.WriteAllText(fullFileName, srcContent, new UTF8Encoding(false));
            return true;
        }

        /// <summary>
        /// Splits a points file in two. Points other than Coord 1 are rewritten into this file, and
        /// joint points (Coord 1) go to JP.pts in the same folder, which is replaced.
        /// </summary>
        public bool PointsFile(RcProject project, string fullFileName)
        {
            if (!File.Exists(fullFileName))
            {
                return false;
            }
            Encoding srcEncoding = EncodingType.GetType(fullFileName);
            string srcContent = File.ReadAllText(fullFileName, srcEncoding);

            _fileInfo = DTO.Core.ProgramFile.GetFileInfoByContent(srcContent);
            _fileInfo.Version = DTO.Core.ProgramFile.VRCToVersion(RobotController.Version);
            _fileInfo.VRC = DTO.Core.ProgramFile.VersionToVRC(RobotController.Version);

            //get logical points
            List<M_PosItemV19> LogicalPointsInFile = RobotPositionSerializerV19.Deserialize(srcContent, 0);

            //serialize to new with new file fomat
            string Glocontent = GlobalPointsSerializeToV22(project,LogicalPointsInFile,Path.GetFileName(fullFileName));
            // Checked before any write, so a failed controller load leaves both this file and
            // JP.pts as they were.
            if (Glocontent == null)
            {
                return false;
            }
            string Globcontent = GlobalJPointsSerializeToV22(LogicalPointsInFile);

            Glocontent = FileInfoContent + Glocontent;//工程所在机器人版本信息加入
            Globcontent = FileInfoContent + Globcontent;//工程所在机器人版本信息加入

            FileHelper.Create(fullFileName);
            File.WriteAllText(fullFileName, Glocontent, new UTF8Encoding(false));

            string folder = Path.GetDirectoryName(fullFileName);
            // The joint file name is fixed, so every points file converted in one folder writes
            // the same JP.pts.
            string path = Path.Combine(folder, "JP.pts");
            FileHelper.Create(path);
            File.WriteAllText(path, Globcontent, new UTF8Encoding(false));

            return true;
        }

        
        /// <summary>
        /// Returns null if any controller read or kinematic init fails, so the file is left as it
        /// was rather than written without its points.
        /// </summary>
        List<M_RobPosItemV22> ConvertPointsToV22(RcProject project,List<M_PosItemV19> points, string fileName, bool isGlobalPt)
        {
            int ret = 0;
            List<M_RobPosItemV22> newPointItems = new List<M_RobPosItemV22>();
            // Controller data is loaded only when connected. When it is offline, the loop below
            // still emits every point, but with a default M_RobPos, because no exchange runs.
            if (project.Controller.IsConnected())
            {
                if (!MelraLia.MController.GetInstance().InitDataRead())
                {
                    Logger.PrintTranslatedError("工程升级-点位转换失败，从控制器读取机器人信息失败");
                    newPointItems.Clear();
                    return null;
                }
                string RobotName = MelraLia.MController.GetInstance().GetRobotName();
                M_RBTTYPE_E RobotType = MelraLia.MController.GetInstance().GetRobotType();
                int iAxisCount = MelraLia.MGlobalData.MGetAxisCoutByRobotType((int)RobotType);

                double[] Kinepara = new double[8];           // 1 结构参数
                double[] Compepara = new double[16];         // 2 补偿参数
                M_AXIS_DBPARAM Kinepara_tmp = new M_AXIS_DBPARAM();
                ret = MelraLia.DataSerManage.Inst().MReadRobotParam(ref Kinepara_tmp);
                if (ret != 0)
                {
                    Logger.PrintTranslatedError("工程升级-点位转换失败，从控制器读取机器人结构参数失败");
                    newPointItems.Clear();
                    return null;
                }
                Kinepara = Kinepara_tmp.dbValue;

                M_ROBOTMECHFULLPARA Compepara_tmp = new M_ROBOTMECHFULLPARA();
                ret= MelraLia.DataSerManage.Inst().MReadRobMechFullPara(ref Compepara_tmp);
                if (ret != 0)
                {
                    Logger.PrintTranslatedError("工程升级-点位转换失败，从控制器读取机器人补偿参数失败");
                    newPointItems.Clear();
                    return null;
                }
                // Only slots 0 to 12 of the 16 compensation values are filled here; slots 13 to 15
                // stay 0.
                Compepara[0] = Compepara_tmp.alpha1;
                Compepara[1] = Compepara_tmp.alpha2;
                Compepara[2] = Compepara_tmp.alpha3;
                Compepara[3] = Compepara_tmp.alpha4;
                Compepara[4] = Compepara_tmp.alpha5;
                Compepara[5] = Compepara_tmp.beta2;
                Compepara[6] = Compepara_tmp.d3;
                Compepara[7] = Compepara_tmp.d5;
                Compepara[8] = Compepara_tmp.a4;
                Compepara[9] = Compepara_tmp.a5;

                Compepara[10] = Compepara_tmp.gravAlpha;
                Compepara[11] = Compepara_tmp.gravBeta;
                Compepara[12] = Compepara_tmp.gravGamma;

                double[] GraviPara = new double[10];
                double[] RobotGra = new double[16];
                Array.Clear(GraviPara, 0, GraviPara.Length);
                Array.Clear(RobotGra, 0, RobotGra.Length);
                // A six-axis robot gets its ten gravity values in RobotGra[0..9]. Other robots
                // pass an all-zero RobotGra.
                if (iAxisCount == 6)
                {
                    // 3 重力补偿
                    if(MelraLia.DataSerManage.Inst().MReadGravityCompenPara(ref GraviPara)!=0)
                    {
                        Logger.PrintTranslatedError("工程升级-点位转换失败，从控制器读取机器人刚度参数失败");
                        newPointItems.Clear();
                        return null;
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        RobotGra[i] = GraviPara[i];
                    }
                }
                // 工具、工件参数
                project.ToolParam.ReadToolData();
                project.WobjParam.ReadWobjData();

                // 先后初始化结构参数和工具、工件参数  
                ret = TelveRia.MInterpreter.MInit21VerKinematicParam((int)RobotType, ref Kinepara, ref Compepara, ref RobotGra, RobotName);
                if (ret != 0)
                {
                    Logger.PrintTranslatedError("工程升级-点位转换失败，下发机器人结构参数失败");
                    newPointItems.Clear();
                    return null;
                }
                ret = MInterpreter.MInit22VerCoordinateData(project.ToolParam.DataDat.ToArray(), project.WobjParam.DataDat.ToArray());
                if (ret != 0)
                {
                    Logger.PrintTranslatedError("工程升级-点位转换失败，下发工具工件参数失败");
                    newPointItems.Clear();
                    return null;
                }
            }

            //Parse old point and convert new point
            foreach (M_PosItemV19 oldPoint in points)
            {
                // In the global pass, joint points are skipped because ConvertJPointsToV22 writes
                // them to JP.pts. In the program pass (isGlobalPt false) they are converted like
                // any other point.
                if(oldPoint.mPos.Coord == 1 & isGlobalPt)
                {
                    continue;
                }
                M_RobPosItemV22 newPointItem = new M_RobPosItemV22();
                M_RobPos NewPos = new M_RobPos();
                
                newPointItem.PointNo = oldPoint.PointNo;
                newPointItem.LabelName = oldPoint.LabelName;
                newPointItem.Description = oldPoint.Description;
                if (project.Controller.IsConnected())
                {
                    M_Position posms19 = oldPoint.mPos;
                    ret = MInterpreter.MRobotPointExchange(posms19, ref NewPos);
                    if (ret != 0)
                    {
                        // ret 6702 logs the PtConvertErr entry for that code. A code that is not
                        // in the table, such as 42, logs the translated template with {0} replaced
                        // by 42.
                        string err = "返回值{0}".GTR().Replace("{0}", ret.ToString());
                        if (PtConvertErr.ContainsKey(ret))
                        {
                            err = PtConvertErr[ret];
                        }
                        if (isGlobalPt)
                        {
                            Logger.PrintError("工程升级-点位转换失败，{0}中的全局点{1}转换失败，已修改为无效点，{2}"
                                    .GTR().Replace("{0}", fileName)
                                    .Replace("{1}", newPointItem.PointNo.ToString())
                                    .Replace("{2}", err));

                        }
                        else
                        {
                            Logger.PrintError("工程升级-点位转换失败，{0}中的局部点{1}转换失败，已修改为无效点，{2}"
                                    .GTR().Replace("{0}", fileName)
                                    .Replace("{1}", newPointItem.PointNo.ToString())
                                    .Replace("{2}", err));
                        }
                        // A failed point is kept rather than dropped: it keeps its number, label
                        // and description, and its six RPosData and six EPosData values are set to
                        // 999999999.
                        NewPos.RPosData[0] = 999999999;
                        NewPos.RPosData[1] = 999999999;
                        NewPos.RPosData[2] = 999999999;
                        NewPos.RPosData[3] = 999999999;
                        NewPos.RPosData[4] = 999999999;
                        NewPos.RPosData[5] = 999999999;

                        NewPos.EPosData[0] = 999999999;
                        NewPos.EPosData[1] = 999999999;
                        NewPos.EPosData[2] = 999999999;
                        NewPos.EPosData[3] = 999999999;
                        NewPos.EPosData[4] = 999999999;
                        NewPos.EPosData[5] = 999999999;
                    }
                }
                newPointItem.Pos = NewPos;
                newPointItems.Add(newPointItem);
            }

            return newPointItems;
        }


        /// <summary>
        /// Takes only old points with Coord 1 and copies PosData into JointData index by index. Old
        /// values beyond JointData's length are dropped, and any missing ones leave JointData's
        /// defaults in place.
        /// </summary>
        List<M_JPosItemV22> ConvertJPointsToV22(List<M_PosItemV19> points)
        {
            List<M_JPosItemV22> newPointItems = new List<M_JPosItemV22>();
            foreach (var oldPoint in points)
            {
                if (oldPoint.mPos.Coord!= 1)//非轴坐标跳过
                {
                    continue;
                }
                M_JPosItemV22 newPointItem = new M_JPosItemV22();
                newPointItem.PointNo = oldPoint.PointNo;
                for (int i = 0; i < oldPoint.mPos.PosData.Length; i++)
                {
                    if (i >= newPointItem.Pos.JointData.Length)
                    {
                        break;
                    }
                    newPointItem.Pos.JointData[i] = oldPoint.mPos.PosData[i];
                }
                newPointItem.LabelName = oldPoint.LabelName;
                newPointItem.Description = oldPoint.Description;
                newPointItems.Add(newPointItem);
            }
            return newPointItems;
        }

        private string GlobalPointsSerializeToV22(RcProject project, List<M_PosItemV19> points , string fileName)
        {
            List<M_RobPosItemV22> newPointItems = ConvertPointsToV22(project,points, fileName, true);
            return newPointItems == null ? null : RobotPositionSerializerV22.Serialize(newPointItems, 0);
        }
        private string GlobalJPointsSerializeToV22(List<M_PosItemV19> points)
        {
            List<M_JPosItemV22> newPointItems = ConvertJPointsToV22(points);
            return JointPositionSerializerV22.Serialize(newPointItems, 0);
        }

        /// <summary>
        /// Converts the program's local points and puts their serialized block before the program
        /// text; returns null when conversion fails.
        /// </summary>
        private string AppendPointInfoBeforeOthers(RcProject project, string content, List<M_PosItemV19> points, string fileName)
        {
            List<M_RobPosItemV22> newPointItems = ConvertPointsToV22(project ,points, fileName, false);
            if (newPointItems == null)
            {
                return null;
            }
            string str = RobotPositionSerializerV22.Serialize(newPointItems, 1);
            return str + content;
        }
        /// <summary>
        /// Strips the leading header lines and the LP[ lines right after them, drops every blank
        /// line, and joins the rest with CRLF. ProgramInfo, Version = x, EndProgramInfo, LP[1]=a,
        /// MoveJ LP[1], LP[2]=b yields MoveJ LP[1] and LP[2]=b.
        /// </summary>
        private string RemoveFileInfoAndPointInfo(string content)
        {
            // Splitting on CR and LF separately turns each CRLF into an empty entry, which the
            // blank-line check discards.
            string[] lines = content.Split(new[] { '\r', '\n' });
            bool isFirst = true;
            bool isPoint = true;
            string newContent = string.Empty;
            for (int i = 0; i < lines.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(lines[i]))//空行去空行
                {
                    continue;
                }

                string line = lines[i].Trim();

                //去掉文件头
                if (isFirst && (line.StartsWith("ProgramInfo")
                                || line.StartsWith("Version")
                                || line.StartsWith("Time")
                                || line.StartsWith("RobotName")
                                || line.StartsWith("EndProgramInfo")))
                {
                    continue;
                }
                // Header keywords match only before the first other line, so a later line starting
                // with Time is kept.
                isFirst = false;

                //去掉点位信息
                if (isPoint && line.StartsWith("LP["))
                {
                    continue;
                }
                else
                {
                    // After the first line that is not LP[, any later LP[ lines stay in the
                    // program.
                    isPoint = false;
                }

                if (!string.IsNullOrWhiteSpace(lines[i]))
                    newContent += lines[i] + "\r\n";
            }
            return newContent;
        }
        /// <summary>
        /// Rebuilt from _fileInfo on each read, so it must come after ProgramFile or PointsFile
        /// sets that field. A null _fileInfo makes FileInfoCreator_3022 fall back to the configured
        /// robot name and the controller version.
        /// </summary>
        public string FileInfoContent
        {
            get
            {
                FileInfoCreator_3022 fileInfoCreator = new FileInfoCreator_3022();
                return fileInfoCreator.Create(_fileInfo);
            }
        }
    }
}
