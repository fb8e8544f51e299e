/*
 * Keeps a project's labels in one in-memory collection of groups (AD, DA, B, R and D variables and
 * input and output bit, byte and word groups). Each group is a list of titles keyed by a slot
 * number nIndex, and the class converts between those lists and fixed-length LabelItem arrays in
 * which the array position is the slot. Group-wide setters rebuild a whole group, while the IO
 * zone setters and the ECAT analog setters splice a window into a group that several zones share,
 * so the order of setter calls decides what survives. RefreshData replaces the collection from the
 * JSON file under the project directory, and SaveData writes it back and then tells open program
 * documents and the interpreter to reload labels. AllLabelNames and LabelInfoDt reload from disk
 * before flattening every group, so a successful read replaces unsaved in-memory edits.
 */
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 工程标签实现类
    /// </summary>
    public partial class LabelSettings
    {
        /// <summary>
        /// 相对文件存储的路径
        /// </summary>
        public const string RelativeFileName = "Data\\Labels.jsn";

        #region 范围常量
        /// <summary>
        /// 全局变量点标签的长度限制
        /// </summary>
        public const int MaxGlobalPointCount = 10000;

        /// <summary>
        /// AD标签的长度限制
        /// </summary>
        public const int MaxAdCount = 16;

        /// <summary>
        /// DA标签的长度限制
        /// </summary>
        public const int MaxDaCount = 16;

        /// <summary>
        /// ECATADDA的起始点序号
        /// </summary>
        public const int EcatAddaStart = 64;

        /// <summary>
        /// ECATADDA的终止点序号
        /// </summary>
        public const int EcatAddaEnd = 79;

        /// <summary>
        /// BV标签的长度限制
        /// </summary>
        public const int MaxBVarCount = 256;

        /// <summary>
        /// RV标签的长度限制
        /// </summary>
        public const int MaxRVarCount = 256;

        /// <summary>
        /// DV标签的长度限制
        /// </summary>
        public const int MaxDVarCount = 256;

        /// <summary>
        /// 标签名称的最大长度
        /// </summary>
        public const int LabelNameLength = 20;

        /// <summary>
        /// 标签描述的最大长度
        /// </summary>
        public const int LabelDescriptionLength = 100;

        #endregion

        /// <summary>
        /// Cached tab service, filled on first use by GetTabViewService; the service locator is
        /// queried again on each call until it returns a non-null instance.
        /// </summary>
        private ITabbedControlViewPresenterService _tabViewService;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="rcProject">工程资源包</param>
        public LabelSettings(RcProject rcProject)
        {
            // Only sets up empty state; no label file is read here, so the groups stay empty until
            // RefreshData, New or a setter fills them.
            this.RcProject = rcProject;
            AllLabels = new AllLabelCollects();
            // The Column_* fields are instance initializers, which run before this body, so the
            // localized column names already exist when the table columns are built.
            IntialLabelDatatable();
        }

        /// <summary>
        /// 工程资源包
        /// </summary>
        public RcProject RcProject { get; private set; }

        /// <summary>
        /// Holds every label group; RefreshData and New replace the whole object, so code must
        /// re-read this property rather than keep an old group reference across those calls.
        /// </summary>
        private AllLabelCollects AllLabels { get; set; }

        /// <summary>
        /// One dictionary reused by AllLabelNames: each read clears and refills this same instance
        /// and returns it, so a caller holding an earlier result sees it change.
        /// </summary>
        private readonly Dictionary<string, string> _allLabelNames = new Dictionary<string, string>();

        /// <summary>
        /// Shared table returned by LabelInfoDt; its rows are cleared and rebuilt on every read of
        /// that property.
        /// </summary>
        private DataTable _labelInfoDt = new DataTable();

        #region 本地化常量

        /// <summary>
        /// These readonly values are computed once per object through DTOTools.GTR, so the column
        /// names follow the translation that is active when this object is constructed.
        /// </summary>
        private readonly string Column_Type = DTOTools.GTR("类型");
        private readonly string Column_Index = DTOTools.GTR("序号");
        private readonly string Column_Label = DTOTools.GTR("标签");
        private readonly string Column_Description = DTOTools.GTR("描述");

        #endregion

        #region IO标签

        public IDocument IoLabelDocument { get; set; }
        public IDocument AdLabelDocument { get; set; }
        public IDocument BRDLabelDocument { get; set; }

        private void IntialLabelDatatable()
        {
            // Recreates the table if the field was nulled, then clears and rebuilds the columns,
            // so repeated calls still leave exactly four columns in the order Type, Index, Label,
            // Description, which RefreshToLabelInfoDt relies on when it adds rows by position.
            // Columns added by name alone are of type string.
            if (_labelInfoDt == null)
            {
                _labelInfoDt = new DataTable();
            }
            _labelInfoDt.Columns.Clear();
            _labelInfoDt.Columns.Add(Column_Type);
            _labelInfoDt.Columns.Add(Column_Index);
            _labelInfoDt.Columns.Add(Column_Label);
            _labelInfoDt.Columns.Add(Column_Description);
        }

        /// <summary>
        /// 标签是否与存储一致
        /// </summary>
        public bool Synchronized { get; set; }

        /// <summary>
        /// 标签-AD
        /// </summary>
        public LabelItem[] AdLabels
        {
            get
            {
                // Returns a new 16-slot array where slot n holds the label whose nIndex is n; ECAT
                // entries kept in the same group at 64..79 fall outside the 16 slots and are not
                // included.
                return GetLabelItems(AllLabels.AdLabels, MaxAdCount);
            }
            set
            {
                // Replaces the whole AD group, which also discards any ECAT entries appended to
                // it; when both are written, set this before EcatAdLabels.
                AllLabels.AdLabels = GetGroupInfo(value);
            }
        }

        /// <summary>
        /// 标签-DA
        /// </summary>
        public LabelItem[] DaLabels
        {
            get
            {
                // Same 16-slot view as AdLabels, over the DA group.
                return GetLabelItems(AllLabels.DaLabels, MaxDaCount);
            }
            set
            {
                // Replaces the whole DA group including its ECAT entries, so EcatDaLabels has to
                // be set after this.
                AllLabels.DaLabels = GetGroupInfo(value);
            }
        }

        /// <summary>
        /// 标签-ECAT的AD
        /// </summary>
        public LabelItem[] EcatAdLabels
        {
            get
            {
                // Reads only titles with nIndex 64..79 from the shared AD group and shifts them
                // down to slots 0..15.
                return GetEcatLabelItems(AllLabels.AdLabels, EcatAddaStart, MaxAdCount);
            }
            set
            {
                // Builds a temporary group from the array, dropping null and blank items and using
                // array positions as slots, then appends its titles to the existing AD group
                // instead of replacing it.
                LabelGroupInfo info = GetGroupInfo(value);
                if (info != null && info.LabelsArray != null)
                {
                    // Existing entries, including any earlier ECAT ones, are kept, and the new
                    // titles get ids continuing after the current count. Example: the AD group
                    // holds 3 labels and the value has non-empty items at slots 0 and 5, so the
                    // count becomes 5 and the new titles get ids 3 and 4 and nIndex 64 and 69.
                    int offset = AllLabels.AdLabels.nNumberOfLabels;
                    //更改变量计数器
                    AllLabels.AdLabels.nNumberOfLabels += info.nNumberOfLabels;

                    int index = 0;
                    foreach (var title in info.LabelsArray)
                    {
                        title.nLabelId = (uint)(offset + index);
                        // Moves the slot number into the ECAT range so GetEcatLabelItems finds it
                        // again; without the shift it would collide with the plain AD slots 0..15.
                        title.nIndex += EcatAddaStart;

                        AllLabels.AdLabels.LabelsArray.Add(title);

                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// 标签-ECAT的DA
        /// </summary>
        public LabelItem[] EcatDaLabels
        {
            get
            {
                return GetEcatLabelItems(AllLabels.DaLabels, EcatAddaStart, MaxDaCount);
            }
            set
            {
                // Same append-and-shift as EcatAdLabels, applied to the DA group; setting DaLabels
                // afterwards would wipe these entries.
                LabelGroupInfo info = GetGroupInfo(value);
                if (info != null && info.LabelsArray != null)
                {
                    int offset = AllLabels.DaLabels.nNumberOfLabels;
                    //更改变量计数器
                    AllLabels.DaLabels.nNumberOfLabels += info.nNumberOfLabels;

                    int index = 0;
                    foreach (var title in info.LabelsArray)
                    {
                        // Ids continue after the existing DA count, and each slot is moved up by
                        // EcatAddaStart, so slot 2 is stored as nIndex 66.
                        title.nLabelId = (uint)(offset + index);
                        title.nIndex += EcatAddaStart;

                        AllLabels.DaLabels.LabelsArray.Add(title);

                        index++;
                    }
                }
            }
        }


        #endregion

        #region 变量标签

        /// <summary>
        /// 标签-B变量
        /// </summary>
        public LabelItem[] BVarLabels
        {
            get
            {
                // 256-slot view of the B variable group; any title with nIndex 256 or more is left
                // out.
                return GetLabelItems(AllLabels.BVarLabels, MaxBVarCount);
            }
            set
            {
                // Rebuilds the whole B group from the array: null and blank items are dropped,
                // array positions become nIndex values and ids run 0..n-1.
                AllLabels.BVarLabels = GetGroupInfo(value);
            }
        }

        /// <summary>
        /// 标签-R变量
        /// </summary>
        public LabelItem[] RVarLabels
        {
            get
            {
                // 256-slot view of the R variable group, built the same way as BVarLabels.
                return GetLabelItems(AllLabels.RVarLabels, MaxRVarCount);
            }
            set
            {
                AllLabels.RVarLabels = GetGroupInfo(value);
            }
        }

        /// <summary>
        /// 标签-D变量
        /// </summary>
        public LabelItem[] DVarLabels
        {
            get
            {
                // 256-slot view of the D variable group, built the same way as BVarLabels.
                return GetLabelItems(AllLabels.DVarLabels, MaxDVarCount);
            }
            set
            {
                AllLabels.DVarLabels = GetGroupInfo(value);
            }
        }

        #endregion

        #region IO


        /// <summary>
        /// 标签-输入 - 位
        /// </summary>
        private LabelItem[] BitInLabels
        {
            get
            {
                // Whole input-bit group viewed up to BusMemoryLimit.BitSum slots, regardless of
                // which IO zone each entry belongs to.
                return GetLabelItems(AllLabels.InputBitLabels, BusMemoryLimit.BitSum);
            }
            set
            {
                // Replaces the whole input-bit group, which removes the labels of every zone
                // stored in it, not just one zone.
                AllLabels.InputBitLabels = GetGroupInfo(value);
            }
        }

        /// <summary>
        /// 标签-输出 - 位
        /// </summary>
        private LabelItem[] BitOutLabels
        {
            get
            {
                return GetLabelItems(AllLabels.OutputBitLabels, BusMemoryLimit.BitSum);
            }
            set
            {
                AllLabels.OutputBitLabels = GetGroupInfo(value);
            }
        }

        /// <summary>
        /// 标签-输入 - 字节
        /// </summary>
        private LabelItem[] ByteInLabels
        {
            get
            {
                return GetLabelItems(AllLabels.InputByteLabels, BusMemoryLimit.ByteSum);
            }
            set
            {
                AllLabels.InputByteLabels = GetGroupInfo(value);
            }
        }

        /// <summary>
        /// 标签-输出 - 字节
        /// </summary>
        private LabelItem[] ByteOutLabels
        {
            get
            {
                return GetLabelItems(AllLabels.OutputByteLabels, BusMemoryLimit.ByteSum);
            }
            set
            {
                AllLabels.OutputByteLabels = GetGroupInfo(value);
            }
        }

        /// <summary>
        /// 标签-输入 - 字
        /// </summary>
        private LabelItem[] WordInLabels
        {
            get
            {
                return GetLabelItems(AllLabels.InputWordLabels, BusMemoryLimit.WordSum);
            }
            set
            {
                AllLabels.InputWordLabels = GetGroupInfo(value);
            }
        }

        /// <summary>
        /// 标签-输出 - 字
        /// </summary>
        private LabelItem[] WordOutLabels
        {
            get
            {
                return GetLabelItems(AllLabels.OutputWordLabels, BusMemoryLimit.WordSum);
            }
            set
            {
                AllLabels.OutputWordLabels = GetGroupInfo(value);
            }
        }

        /// <summary>
        /// 标签-标准输入 - 位
        /// </summary>
        public LabelItem[] StdInBitLabels
        {
            get
            {
                // Standard digital IO occupies the address range GetStartAddr..GetEndAddr inside
                // the input-bit group that it shares with the fieldbus, memory and fieldbus master
                // zones.
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Bit);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.DigitalIo, MemoryLength.Bit);
                // The returned array has end - start + 1 slots, and slot 0 corresponds to the
                // start address.
                return FromLabelInfo(AllLabels.InputBitLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Bit);
                // Replaces only the window that begins at the standard start address and is as
                // long as value, keeping the other zones' titles; the end comes from value.Length,
                // so an array longer than the getter's reaches addresses beyond GetEndAddr.
                TolabelInfo(value, AllLabels.InputBitLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-标准输入 - 字节
        /// </summary>
        public LabelItem[] StdInByteLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Byte);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.DigitalIo, MemoryLength.Byte);
                // Standard byte inputs use the same windowing over the shared input-byte group.
                return FromLabelInfo(AllLabels.InputByteLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Byte);
                // Rewrites only the standard byte window of the input-byte group, sized by
                // value.Length.
                TolabelInfo(value, AllLabels.InputByteLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-标准输入 - 字
        /// </summary>
        public LabelItem[] StdInWordLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Word);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.DigitalIo, MemoryLength.Word);
                // Standard word inputs use the same windowing over the shared input-word group.
                return FromLabelInfo(AllLabels.InputWordLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Word);
                TolabelInfo(value, AllLabels.InputWordLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-标准输出 - 位
        /// </summary> 
        public LabelItem[] StdOutBitLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Bit);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.DigitalIo, MemoryLength.Bit);
                // Standard bit outputs are a window of the output-bit group, which is shared with
                // the other output zones.
                return FromLabelInfo(AllLabels.OutputBitLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Bit);
                // Rewrites only the standard window of the output-bit group; its length comes from
                // value.Length.
                TolabelInfo(value, AllLabels.OutputBitLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-标准输出 - 字节
        /// </summary>
        public LabelItem[] StdOutByteLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Byte);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.DigitalIo, MemoryLength.Byte);
                // Window of the shared output-byte group for the standard zone.
                return FromLabelInfo(AllLabels.OutputByteLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Byte);
                TolabelInfo(value, AllLabels.OutputByteLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-标准输出 - 字
        /// </summary>
        public LabelItem[] StdOutWordLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Word);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.DigitalIo, MemoryLength.Word);
                // Window of the shared output-word group for the standard zone.
                return FromLabelInfo(AllLabels.OutputWordLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.DigitalIo, MemoryLength.Word);
                TolabelInfo(value, AllLabels.OutputWordLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-现场总线输入 - 位
        /// </summary>
        public LabelItem[] FieldBusInBitLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Bit);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.FieldBusIo, MemoryLength.Bit);
                // Fieldbus inputs live in the same input-bit group as the standard zone and are
                // told apart only by the address window BusMemoryLimit gives for FieldBusIo.
                return FromLabelInfo(AllLabels.InputBitLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Bit);
                // Rewrites only the fieldbus window, starting at the FieldBusIo start address and
                // spanning value.Length slots.
                TolabelInfo(value, AllLabels.InputBitLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-现场总线输入 - 字节
        /// </summary>
        public LabelItem[] FieldBusInByteLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Byte);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.FieldBusIo, MemoryLength.Byte);
                return FromLabelInfo(AllLabels.InputByteLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Byte);
                TolabelInfo(value, AllLabels.InputByteLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-现场总线输入 - 字
        /// </summary>
        public LabelItem[] FieldBusInWordLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Word);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.FieldBusIo, MemoryLength.Word);
                return FromLabelInfo(AllLabels.InputWordLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Word);
                TolabelInfo(value, AllLabels.InputWordLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-现场总线输出 - 位
        /// </summary>
        public LabelItem[] FieldBusOutBitLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Bit);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.FieldBusIo, MemoryLength.Bit);
                // Fieldbus outputs use the FieldBusIo window of the shared output-bit group.
                return FromLabelInfo(AllLabels.OutputBitLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Bit);
                TolabelInfo(value, AllLabels.OutputBitLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-现场总线输出 - 字节
        /// </summary>
        public LabelItem[] FieldBusOutByteLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Byte);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.FieldBusIo, MemoryLength.Byte);
                return FromLabelInfo(AllLabels.OutputByteLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Byte);
                TolabelInfo(value, AllLabels.OutputByteLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-现场总线输出 - 字
        /// </summary>
        public LabelItem[] FieldBusOutWordLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Word);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.FieldBusIo, MemoryLength.Word);
                return FromLabelInfo(AllLabels.OutputWordLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusIo, MemoryLength.Word);
                TolabelInfo(value, AllLabels.OutputWordLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-共享缓存输入 - 位
        /// </summary>
        public LabelItem[] MemoryInBitLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Bit);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.MemoryIo, MemoryLength.Bit);
                // Memory zone inputs use the MemoryIo window of the same shared input-bit group.
                return FromLabelInfo(AllLabels.InputBitLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Bit);
                // Rewrites only the MemoryIo window, leaving the standard and fieldbus titles in
                // the group untouched.
                TolabelInfo(value, AllLabels.InputBitLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-共享缓存输入 - 字节
        /// </summary>
        public LabelItem[] MemoryInByteLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Byte);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.MemoryIo, MemoryLength.Byte);
                return FromLabelInfo(AllLabels.InputByteLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Byte);
                TolabelInfo(value, AllLabels.InputByteLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-共享缓存输入 - 字
        /// </summary>
        public LabelItem[] MemoryInWordLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Word);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.MemoryIo, MemoryLength.Word);
                return FromLabelInfo(AllLabels.InputWordLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Word);
                TolabelInfo(value, AllLabels.InputWordLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-共享缓存输出 - 位
        /// </summary>
        public LabelItem[] MemoryOutBitLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Bit);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.MemoryIo, MemoryLength.Bit);
                return FromLabelInfo(AllLabels.OutputBitLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Bit);
                TolabelInfo(value, AllLabels.OutputBitLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-共享缓存输出 - 字节
        /// </summary>
        public LabelItem[] MemoryOutByteLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Byte);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.MemoryIo, MemoryLength.Byte);
                return FromLabelInfo(AllLabels.OutputByteLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Byte);
                TolabelInfo(value, AllLabels.OutputByteLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-共享缓存输出 - 字
        /// </summary>
        public LabelItem[] MemoryOutWordLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Word);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.MemoryIo, MemoryLength.Word);
                return FromLabelInfo(AllLabels.OutputWordLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.MemoryIo, MemoryLength.Word);
                TolabelInfo(value, AllLabels.OutputWordLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-现场总线主站输入 - 位
        /// </summary>
        public LabelItem[] FieldBusMasterInBitLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Bit);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Bit);
                // Fieldbus master inputs use the FieldBusMasterIO window of the shared input-bit
                // group.
                return FromLabelInfo(AllLabels.InputBitLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Bit);
                TolabelInfo(value, AllLabels.InputBitLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-现场总线主站输入 - 字节
        /// </summary>
        public LabelItem[] FieldBusMasterInByteLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Byte);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Byte);
                return FromLabelInfo(AllLabels.InputByteLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Byte);
                TolabelInfo(value, AllLabels.InputByteLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-现场总线主站输入 - 字
        /// </summary>
        public LabelItem[] FieldBusMasterInWordLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Word);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Word);
                return FromLabelInfo(AllLabels.InputWordLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Word);
                TolabelInfo(value, AllLabels.InputWordLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-现场总线主站输出 - 位
        /// </summary>
        public LabelItem[] FieldBusMasterOutBitLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Bit);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Bit);
                // Fieldbus master outputs use the FieldBusMasterIO window of the shared output-bit
                // group.
                return FromLabelInfo(AllLabels.OutputBitLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Bit);
                TolabelInfo(value, AllLabels.OutputBitLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-现场总线主站输出 - 字节
        /// </summary>
        public LabelItem[] FieldBusMasterOutByteLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Byte);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Byte);
                return FromLabelInfo(AllLabels.OutputByteLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Byte);
                TolabelInfo(value, AllLabels.OutputByteLabels, startIndex);
            }
        }

        /// <summary>
        /// 标签-现场总线主站输出 - 字
        /// </summary>
        public LabelItem[] FieldBusMasterOutWordLabels
        {
            get
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Word);
                var endIndex = BusMemoryLimit.GetEndAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Word);
                return FromLabelInfo(AllLabels.OutputWordLabels, startIndex, endIndex);
            }
            set
            {
                var startIndex = BusMemoryLimit.GetStartAddr(MemoryZoneType.FieldBusMasterIO, MemoryLength.Word);
                TolabelInfo(value, AllLabels.OutputWordLabels, startIndex);
            }
        }

        #endregion

        /// <summary>
        /// 设置IO标签的描述
        /// </summary>
        public void SetDescription(IoInputOutputType ioType, MemoryLength bitLength, int bitIndex, string description)
        {
            // Converts bitIndex into a slot of the chosen group by dividing by the numeric value
            // of the bitLength member (for an int-based enum, GetHashCode returns the underlying
            // value); for example, if that value were 8, bitIndex 24 would give slot 3.
            int idInGroup = bitIndex / bitLength.GetHashCode();

            LabelGroupInfo groupInfo = null;
            // Default original name for a label created here, built below as IN[3] for input bit
            // slot 3; it is used only when no label exists at that slot yet.
            StringBuilder defaultOrginalName = new StringBuilder();

            if (ioType == IoInputOutputType.In)
            {
                switch (bitLength)
                {
                    case MemoryLength.Bit:
                        {
                            groupInfo = AllLabels.InputBitLabels;
                            defaultOrginalName.Append($"{"IN"}[{idInGroup}]");
                        }
                        break;
                    case MemoryLength.Byte:
                        {
                            groupInfo = AllLabels.InputByteLabels;
                            defaultOrginalName.Append($"{"INB"}[{idInGroup}]");
                        }
                        break;
                    case MemoryLength.Word:
                        {
                            groupInfo = AllLabels.InputWordLabels;
                            defaultOrginalName.Append($"{"INW"}[{idInGroup}]");
                        }
                        break;
                    // Any other length leaves groupInfo null, and the method returns below without
                    // changing anything.
                    default:
                        //DWord不主持写入
                        break;
                }
            }
            else
            {
                switch (bitLength)
                {
                    case MemoryLength.Bit:
                        {
                            groupInfo = AllLabels.OutputBitLabels;
                            defaultOrginalName.Append($"{"OUT"}[{idInGroup}]");
                        }
                        break;
                    case MemoryLength.Byte:
                        {
                            groupInfo = AllLabels.OutputByteLabels;
                            defaultOrginalName.Append($"{"OUTB"}[{idInGroup}]");
                        }
                        break;
                    case MemoryLength.Word:
                        {
                            groupInfo = AllLabels.OutputWordLabels;
                            defaultOrginalName.Append($"{"OUTW"}[{idInGroup}]");
                        }
                        break;
                    default:
                        //DWord不主持写入
                        break;
                }
            }
            if (groupInfo == null)
                return;

            // A description may belong to only one label in the group: every label already
            // carrying exactly this text is cleared first, including the target slot, which gets
            // it again just below.
            for (int i = 0; i < groupInfo.LabelsArray.Count; i++)
            {
                if (groupInfo.LabelsArray[i].sDescription == description)
                    groupInfo.LabelsArray[i].sDescription = string.Empty;
            }

            // If a label already exists at this slot, only its description changes; ids and count
            // stay as they are because the list is not reordered.
            var indexMatchs = groupInfo.LabelsArray.Where(label => label.nIndex == idInGroup);
            if (indexMatchs.Any())
            {
                indexMatchs.FirstOrDefault().sDescription = description;
                return;
            }

            int count = groupInfo.LabelsArray.Count;
            //如果是0个，直接添加项
            if (count == 0)
            {
                // An empty group never enters the loop below, so the new label is added directly
                // as the only entry.
                LabelTitle labelTitle = new LabelTitle();
                labelTitle.nIndex = (uint)idInGroup;
                labelTitle.sDescription = description;
                labelTitle.sOriginalName = defaultOrginalName.ToString();
                groupInfo.LabelsArray.Insert(0, labelTitle);
            }
            else
            {
                // Inserts before the first label whose nIndex is larger, or at the end if there is
                // none. Example: slots [1, 4, 7] with idInGroup 5 insert at position 2 and give
                // [1, 4, 5, 7]; with idInGroup 9 the last element also passes the test, i becomes
                // 3 and the label is appended.
                for (int i = 0; i < count; i++)
                {
                    if (groupInfo.LabelsArray[i].nIndex <= idInGroup)
                    {
                        // On the last element with nIndex not above idInGroup, i is moved to count
                        // so Insert appends rather than placing the label before that element.
                        if (i == count - 1)
                        {
                            i++;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // The new label gets an original name and a description but no sLabel, so
                    // AllLabelNames skips it until a label text is set.
                    LabelTitle labelTitle = new LabelTitle();
                    labelTitle.nIndex = (uint)idInGroup;
                    labelTitle.sDescription = description;
                    labelTitle.sOriginalName = defaultOrginalName.ToString();
                    groupInfo.LabelsArray.Insert(i, labelTitle);
                    break;
                }
            }
            // After an insert, ids are renumbered 0..n-1 in list order and the count is reset, so
            // nLabelId and nNumberOfLabels match the list again.
            for (int i = 0; i < groupInfo.LabelsArray.Count; i++)
            {
                groupInfo.LabelsArray[i].nLabelId = (uint)i;
            }
            groupInfo.nNumberOfLabels = groupInfo.LabelsArray.Count;
        }

        #region 私有方法

        /// <summary>
        /// 从标签组中读取
        /// </summary>
        /// <param name="labelInfo">标签组</param>
        /// <param name="start">起始值(从0开始，包括0)</param>
        /// <param name="end">终止值(包括在内)</param>
        /// <returns>工程标签</returns>
        private LabelItem[] FromLabelInfo(LabelGroupInfo labelInfo, int start, int end)
        {
            // The array length is the inclusive span: start 32 and end 39 give 8 slots.
            LabelItem[] labels = new LabelItem[end + 1 - start];
            IList<LabelTitle> titles = labelInfo.LabelsArray;

            //没有考虑起点不合法的情况
            int startIndex = start;
            int endIndex = end;
            // Titles outside start..end belong to other zones sharing the group and are skipped;
            // if several titles carry the same nIndex, the later one in the list wins.
            foreach (LabelTitle title in titles)
            {
                uint index = title.nIndex;
                //超出范围的跳过
                if (index < startIndex || index > endIndex)
                    continue;

                // The slot is the address minus start, so with start 32 a title at nIndex 35 lands
                // in slot 3; slots with no title stay null.
                labels[index - (uint)startIndex] = new LabelItem
                {
                    Lable = title.sLabel,
                    Description = title.sDescription,
                    OriginalName = title.sOriginalName
                };
            }

            return labels;
        }

        /// <summary>
        /// 写入标签值
        /// </summary>
        /// <param name="labels">标签</param>
        /// <param name="labelInfo">标签组</param>
        /// <param name="start">起点值</param>
        private void TolabelInfo(LabelItem[] labels, LabelGroupInfo labelInfo, int start)
        {
            // Works on the group's own list in place, so changes are visible through AllLabels at
            // once.
            List<LabelTitle> titles = labelInfo.LabelsArray;
            int startIndex = start;
            // The window end comes from the array length: start 32 with 8 items covers addresses
            // 32..39.
            int endIndex = start + labels.Length - 1;

            //先清理原来的数据
            List<LabelTitle> removeTitles = new List<LabelTitle>();
            foreach (LabelTitle title in titles)
            {
                uint index = title.nIndex;
                //超出范围的跳过
                if (index < startIndex || index > endIndex)
                    continue;

                removeTitles.Add(title);
            }

            // Removal happens after the scan because changing a List while a foreach enumerates it
            // throws InvalidOperationException.
            foreach (LabelTitle title in removeTitles)
                titles.Remove(title);

            //写入新的数据
            char[] trims = { '\r', '\n' };
            // Only null items are skipped; unlike GetGroupInfo, an item with a blank label and a
            // blank description is still stored as a title.
            for (int i = 0; i < labels.Length; i++)
            {
                int index = start + i;
                // 空项跳过
                if (labels[i] == null)
                    continue;

                // Line breaks are stripped from the description, and the stripped text is also
                // written back into the caller's item.
                labels[i].Description = StringHelper.RemoveChars(labels[i].Description, trims);
                // New titles go to the end of the list, so the list is no longer ordered by
                // nIndex; the readers in this class locate titles by nIndex, not by position.
                titles.Add(new LabelTitle()
                {
                    nLabelId = 0,
                    nIndex = (uint)index,
                    sLabel = labels[i].Lable,
                    sDescription = labels[i].Description,
                    sOriginalName = labels[i].OriginalName
                });
            }

            //重新编排Label值
            for (int j = 0; j < titles.Count; j++)
                titles[j].nLabelId = (uint)j;

            // Ids were renumbered 0..n-1 across the whole group, including other zones' titles,
            // and the count is set to match.
            labelInfo.nNumberOfLabels = titles.Count;
            labelInfo.LabelsArray = titles;
        }

        #region 全局标签展开

        /// <summary>
        /// 取得全部标签原始名称（展开）
        /// </summary>
        public Dictionary<string, string> AllLabelNames
        {
            get
            {
                // Reloads from the label file first, so the names reflect the saved file rather
                // than unsaved edits; if the reload fails, the current in-memory groups are used.
                RefreshData();
                // Cleared before refilling so names from an earlier read, or from labels since
                // deleted, do not remain.
                _allLabelNames.Clear();
                //IO
                RefreshToAllLabelNames(AllLabels.InputBitLabels.LabelsArray); //Input 位               
                // Groups are added in this order; when two groups hold the same original name, the
                // one added first keeps its entry.
                RefreshToAllLabelNames(AllLabels.InputByteLabels.LabelsArray);//Input 字节
                RefreshToAllLabelNames(AllLabels.InputWordLabels.LabelsArray); //Input 字 
                RefreshToAllLabelNames(AllLabels.OutputBitLabels.LabelsArray); //Output 位
                RefreshToAllLabelNames(AllLabels.OutputByteLabels.LabelsArray);  //Output 字节
                RefreshToAllLabelNames(AllLabels.OutputWordLabels.LabelsArray); //Output 字
                RefreshToAllLabelNames(AllLabels.AdLabels.LabelsArray);//AD
                RefreshToAllLabelNames(AllLabels.DaLabels.LabelsArray);//DA

                //变量
                RefreshToAllLabelNames(AllLabels.BVarLabels.LabelsArray); //B变量
                RefreshToAllLabelNames(AllLabels.RVarLabels.LabelsArray); //R变量
                RefreshToAllLabelNames(AllLabels.DVarLabels.LabelsArray); //D变量
                return _allLabelNames;
            }
        }

        private void RefreshToAllLabelNames(IList<LabelTitle> titles)
        {
            foreach (LabelTitle title in titles)
            {
                // Titles without label text are skipped, so the dictionary maps an original name
                // to a user label only where a label is set.
                if (string.IsNullOrWhiteSpace(title.sLabel))
                    continue;

                // On a duplicate original name the first entry added wins and later ones are
                // ignored, which avoids the exception Dictionary.Add would throw.
                if (_allLabelNames.ContainsKey(title.sOriginalName))
                    continue;

                _allLabelNames.Add(title.sOriginalName, title.sLabel);
            }
        }

        #endregion


        #region 编程工具标签
        /// <summary>
        /// 全局标签原始信息
        /// </summary>
        public DataTable LabelInfoDt
        {
            get
            {
                // As with AllLabelNames, the table is rebuilt from a fresh file read on every
                // access and falls back to memory if the read fails.
                RefreshData();
                // Only the rows are cleared; the columns set up in IntialLabelDatatable are kept.
                _labelInfoDt.Rows.Clear();
                //IO
                RefreshToLabelInfoDt(AllLabels.InputBitLabels, ELabelType.DinBit); //Input 位               
                RefreshToLabelInfoDt(AllLabels.InputByteLabels, ELabelType.DinByte);//Input 字节
                RefreshToLabelInfoDt(AllLabels.InputWordLabels, ELabelType.DinWord); //Input 字 
                RefreshToLabelInfoDt(AllLabels.OutputBitLabels, ELabelType.DoutBit); //Output 位
                RefreshToLabelInfoDt(AllLabels.OutputByteLabels, ELabelType.DoutByte);  //Output 字节
                RefreshToLabelInfoDt(AllLabels.OutputWordLabels, ELabelType.DoutWord); //Output 字
                RefreshToLabelInfoDt(AllLabels.AdLabels, ELabelType.Ad);//AD
                RefreshToLabelInfoDt(AllLabels.DaLabels, ELabelType.Da);//DA

                //变量
                RefreshToLabelInfoDt(AllLabels.BVarLabels, ELabelType.BVar); //B变量
                RefreshToLabelInfoDt(AllLabels.RVarLabels, ELabelType.RVar); //R变量
                RefreshToLabelInfoDt(AllLabels.DVarLabels, ELabelType.DVar); //D变量
                return _labelInfoDt;
            }
        }

        private void RefreshToLabelInfoDt(LabelGroupInfo info, ELabelType type)
        {
            foreach (LabelTitle title in info.LabelsArray)
            {
                // Values go in by position in the column order Type, Index, Label, Description;
                // the Index column receives the original name, and the numeric ELabelType value is
                // stored as text in a string column.
                _labelInfoDt.Rows.Add(new object[]
                {
                    (int)type,
                    title.sOriginalName,
                    title.sLabel,
                    title.sDescription
                });
            }
        }
        #endregion

        #region 工程文件读写

        /// <summary>
        /// 刷新标签信息
        /// </summary>
        public bool RefreshData()
        {
            string fullFilename;
            try
            {
                // The file is Data\Labels.jsn under the project directory, and its encoding is
                // detected before reading; any exception, such as a missing file or malformed
                // JSON, falls to the catch and returns false.
                fullFilename = Path.Combine(RcProject.Dir, RelativeFileName);
                Encoding filecode = EncodingType.GetType(fullFilename);
                string reader = File.ReadAllText(fullFilename, filecode);
                //获取工程文件内容
                if (string.IsNullOrWhiteSpace(reader))
                    return false;

                // An empty or whitespace-only file has already returned false and left the groups
                // untouched; otherwise the whole collection is deserialized in one call.
                AllLabelCollects loader = JsonConvert.DeserializeObject<AllLabelCollects>(reader);
                // A null result, which Json.NET returns for the literal text null, is logged to
                // both outputs and leaves the current groups in place.
                if (loader == null)
                {
                    Logger.PrintTranslatedError($"文件Label.jsn数据读取异常");
                    Logger.LogTranslatedMessage($"文件Label.jsn数据读取异常");
                    return false;
                }
                else
                {
                    // The loaded object replaces the whole collection, so group references taken
                    // before this call no longer belong to AllLabels.
                    AllLabels = loader;
                }
            }
            catch (Exception)
            {
                // Errors are swallowed here without logging; callers such as AllLabelNames then
                // carry on with the in-memory data.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存工程信息
        /// </summary>
        public bool SaveData(uint contain = 7u)
        {
            try
            {
                // Nothing is written for an empty project: the method returns false and the
                // in-memory labels stay as they are.
                if (RcProject.IsProjectEmpty())
                    return false;

                // The whole collection is serialized with indentation, in the same shape that
                // RefreshData reads back.
                string content = JsonConvert.SerializeObject(AllLabels, Formatting.Indented);

                if (string.IsNullOrWhiteSpace(content))
                    return false;

                string fullFilename = Path.Combine(RcProject.Dir, RelativeFileName);
                FileHelper.Create(fullFilename);

                // Written as UTF-8 without a byte order mark; File.WriteAllText replaces any
                // existing content of the file.
                File.WriteAllText(fullFilename, content, new UTF8Encoding(false));

                // Runs only after the file is written, so open program documents and the
                // interpreter reload from the saved state, and contain is forwarded to both
                // unchanged. An exception from either still lands in the catch and returns false
                // although the file is already written.
                NotifyProgramFilesRefreshLabels(contain);
                RcProject.UpdateLabelToInterpreter(contain);

                // Synchronized is set to false on both the success path and the failure path.
                Synchronized = false;
                return true;
            }
            catch (Exception ex)
            {
                Synchronized = false;
                Logger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// 新建工程
        /// </summary>
        /// <returns></returns>
        public bool New()
        {
            // The collection is reset before saving, so it stays empty in memory even when
            // SaveData returns false for an empty project.
            AllLabels = new AllLabelCollects();
            return SaveData();
        }

        /// <summary>
        /// 文件存在性验证
        /// </summary>
        public bool FileExistCheck()
        {
            // For an empty project, false is returned before any path is built or the file system
            // is touched.
            if (RcProject.IsProjectEmpty())
                return false;

            string fullFilename = Path.Combine(RcProject.Dir, RelativeFileName);
            return File.Exists(fullFilename);
        }

        /// <summary>
        /// 通知已打开的程序文件刷新标签缓存
        /// </summary>
        private void NotifyProgramFilesRefreshLabels(uint contain = 3u)
        {
            // Each program file of the project is matched against the open tabs by its full path,
            // the project directory plus the relative path; files with no open tab are skipped.
            foreach (string fileRelativePath in RcProject.Data.ProgramFiles)
            {
                string filePath = Path.Combine(RcProject.Dir, fileRelativePath);
                if (GetTabViewService().HasName(filePath))
                {
                    // Presenters that are not IProgramDocument become null through as and are
                    // skipped by the ?. call.
                    IProgramDocument doc = GetTabViewService().GetPresenterOf(filePath) as IProgramDocument;
                    doc?.NontifyRefreshLabels(contain);
                }
            }
        }

        #endregion

        #region 工具

        /// <summary>
        /// 转换到标签项
        /// </summary>
        /// <param name="info">标签组</param>
        /// <param name="maxCount">最大数量</param>
        /// <returns></returns>
        private LabelItem[] GetLabelItems(LabelGroupInfo info, int maxCount)
        {
            // Slot n of the result holds the title whose nIndex is n; titles at maxCount or above
            // are dropped, and a later title with the same nIndex overwrites an earlier one.
            LabelItem[] items = new LabelItem[maxCount];
            IList<LabelTitle> titles = info.LabelsArray;
            foreach (var title in titles)
            {
                if (title.nIndex < maxCount)
                {
                    items[title.nIndex] = new LabelItem()
                    {
                        Lable = title.sLabel,
                        Description = title.sDescription,
                        OriginalName = title.sOriginalName
                    };
                }
            }
            return items;
        }

        /// <summary>
        /// Maps ECAT analog points to a zero-based array by subtracting indexStart, so label index
        /// 64 lands in slot 0 and 79 in slot 15. Indexes below indexStart or at indexStart +
        /// maxCount and above are skipped.
        /// </summary>
        private LabelItem[] GetEcatLabelItems(LabelGroupInfo info, int indexStart, int maxCount)
        {
            LabelItem[] items = new LabelItem[maxCount];
            IList<LabelTitle> titles = info.LabelsArray;
            foreach (var title in titles)
            {
                // The uint nIndex and the int bounds widen to long here and in the subtraction
                // below, so neither the comparison nor the slot arithmetic wraps around.
                if (title.nIndex < indexStart || title.nIndex >= indexStart + maxCount)
                    continue;
                items[title.nIndex - indexStart] = new LabelItem()
                {
                    Lable = title.sLabel,
                    Description = title.sDescription,
                    OriginalName = title.sOriginalName
                };
            }
            return items;
        }

        /// <summary>
        /// 转换到标签组
        /// </summary>
        /// <param name="items">标签项</param>
        /// <returns></returns>
        private LabelGroupInfo GetGroupInfo(LabelItem[] items)
        {
            // Builds a fresh group in which the array position becomes nIndex and ids follow the
            // order of the kept items. Example: [null, item with Lable "a", blank item, item with
            // Description "x"] gives two titles with nIndex 1 and 3 and ids 0 and 1.
            LabelGroupInfo info = new LabelGroupInfo();
            char[] trims = { '\r', '\n' };
            for (uint i = 0; i < items.Length; i++)
            {
                // Null slots, and below them items whose label and description are both blank,
                // leave no title, so their positions simply have no entry.
                if (items[i] == null)
                    continue;

                //标签、描述不能全部都是须易略无(以符合官方定义)
                if (string.IsNullOrWhiteSpace(items[i].Lable) &&
                    string.IsNullOrWhiteSpace(items[i].Description))
                    continue;

                // Line breaks are removed from the description, and the caller's item is updated
                // with the stripped text too.
                items[i].Description = StringHelper.RemoveChars(items[i].Description, trims);
                info.LabelsArray.Add(new LabelTitle()
                {
                    nLabelId = (uint)info.nNumberOfLabels,
                    nIndex = i,
                    sLabel = items[i].Lable,
                    sDescription = items[i].Description,
                    sOriginalName = items[i].OriginalName
                });
                // The counter doubles as the next id, so after the loop nNumberOfLabels equals the
                // number of titles added here.
                info.nNumberOfLabels++;
            }
            return info;
        }

        /// <summary>
        /// 获取变量的原始名称
        /// </summary>
        /// <param name="eLabelType"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string GetOriginalName(int eLabelType, int index, bool isFormat = false)
        {
            // Type codes 1..11 map to the prefixes IN, OUT, INB, OUTB, INW, OUTW, AD, DA, B, R and
            // D; any other code returns an empty string.
            var name = "";
            switch (eLabelType)
            {
                // 数字输入
                case 1:
                    // With isFormat the index is padded to at least three digits, so 7 becomes
                    // IN[007], while 1234 stays IN[1234] because D3 sets only a minimum width.
                    name = isFormat ? $"IN[{index:D3}]" : $"IN[{index}]";
                    break;
                // 数字输出
                case 2:
                    name = isFormat ? $"OUT[{index:D3}]" : $"OUT[{index}]";
                    break;
                // 字节输入
                case 3:
                    name = isFormat ? $"INB[{index:D3}]" : $"INB[{index}]";
                    break;
                // 字节输出
                case 4:
                    name = isFormat ? $"OUTB[{index:D3}]" : $"OUTB[{index}]";
                    break;
                // Word输入
                case 5:
                    name = isFormat ? $"INW[{index:D3}]" : $"INW[{index}]";
                    break;
                // Word输出
                case 6:
                    name = isFormat ? $"OUTW[{index:D3}]" : $"OUTW[{index}]";
                    break;
                // AD
                case 7:
                    name = isFormat ? $"AD[{index:D3}]" : $"AD[{index}]";
                    break;
                // DA
                case 8:
                    name = isFormat ? $"DA[{index:D3}]" : $"DA[{index}]";
                    break;
                // B
                case 9:
                    name = isFormat ? $"B[{index:D3}]" : $"B[{index}]";
                    break;
                // R
                case 10:
                    name = isFormat ? $"R[{index:D3}]" : $"R[{index}]";
                    break;
                // D
                case 11:
                    name = isFormat ? $"D[{index:D3}]" : $"D[{index}]";
                    break;
            }
            return name;
        }

        private ITabbedControlViewPresenterService GetTabViewService()
        {
            if (_tabViewService != null)
                return _tabViewService;
            else
            {
                // If the locator returns null, nothing usable is cached and the lookup runs again
                // on the next call.
                _tabViewService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                return _tabViewService;
            }
        }

        #endregion

        #endregion
    }

}
