/*
 * Converts robot project data between in-memory models and the text kept for them. Whole projects,
 * user-defined warnings and label repositories go through JSON. Global position points, global
 * joint points and program files use a line format: a ProgramInfo header block, then one point per
 * line, and for program files a run of code lines. The file-level writers build the header and
 * call the single-point serializers for each point, and the matching readers cut the text at the
 * header markers and hand each line to the single-point parsers. Two LabelsConvert overloads map
 * between a flat Model.Project.Label list and the eleven-group Labels structure that the JSON
 * label methods store.
 */
namespace DralaRa.Business.Repository.Project
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using DralaRa.Model;
    using Model.Project;
    using Util;
    /// <summary>
    /// Holds no fields, and every member is static, so nothing is shared between calls and the
    /// methods can be called in any order.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Project对象持久化
        /// </summary>
        /// <param name="proj">不能为空</param>
        public static Result<string> ProjectSerialize(Project proj)
        {
            // The null check sits outside the try block, so a null project returns IllegalArgument
            // without reaching the serializer.
            if (proj == null)
            {
                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.IllegalArgument, GetTranslate.GTR("工程持久化对象不能为空"));
            }
            try
            {
                // A null or empty JSON string from the serializer counts as a failure
                // (OperationFailed). Only a non-empty string is returned with Succ.
                string projSerial = Serial.ObjectToJsonString(proj);
                if (string.IsNullOrEmpty(projSerial))
                {
                    return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.OperationFailed, GetTranslate.GTR("工程持久化对象序列化失败"));
                }
                else
                {
                    return DralaRa.Model.Tools.BuildResult<string>(projSerial, ResultCode.Succ, string.Empty);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown. The message is ex.ToString(), which carries the
                // exception type and stack trace rather than a short text like the other branches.
                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.ExceptionOccur, ex.ToString());
            }
        }

        /// <summary>
        /// Project Json字符串持久化对象
        /// </summary>
        public static Result<Project> ProjectDeserialize(string projJson)
        {
            // The argument is replaced by the Text.TrimNull result, and only its length is tested.
            // A zero-length result is reported as IllegalArgument here, while the point-level
            // parsers further down report empty input as OperationFailed.
            projJson = Text.TrimNull(projJson);
            if (projJson.Length == 0)
            {
                return DralaRa.Model.Tools.BuildResult<Project>(null, ResultCode.IllegalArgument, GetTranslate.GTR("工程字符串内容不能为空"));
            }
            else
            {
                try
                {
                    // A deserializer result of null is kept apart from an exception: null gives
                    // OperationFailed, while a throw lands in the catch as ExceptionOccur.
                    Project repoProj = Serial.JsonStringToObject<Project>(projJson);
                    if (repoProj == null)
                    {
                        return DralaRa.Model.Tools.BuildResult<Project>(null, ResultCode.OperationFailed, GetTranslate.GTR("工程持久化对象反序列化失败"));
                    }
                    else
                    {
                        return DralaRa.Model.Tools.BuildResult<Project>(repoProj, ResultCode.Succ, string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    return DralaRa.Model.Tools.BuildResult<Project>(null, ResultCode.ExceptionOccur, ex.ToString());
                }
            }
        }

        /// <summary>
        /// 全局位置点对象序列化位文本内容
        /// </summary>
        /// <param name="globalRobotPoints">不能为空</param>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<string> GlobalRobotPointsSerialize(Model.Project.GlobalRobotPoints globalRobotPoints)
        {
            // Null input is the only case rejected before the try. A non-null object with no
            // points still serializes to a header-only text.
            if (globalRobotPoints == null)
            {
                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.IllegalArgument, GetTranslate.GTR("全局位置点对象不能为空"));
            }
            else
            {
                try
                {
                    StringBuilder text = new StringBuilder();
                    // The header layout is fixed: the marker ProgramInfo, three indented key =
                    // "value" lines (Version, Time, RobotName), then EndProgramInfo, each ended by
                    // \r\n. The readers find the block by searching for these two marker words, so
                    // their spelling must stay in step with GlobalRobotPointsDeserialize and
                    // ProgramFileDeserialize.
                    text.Append("ProgramInfo\r\n");
                    text.Append("    Version = \"" + globalRobotPoints.Version + "\"\r\n");
                    // UpdateTime is written without zero padding. No reader in this class has a
                    // case for the Time key, so the value is written but never read back into
                    // UpdateTime.
                    text.Append("    Time = \"" + globalRobotPoints.UpdateTime.ToString("yyyy/M/d H:m:s") + "\"\r\n");
                    text.Append("    RobotName = \"" + globalRobotPoints.RobotName + "\"\r\n");
                    text.Append("EndProgramInfo\r\n");

                    // With Points null or empty, no point lines follow the header, and the result
                    // is still Succ.
                    if (globalRobotPoints.Points != null && globalRobotPoints.Points.Count() > 0)
                    {
                        foreach (var point in globalRobotPoints.Points)
                        {
                            // The default isLocalPoint of false gives each line a P[...] prefix.
                            // The first point that fails (null, or a negative PointID) ends the
                            // whole call with that point's code and message, and the text built so
                            // far is discarded.
                            Result<string> textSerialResult = Helper.RobotPointSerialize(point);
                            if (textSerialResult.Code != ResultCode.Succ)
                            {
                                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, textSerialResult.Code, textSerialResult.Message);
                            }
                            // Each point's text already ends in \r\n, so the lines are joined
                            // directly with no separator added here.
                            text.Append(textSerialResult.Data);
                        }
                    }

                    return DralaRa.Model.Tools.BuildResult<string>(text.ToString(), ResultCode.Succ, string.Empty);
                }
                catch (Exception ex)
                {
                    return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.ExceptionOccur, ex.ToString());
                }
            }
        }

        /// <summary>
        /// 全局位置点对象文本内容持久化
        /// </summary>
        /// <param name="globalRobotPointsText">不能为空</param>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<Model.Project.GlobalRobotPoints> GlobalRobotPointsDeserialize(string globalRobotPointsText)
        {
            // Empty text gives IllegalArgument before any parsing starts. Anything else runs
            // inside the try, so a malformed header or point section never throws out of this
            // method.
            globalRobotPointsText = Text.TrimNull(globalRobotPointsText);
            if (globalRobotPointsText.Length == 0)
            {
                return DralaRa.Model.Tools.BuildResult<Model.Project.GlobalRobotPoints>(null, ResultCode.IllegalArgument, GetTranslate.GTR("全局位置点文本内容不能为空"));
            }

            try
            {
                // The Points list is created up front, so a successful result always has a
                // non-null list, even for a header-only text with no point lines.
                Model.Project.GlobalRobotPoints globalRobotPoints = new Model.Project.GlobalRobotPoints();
                globalRobotPoints.Points = new List<Model.Project.RobotPoint>();

                // Both markers are found by their first occurrence. When EndProgramInfo is
                // present, a ProgramInfo match always exists, even if only inside it. For text
                // such as "EndProgramInfo\r\nP[1]...", endIndex is 0 and startIndex is 3, so the
                // header length computes to 0 - 11 - 3 = -14. Substring then throws, and the catch
                // returns ExceptionOccur.
                int startIndex = globalRobotPointsText.IndexOf("ProgramInfo");
                int endIndex = globalRobotPointsText.IndexOf("EndProgramInfo");
                // Missing either marker is reported as OperationFailed, with nothing parsed.
                if (startIndex == -1 || endIndex == -1)
                {
                    return DralaRa.Model.Tools.BuildResult<Model.Project.GlobalRobotPoints>(null, ResultCode.OperationFailed, GetTranslate.GTR("提取ProgramInfo内容失败"));
                }

                // 去掉开头的 "ProgramInfo" 和末尾的 "EndProgramInfo",并且使用 \r\n 分割
                var programInfoLines = globalRobotPointsText.Substring(startIndex + "ProgramInfo".Length, endIndex - "ProgramInfo".Length - startIndex)
                    .Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                // 解析ProgramInfo
                if (programInfoLines != null && programInfoLines.Length > 0)
                {
                    // Each header line must split on '=' into exactly two parts. For example, '
                    // Version = "1.2"' gives the key "version" and the value 1.2 once quotes are
                    // removed. A value that itself contains '=' gives three or more parts, so that
                    // line is skipped and the property keeps whatever the new object holds. Lines
                    // with other keys, including Time, fall through the switch unused.
                    foreach (var line in programInfoLines)
                    {
                        var arr = line.Split('=');
                        if (arr != null && arr.Length == 2)
                        {
                            switch (arr[0].Trim().ToLower())
                            {
                                // Every double and single quote in the value is removed, not just
                                // the enclosing pair, so a version string that contains quotes
                                // reads back without them.
                                case "version":
                                    string tmpVersion = arr[1].Trim();
                                    tmpVersion = tmpVersion.Replace("\"", string.Empty);
                                    tmpVersion = tmpVersion.Replace("'", string.Empty);
                                    globalRobotPoints.Version = tmpVersion;
                                    break;
                                // The key was lowercased before the switch, so RobotName,
                                // ROBOTNAME or robotname all reach this case.
                                case "robotname":
                                    string tmpValue = arr[1].Trim();
                                    tmpValue = tmpValue.Replace("\"", string.Empty);
                                    tmpValue = tmpValue.Replace("'", string.Empty);
                                    globalRobotPoints.RobotName = tmpValue;
                                    break;
                            }
                        }
                    }
                }

                // 去掉开头的 "EndProgramInfo" ,并且使用 \r\n 分割
                var pointLines = globalRobotPointsText.Substring(endIndex + "EndProgramInfo".Length, globalRobotPointsText.Length - "EndProgramInfo".Length - endIndex)
                   .Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // 解析Points
                if (pointLines != null && pointLines.Length > 0)
                {
                    // Point lines come from the text after EndProgramInfo, split on any line break
                    // with empty entries removed. A line that fails to parse is dropped without
                    // being reported, and the overall result is still Succ. Text with a valid
                    // header but only broken point lines therefore yields an empty Points list.
                    foreach (var line in pointLines)
                    {
                        // RobotPointDeserialize itself does not compare the prefix before the
                        // bracket. Any line that fits its layout is accepted here, whatever
                        // letters come before '['.
                        Result<Model.Project.RobotPoint> robotPointResult = Helper.RobotPointDeserialize(line);
                        if (robotPointResult.Code == ResultCode.Succ)
                        {
                            globalRobotPoints.Points.Add(robotPointResult.Data);
                        }
                    }
                }

                // Version and RobotName are filled only if their header lines parsed. UpdateTime
                // is not set by this method.
                return DralaRa.Model.Tools.BuildResult<Model.Project.GlobalRobotPoints>(globalRobotPoints, ResultCode.Succ, string.Empty);
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult<Model.Project.GlobalRobotPoints>(null, ResultCode.ExceptionOccur, ex.ToString());
            }
        }

        /// <summary>
        /// 机器人位置点对象序列化为文本内容
        /// </summary>
        /// <param name="robotPoint">不能为空，P[id]是机器人变量段对象序列化，LP[id]是局部变量段对象序列化</param>
        /// <param name="isLocalPoint">默认为False，也就是P[id]变量段名字，true的时候使用LP[id]变量段名字</param>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<string> RobotPointSerialize(Model.Project.RobotPoint robotPoint, bool isLocalPoint = false)
        {
            // The prefix is the only difference between global points (P) and program-file points
            // (LP). ProgramFileDeserialize relies on the LP[ prefix to tell point lines from code
            // lines.
            string prefix = "P";
            if (isLocalPoint)
            {
                prefix = "LP";
            }
            // A null point returns IllegalArgument before the try. GlobalRobotPointsSerialize and
            // ProgramFileSerialize pass this code through as their own result.
            if (robotPoint == null)
            {
                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.IllegalArgument, GetTranslate.GTR("位置点对象不能为空"));
            }
            else
            {
                try
                {
                    // A negative PointID is rejected, while zero is accepted. The check runs
                    // before any text is built, so nothing partial is returned.
                    if (robotPoint.PointID < 0)
                    {
                        return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.IllegalArgument, GetTranslate.GTR("点位编号有误"));
                    }
                    // With '.' as the decimal separator, a point with PointID 3, X 12.5 and the
                    // other pose values 0 starts as "P[3] = 12.500000, 0.000000, 0.000000,
                    // 0.000000, 0.000000, 0.000000;". Every decimal is written with six fixed
                    // places, and there is no space after ';'. The reader depends on the ';' to
                    // split groups and on the ',' to split values.
                    StringBuilder pointText = new StringBuilder(string.Format("{0}[{1}] = {2}, {3}, {4}, {5}, {6}, {7};", prefix, robotPoint.PointID,
                        robotPoint.X.ToString("0.000000"),
                        robotPoint.Y.ToString("0.000000"),
                        robotPoint.Z.ToString("0.000000"),
                        robotPoint.A.ToString("0.000000"),
                        robotPoint.B.ToString("0.000000"),
                        robotPoint.C.ToString("0.000000")));
                    // The four arm parameters form the second ';'-terminated group, written with
                    // plain string formatting. The reader parses each of them with int.Parse, so a
                    // value that does not read back as an int fails the whole point.
                    pointText.Append(string.Format("{0}, {1}, {2}, {3};",
                        robotPoint.ArmParam1,
                        robotPoint.ArmParam2,
                        robotPoint.ArmParam3,
                        robotPoint.ArmParam4));
                    // The six external-axis values close the third numeric group. All three
                    // numeric groups are always written, which is what RobotPointDeserialize's
                    // minimum of three groups depends on.
                    pointText.Append(robotPoint.E1.ToString("0.000000") + ", "
                        + robotPoint.E2.ToString("0.000000") + ", "
                        + robotPoint.E3.ToString("0.000000") + ", "
                        + robotPoint.E4.ToString("0.000000") + ", "
                        + robotPoint.E5.ToString("0.000000") + ", "
                        + robotPoint.E6.ToString("0.000000") + ";");
                    if (!string.IsNullOrEmpty(robotPoint.Tag))
                    {
                        // The tag is written as is. A tag containing ';' would split into extra
                        // groups when read; one containing '=' reads back whole, since only the
                        // first '=' of a group splits it.
                        pointText.Append("Name = " + robotPoint.Tag.Trim() + ";");
                    }
                    // Notes is quoted, and the reader strips every quote character from it. A
                    // Description that contains quotes loses them on the way back, and one that
                    // contains ';' is cut at that ';' when read.
                    if (!string.IsNullOrEmpty(robotPoint.Description))
                    {
                        pointText.Append("Notes = \"" + robotPoint.Description.Trim() + "\";");
                    }
                    // Each point text ends with its own \r\n, so callers can join point texts one
                    // after another and still get one point per line.
                    pointText.Append("\r\n");
                    return DralaRa.Model.Tools.BuildResult<string>(pointText.ToString(), ResultCode.Succ, string.Empty);
                }
                catch (Exception ex)
                {
                    return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.ExceptionOccur, ex.ToString());
                }
            }
        }

        /// <summary>
        /// 文本内容解析为机器人位置点对象
        /// </summary>
        /// <param name="robotPointText">不能为空</param>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<Model.Project.RobotPoint> RobotPointDeserialize(string robotPointText)
        {
            // Empty input is reported as OperationFailed here (IllegalArgument at the file level).
            // File readers only look for Succ, so either code just drops the line there.
            robotPointText = Text.TrimNull(robotPointText);
            if (robotPointText.Length == 0)
            {
                return DralaRa.Model.Tools.BuildResult<Model.Project.RobotPoint>(null, ResultCode.OperationFailed, GetTranslate.GTR("位置点字符串内容不能为空"));
            }
            try
            {
                // A fresh RobotPoint is filled field by field. Any return before the end hands
                // back null, never a half-filled point.
                Model.Project.RobotPoint robotPoint = new Model.Project.RobotPoint();

                // The line must come back from Text.ExtractWithSign as exactly two parts. The
                // first holds the bracketed id, and the second holds all ';'-separated data
                // groups.
                var arr1 = Text.ExtractWithSign(robotPointText, "=");
                if (arr1 == null || arr1.Length != 2)
                {
                    return DralaRa.Model.Tools.BuildResult<Model.Project.RobotPoint>(null, ResultCode.OperationFailed, GetTranslate.GTR("点位编号有误"));
                }
                // The id is parsed with int.Parse from what ExtractBetweenBrackets returns for the
                // left part. A non-numeric id throws and is returned as ExceptionOccur, not
                // OperationFailed.
                robotPoint.PointID = int.Parse(Text.ExtractBetweenBrackets(arr1[0].Trim()));
                // The written line "P[3] = x…;a…;e…;Name = pick;Notes = \"top\";" splits into six
                // groups: three numeric ones, Name, Notes, and an empty one after the final ';'. A
                // point with neither tag nor description gives four groups, the last one empty.
                var arr2 = arr1[1].Split(';');
                // At least the three numeric groups must be present. Missing trailing Name and
                // Notes groups are allowed.
                if (arr2 == null || arr2.Length < 3)
                {
                    return DralaRa.Model.Tools.BuildResult<Model.Project.RobotPoint>(null, ResultCode.OperationFailed, GetTranslate.GTR("点位数据有误"));
                }
                // The pose group must hold exactly six comma-separated values. Five or seven
                // values return OperationFailed before any of them is parsed.
                var arr3 = arr2[0].Split(',');
                if (arr3 == null || arr3.Length != 6)
                {
                    return DralaRa.Model.Tools.BuildResult<Model.Project.RobotPoint>(null, ResultCode.OperationFailed, GetTranslate.GTR("位置值有误"));
                }
                // decimal.Parse throws on a malformed value, and the catch turns that into
                // ExceptionOccur. No partially parsed point is ever returned.
                robotPoint.X = decimal.Parse(arr3[0].Trim());
                robotPoint.Y = decimal.Parse(arr3[1].Trim());
                robotPoint.Z = decimal.Parse(arr3[2].Trim());
                robotPoint.A = decimal.Parse(arr3[3].Trim());
                robotPoint.B = decimal.Parse(arr3[4].Trim());
                robotPoint.C = decimal.Parse(arr3[5].Trim());
                // The arm group must hold exactly four values, each read with int.Parse. A decimal
                // such as 1.5 here throws and ends as ExceptionOccur.
                var arr4 = arr2[1].Split(',');
                if (arr4 == null || arr4.Length != 4)
                {
                    return DralaRa.Model.Tools.BuildResult<Model.Project.RobotPoint>(null, ResultCode.OperationFailed, GetTranslate.GTR("臂参数有误"));
                }
                robotPoint.ArmParam1 = int.Parse(arr4[0].Trim());
                robotPoint.ArmParam2 = int.Parse(arr4[1].Trim());
                robotPoint.ArmParam3 = int.Parse(arr4[2].Trim());
                robotPoint.ArmParam4 = int.Parse(arr4[3].Trim());
                // The external-axis group must hold exactly six values, mirroring the six E values
                // the writer emits.
                var arr5 = arr2[2].Split(',');
                if (arr5 == null || arr5.Length != 6)
                {
                    return DralaRa.Model.Tools.BuildResult<Model.Project.RobotPoint>(null, ResultCode.OperationFailed, GetTranslate.GTR("外部轴关节值有误"));
                }
                robotPoint.E1 = decimal.Parse(arr5[0].Trim());
                robotPoint.E2 = decimal.Parse(arr5[1].Trim());
                robotPoint.E3 = decimal.Parse(arr5[2].Trim());
                robotPoint.E4 = decimal.Parse(arr5[3].Trim());
                robotPoint.E5 = decimal.Parse(arr5[4].Trim());
                robotPoint.E6 = decimal.Parse(arr5[5].Trim());

                // The fourth group is taken as the name, unless its key is Notes, in which case it
                // is the description of a point written without a name.
                if (arr2.Length >= 4)
                {
                    // For a point written with neither name nor notes, this fourth group is the
                    // empty text after the last ';'. The tag and description are set only when it
                    // splits into two parts around '='. Tag values have all quote characters
                    // removed as well, though the writer never quotes them.
                    var arr6 = Text.ExtractWithSign(arr2[3], "=");
                    if (arr6 != null && arr6.Length == 2 && arr6[0].Trim().Equals("Notes", StringComparison.OrdinalIgnoreCase))
                    {
                        robotPoint.Description = arr6[1].Trim().Replace("\"", string.Empty).Replace("'", string.Empty);
                    }
                    else if (arr6 != null && arr6.Length == 2)
                    {
                        robotPoint.Tag = arr6[1].Trim();
                        robotPoint.Tag = robotPoint.Tag.Replace("\"", string.Empty);
                        robotPoint.Tag = robotPoint.Tag.Replace("'", string.Empty);
                    }
                }

                // The fifth group is taken as the description whatever its key, with all quotes
                // removed. For a point with both name and notes, it is the Notes group. If the
                // fourth group was already Notes, this fifth group is the empty remainder after
                // the final ';', and the description set above stays unless that remainder splits
                // into two parts.
                if (arr2.Length >= 5)
                {
                    var arr7 = Text.ExtractWithSign(arr2[4], "=");
                    if (arr7 != null && arr7.Length == 2)
                    {
                        robotPoint.Description = arr7[1].Trim();
                        robotPoint.Description = robotPoint.Description.Replace("\"", string.Empty);
                        robotPoint.Description = robotPoint.Description.Replace("'", string.Empty);
                    }
                }
                // The point is returned only after all three numeric groups parsed, so Succ always
                // means every pose, arm and external value is set.
                return DralaRa.Model.Tools.BuildResult<Model.Project.RobotPoint>(robotPoint, ResultCode.Succ, string.Empty);
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult<Model.Project.RobotPoint>(null, ResultCode.ExceptionOccur, ex.ToString());
            }
        }

        /// <summary>
        /// 全局关节点对象序列化位文本内容
        /// </summary>
        /// <param name="globalJointPoints">不能为空</param>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<string> GlobalJointPointsSerialize(Model.Project.GlobalJointPoints globalJointPoints)
        {
            // The same contract as GlobalRobotPointsSerialize, but for joint points: null gives
            // IllegalArgument, and an empty point list still gives a header-only text.
            if (globalJointPoints == null)
            {
                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.IllegalArgument, GetTranslate.GTR("全局关节点对象不能为空"));
            }
            else
            {
                try
                {
                    StringBuilder text = new StringBuilder();
                    // The header matches the one written for position points, so the same marker
                    // search in GlobalJointPointsDeserialize finds it.
                    text.Append("ProgramInfo\r\n");
                    text.Append("    Version = \"" + globalJointPoints.Version + "\"\r\n");
                    text.Append("    Time = \"" + globalJointPoints.UpdateTime.ToString("yyyy/M/d H:m:s") + "\"\r\n");
                    text.Append("    RobotName = \"" + globalJointPoints.RobotName + "\"\r\n");
                    text.Append("EndProgramInfo\r\n");

                    if (globalJointPoints.Points != null && globalJointPoints.Points.Count() > 0)
                    {
                        foreach (var point in globalJointPoints.Points)
                        {
                            // Joint points have no local variant. Every line starts with JP[...],
                            // and the first failing point ends the whole call with its code and
                            // message.
                            Result<string> textSerialResult = Helper.JointPointSerialize(point);
                            if (textSerialResult.Code != ResultCode.Succ)
                            {
                                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, textSerialResult.Code, textSerialResult.Message);
                            }
                            // Each joint point text carries its own \r\n, so the lines are joined
                            // with nothing in between.
                            text.Append(textSerialResult.Data);
                        }
                    }

                    return DralaRa.Model.Tools.BuildResult<string>(text.ToString(), ResultCode.Succ, string.Empty);
                }
                catch (Exception ex)
                {
                    return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.ExceptionOccur, ex.ToString());
                }
            }
        }

        /// <summary>
        /// 全局关节点对象文本内容反序列化
        /// </summary>
        /// <param name="globalJointPointsText">不能为空</param>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<Model.Project.GlobalJointPoints> GlobalJointPointsDeserialize(string globalJointPointsText)
        {
            // Empty text gives IllegalArgument. All later failures are either OperationFailed for
            // a missing marker or ExceptionOccur from the catch.
            globalJointPointsText = Text.TrimNull(globalJointPointsText);
            if (globalJointPointsText.Length == 0)
            {
                return DralaRa.Model.Tools.BuildResult<Model.Project.GlobalJointPoints>(null, ResultCode.IllegalArgument, GetTranslate.GTR("全局关节点文本内容不能为空"));
            }

            try
            {
                // The Points list is created before parsing, so a successful result never has null
                // Points.
                Model.Project.GlobalJointPoints globalJointPoints = new Model.Project.GlobalJointPoints();
                globalJointPoints.Points = new List<Model.Project.JointPoint>();

                // This uses the same first-occurrence marker search as the position-point reader.
                // EndProgramInfo with no ProgramInfo before it gives a negative Substring length
                // below, and the catch returns ExceptionOccur.
                int startIndex = globalJointPointsText.IndexOf("ProgramInfo");
                int endIndex = globalJointPointsText.IndexOf("EndProgramInfo");
                if (startIndex == -1 || endIndex == -1)
                {
                    return DralaRa.Model.Tools.BuildResult<Model.Project.GlobalJointPoints>(null, ResultCode.OperationFailed, GetTranslate.GTR("提取ProgramInfo内容失败"));
                }

                // 去掉开头的 "ProgramInfo" 和末尾的 "EndProgramInfo",并且使用 \r\n 分割
                var programInfoLines = globalJointPointsText.Substring(startIndex + "ProgramInfo".Length, endIndex - "ProgramInfo".Length - startIndex)
                    .Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                // 解析ProgramInfo
                if (programInfoLines != null && programInfoLines.Length > 0)
                {
                    // Only Version and RobotName are taken from the header. Each line needs
                    // exactly one '=', and Time is ignored.
                    foreach (var line in programInfoLines)
                    {
                        var arr = line.Split('=');
                        if (arr != null && arr.Length == 2)
                        {
                            switch (arr[0].Trim().ToLower())
                            {
                                case "version":
                                    string tmpVersion = arr[1].Trim();
                                    tmpVersion = tmpVersion.Replace("\"", string.Empty);
                                    tmpVersion = tmpVersion.Replace("'", string.Empty);
                                    globalJointPoints.Version = tmpVersion;
                                    break;
                                case "robotname":
                                    string tmpValue = arr[1].Trim();
                                    tmpValue = tmpValue.Replace("\"", string.Empty);
                                    tmpValue = tmpValue.Replace("'", string.Empty);
                                    globalJointPoints.RobotName = tmpValue;
                                    break;
                            }
                        }
                    }
                }

                // 去掉开头的 "EndProgramInfo" ,并且使用 \r\n 分割
                var pointLines = globalJointPointsText.Substring(endIndex + "EndProgramInfo".Length, globalJointPointsText.Length - "EndProgramInfo".Length - endIndex)
                   .Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // 解析Points
                if (pointLines != null && pointLines.Length > 0)
                {
                    // Each non-empty line after EndProgramInfo is parsed as a joint point. Lines
                    // that do not parse are skipped, with no error carried into the result.
                    foreach (var line in pointLines)
                    {
                        Result<Model.Project.JointPoint> jointPointResult = Helper.JointPointDeserialize(line);
                        if (jointPointResult.Code == ResultCode.Succ)
                        {
                            globalJointPoints.Points.Add(jointPointResult.Data);
                        }
                    }
                }

                // Succ is returned even when some or all point lines were dropped. A caller can
                // compare the point count with the line count if that matters.
                return DralaRa.Model.Tools.BuildResult<Model.Project.GlobalJointPoints>(globalJointPoints, ResultCode.Succ, string.Empty);
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult<Model.Project.GlobalJointPoints>(null, ResultCode.ExceptionOccur, ex.ToString());
            }
        }

        /// <summary>
        /// 机器人关节点对象序列化为文本内容
        /// </summary>
        /// <param name="jointPoint">不能为空</param>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<string> JointPointSerialize(Model.Project.JointPoint jointPoint)
        {
            // A null joint point returns IllegalArgument before the try block.
            if (jointPoint == null)
            {
                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.IllegalArgument, GetTranslate.GTR("关节点对象不能为空"));
            }
            else
            {
                try
                {
                    // A negative PointID is rejected and zero is accepted, the same rule as for
                    // position points.
                    if (jointPoint.PointID < 0)
                    {
                        return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.IllegalArgument, GetTranslate.GTR("点位编号有误"));
                    }
                    // The joint group holds eight values (J1 to J8) and ends with "; ", with a
                    // trailing space. The reader trims each value, so the space does not affect
                    // parsing. For example, PointID 5 with all joints 0 starts "JP[5] = 0.000000,
                    // … 0.000000; ".
                    StringBuilder pointText = new StringBuilder(string.Format("JP[{0}] = {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}; ", jointPoint.PointID,
                        jointPoint.J1.ToString("0.000000"),
                        jointPoint.J2.ToString("0.000000"),
                        jointPoint.J3.ToString("0.000000"),
                        jointPoint.J4.ToString("0.000000"),
                        jointPoint.J5.ToString("0.000000"),
                        jointPoint.J6.ToString("0.000000"),
                        jointPoint.J7.ToString("0.000000"),
                        jointPoint.J8.ToString("0.000000")));

                    // Six external-axis values form the second and last numeric group, so a joint
                    // point always has at least two ';'-terminated groups.
                    pointText.Append(jointPoint.E1.ToString("0.000000") + ", "
                        + jointPoint.E2.ToString("0.000000") + ", "
                        + jointPoint.E3.ToString("0.000000") + ", "
                        + jointPoint.E4.ToString("0.000000") + ", "
                        + jointPoint.E5.ToString("0.000000") + ", "
                        + jointPoint.E6.ToString("0.000000") + ";");

                    // Name is unquoted and Notes is quoted, the same as for robot points. The
                    // reader matches them by position, and recognises a Notes key in the name's place.
                    if (!string.IsNullOrEmpty(jointPoint.Tag))
                    {
                        pointText.Append("Name = " + jointPoint.Tag.Trim() + ";");
                    }
                    // Notes is written quoted, and the reader removes all quote characters, so
                    // quotes inside a description do not survive a round trip.
                    if (!string.IsNullOrEmpty(jointPoint.Description))
                    {
                        pointText.Append("Notes = \"" + jointPoint.Description.Trim() + "\";");
                    }

                    // The line terminator lets GlobalJointPointsSerialize concatenate points
                    // directly.
                    pointText.Append("\r\n");

                    return DralaRa.Model.Tools.BuildResult<string>(pointText.ToString(), ResultCode.Succ, string.Empty);
                }
                catch (Exception ex)
                {
                    return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.ExceptionOccur, ex.ToString());
                }
            }
        }

        /// <summary>
        /// 文本内容解析为机器人关节点对象
        /// </summary>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<Model.Project.JointPoint> JointPointDeserialize(string jointPointText)
        {
            // Empty input returns OperationFailed. The file-level reader only checks for Succ, so
            // the line is simply skipped.
            jointPointText = Text.TrimNull(jointPointText);
            if (jointPointText.Length == 0)
            {
                return DralaRa.Model.Tools.BuildResult<Model.Project.JointPoint>(null, ResultCode.OperationFailed, GetTranslate.GTR("关节点字符串内容不能为空"));
            }
            try
            {
                Model.Project.JointPoint jointPoint = new Model.Project.JointPoint();

                // The text must come back from ExtractWithSign as exactly two parts: the id part
                // and the data part.
                var arr1 = Text.ExtractWithSign(jointPointText, "=");
                if (arr1 == null || arr1.Length != 2)
                {
                    return DralaRa.Model.Tools.BuildResult<Model.Project.JointPoint>(null, ResultCode.OperationFailed, GetTranslate.GTR("点位编号有误"));
                }
                // The id comes from between the brackets of the left part and is parsed with
                // int.Parse. A non-numeric id throws and is caught as ExceptionOccur. The JP
                // prefix itself is not compared here.
                jointPoint.PointID = int.Parse(Text.ExtractBetweenBrackets(arr1[0].Trim()));
                // A full joint line splits on ';' into the joint group, the external group, the
                // Name and Notes groups if written, and an empty part after the final ';'.
                var arr2 = arr1[1].Split(';');
                // Only the two numeric groups are required. Name and Notes are optional.
                if (arr2 == null || arr2.Length < 2)
                {
                    return DralaRa.Model.Tools.BuildResult<Model.Project.JointPoint>(null, ResultCode.OperationFailed, GetTranslate.GTR("点位数据有误"));
                }
                // Exactly eight joint values are required. A robot-point pose group of six values
                // fails here with OperationFailed.
                var arr3 = arr2[0].Split(',');
                if (arr3 == null || arr3.Length != 8)
                {
                    return DralaRa.Model.Tools.BuildResult<Model.Project.JointPoint>(null, ResultCode.OperationFailed, GetTranslate.GTR("关节值有误"));
                }
                // Each value is trimmed before decimal.Parse, which absorbs the spaces after ','
                // and the leading space left by "; ". A malformed number throws and ends as
                // ExceptionOccur.
                jointPoint.J1 = decimal.Parse(arr3[0].Trim());
                jointPoint.J2 = decimal.Parse(arr3[1].Trim());
                jointPoint.J3 = decimal.Parse(arr3[2].Trim());
                jointPoint.J4 = decimal.Parse(arr3[3].Trim());
                jointPoint.J5 = decimal.Parse(arr3[4].Trim());
                jointPoint.J6 = decimal.Parse(arr3[5].Trim());
                jointPoint.J7 = decimal.Parse(arr3[6].Trim());
                jointPoint.J8 = decimal.Parse(arr3[7].Trim());

                // The external group must have exactly six values, matching E1 to E6 as written by
                // JointPointSerialize.
                var arr4 = arr2[1].Split(',');
                if (arr4 == null || arr4.Length != 6)
                {
                    return DralaRa.Model.Tools.BuildResult<Model.Project.JointPoint>(null, ResultCode.OperationFailed, GetTranslate.GTR("外部轴关节值有误"));
                }
                jointPoint.E1 = decimal.Parse(arr4[0].Trim());
                jointPoint.E2 = decimal.Parse(arr4[1].Trim());
                jointPoint.E3 = decimal.Parse(arr4[2].Trim());
                jointPoint.E4 = decimal.Parse(arr4[3].Trim());
                jointPoint.E5 = decimal.Parse(arr4[4].Trim());
                jointPoint.E6 = decimal.Parse(arr4[5].Trim());

                // The third group becomes the tag, unless its key is Notes, in which case it is the
                // description of a point written without a name.
                if (arr2.Length >= 3)
                {
                    // For a point with neither name nor notes, this third group is the empty text
                    // after the final ';'. Tag and Description are set only when it splits into
                    // two parts.
                    var arr5 = Text.ExtractWithSign(arr2[2], "=");
                    if (arr5 != null && arr5.Length == 2 && arr5[0].Trim().Equals("Notes", StringComparison.OrdinalIgnoreCase))
                    {
                        jointPoint.Description = arr5[1].Trim().Replace("\"", string.Empty).Replace("'", string.Empty);
                    }
                    else if (arr5 != null && arr5.Length == 2)
                    {
                        jointPoint.Tag = arr5[1].Trim();
                        jointPoint.Tag = jointPoint.Tag.Replace("\"", string.Empty);
                        jointPoint.Tag = jointPoint.Tag.Replace("'", string.Empty);
                    }
                }

                // The fourth group becomes the description whatever its key, with quotes removed.
                // When both Name and Notes were written, it is the Notes group.
                if (arr2.Length >= 4)
                {
                    var arr6 = Text.ExtractWithSign(arr2[3], "=");
                    if (arr6 != null && arr6.Length == 2)
                    {
                        jointPoint.Description = arr6[1].Trim();
                        jointPoint.Description = jointPoint.Description.Replace("\"", string.Empty);
                        jointPoint.Description = jointPoint.Description.Replace("'", string.Empty);
                    }
                }
                // Succ means all eight joint values and all six external values parsed. Tag and
                // Description may still be unset.
                return DralaRa.Model.Tools.BuildResult<Model.Project.JointPoint>(jointPoint, ResultCode.Succ, string.Empty);
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult<Model.Project.JointPoint>(null, ResultCode.ExceptionOccur, ex.ToString());
            }
        }

        /// <summary>
        /// 程序文件对象序列化为文本内容
        /// </summary>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<string> ProgramFileSerialize(Model.Project.ProgramFile programFile)
        {
            // A null program file returns IllegalArgument. A file with no points and no code still
            // produces the header block.
            if (programFile == null)
            {
                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.IllegalArgument, GetTranslate.GTR("程序文件对象不能为空"));
            }
            else
            {
                try
                {
                    // ProgramInfo段
                    StringBuilder text = new StringBuilder();
                    // The header here is identical to the one for global point files, so
                    // ProgramFileDeserialize can use the same marker search.
                    text.Append("ProgramInfo\r\n");
                    text.Append("    Version = \"" + programFile.Version + "\"\r\n");
                    text.Append("    Time = \"" + programFile.UpdateTime.ToString("yyyy/M/d H:m:s") + "\"\r\n");
                    text.Append("    RobotName = \"" + programFile.RobotName + "\"\r\n");
                    text.Append("EndProgramInfo\r\n");

                    // P段
                    if (programFile.Points != null && programFile.Points.Count > 0)
                    {
                        foreach (var point in programFile.Points)
                        {
                            // Passing true writes each point as LP[...]. ProgramFileDeserialize
                            // treats the leading run of LP[ lines as points, so this prefix is
                            // what keeps points separate from code on reading. The first failing
                            // point ends the call with its code and message.
                            Result<string> textSerialResult = Helper.RobotPointSerialize(point, true);
                            if (textSerialResult.Code != ResultCode.Succ)
                            {
                                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, textSerialResult.Code, textSerialResult.Message);
                            }
                            text.Append(textSerialResult.Data);
                        }
                    }

                    // 代码段
                    if (programFile.Codes != null && programFile.Codes.Count > 0)
                    {
                        foreach (var codeKeyValue in programFile.Codes)
                        {
                            // Only the values are written, in the order the collection enumerates
                            // them. The integer keys are not written, and the reader numbers code
                            // lines again from 1 in line order.
                            text.Append(codeKeyValue.Value + "\r\n");
                        }
                    }

                    // The text ends after the last code line's \r\n, or after the last point or
                    // header line if there is no code.
                    return DralaRa.Model.Tools.BuildResult<string>(text.ToString(), ResultCode.Succ, string.Empty);
                }
                catch (Exception ex)
                {
                    return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.ExceptionOccur, ex.ToString());
                }
            }
        }

        /// <summary>
        /// 程序文件文本内容解析为对象
        /// </summary>
        /// <param name="programFileText">不能为空</param>
        /// <returns>反序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<Model.Project.ProgramFile> ProgramFileDeserialize(string programFileText)
        {
            // Empty text gives IllegalArgument. Everything else is parsed inside the try, so
            // malformed input never throws out of this method.
            programFileText = Text.TrimNull(programFileText);
            if (programFileText.Length == 0)
            {
                return DralaRa.Model.Tools.BuildResult<Model.Project.ProgramFile>(null, ResultCode.IllegalArgument, GetTranslate.GTR("程序文件文本内容不能为空"));
            }

            try
            {
                Model.Project.ProgramFile programFile = new Model.Project.ProgramFile();
                // Both collections are created before parsing, so a successful result never has
                // null Points or Codes, even when the body is empty.
                programFile.Points = new List<Model.Project.RobotPoint>();
                programFile.Codes = new Dictionary<int, string>();

                string tmpPrograFileText = programFileText;
                // This uses the same first-occurrence marker search as the global readers. Text
                // with EndProgramInfo but no earlier ProgramInfo ends up as ExceptionOccur from a
                // negative Substring length.
                int startIndex = tmpPrograFileText.IndexOf("ProgramInfo");
                int endIndex = tmpPrograFileText.IndexOf("EndProgramInfo");
                if (startIndex == -1 || endIndex == -1)
                {
                    return DralaRa.Model.Tools.BuildResult<Model.Project.ProgramFile>(null, ResultCode.OperationFailed, GetTranslate.GTR("提取ProgramInfo失败"));
                }

                // 去掉开头的 "ProgramInfo" 和末尾的 "EndProgramInfo",并且使用 \r\n 分割
                var programInfoLines = tmpPrograFileText.Substring(startIndex + "ProgramInfo".Length, endIndex - "ProgramInfo".Length - startIndex)
                    .Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                // 解析ProgramInfo
                if (programInfoLines != null && programInfoLines.Length > 0)
                {
                    // Header parsing follows the global readers: exactly one '=' per line, Version
                    // and RobotName kept with quotes removed, and Time not read.
                    foreach (var line in programInfoLines)
                    {
                        var arr = line.Split('=');
                        if (arr != null && arr.Length == 2)
                        {
                            switch (arr[0].Trim().ToLower())
                            {
                                case "version":
                                    string tmpVersion = arr[1].Trim();
                                    tmpVersion = tmpVersion.Replace("\"", string.Empty);
                                    tmpVersion = tmpVersion.Replace("'", string.Empty);
                                    programFile.Version = tmpVersion;
                                    break;
                                case "robotname":
                                    string tmpValue = arr[1].Trim();
                                    tmpValue = tmpValue.Replace("\"", string.Empty);
                                    tmpValue = tmpValue.Replace("'", string.Empty);
                                    programFile.RobotName = tmpValue;
                                    break;
                            }
                        }
                    }
                }

                // 去掉开头的 "EndProgramInfo" ,并且使用 \r\n 分割
                var lines = tmpPrograFileText.Substring(endIndex + "EndProgramInfo".Length, tmpPrograFileText.Length - "EndProgramInfo".Length - endIndex).Trim()
                   .Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
                // 解析点位
                if (lines != null && lines.Length > 0)
                {
                    // The body after EndProgramInfo was trimmed as a whole and then split keeping
                    // empty lines, so blank lines inside the code keep their place in the
                    // numbering. The index of the first non-blank line that does not start with
                    // LP[ marks where code begins. For the lines "LP[1]…", "LP[2]…", "MOVJ …", "",
                    // "END", it is 2, giving two points and the codes 1 "MOVJ …", 2 "", 3 "END".
                    int codeSegmentStartIndex = -1;
                    // 找到位置点和代码段的分隔位置
                    for (int i = 0; i < lines.Length; i++)
                    {
                        var line = lines[i].Trim();
                        // The LP[ test ignores case and is made on the trimmed line. Blank lines
                        // never end the point section, and a line starting with P[ or JP[ counts
                        // as code.
                        if (!line.StartsWith("LP[", StringComparison.OrdinalIgnoreCase)
                            && line.Length > 0)
                        {
                            // Only the first code line is found. Any LP[ line that comes after it
                            // is stored as code, not parsed as a point.
                            codeSegmentStartIndex = i;
                            break;
                        }
                    }

                    // 无代码段 => 全部为位置点段
                    if (codeSegmentStartIndex == -1)
                    {
                        // When no code line exists, every non-blank line is tried as a point. An
                        // empty body splits into a single empty line and yields no points and no
                        // code.
                        for (int i = 0; i < lines.Length; i++)
                        {
                            if (lines[i].Trim().Length > 0)
                            {
                                // A line that fails RobotPointDeserialize is dropped silently, and
                                // the file still returns Succ.
                                Result<Model.Project.RobotPoint> robotPointResult = Helper.RobotPointDeserialize(lines[i]);
                                if (robotPointResult.Code == ResultCode.Succ)
                                {
                                    programFile.Points.Add(robotPointResult.Data);
                                }
                            }
                        }
                    }
                    // 无位置点段 => 全部为代码段
                    else if (codeSegmentStartIndex == 0)
                    {
                        // The body was trimmed as a whole, so the first code line lost its leading
                        // whitespace and the last lost its trailing whitespace. The lines in
                        // between keep their indentation, because each one is stored untrimmed.
                        for (int i = 0; i < lines.Length; i++)
                        {
                            // 加1,使得从1开始计数
                            programFile.Codes.Add(i + 1, lines[i]);
                        }
                    }
                    // 既有位置点段,又有代码段
                    else
                    {
                        // 位置点段
                        for (int i = 0; i < codeSegmentStartIndex; i++)
                        {
                            // Blank lines inside the leading point section are skipped, and each
                            // point line is trimmed before parsing.
                            string oneLine = lines[i].Trim();
                            if (oneLine.Length > 0)
                            {
                                // Unparseable point lines are dropped here too, so the count of
                                // Points can be smaller than the number of LP[ lines.
                                Result<Model.Project.RobotPoint> robotPointResult = Helper.RobotPointDeserialize(oneLine);
                                if (robotPointResult.Code == ResultCode.Succ)
                                {
                                    programFile.Points.Add(robotPointResult.Data);
                                }
                            }
                        }
                        // 代码段
                        int lineBegin = 1;
                        // Code keys start again at 1 at the first code line, whatever number of
                        // point lines came before. The keys are always 1..n in line order, so no
                        // key can repeat in the Add calls.
                        for (int i = codeSegmentStartIndex; i < lines.Length; i++)
                        {
                            // 加1,使得从1开始计数
                            programFile.Codes.Add(lineBegin, lines[i]);
                            // lineBegin rises by one per line, blank lines included, so the keys
                            // match line positions within the code section.
                            lineBegin++;
                        }
                    }
                }

                // Version and RobotName come from the header, and UpdateTime is not set from the
                // text.
                return DralaRa.Model.Tools.BuildResult<Model.Project.ProgramFile>(programFile, ResultCode.Succ, string.Empty);
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult<Model.Project.ProgramFile>(null, ResultCode.ExceptionOccur, ex.ToString());
            }
        }

        /// <summary>
        /// 自定义报警对象序列化
        /// </summary>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<string> UserDefineWarningSerialize(UserDefineWarning userDefineWarning)
        {
            // Serialization needs a non-null object with a non-empty Warings array. Any of the
            // three missing gives IllegalArgument before the serializer runs.
            if (userDefineWarning == null || userDefineWarning.Warings == null || userDefineWarning.Warings.Length == 0)
            {
                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.IllegalArgument, GetTranslate.GTR("自定义报警持久化对象有误"));
            }

            try
            {
                // An empty or null JSON string is reported as OperationFailed, and an exception
                // from the serializer as ExceptionOccur.
                string userDefineWarningSerial = Serial.ObjectToJsonString(userDefineWarning);
                if (string.IsNullOrEmpty(userDefineWarningSerial))
                {
                    return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.OperationFailed, GetTranslate.GTR("自定义报警持久化对象序列化失败"));
                }
                else
                {
                    return DralaRa.Model.Tools.BuildResult<string>(userDefineWarningSerial, ResultCode.Succ, string.Empty);
                }
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.ExceptionOccur, ex.ToString());
            }
        }

        /// <summary>
        ///  Json字符串反序列化为自定义报警对象
        /// </summary>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<UserDefineWarning> UserDefineWarningDeserialize(string userDefineWarningJson)
        {
            // Empty text here is OperationFailed, not IllegalArgument. The Warings array is not
            // checked on reading, so an object read back can still fail
            // UserDefineWarningSerialize's non-empty check.
            userDefineWarningJson = Text.TrimNull(userDefineWarningJson);
            if (userDefineWarningJson.Length == 0)
            {
                return DralaRa.Model.Tools.BuildResult<UserDefineWarning>(null, ResultCode.OperationFailed, GetTranslate.GTR("自定义报警文本内容不能为空"));
            }
            else
            {
                try
                {
                    // A null result from the deserializer gives OperationFailed, and a thrown
                    // exception gives ExceptionOccur with the full exception text.
                    UserDefineWarning userDefinedWarning = Serial.JsonStringToObject<UserDefineWarning>(userDefineWarningJson);
                    if (userDefinedWarning == null)
                    {
                        return DralaRa.Model.Tools.BuildResult<UserDefineWarning>(null, ResultCode.OperationFailed, GetTranslate.GTR("自定义报警持久化对象反序列化失败"));
                    }
                    else
                    {
                        return DralaRa.Model.Tools.BuildResult<UserDefineWarning>(userDefinedWarning, ResultCode.Succ, string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    return DralaRa.Model.Tools.BuildResult<UserDefineWarning>(null, ResultCode.ExceptionOccur, ex.ToString());
                }
            }
        }

        /// <summary>
        /// 标签repo对象序列化为Json字符串
        /// </summary>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<string> LabelsSerialize(Labels labels)
        {
            // All eleven groups must be non-null before serializing. LabelsConvert from an entity
            // list always sets all eleven, so its output passes this check.
            if (labels == null ||
                labels.InputBitLabels == null ||
                labels.InputByteLabels == null ||
                labels.InputWordLabels == null ||
                labels.OutputBitLabels == null ||
                labels.OutputByteLabels == null ||
                labels.OutputWordLabels == null ||
                labels.AdLabels == null ||
                labels.DaLabels == null ||
                labels.BVarLabels == null ||
                labels.RVarLabels == null ||
                labels.DVarLabels == null)
            {
                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.IllegalArgument, GetTranslate.GTR("标签持久化对象有误"));
            }

            try
            {
                // Null or empty JSON output is treated as OperationFailed rather than returned as
                // an empty Succ.
                string labelsSerial = Serial.ObjectToJsonString(labels);
                if (string.IsNullOrEmpty(labelsSerial))
                {
                    return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.OperationFailed, GetTranslate.GTR("标签持久化对象序列化失败"));
                }
                else
                {
                    return DralaRa.Model.Tools.BuildResult<string>(labelsSerial, ResultCode.Succ, string.Empty);
                }
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult<string>(string.Empty, ResultCode.ExceptionOccur, ex.ToString());
            }
        }

        /// <summary>
        /// Json字符串反序列化为标签repo对象
        /// </summary>
        /// <returns>序列化出现异常详见Result.Message{IllegalArgument|OperationFailed|ExceptionOccur}</returns>
        public static Result<Labels> LabelsDeserialize(string labelsJson)
        {
            // An empty label text returns OperationFailed. The groups inside the deserialized
            // object are not checked for null here.
            labelsJson = Text.TrimNull(labelsJson);
            if (labelsJson.Length == 0)
            {
                return DralaRa.Model.Tools.BuildResult<Labels>(null, ResultCode.OperationFailed, GetTranslate.GTR("标签文本内容不能为空"));
            }
            else
            {
                try
                {
                    // A null result gives OperationFailed, and an exception gives ExceptionOccur.
                    // A Labels object is returned exactly as the deserializer produced it.
                    Labels labels = Serial.JsonStringToObject<Labels>(labelsJson);
                    if (labels == null)
                    {
                        return DralaRa.Model.Tools.BuildResult<Labels>(null, ResultCode.OperationFailed, GetTranslate.GTR("标签持久化对象反序列化失败"));
                    }
                    else
                    {
                        return DralaRa.Model.Tools.BuildResult<Labels>(labels, ResultCode.Succ, string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    return DralaRa.Model.Tools.BuildResult<Labels>(null, ResultCode.ExceptionOccur, ex.ToString());
                }
            }
        }

        /// <summary>
        /// 标签实体列表转为标签Repo
        /// </summary>
        public static Labels LabelsConvert(List<Model.Project.Label> labelsEntity)
        {
            // Always returns a non-null Labels object. Both branches give every one of the eleven
            // groups a non-null item with a non-null array.
            Labels labels = new Labels();

            // Null and empty input are handled the same way. Every group gets a count of 0 and an
            // empty array, and the result still passes the null checks in LabelsSerialize.
            if (labelsEntity == null || labelsEntity.Count == 0)
            {
                labels.InputBitLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                labels.InputByteLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                labels.InputWordLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                labels.OutputBitLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                labels.OutputByteLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                labels.OutputWordLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                labels.AdLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                labels.DaLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                labels.BVarLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                labels.RVarLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                labels.DVarLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
            }
            else
            {
                #region 快速遍历处理

                #region 对InBit标签列表进行构造为InBitLabel

                // 先对元队列进行处理
                labels.InputBitLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                // An entity joins the input-bit group only if its LabelType is one of the four IO
                // types, its direction is Input and its size is Size1. An IO-type entity with any
                // other size or direction value matches none of the six IO filters and does not
                // appear in the result.
                var iBits = labelsEntity.Where(m =>
                {
                    if (m.LabelType == LabelType.IOStandard
                    || m.LabelType == LabelType.IOSlaveBus
                    || m.LabelType == LabelType.IOMasterBus
                    || m.LabelType == LabelType.IOMemory)
                    {
                        if (m.IODirection == IODirection.Input && m.DataSize == DataSize.Size1)
                        {
                            return true;
                        }
                    }
                    return false;
                }).OrderBy(o => o.Index).ToList();

                // OrderBy sorts by Index and is stable, so entities with equal Index keep their
                // list order. If nothing matches, the empty item set just above stays in place.
                if (iBits != null && iBits.Count > 0)
                {
                    int returnCounter = 0;
                    List<Label> ibitLabels = new List<Label>();
                    foreach (var p in iBits)
                    {
                        // nLabelId is the 0-based position after sorting, not the entity's Index.
                        // For input bits with Index 7, 2 and 5, the labels come out as Index 2, 5,
                        // 7 with nLabelId 0, 1, 2.
                        ibitLabels.Add(new Label() { nLabelId = returnCounter, nIndex = p.Index, sLabel = p.Tag, sDescription = p.Description, sOriginalName = p.Name });
                        returnCounter++;
                    }
                    // The count is taken from the list that builds the array, so nNumberOfLabels
                    // always equals LabelsArray.Length.
                    labels.InputBitLabels.nNumberOfLabels = ibitLabels.Count;
                    labels.InputBitLabels.LabelsArray = ibitLabels.ToArray();
                }
                #endregion

                #region 对InByte标签列表进行构造为InByteLabel
                // 先对元队列进行处理
                labels.InputByteLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                // Same filter as the input bits, but selecting Size8. The six IO groups differ
                // only in direction and size, so each IO entity of a listed size falls into
                // exactly one of them.
                var iBytes = labelsEntity.Where(m =>
                {
                    if (m.LabelType == LabelType.IOStandard
                    || m.LabelType == LabelType.IOSlaveBus
                    || m.LabelType == LabelType.IOMasterBus
                    || m.LabelType == LabelType.IOMemory)
                    {
                        if (m.IODirection == IODirection.Input && m.DataSize == DataSize.Size8)
                        {
                            return true;
                        }
                    }
                    return false;
                }).OrderBy(o => o.Index).ToList();

                if (iBytes != null && iBytes.Count > 0)
                {
                    int returnCounter = 0;
                    List<Label> ibitLabels = new List<Label>();
                    foreach (var p in iBytes)
                    {
                        ibitLabels.Add(new Label() { nLabelId = returnCounter, nIndex = p.Index, sLabel = p.Tag, sDescription = p.Description, sOriginalName = p.Name });
                        returnCounter++;
                    }
                    labels.InputByteLabels.nNumberOfLabels = ibitLabels.Count;
                    labels.InputByteLabels.LabelsArray = ibitLabels.ToArray();
                }
                #endregion

                #region 对InWord标签列表进行构造为InWordLabel
                // 先对元队列进行处理
                labels.InputWordLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                // The input-word group takes Size16. Together with Size1 and Size8, these are the
                // only sizes that reach any IO group.
                var iWords = labelsEntity.Where(m =>
                {
                    if (m.LabelType == LabelType.IOStandard
                    || m.LabelType == LabelType.IOSlaveBus
                    || m.LabelType == LabelType.IOMasterBus
                    || m.LabelType == LabelType.IOMemory)
                    {
                        if (m.IODirection == IODirection.Input && m.DataSize == DataSize.Size16)
                        {
                            return true;
                        }
                    }
                    return false;
                }).OrderBy(o => o.Index).ToList();

                if (iWords != null && iWords.Count > 0)
                {
                    int returnCounter = 0;
                    List<Label> ibitLabels = new List<Label>();
                    foreach (var p in iWords)
                    {
                        ibitLabels.Add(new Label() { nLabelId = returnCounter, nIndex = p.Index, sLabel = p.Tag, sDescription = p.Description, sOriginalName = p.Name });
                        returnCounter++;
                    }
                    labels.InputWordLabels.nNumberOfLabels = ibitLabels.Count;
                    labels.InputWordLabels.LabelsArray = ibitLabels.ToArray();
                }
                #endregion

                #region 对OutBit标签列表进行构造为OutBitLabel
                // 先对元队列进行处理
                labels.OutputBitLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                // Output groups mirror the input groups with IODirection.Output.
                var oBits = labelsEntity.Where(m =>
                {
                    // The output-bit group takes Output direction and Size1, the counterpart of
                    // the input-bit filter.
                    if (m.LabelType == LabelType.IOStandard
                    || m.LabelType == LabelType.IOSlaveBus
                    || m.LabelType == LabelType.IOMasterBus
                    || m.LabelType == LabelType.IOMemory)
                    {
                        if (m.IODirection == IODirection.Output && m.DataSize == DataSize.Size1)
                        {
                            return true;
                        }
                    }
                    return false;
                }).OrderBy(o => o.Index).ToList();

                if (oBits != null && oBits.Count > 0)
                {
                    int returnCounter = 0;
                    List<Label> obitLabels = new List<Label>();
                    foreach (var p in oBits)
                    {
                        obitLabels.Add(new Label() { nLabelId = returnCounter, nIndex = p.Index, sLabel = p.Tag, sDescription = p.Description, sOriginalName = p.Name });
                        returnCounter++;
                    }
                    labels.OutputBitLabels.nNumberOfLabels = obitLabels.Count;
                    labels.OutputBitLabels.LabelsArray = obitLabels.ToArray();
                }
                #endregion

                #region 对OutByte标签列表进行构造为OutByteLabel
                // 先对元队列进行处理
                labels.OutputByteLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                // The output-byte group takes Output direction and Size8.
                var oBytes = labelsEntity.Where(m =>
                {
                    if (m.LabelType == LabelType.IOStandard
                    || m.LabelType == LabelType.IOSlaveBus
                    || m.LabelType == LabelType.IOMasterBus
                    || m.LabelType == LabelType.IOMemory)
                    {
                        if (m.IODirection == IODirection.Output && m.DataSize == DataSize.Size8)
                        {
                            return true;
                        }
                    }
                    return false;
                }).OrderBy(o => o.Index).ToList();

                if (oBytes != null && oBytes.Count > 0)
                {
                    int returnCounter = 0;
                    List<Label> obitLabels = new List<Label>();
                    foreach (var p in oBytes)
                    {
                        obitLabels.Add(new Label() { nLabelId = returnCounter, nIndex = p.Index, sLabel = p.Tag, sDescription = p.Description, sOriginalName = p.Name });
                        returnCounter++;
                    }
                    labels.OutputByteLabels.nNumberOfLabels = obitLabels.Count;
                    labels.OutputByteLabels.LabelsArray = obitLabels.ToArray();
                }
                #endregion

                #region 对OutWord标签列表进行构造为OutWordLabel
                // 先对元队列进行处理
                labels.OutputWordLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                // The output-word group takes Output direction and Size16. It is the last IO
                // group, and non-IO types follow.
                var oWords = labelsEntity.Where(m =>
                {
                    if (m.LabelType == LabelType.IOStandard
                    || m.LabelType == LabelType.IOSlaveBus
                    || m.LabelType == LabelType.IOMasterBus
                    || m.LabelType == LabelType.IOMemory)
                    {
                        if (m.IODirection == IODirection.Output && m.DataSize == DataSize.Size16)
                        {
                            return true;
                        }
                    }
                    return false;
                }).OrderBy(o => o.Index).ToList();

                if (oWords != null && oWords.Count > 0)
                {
                    int returnCounter = 0;
                    List<Label> obitLabels = new List<Label>();
                    foreach (var p in oWords)
                    {
                        obitLabels.Add(new Label() { nLabelId = returnCounter, nIndex = p.Index, sLabel = p.Tag, sDescription = p.Description, sOriginalName = p.Name });
                        returnCounter++;
                    }
                    labels.OutputWordLabels.nNumberOfLabels = obitLabels.Count;
                    labels.OutputWordLabels.LabelsArray = obitLabels.ToArray();
                }
                #endregion

                #region 对AD标签列表中元素进行构造为AdLabel
                labels.AdLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                // AD, DA, B, R and D entities are grouped by LabelType alone, so their IODirection
                // and DataSize have no effect here. Each group is sorted by Index, and nLabelId is
                // numbered from 0 within that group.
                var ads = labelsEntity.Where(m => m.LabelType == LabelType.AD).OrderBy(o => o.Index).ToList();
                if (ads != null && ads.Count > 0)
                {
                    int returnCounter = 0;
                    List<Label> adLabels = new List<Label>();
                    foreach (var p in ads)
                    {
                        adLabels.Add(new Label() { nLabelId = returnCounter, nIndex = p.Index, sLabel = p.Tag, sDescription = p.Description, sOriginalName = p.Name });
                        returnCounter++;
                    }
                    labels.AdLabels.nNumberOfLabels = adLabels.Count;
                    labels.AdLabels.LabelsArray = adLabels.ToArray();
                }
                #endregion

                #region 对DA标签列表中元素进行构造为DaLabel
                labels.DaLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                var das = labelsEntity.Where(m => m.LabelType == LabelType.DA).OrderBy(o => o.Index).ToList();
                if (das != null && das.Count > 0)
                {
                    int returnCounter = 0;
                    List<Label> daLabels = new List<Label>();
                    foreach (var p in das)
                    {
                        daLabels.Add(new Label() { nLabelId = returnCounter, nIndex = p.Index, sLabel = p.Tag, sDescription = p.Description, sOriginalName = p.Name });
                        returnCounter++;
                    }
                    labels.DaLabels.nNumberOfLabels = daLabels.Count;
                    labels.DaLabels.LabelsArray = daLabels.ToArray();
                }
                #endregion

                #region 对B标签列表中元素进行构造为BVarLabel
                labels.BVarLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                // B entities are sorted by Index. Their ids restart at 0, because each group keeps
                // its own counter.
                var Bs = labelsEntity.Where(m => m.LabelType == LabelType.B).OrderBy(o => o.Index).ToList();
                if (Bs != null && Bs.Count > 0)
                {
                    int returnCounter = 0;
                    List<Label> bLabels = new List<Label>();
                    foreach (var p in Bs)
                    {
                        bLabels.Add(new Label() { nLabelId = returnCounter, nIndex = p.Index, sLabel = p.Tag, sDescription = p.Description, sOriginalName = p.Name });
                        returnCounter++;
                    }
                    labels.BVarLabels.nNumberOfLabels = bLabels.Count;
                    labels.BVarLabels.LabelsArray = bLabels.ToArray();
                }
                #endregion

                #region 对R标签列表中元素进行构造为RVarLabel
                labels.RVarLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                // R entities get the same treatment: sorted by Index, with ids counted from 0
                // within the group.
                var Rs = labelsEntity.Where(m => m.LabelType == LabelType.R).OrderBy(o => o.Index).ToList();
                if (Rs != null && Rs.Count > 0)
                {
                    int returnCounter = 0;
                    List<Label> rLabels = new List<Label>();
                    foreach (var p in Rs)
                    {
                        rLabels.Add(new Label() { nLabelId = returnCounter, nIndex = p.Index, sLabel = p.Tag, sDescription = p.Description, sOriginalName = p.Name });
                        returnCounter++;
                    }
                    labels.RVarLabels.nNumberOfLabels = rLabels.Count;
                    labels.RVarLabels.LabelsArray = rLabels.ToArray();
                }
                #endregion

                #region 对D标签列表中元素进行构造为DVarLabel
                labels.DVarLabels = new LabelsItem() { nNumberOfLabels = 0, LabelsArray = new Label[] { } };
                // D is the last group. Any LabelType not named in one of the eleven filters is not
                // carried into the result.
                var Ds = labelsEntity.Where(m => m.LabelType == LabelType.D).OrderBy(o => o.Index).ToList();
                if (Ds != null && Ds.Count > 0)
                {
                    int returnCounter = 0;
                    List<Label> dLabels = new List<Label>();
                    foreach (var p in Ds)
                    {
                        dLabels.Add(new Label() { nLabelId = returnCounter, nIndex = p.Index, sLabel = p.Tag, sDescription = p.Description, sOriginalName = p.Name });
                        returnCounter++;
                    }
                    labels.DVarLabels.nNumberOfLabels = dLabels.Count;
                    labels.DVarLabels.LabelsArray = dLabels.ToArray();
                }
                #endregion

                #endregion
            }
            // The same object is returned from both branches, with every group item set before
            // return.
            return labels;
        }

        /// <summary>
        /// 标签repo对象转为标签实体对象列表
        /// </summary>
        public static List<Model.Project.Label> LabelsConvert(Labels labelsRepository)
        {
            // A null repository gives null, not an empty list. An empty repository gives an empty
            // list.
            if (labelsRepository == null)
            {
                return null;
            }
            // Groups are read in the fixed order IBit, IByte, IWord, OBit, OByte, OWord, AD, DA,
            // B, R, D, each in array order. The list is grouped, not sorted by Index across
            // groups.
            List<Model.Project.Label> labelsEntity = new List<Model.Project.Label>();

            #region 对IBit标签列表中元素进行构造为Label
            // A group that is null, has a null array, or has an empty array is skipped.
            // nNumberOfLabels and nLabelId are never read, so only the array contents matter.
            if (labelsRepository.InputBitLabels != null && labelsRepository.InputBitLabels.LabelsArray != null &&
                labelsRepository.InputBitLabels.LabelsArray.Length > 0)
            {
                foreach (var p in labelsRepository.InputBitLabels.LabelsArray)
                {
                    // The repository does not store LabelType, so it is derived from nIndex, with
                    // IOStandard as the fallback. For example, an input bit with nIndex 600 lies
                    // in 512..4607 and becomes IOSlaveBus, while nIndex 5000 matches no range and
                    // stays IOStandard. A label whose original type disagrees with its index range
                    // comes back with the range's type.
                    LabelType labelType = LabelType.IOStandard;
                    if (p.nIndex >= 512 && p.nIndex <= 4607)
                    {
                        labelType = LabelType.IOSlaveBus;
                    }
                    else if (p.nIndex >= 6656 && p.nIndex <= 8703)
                    {
                        labelType = LabelType.IOMasterBus;
                    }
                    else if (p.nIndex >= 12800 && p.nIndex <= 13823)
                    {
                        labelType = LabelType.IOMemory;
                    }
                    // Direction and size come from the group being read, so they always match the
                    // group the forward conversion placed the label in.
                    labelsEntity.Add(new Model.Project.Label()
                    {
                        LabelType = labelType,
                        IODirection = IODirection.Input,
                        DataSize = DataSize.Size1,
                        Index = p.nIndex,
                        Name = p.sOriginalName,
                        Tag = p.sLabel,
                        Description = p.sDescription
                    });
                }
            }
            #endregion

            #region 对IByte标签列表中元素进行构造为Label
            if (labelsRepository.InputByteLabels != null && labelsRepository.InputByteLabels.LabelsArray != null &&
                labelsRepository.InputByteLabels.LabelsArray.Length > 0)
            {
                foreach (var p in labelsRepository.InputByteLabels.LabelsArray)
                {
                    LabelType labelType = LabelType.IOStandard;
                    // The byte bounds are the bit bounds divided by 8, with each upper bound
                    // shifted: 512/8 = 64, (4607+1)/8 − 1 = 575, 6656/8 = 832, 12800/8 = 1600. An
                    // input byte with nIndex 900 lies in 832..1087 and becomes IOMasterBus.
                    if (p.nIndex >= 64 && p.nIndex <= 575)
                    {
                        labelType = LabelType.IOSlaveBus;
                    }
                    else if (p.nIndex >= 832 && p.nIndex <= 1087)
                    {
                        labelType = LabelType.IOMasterBus;
                    }
                    else if (p.nIndex >= 1600 && p.nIndex <= 1727)
                    {
                        labelType = LabelType.IOMemory;
                    }
                    labelsEntity.Add(new Model.Project.Label()
                    {
                        LabelType = labelType,
                        IODirection = IODirection.Input,
                        DataSize = DataSize.Size8,
                        Index = p.nIndex,
                        Name = p.sOriginalName,
                        Tag = p.sLabel,
                        Description = p.sDescription
                    });
                }
            }
            #endregion

            #region 对IWord标签列表中元素进行构造为Label
            if (labelsRepository.InputWordLabels != null && labelsRepository.InputWordLabels.LabelsArray != null &&
                labelsRepository.InputWordLabels.LabelsArray.Length > 0)
            {
                foreach (var p in labelsRepository.InputWordLabels.LabelsArray)
                {
                    LabelType labelType = LabelType.IOStandard;
                    // The word bounds are the bit bounds divided by 16: 512/16 = 32, (4607+1)/16 −
                    // 1 = 287, 6656/16 = 416, 12800/16 = 800. An input word with nIndex 820 lies
                    // in 800..863 and becomes IOMemory.
                    if (p.nIndex >= 32 && p.nIndex <= 287)
                    {
                        labelType = LabelType.IOSlaveBus;
                    }
                    else if (p.nIndex >= 416 && p.nIndex <= 543)
                    {
                        labelType = LabelType.IOMasterBus;
                    }
                    else if (p.nIndex >= 800 && p.nIndex <= 863)
                    {
                        labelType = LabelType.IOMemory;
                    }
                    labelsEntity.Add(new Model.Project.Label()
                    {
                        LabelType = labelType,
                        IODirection = IODirection.Input,
                        DataSize = DataSize.Size16,
                        Index = p.nIndex,
                        Name = p.sOriginalName,
                        Tag = p.sLabel,
                        Description = p.sDescription
                    });
                }
            }
            #endregion

            #region 对OBit标签列表中元素进行构造为Label
            if (labelsRepository.OutputBitLabels != null && labelsRepository.OutputBitLabels.LabelsArray != null &&
                labelsRepository.OutputBitLabels.LabelsArray.Length > 0)
            {
                foreach (var p in labelsRepository.OutputBitLabels.LabelsArray)
                {
                    LabelType labelType = LabelType.IOStandard;
                    // Output bits use the same index ranges as input bits. Only the IODirection
                    // set on the entity differs.
                    if (p.nIndex >= 512 && p.nIndex <= 4607)
                    {
                        labelType = LabelType.IOSlaveBus;
                    }
                    else if (p.nIndex >= 6656 && p.nIndex <= 8703)
                    {
                        labelType = LabelType.IOMasterBus;
                    }
                    else if (p.nIndex >= 12800 && p.nIndex <= 13823)
                    {
                        labelType = LabelType.IOMemory;
                    }
                    labelsEntity.Add(new Model.Project.Label()
                    {
                        LabelType = labelType,
                        IODirection = IODirection.Output,
                        DataSize = DataSize.Size1,
                        Index = p.nIndex,
                        Name = p.sOriginalName,
                        Tag = p.sLabel,
                        Description = p.sDescription
                    });
                }
            }
            #endregion

            #region 对OByte标签列表中元素进行构造为Label
            if (labelsRepository.OutputByteLabels != null && labelsRepository.OutputByteLabels.LabelsArray != null &&
                labelsRepository.OutputByteLabels.LabelsArray.Length > 0)
            {
                foreach (var p in labelsRepository.OutputByteLabels.LabelsArray)
                {
                    // Output bytes use the same ranges as input bytes, so the same nIndex gives
                    // the same LabelType in either direction.
                    LabelType labelType = LabelType.IOStandard;
                    if (p.nIndex >= 64 && p.nIndex <= 575)
                    {
                        labelType = LabelType.IOSlaveBus;
                    }
                    else if (p.nIndex >= 832 && p.nIndex <= 1087)
                    {
                        labelType = LabelType.IOMasterBus;
                    }
                    else if (p.nIndex >= 1600 && p.nIndex <= 1727)
                    {
                        labelType = LabelType.IOMemory;
                    }
                    labelsEntity.Add(new Model.Project.Label()
                    {
                        LabelType = labelType,
                        IODirection = IODirection.Output,
                        DataSize = DataSize.Size8,
                        Index = p.nIndex,
                        Name = p.sOriginalName,
                        Tag = p.sLabel,
                        Description = p.sDescription
                    });
                }
            }
            #endregion

            #region 对OWord标签列表中元素进行构造为Label
            if (labelsRepository.OutputWordLabels != null && labelsRepository.OutputWordLabels.LabelsArray != null &&
                labelsRepository.OutputWordLabels.LabelsArray.Length > 0)
            {
                foreach (var p in labelsRepository.OutputWordLabels.LabelsArray)
                {
                    // Output words reuse the input word ranges. An nIndex outside all three ranges
                    // becomes IOStandard.
                    LabelType labelType = LabelType.IOStandard;
                    if (p.nIndex >= 32 && p.nIndex <= 287)
                    {
                        labelType = LabelType.IOSlaveBus;
                    }
                    else if (p.nIndex >= 416 && p.nIndex <= 543)
                    {
                        labelType = LabelType.IOMasterBus;
                    }
                    else if (p.nIndex >= 800 && p.nIndex <= 863)
                    {
                        labelType = LabelType.IOMemory;
                    }
                    labelsEntity.Add(new Model.Project.Label()
                    {
                        LabelType = labelType,
                        IODirection = IODirection.Output,
                        DataSize = DataSize.Size16,
                        Index = p.nIndex,
                        Name = p.sOriginalName,
                        Tag = p.sLabel,
                        Description = p.sDescription
                    });
                }
            }
            #endregion

            #region 对AD标签列表中元素进行构造为Label
            if (labelsRepository.AdLabels != null && labelsRepository.AdLabels.LabelsArray != null &&
                labelsRepository.AdLabels.LabelsArray.Length > 0)
            {
                foreach (var p in labelsRepository.AdLabels.LabelsArray)
                {
                    // Non-IO groups come back as IODirection.Input and Size1 whatever they were
                    // before. The forward conversion ignores both fields for these types, so the
                    // round trip stays consistent.
                    labelsEntity.Add(new Model.Project.Label()
                    {
                        LabelType = LabelType.AD,
                        IODirection = IODirection.Input,
                        DataSize = DataSize.Size1,
                        Index = p.nIndex,
                        Name = p.sOriginalName,
                        Tag = p.sLabel,
                        Description = p.sDescription
                    });
                }
            }
            #endregion

            #region 对DA标签列表中元素进行构造为Label
            // DA labels are rebuilt with a fixed type and with Input and Size1 fixed, in the same
            // way as AD.
            if (labelsRepository.DaLabels != null && labelsRepository.DaLabels.LabelsArray != null &&
               labelsRepository.DaLabels.LabelsArray.Length > 0)
            {
                foreach (var p in labelsRepository.DaLabels.LabelsArray)
                {
                    labelsEntity.Add(new Model.Project.Label()
                    {
                        LabelType = LabelType.DA,
                        IODirection = IODirection.Input,
                        DataSize = DataSize.Size1,
                        Index = p.nIndex,
                        Name = p.sOriginalName,
                        Tag = p.sLabel,
                        Description = p.sDescription
                    });
                }
            }
            #endregion

            #region 对B标签列表中元素进行构造为Label
            // B labels keep only index, name, tag and description. Their nLabelId position is
            // lost.
            if (labelsRepository.BVarLabels != null && labelsRepository.BVarLabels.LabelsArray != null &&
               labelsRepository.BVarLabels.LabelsArray.Length > 0)
            {
                foreach (var p in labelsRepository.BVarLabels.LabelsArray)
                {
                    labelsEntity.Add(new Model.Project.Label()
                    {
                        LabelType = LabelType.B,
                        IODirection = IODirection.Input,
                        DataSize = DataSize.Size1,
                        Index = p.nIndex,
                        Name = p.sOriginalName,
                        Tag = p.sLabel,
                        Description = p.sDescription
                    });
                }
            }
            #endregion

            #region 对R标签列表中元素进行构造为Label
            // R labels use the same fixed Input and Size1 mapping as the other non-IO groups.
            if (labelsRepository.RVarLabels != null && labelsRepository.RVarLabels.LabelsArray != null &&
               labelsRepository.RVarLabels.LabelsArray.Length > 0)
            {
                foreach (var p in labelsRepository.RVarLabels.LabelsArray)
                {
                    labelsEntity.Add(new Model.Project.Label()
                    {
                        LabelType = LabelType.R,
                        IODirection = IODirection.Input,
                        DataSize = DataSize.Size1,
                        Index = p.nIndex,
                        Name = p.sOriginalName,
                        Tag = p.sLabel,
                        Description = p.sDescription
                    });
                }
            }
            #endregion

            #region 对D标签列表中元素进行构造为Label
            // D labels are appended last, after every other group.
            if (labelsRepository.DVarLabels != null && labelsRepository.DVarLabels.LabelsArray != null &&
               labelsRepository.DVarLabels.LabelsArray.Length > 0)
            {
                foreach (var p in labelsRepository.DVarLabels.LabelsArray)
                {
                    labelsEntity.Add(new Model.Project.Label()
                    {
                        LabelType = LabelType.D,
                        IODirection = IODirection.Input,
                        DataSize = DataSize.Size1,
                        Index = p.nIndex,
                        Name = p.sOriginalName,
                        Tag = p.sLabel,
                        Description = p.sDescription
                    });
                }
            }
            #endregion

            // The list size equals the total length of all non-null group arrays, since every
            // array element adds exactly one entity.
            return labelsEntity;
        }
    }
}
