/*
 * Creates a new robot model from an existing template model. On construction it parses the
 * template name's dash-separated sections into the editors. Every later editor change stores one
 * name segment in a field and rebuilds the proposed name through SetNewRobotName. On confirm it
 * validates the input and copies the template parameter file to a path carrying the new name. It
 * then rewrites the name, arm length, load and robot type, generates the controller file, metadata
 * and parameter ranges, updates the shared library globals and the caller, and appends the name to
 * list files on a worker thread. The body type derived from the template name decides which name
 * layout is parsed and built: with or without the Z stroke and the screw rod.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.IO;
using DevExpress.XtraLayout;
using Braneza.DralaRaLab.UI.View.Properties;
using Braneza.DralaRaLab.BLL.Common;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotAddView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Template model name passed in. It is shown in labelRobotNameBase and parsed by
        /// setComboBoxValue. On confirm, btnConfirm_Click replaces it, as read back from that
        /// label, with the new name inside the template's parameter file path.
        /// </summary>
        private string _robotName;

        /// <summary>
        /// Caller callback. It is invoked with the new model name only after the files are written
        /// and the globals are updated. It may be null, hence the null-conditional call.
        /// </summary>
        private Action<string> _addRobotBodyAction;

        /// <summary>
        /// Comes from the template name, not from the editors. It picks the name layout in
        /// SetNewRobotName, the screw rod and reducer positions during parsing, and the default
        /// cabinet selection in initIRCB.
        /// </summary>
        private RobotBodyUIType _robotBodyType;

        /// <summary>
        /// Name segments as last written by the change handlers. Each stays null until its handler
        /// first runs, and a null field adds nothing when SetNewRobotName concatenates.
        /// </summary>
        private string _seriesID;
        private string _productCategory;
        private string _load;
        private string _armLength;
        private string _zAxisStroke;
        private string _installEnvironment;
        private string _wireID;
        private string _controllerPaltform;
        private string _bodyPaltform;
        private string _screwRod;
        private string _reducer1;
        private string _reducer2;
        private string _reducer3;
        private string _noStandardID;
        /// <summary>
        /// Trimmed machine code. When it is not blank it is appended after an underscore, which is
        /// why parsing splits section 3 on '_'.
        /// </summary>
        private string _machineCode;

        /// <summary>
        /// Last built name without the machine code suffix.
        /// </summary>
        private string _robotNameWithoutCode;
        /// <summary>
        /// Load and arm length texts captured right after the template was parsed.
        /// handlerRobotJsonFile rewrites those two parameters only when the current values differ
        /// from these.
        /// </summary>
        private string _loadOld;
        private string _armLengthOld;

        #region 下拉列表数据集合
        /// <summary>
        /// Option lists filled in initUI. The Where lookups in setComboBoxValue,
        /// GetSeriesProductNew and setReducerValueNew search them, so they must be filled before
        /// parsing starts.
        /// </summary>
        private List<EnumModelClass> seriesIds;
        private List<EnumModelClass> productCategorys;
        private List<EnumModelClass> installEnvironments;
        private List<EnumModelClass> wireIDs;
        private List<EnumModelClass> controllerPlatforms;
        private List<EnumModelClass> bodyPlatforms;
        private List<EnumModelClass> screwRods;
        private List<EnumModelClass> reducer1s;
        private List<EnumModelClass> reducer2s;
        private List<EnumModelClass> reducer3s;
        #endregion

        /// <summary>
        /// Builds the controls only. No template is parsed, the option lists stay null and every
        /// editor keeps its designer default.
        /// </summary>
        public RobotAddView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run first because initUI writes into the controls. The fields
        /// are set before initUI because parsing reads _robotName and _robotBodyType.
        /// </summary>
        public RobotAddView(string robotName, Action<string> addRobotBodyAction)
        {
            InitializeComponent();
            _robotName = robotName;
            _robotBodyType = RobotParamTypeHelper.GetRobotBodyUIType(robotName);
            _addRobotBodyAction = addRobotBodyAction;

            initUI();
        }

        /// <summary>
        /// Prepares the editors, fills every combo box from its enum type and then parses the
        /// template name into them. A failure anywhere in the try block is logged and the rest of
        /// that block is skipped. The machine code mask, the cabinet list and the ArticulatedArm
        /// locks are still applied afterwards.
        /// </summary>
        private void initUI()
        {
            try
            {
                this.StartPosition = FormStartPosition.CenterScreen;            //居中
                this.Icon = Resources.Logo;                                     //图标
                this.Text = UITools.GTR("机型库管理->新增机型");                    //标题
                // All three spin editors take whole numbers only. Load and arm length are capped
                // at 10000 and the Z stroke at 1000, which is narrower than the five digits the
                // mask itself allows.
                initIntEdit(textLoad);
                textLoad.Properties.MaxValue = 10000;
                textLoad.Properties.MinValue = 0;
                initIntEdit(textArmLength);
                textArmLength.Properties.MaxValue = 10000;
                textArmLength.Properties.MinValue = 0;
                initIntEdit(textZAxisStroke);
                textZAxisStroke.Properties.MaxValue = 1000;
                textZAxisStroke.Properties.MinValue = 0;

                // btnConfirm_Click reads this label back to find the template name inside the
                // current parameter file path, so it must hold exactly the template name.
                labelRobotNameBase.Text = _robotName;

                //下拉框初始化赋值
                seriesIds = EnumModelClass.GetAllEnumValues<EnumModelClass, SeriesIDType>();
                // Each combo is filled before setComboBoxValue runs, because parsing assigns items
                // from these same lists.
                UIHelper.InitComboBox(comboSeriesID, seriesIds, false);

                productCategorys = EnumModelClass.GetAllEnumValues<EnumModelClass, ProductCategoryType>();
                UIHelper.InitComboBox(comboProductCategory, productCategorys, false);

                installEnvironments = EnumModelClass.GetAllEnumValues<EnumModelClass, InstallEnvironmentType>();
                UIHelper.InitComboBox(comboInstallEnvironment, installEnvironments, false);

                wireIDs = EnumModelClass.GetAllEnumValues<EnumModelClass, WireIDType>();
                UIHelper.InitComboBox(comboWireID, wireIDs, false);

                controllerPlatforms = EnumModelClass.GetAllEnumValues<EnumModelClass, ControllerPlatformType>();
                UIHelper.InitComboBox(comboControllerPlatform, controllerPlatforms, false);

                bodyPlatforms = EnumModelClass.GetAllEnumValues<EnumModelClass, BodyPlatformType>();
                UIHelper.InitComboBox(comboBodyPlatform, bodyPlatforms, false);

                screwRods = EnumModelClass.GetAllEnumValues<EnumModelClass, ScrewRodType>();
                UIHelper.InitComboBox(comboScrewRod, screwRods, false);

                reducer1s = EnumModelClass.GetAllEnumValues<EnumModelClass, Reducer1Type>();
                UIHelper.InitComboBox(comboReducer1, reducer1s, false);

                reducer2s = EnumModelClass.GetAllEnumValues<EnumModelClass, Reducer2Type>();
                UIHelper.InitComboBox(comboReducer2, reducer2s, false);

                reducer3s = EnumModelClass.GetAllEnumValues<EnumModelClass, Reducer3Type>();
                UIHelper.InitComboBox(comboReducer3, reducer3s, false);

                // This list is not kept in a field. Parsing never sets this combo, so the
                // non-standard segment stays empty until the user picks one.
                UIHelper.InitComboBox(comboNoStandardID, EnumModelClass.GetAllEnumValues<EnumModelClass, NoStandardType>(), false);

                // Runs last in the try block, after every list exists. Assignments that change an
                // editor value raise the change handlers below, so the proposed name builds up as
                // the template is parsed.
                setComboBoxValue();
            }
            catch (Exception ex)
            {
                // Logged only. The form still opens, showing whatever was filled before the
                // failure.
                Logger.LogException(ex);
            }

            // Kept outside the try block so the machine code mask and the cabinet list are set up
            // even when parsing failed.
            initMachineCode();
            initIRCB();

            // ArticulatedArm bodies have no Z stroke or screw rod segment in their names, so these
            // editors are locked.
            if (_robotBodyType == RobotBodyUIType.ArticulatedArm)
            {
                textZAxisStroke.Enabled = false;
                comboScrewRod.ReadOnly = true;
            }
        }

        /// <summary>
        /// The RegEx mask accepts either a single 0 or one to five digits without a leading zero.
        /// For example, 450 is accepted and 045 is not. The caller's MinValue and MaxValue narrow
        /// the range further.
        /// </summary>
        private void initIntEdit(SpinEdit spinEdit)
        {
            //整数输入
            spinEdit.Properties.Mask.EditMask = "0|([1-9][0-9]{0,4})";
            spinEdit.Properties.Mask.MaskType = MaskType.RegEx;
            spinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        }

        private void initMachineCode()
        {
            // The machine code must be exactly eight digits, and spaces mark the positions not yet
            // filled. When the editor rejects a value, textEditMachineCode_InvalidValue supplies
            // the error text.
            textEditMachineCode.Properties.Mask.EditMask = "[0-9]{8}";
            textEditMachineCode.Properties.Mask.MaskType = MaskType.RegEx;
            textEditMachineCode.Properties.Mask.PlaceHolder = ' ';
            textEditMachineCode.Properties.MaxLength = 8;
        }

        private void initIRCB()
        {
            // Cabinet types are read one per line from the list file. When the file yields null or
            // no lines the checked combo stays empty, and isParamValid then blocks confirmation
            // until a type is added and checked.
            List<string> ircbTypes = RobotFileHelper.ReadFileLineDatas(RobotParamCommonData.IRCBListFilePath);
            if (ircbTypes != null && ircbTypes.Count > 0)
            {
                // SCARA bodies preselect the first cabinet entry, and all other body types the
                // second.
                UIHelper.AddInfoToCheckedComboBoxEdit(checkedComboBoxIRCBType, ircbTypes, _robotBodyType == RobotBodyUIType.SCARA ? 0 : 1, true);
            }
        }

        /// <summary>
        /// Splits the template name on '-' and pushes each section into the editors. Section 2 (arm
        /// length, Z stroke, wire) is read the same way under both naming rules. Sections 1 and 3
        /// are decoded according to the rule. A missing section leaves its editors untouched.
        /// </summary>
        private void setComboBoxValue()
        {
            RobotNameRuleType nameRuleType = RobotParamTypeHelper.GetRobotNameRuleType(_robotName);

            // Worked example: a name IR-TS6-40Z15C5-ABCDE gives sections[1] = TS6, sections[2] =
            // 40Z15C5 and sections[3] = ABCDE.
            var sections = _robotName.Split('-');
            if (sections.Length > 2)
            {
                // For 40Z15C5 this yields arm 400, stroke 150 and wire 5. The editors then show
                // 400 and 150, and the W5 item is selected.
                var valueTuple = GetArmLengthOld(sections[2]);
                textArmLength.Text = valueTuple.Item1;
                // A section without Z gives an empty stroke. It is shown as 0, which
                // SetNewRobotName then leaves out of the name.
                textZAxisStroke.Text = valueTuple.Item2 == string.Empty ? "0" : valueTuple.Item2;
                // A wire code of "5" or "3" selects the matching wire type. Any other value,
                // including an empty one, selects W0.
                WireIDType type = valueTuple.Item3 == "5" ? WireIDType.W5 : valueTuple.Item3 == "3" ? WireIDType.W3 : WireIDType.W0;
                comboWireID.EditValue = wireIDs.Where(p => p.valueInt == (int)type).FirstOrDefault();
            }

            if (nameRuleType == RobotNameRuleType.NewRule)
            {
                if (sections.Length > 1)
                {
                    // New rule: the load is the first digit run of section 1. The prefix is
                    // everything except the last load.Length characters, so the digits must end
                    // the section. For TS6 the load is 6 and the prefix TS maps to no series and
                    // category TS.
                    var load = GetLoadNew(sections[1]);
                    textLoad.Text = load;
                    var other = sections[1].Substring(0, sections[1].Length - load.Length);
                    var valueTuple = GetSeriesProductNew(other);
                    comboSeriesID.EditValue = seriesIds.Where(p => p.valueInt == (int)valueTuple.Item1).FirstOrDefault();
                    comboProductCategory.EditValue = productCategorys.Where(p => p.valueInt == (int)valueTuple.Item2).FirstOrDefault();
                }

                if (sections.Length > 2)
                {
                    // Matched on desc, because GetInstallEnv returns a description string rather
                    // than a value. Only section 2 is examined, so 40Z15C5 selects C.
                    comboInstallEnvironment.EditValue = installEnvironments.Where(p => p.desc == GetInstallEnv(sections[2])).FirstOrDefault();
                }

                if (sections.Length > 3)
                {
                    // Drops a machine code suffix such as _12345678, which SetNewRobotName
                    // appends, so it is not read as reducer characters.
                    string[] addSection = sections[3].Split('_');
                    if (addSection.Length > 1)
                        sections[3] = addSection[0];

                    // Reads fixed character positions in the code section. Position 0 is the
                    // controller platform and position 1 is the body platform (digits only).
                    // Position 2 is the screw rod for SCARA bodies. The reducers follow, handled
                    // in setReducerValueNew.
                    comboControllerPlatform.EditValue = controllerPlatforms.Where(p => p.valueString == sections[3].Substring(0, 1)).FirstOrDefault();
                    if (sections[3].Length > 1)
                    {
                        string bodyValue = sections[3].Substring(1, 1);
                        // A non-digit body character leaves the body platform combo unchanged.
                        if (int.TryParse(bodyValue, out int bodyId))
                        {
                            comboBodyPlatform.EditValue = bodyPlatforms.Where(p => p.valueInt == bodyId).FirstOrDefault();
                        }
                    }

                    if (_robotBodyType == RobotBodyUIType.SCARA)
                    {
                        if (sections[3].Length > 2)
                        {
                            string screwRod = sections[3].Substring(2, 1);
                            comboScrewRod.EditValue = screwRods.Where(p => p.valueString == screwRod).FirstOrDefault();
                        }
                    }

                    // For ABCDE on a SCARA body, A is the controller, B the body and C the screw
                    // rod, and D and E are handed on as reducers.
                    setReducerValueNew(sections[3]);
                }
            }
            else
            {
                if (sections.Length > 2)
                {
                    // Old rule: section 1 is taken whole as the load text. The product category
                    // comes from the body type and section 2, not from a letter prefix.
                    comboProductCategory.EditValue = productCategorys.Where(p => p.desc == GetProductOld(_robotName, sections[2])).FirstOrDefault();
                    textLoad.Text = sections[1];
                    comboInstallEnvironment.EditValue = installEnvironments.Where(p => p.desc == GetInstallEnv(sections[2])).FirstOrDefault();
                }

                if (sections.Length > 3)
                {
                    string[] addSection = sections[3].Split('_');
                    if (addSection.Length > 1)
                        sections[3] = addSection[0];

                    // The old rule encodes reducers as whole tokens, which setReducerValueOld
                    // matches exactly.
                    setReducerValueOld(sections[3]);
                }
            }

            // Baselines taken after parsing. They are compared against _armLength and _load in
            // handlerRobotJsonFile.
            _armLengthOld = textArmLength.Text;
            _loadOld = textLoad.Text;
        }

        /// <summary>
        /// For SCARA bodies, a "T" in the section means S and anything else, including an empty
        /// section, means TS. ArticulatedArm is always R. Test and any other body type keep S.
        /// </summary>
        private string GetProductOld(string name, string section)
        {
            RobotBodyUIType bodyType = RobotParamTypeHelper.GetRobotBodyUIType(name);
            ProductCategoryType productCategory = ProductCategoryType.S;

            switch (bodyType)
            {
                case RobotBodyUIType.SCARA:
                    if (!string.IsNullOrWhiteSpace(section) && section.Contains("T"))
                        productCategory = ProductCategoryType.S;
                    else
                        productCategory = ProductCategoryType.TS;
                    break;
                case RobotBodyUIType.ArticulatedArm:
                    productCategory = ProductCategoryType.R;
                    break;
                case RobotBodyUIType.Test:
                    break;
            }

            // Returns the description, because the caller matches product items on desc.
            return productCategory.GetDescription();
        }

        /// <summary>
        /// Reads up to three digit runs. The first is the arm length, the second counts as the Z
        /// stroke only when the section contains Z, and the third is the wire code. Arm and stroke
        /// are multiplied by 10. Without a third run, the last character becomes the wire code: 40C
        /// gives arm 400, no stroke and wire C, which setComboBoxValue maps to W0. For 40Z15 the
        /// last character 5 is taken as the wire code. A section with no digits returns three empty
        /// strings.
        /// </summary>
        private Tuple<string, string, string> GetArmLengthOld(string section)
        {
            string armLength = string.Empty;
            string zAxisStroke = string.Empty;
            string wireID = string.Empty;

            string pattern = "[0-9]+";
            Regex rg = new Regex(pattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            MatchCollection matches = rg.Matches(section);

            if (matches != null && matches.Count > 0)
            {
                string armValue = matches[0].Groups[0].Value;
                if (int.TryParse(armValue, out int intValue))
                {
                    armLength = (intValue * 10).ToString();
                }
                if (section.Contains("Z"))
                {
                    if (matches.Count > 1)
                    {
                        string zValue = matches[1].Groups[0].Value;
                        if (int.TryParse(zValue, out int intValue2))
                        {
                            zAxisStroke = (intValue2 * 10).ToString();
                        }
                    }
                }
                if (matches.Count > 2)
                {
                    string wireValue = matches[2].Groups[0].Value;
                    if (int.TryParse(wireValue, out int intValue3))
                    {
                        wireID = intValue3.ToString();
                    }
                }
                if (wireID == string.Empty)
                {
                    wireID = section.Substring(section.Length - 1, 1);
                }
            }

            return new Tuple<string, string, string>(armLength, zAxisStroke, wireID);
        }

        /// <summary>
        /// Maps four exact tokens to reducer items by valueInt. Any other token, including an empty
        /// one, leaves the reducer combos unchanged.
        /// </summary>
        private void setReducerValueOld(string sections3)
        {
            if (sections3 == "S1S2")
            {
                comboReducer1.EditValue = reducer1s.Where(p => p.valueInt == 2).FirstOrDefault();
                comboReducer2.EditValue = reducer1s.Where(p => p.valueInt == 3).FirstOrDefault();
            }
            else if (sections3 == "S0")
            {
                comboReducer1.EditValue = reducer1s.Where(p => p.valueInt == 1).FirstOrDefault();
            }
            else if (sections3 == "S1")
            {
                comboReducer1.EditValue = reducer1s.Where(p => p.valueInt == 2).FirstOrDefault();
            }
            else if (sections3 == "S2")
            {
                comboReducer1.EditValue = reducer1s.Where(p => p.valueInt == 3).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the first digit run, passed through int parsing so leading zeros drop (06 gives
        /// 6). The result is empty when there are no digits or when the run does not fit in an int.
        /// </summary>
        private string GetLoadNew(string section)
        {
            string load = "";

            string pattern = "[0-9]+";
            Regex rg = new Regex(pattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            MatchCollection matches = rg.Matches(section);
            if (matches != null && matches.Count > 0)
            {
                string intergerValue = matches[0].Groups[0].Value;
                if (int.TryParse(intergerValue, out int intValue))
                {
                    load = intValue.ToString();
                }
            }

            return load;
        }

        private Tuple<SeriesIDType, ProductCategoryType> GetSeriesProductNew(string section)
        {
            SeriesIDType serid = SeriesIDType.None;
            ProductCategoryType pro = ProductCategoryType.S;

            // The letter prefix is decoded by its length. Three characters mean a series letter
            // plus "TS". Two characters mean either "TS" alone or series + category. One character
            // means the category alone. Any other length keeps None and S.
            if (section.Length == 3)
            {
                if (section.Contains("TS"))
                {
                    // The series comes from the first character, matched on valueString, and the
                    // category is fixed to TS for this length.
                    serid = (SeriesIDType)seriesIds.Where(p => p.valueString == section[0].ToString()).FirstOrDefault().valueInt;
                    pro = ProductCategoryType.TS;
                }
            }
            else if (section.Length == 2)
            {
                if (section.Contains("TS"))
                {
                    serid = SeriesIDType.None;
                    pro = ProductCategoryType.TS;
                }
                else
                {
                    // Two letters without TS: the first is the series and the second the category,
                    // each matched on valueString.
                    serid = (SeriesIDType)seriesIds.Where(p => p.valueString == section[0].ToString()).FirstOrDefault().valueInt;
                    pro = (ProductCategoryType)productCategorys.Where(p => p.valueString == section[1].ToString()).FirstOrDefault().valueInt;
                }
            }
            else if (section.Length == 1)
            {
                serid = SeriesIDType.None;
                pro = (ProductCategoryType)productCategorys.Where(p => p.valueString == section[0].ToString()).FirstOrDefault().valueInt;
            }

            return new Tuple<SeriesIDType, ProductCategoryType>(serid, pro);
        }

        /// <summary>
        /// The letters are tested in a fixed order: C, then S, then P. A
        /// section containing both C and P therefore resolves to C. Empty or unmatched
        /// sections give S.
        /// </summary>
        private string GetInstallEnv(string section)
        {
            string sectionResult = InstallEnvironmentType.S.GetDescription();
            if (string.IsNullOrWhiteSpace(section))
                return sectionResult;

            if (section.Contains("C"))
                return InstallEnvironmentType.C.GetDescription();
            else if (section.Contains("S"))
                return sectionResult;
            else if (section.Contains("P"))
                return InstallEnvironmentType.P.GetDescription();
            else
                return sectionResult;
        }

        /// <summary>
        /// Reads up to three single reducer characters from start. A missing first reducer leaves
        /// its combo as it was. Missing second and third reducers fall back to the valueInt 0 item.
        /// Example: a five-character SCARA section gives reducer 1 from index 3, reducer 2 from
        /// index 4, and reducer 3 set to the 0 item.
        /// </summary>
        private void setReducerValueNew(string sections3)
        {
            // Reducers start at index 3 for SCARA bodies, after the controller, body and screw
            // rod characters. ArticulatedArm bodies have no screw rod, so they start at index 2.
            int start = 3;
            if (_robotBodyType == RobotBodyUIType.ArticulatedArm)
            {
                start = 2;
            }

            if (sections3.Length > start)
            {
                string reducer1 = sections3.Substring(start, 1);
                comboReducer1.EditValue = reducer1s.Where(p => p.valueString == reducer1).FirstOrDefault();
            }
            if (sections3.Length > (start + 1))
            {
                string reducer2 = sections3.Substring(start + 1, 1);
                comboReducer2.EditValue = reducer2s.Where(p => p.valueString == reducer2).FirstOrDefault();
            }
            else
            {
                comboReducer2.EditValue = reducer2s.Where(p => p.valueInt == 0).FirstOrDefault();
            }
            if (sections3.Length > (start + 2))
            {
                string reducer3 = sections3.Substring(start + 2, 1);
                comboReducer3.EditValue = reducer3s.Where(p => p.valueString == reducer3).FirstOrDefault();
            }
            else
            {
                comboReducer3.EditValue = reducer3s.Where(p => p.valueInt == 0).FirstOrDefault();
            }
        }

        /// <summary>
        /// Each handler stores its segment and then rebuilds the name. Here a None value string
        /// contributes no series character.
        /// </summary>
        private void comboSeriesID_SelectedIndexChanged(object sender, EventArgs e)
        {
            var res = GetNewValueFromCombobox(sender);
            _seriesID = res == "None" ? string.Empty : res;
            SetNewRobotName();
        }

        private void comboProductCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            _productCategory = GetNewValueFromCombobox(sender);
            SetNewRobotName();
        }

        private void textLoad_EditValueChanged(object sender, EventArgs e)
        {
            var spinEdit = sender as SpinEdit;
            // Reads the editor text rather than EditValue, so the name follows exactly what is
            // shown.
            _load = spinEdit.Text;
            SetNewRobotName();
        }

        private void textArmLength_EditValueChanged(object sender, EventArgs e)
        {
            var spinEdit = sender as SpinEdit;
            _armLength = spinEdit.Text;
            SetNewRobotName();
        }

        private void textZAxisStroke_EditValueChanged(object sender, EventArgs e)
        {
            var spinEdit = sender as SpinEdit;
            _zAxisStroke = spinEdit.Text;
            SetNewRobotName();
        }

        private void comboInstallEnvironment_SelectedIndexChanged(object sender, EventArgs e)
        {
            _installEnvironment = GetNewValueFromCombobox(sender);
            SetNewRobotName();
        }

        private void comboWireID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps only the characters after the first one of the value string. An empty
            // selection gives an empty segment.
            _wireID = string.IsNullOrEmpty(GetNewValueFromCombobox(sender)) ? "" : GetNewValueFromCombobox(sender).Substring(1);
            SetNewRobotName();
        }

        private void comboControllerPlatform_SelectedIndexChanged(object sender, EventArgs e)
        {
            _controllerPaltform = GetNewValueFromCombobox(sender);
            SetNewRobotName();
        }

        private void comboBodyPlatform_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same trimming as the wire handler: the first character of the value string is
            // dropped.
            _bodyPaltform = string.IsNullOrEmpty(GetNewValueFromCombobox(sender)) ? "" : GetNewValueFromCombobox(sender).Substring(1);
            SetNewRobotName();
        }

        private void comboScrewRod_SelectedIndexChanged(object sender, EventArgs e)
        {
            var res = GetNewValueFromCombobox(sender);
            _screwRod = res == "None" ? string.Empty : res;
            SetNewRobotName();
        }

        private void comboReducer1_SelectedIndexChanged(object sender, EventArgs e)
        {
            _reducer1 = GetNewValueFromCombobox(sender);
            SetNewRobotName();
        }

        private void comboReducer2_SelectedIndexChanged(object sender, EventArgs e)
        {
            var res = GetNewValueFromCombobox(sender);
            _reducer2 = res == "None" ? string.Empty : res;
            SetNewRobotName();
        }

        private void comboReducer3_SelectedIndexChanged(object sender, EventArgs e)
        {
            var res = GetNewValueFromCombobox(sender);
            _reducer3 = res == "None" ? string.Empty : res;
            SetNewRobotName();
        }

        private void comboNoStandardID_SelectedIndexChanged(object sender, EventArgs e)
        {
            var res = GetNewValueFromCombobox(sender);
            _noStandardID = res == "None" ? string.Empty : res;
            SetNewRobotName();
        }

        private void textEditMachineCode_EditValueChanged(object sender, EventArgs e)
        {
            var textEdit = sender as TextEdit;
            // A blank result removes the _code suffix from the name.
            _machineCode = textEdit.Text.Trim();

            SetNewRobotName();
        }

        private void textEditMachineCode_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = UITools.GTR("长度必须为8位");
        }

        /// <summary>
        /// Returns the selected item's value string. The result is empty when the sender is not a
        /// ComboBoxEdit or the selection is not an EnumModelClass, for example when nothing is
        /// selected.
        /// </summary>
        private string GetNewValueFromCombobox(object sender)
        {
            var comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit == null)
                return string.Empty;

            var modelClass = comboBoxEdit.SelectedItem as EnumModelClass;
            if (modelClass != null)
            {
                return modelClass.valueString;
            }

            return string.Empty;
        }

        /// <summary>
        /// Concatenates the stored segments in this order: IR-, series, category and load, a dash,
        /// arm length divided by 10, Z stroke, install environment and wire, a dash, then platform,
        /// screw rod, reducer and non-standard characters. The result overwrites any text typed
        /// into textEditRobotNameNew, so manual edits survive only until the next editor change.
        /// </summary>
        private void SetNewRobotName()
        {
            string zAxisStroke = string.Empty;
            // An empty or 0 stroke is left out of the name. Otherwise the segment is Z followed by
            // the stroke divided by 10 with integer division, so 155 gives Z15.
            if (string.IsNullOrEmpty(_zAxisStroke) || _zAxisStroke == "0")
            {
                zAxisStroke = string.Empty;
            }
            else
            {
                zAxisStroke = "Z" + (Convert.ToInt32(_zAxisStroke) / 10).ToString();
            }

            if (_robotBodyType == RobotBodyUIType.SCARA)
            {
                // An arm length that does not parse becomes 0. Integer division drops the last
                // digit, so 405 becomes 40 and 400 also becomes 40.
                _robotNameWithoutCode = "IR-" + _seriesID + _productCategory + _load + "-" + (int.TryParse(_armLength, out int armLength) ? armLength / 10 : 0).ToString()
                    + zAxisStroke + _installEnvironment + _wireID + "-" + _controllerPaltform + _bodyPaltform + _screwRod + _reducer1 + _reducer2
                    + _reducer3 + _noStandardID;

                // The machine code is appended as _code only when it is not blank, which matches
                // the '_' split in setComboBoxValue.
                textEditRobotNameNew.Text = _robotNameWithoutCode + ((string.IsNullOrWhiteSpace(_machineCode)) ? "" : ("_" + _machineCode));
            }
            else
            {
                // Same layout as the SCARA branch, but with no Z stroke and no screw rod segment.
                // This matches setComboBoxValue, which only reads a screw rod character for SCARA
                // bodies, and setReducerValueNew, which starts the reducers one character earlier
                // for ArticulatedArm bodies.
                _robotNameWithoutCode = "IR-" + _seriesID + _productCategory + _load + "-" + (int.TryParse(_armLength, out int armLength) ? armLength / 10 : 0).ToString()
                    + _installEnvironment + _wireID + "-" + _controllerPaltform + _bodyPaltform + _reducer1 + _reducer2 + _reducer3 + _noStandardID;
                textEditRobotNameNew.Text = _robotNameWithoutCode + ((string.IsNullOrWhiteSpace(_machineCode)) ? "" : ("_" + _machineCode));
            }
        }

        /// <summary>
        /// Any exception while copying, rewriting or writing is logged and reported in one failure
        /// dialog. Steps already done, such as the copied file, are not undone.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns before any file is touched when no cabinet type is checked or the name
                // already exists.
                if(!isParamValid())
                {
                    return;
                }

                //获取新机型的名称
                string newRobotName = textEditRobotNameNew.Text.Trim();

                //获取机型拷贝要保存的群决对路径
                string newJsonFile = GlobalRobotLibData.CurrentParamFilePath.Replace(labelRobotNameBase.Text, newRobotName);

                //复制并重命名机型参数文件
                string newJsonFileDir = Path.GetDirectoryName(newJsonFile);
                if (!Directory.Exists(newJsonFileDir))
                {
                    Directory.CreateDirectory(newJsonFileDir);
                }
                // Overwrites any file already at the target path.
                File.Copy(GlobalRobotLibData.CurrentParamFilePath, newJsonFile, true);

                //调整参数信息
                if (File.Exists(newJsonFile))
                {
                    //处理新生成的配置文件(1.修改机型名称，2.增加机型大类标识，3.修改对应的参数）
                    handlerRobotJsonFile(newRobotName, newJsonFile, newJsonFileDir);

                    //调整参数范围
                    var paramRangeList = RobotParamHelperExt.GetParameterRangeList(newJsonFile, RobotParamTypeHelper.GetRobotBodyType(newRobotName));
                    // The range list is written as the new name plus .json. The target directory
                    // is the parent of the new file's directory, with the body directory name
                    // swapped for the range directory name. Nothing is written when the list is
                    // null or empty.
                    if (paramRangeList != null && paramRangeList.Count > 0)
                    {
                        string paramRangeDir = Directory.GetParent(newJsonFileDir).FullName.Replace(RobotParamCommonData.RobotParamBodyDirName, RobotParamCommonData.RobotParamRangeDirName);
                        JsonHelper.WriteDataToFile(paramRangeList, Path.Combine(paramRangeDir, newRobotName + ".json"));
                    }

                    //更新本地数据（机型集合，当前机型路径）
                    GlobalRobotLibData.RobotNames.Add(newRobotName);
                    // The globals are updated before the callback, so the caller already sees the
                    // new name in RobotNames and the new file as current.
                    GlobalRobotLibData.CurrentParamFilePath = newJsonFile;

                    _addRobotBodyAction?.Invoke(newRobotName);

                    // The list files are updated on a worker thread, so the dialog below can
                    // appear before they are written. Failures there are only logged.
                    Task.Run(() => {
                        addRobotToMappingFile(newRobotName);
                    });

                    // The form closes only on OK. After Cancel it stays open, and confirming again
                    // is rejected because the name is now in RobotNames.
                    DialogResult result = CommFunClass.ShowDialogOKCancel(UITools.GTR("新增机型成功，跳转机型库页面"));
                    if (result == DialogResult.OK)
                    {
                        this.Close();
                    }
                }
                else
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("新增机型失败：机型参数文件拷贝出错"));
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                CommFunClass.ShowDialogOK(UITools.GTR("新增机型失败，请联系厂家处理！"));
            }
        }

        private bool isParamValid()
        {
            //新机型名称不能为空且不能已存在
            string newRobotName = textEditRobotNameNew.Text.Trim();
            string messageBoxTitle = UITools.GTR("新增失败");

            // At least one cabinet type must be checked.
            var iRCBTypes = UIHelper.GetCheckedComboBoxEditValue(checkedComboBoxIRCBType);
            if (iRCBTypes == null || iRCBTypes.Count == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("控制柜型号不能为空"), messageBoxTitle);
                return false;
            }

            // Duplicates are checked against the in-memory RobotNames collection only.
            if (GlobalRobotLibData.RobotNames.Contains(newRobotName))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("要新增的机型（{0}）已存在").Replace("{0}", newRobotName), messageBoxTitle);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 调整JSON配置文件（新增部分属性的动态修改，如机器人类型，机型名称）
        /// </summary>
        /// <param name="newRobotName"></param>
        /// <param name="uiJsonFile"></param>
        /// <param name="uiJsonFileDir"></param>
        private void handlerRobotJsonFile(string newRobotName, string uiJsonFile, string uiJsonFileDir)
        {
            // Loads the copied file as parameter nodes. Each change goes through UpdateParamValue,
            // and the list is written back once.
            string jsonRobotParams = JsonHelper.ReadDataFromFile(uiJsonFile);
            List<RobotParamNode> paramList = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonRobotParams);

            //修改机型名称属性
            var jsonParam = RobotParamHelper.GetRobotParamNodeByName(paramList, "机型名称");
            if (jsonParam != null)
            {
                jsonParam.Value = newRobotName;
                RobotParamHelper.UpdateParamValue(paramList, jsonParam);
            }

            //动态改机型对应的负载和臂长属性
            try
            {
                // Only values the user changed after parsing are written. Otherwise the template's
                // stored values stay.
                if (_armLengthOld != _armLength)
                {
                    jsonParam = RobotParamHelper.GetRobotParamNodeByName(paramList, "臂长");
                    if (jsonParam != null)
                    {
                        // Convert.ToUInt16 throws for empty text or values above 65535. The catch
                        // logs it and the method continues. A failure on the arm length also skips
                        // the load update, because both share this try block.
                        jsonParam.Value = Convert.ToUInt16(_armLength);
                        RobotParamHelper.UpdateParamValue(paramList, jsonParam);
                    }
                }

                if (_loadOld != _load)
                {
                    jsonParam = RobotParamHelper.GetRobotParamNodeByName(paramList, "负载");
                    if (jsonParam != null)
                    {
                        jsonParam.Value = Convert.ToUInt16(_load);
                        RobotParamHelper.UpdateParamValue(paramList, jsonParam);
                    }
                }
            }
            catch (Exception ex) 
            {
                Logger.LogMessage(ex.ToString());
            }

            //机型大类标识
            jsonParam = RobotParamHelper.GetRobotParamNodeByName(paramList, "机器人类型");
            if (jsonParam != null)
            {
                // Stores the numeric type code derived from the selected product category. It
                // falls back to RBTYPE_SCARA_A when nothing is selected or the category is not listed.
                jsonParam.Value = getRobotTypeFromProductCategory();
                RobotParamHelper.UpdateParamValue(paramList, jsonParam);
            }

            // Written before TransUIParamToParam, which reads this file.
            JsonHelper.WriteDataToFile(paramList, uiJsonFile);

            //生成控制器对应的JSON文件
            string controllerJsonFile = Path.Combine(uiJsonFileDir, newRobotName + ".json");
            // Must come before the metadata below, whose check code is the CRC32 of this generated
            // controller file.
            RobotParamHelper.TransUIParamToParam(uiJsonFile, controllerJsonFile);

            //新增元数据文件信息
            MetaDataModel metaData = new MetaDataModel()
            {
                RobotName = newRobotName,
                CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                Version = GlobalRobotLibData.CurrentVersion,
                CheckCode = CrcHelper.GetCrc32FromFile(controllerJsonFile).ToString()
            };

            // The metadata goes into the same directory, with create and modify times both set to
            // the current time.
            string metaDataFilePath = Path.Combine(uiJsonFileDir, RobotParamCommonData.MetaDataFileName);
            JsonHelper.WriteDataToFile(metaData, metaDataFilePath);
        }

        /// <summary>
        /// Runs on a worker thread started by btnConfirm_Click. The list files are located under
        /// the parent of the current robot parameter path. Write failures are logged, not thrown.
        /// </summary>
        private void addRobotToMappingFile(string robotName)
        {
            string noRobotDirPath = Directory.GetParent(GlobalRobotLibData.CurrentRobotParamPath).FullName;

            string dspFwFilePath = Path.Combine(Environment.CurrentDirectory, noRobotDirPath, RobotParamCommonData.DspFwList);
            List<string> dspFwDatas = RobotFileHelper.ReadFileLineDatas(dspFwFilePath);
            // Only a list file that already has lines is extended. The new name is added and the
            // whole list is re-sorted by the key PadNumbers returns for each line.
            if (dspFwDatas != null && dspFwDatas.Count > 0)
            {
                dspFwDatas.Add(robotName);
                dspFwDatas = dspFwDatas.OrderBy(p => RobotParamHelper.PadNumbers(p)).ToList();

                if (!RobotFileHelper.WriteDatasToFile(dspFwFilePath, dspFwDatas))
                {
                    Logger.LogError(UITools.GTR("新增机型（{0}）到文件（{1}）失败！").Replace("{0}", robotName).Replace("{1}", dspFwFilePath));
                }
            }

            //处理控制柜型号对应的机型信息
            var iRCBTypes = UIHelper.GetCheckedComboBoxEditValue(checkedComboBoxIRCBType);
            // Adds one line per checked cabinet, in the form cabinet:name; two checked types add
            // two lines. If the file read returns null, an error is logged instead.
            if (iRCBTypes != null && iRCBTypes.Count > 0)
            {
                string dspPfFilePath = Path.Combine(Environment.CurrentDirectory, noRobotDirPath, RobotParamCommonData.DspPfList);
                var dspPfDatas = RobotFileHelper.ReadFileLineDatas(dspPfFilePath);
                if (dspPfDatas != null)
                {
                    foreach (var item in iRCBTypes)
                    {
                        dspPfDatas.Add(item + ":" + robotName);
                    }

                    if (!RobotFileHelper.WriteDatasToFile(dspPfFilePath, dspPfDatas))
                    {
                        Logger.LogError(UITools.GTR("新增机型（{0}）到文件（{1}）失败！").Replace("{0}", robotName).Replace("{1}", dspPfFilePath));
                    }
                }

                if (dspPfDatas == null)
                {
                    Logger.LogError(UITools.GTR("新增机型（{0}）到文件（{1}）失败！").Replace("{0}", robotName).Replace("{1}", dspPfFilePath));
                }
            }

            //通过机型类型识别码获取对应的固件FW程序文件
            RobotBodyType _bodyType = RobotParamTypeHelper.GetRobotBodyType(robotName);
            string fwFileName = RobotParamTypeHelper.GetFwFileNameFromType(_bodyType);

            string dspfwMappingFilePath = Path.Combine(Environment.CurrentDirectory, noRobotDirPath, RobotParamCommonData.DspfwMappingList);
            var mappingDatas = RobotFileHelper.ReadFileLineDatas(dspfwMappingFilePath);
            if (mappingDatas != null)
            {
                Logger.LogError(UITools.GTR("新增机型（{0}）到文件（{1}）失败！").Replace("{0}", robotName).Replace("{1}", dspfwMappingFilePath));
            }
        }

        /// <summary>
        /// 通过产品类获取机型类型识别码
        /// </summary>
        /// <returns></returns>
        private int getRobotTypeFromProductCategory()
        {
            RobotTypeDefineType robotType = RobotTypeDefineType.RBTYPE_SCARA_A;
            // Reads the category combo directly, not _productCategory, and casts its valueInt to
            // ProductCategoryType.
            var enumModelClass = comboProductCategory.SelectedItem as EnumModelClass;
            if (enumModelClass != null)
            {
                ProductCategoryType productCategoryType = (ProductCategoryType)enumModelClass.valueInt;
                switch (productCategoryType)
                {
                    case ProductCategoryType.S:
                        robotType = RobotTypeDefineType.RBTYPE_SCARA_A;
                        break;
                    case ProductCategoryType.TS:
                        robotType = RobotTypeDefineType.RBTYPE_SCARA_R;
                        break;
                    case ProductCategoryType.R:
                        robotType = RobotTypeDefineType.RBTYPE_SIXR_A;
                        break;
                    case ProductCategoryType.P:
                        robotType = RobotTypeDefineType.RBTYPE_PALLET_A;
                        break;
                    case ProductCategoryType.C:
                        robotType = RobotTypeDefineType.RBTYPE_FOUR_NA;
                        break;
                    case ProductCategoryType.D:
                        robotType = RobotTypeDefineType.RBTYPE_DELTA_A;
                        break;
                }
            }
            return (int)robotType;
        }

        /// <summary>
        /// Opens the add-cabinet dialog modally and disposes it afterwards. The dialog reports each
        /// new name through addIRCB.
        /// </summary>
        private void simpleBtnAddIRCB_Click(object sender, EventArgs e)
        {
            try
            {
                using (IRCBAddView ircbAddView = new IRCBAddView(addIRCB))
                {
                    ircbAddView.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
            }
        }

        private void addIRCB(string ircbName)
        {
            // Adds the name to the checked list only. The cabinet list file read in initIRCB is
            // not changed here.
            checkedComboBoxIRCBType.Properties.Items.Add(ircbName);
        }
    }
}
