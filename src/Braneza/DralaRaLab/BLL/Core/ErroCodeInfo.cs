/*
 * Holds an alarm-code table that maps to XML: a root list of codes, each with description, reason
 * and resolvent entries per language, told apart by an integer LcId. Lookups read the controller's
 * current language, scan the list in order comparing ids as hexadecimal integers, and return the
 * text of the first entry for that language, or a translated "未知" text when nothing matches. Every
 * setter raises PropertyChanged, and the lists are BindingLists, so bound views see both replaced
 * lists and items added or removed. The add and remove methods edit the list in place and do
 * nothing while it is null.
 */
using DralaRa.Util;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// 错误信息实体类
    /// </summary>
    [XmlRoot("ErroCodeInfo")]
    public class ErroCodeInfo:INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until the setter or deserialization assigns it; every lookup and edit below
        /// checks for null first, giving the "未知" text, false, or no action.
        /// </summary>
        private BindingList<ErrorCode> errorsList;

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a subscriber leaving between the null
            // check and the call cannot cause a null dereference.
            var handler = PropertyChanged;
            if (handler != null) { handler(this, new PropertyChangedEventArgs(propertyName)); }
        }

        /// <summary>
        /// errorcode列表
        /// </summary>
        [XmlElement("ErrorCode", Type = typeof(ErrorCode))]
        public BindingList<ErrorCode> ErrorsList
        {
            get { return errorsList; }
            // Only replacing the whole list raises the ErrorsList change; items added or removed
            // through the methods below are reported by the BindingList's own list-changed event
            // instead.
            set {
                this.errorsList = value;
                RaisePropertyChanged("ErrorsList");
            }
        }

        /// <summary>
        /// 根据ID匹配Description
        /// </summary>
        /// <param name="id"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public string GetDescriptionByID(string id, ErrorInfoLanguage language = ErrorInfoLanguage.Chinese)
        {
            // The language argument is always overwritten by the controller's current language:
            // "ZH-CN" in any letter case gives Chinese and anything else English, as GetReasonByID
            // decides through JudgeCurrentLanguage.
            var sysLan = MelraLia.MController.GetInstance().GetLanguage().GetLanguage();
            // A null language code becomes empty and falls to the default case. For example
            // "zh-cn" upper-cases to "ZH-CN" and picks Chinese, while "en-US" matches neither case
            // and picks English.
            switch ((sysLan.Current.Code ?? string.Empty).ToUpperInvariant())
            {
                case "ZH-CN":
                    language = ErrorInfoLanguage.Chinese;
                    break;
                case "EN":
                    language = ErrorInfoLanguage.English;
                    break;
                default:
                    language = ErrorInfoLanguage.English;
                    break;
            }
            // Stays null when the list or id is null or no code matches, which selects the
            // fallback text in the return.
            string description = null;
            if (errorsList != null && id != null)
            {
                // The first code whose number matches wins, so a later entry with the same numeric
                // id is never read. An id with more than eight hex digits overflows Int32 and
                // throws.
                for (int i = 0; i < errorsList.Count; i++)
                {
                    // Ids compare as hexadecimal numbers, so "0x1A", "1a" and "001A" match. A
                    // non-hex id throws FormatException.
                    if (Convert.ToInt32(errorsList[i].ErrorCodeId, 16) == Convert.ToInt32(id, 16))
                    {
                        // First() throws if the matching code has no entry for the chosen LcId. A
                        // null DescriptionsList also throws here.
                        description = errorsList[i].DescriptionsList.Where(d => d.LcId == (int)language).First().DescriptionDetail;
                        break;
                    }
                }
            }
            // An unmatched id gives the translated "未知" text; the translation is applied twice.
            return description ?? Braneza.DralaRaLab.DTO.Core.DTOTools.GTR(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("未知"));
        }

        /// <summary>
        /// 判断是否存在当前报警码
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool CheckIsExistErrorCodeBy(string id)
        {
            // Uses the same hex-number comparison as the lookups, so differently written ids count
            // as duplicates.
            if (errorsList != null && id != null)
            {
                // A stored ErrorCodeId of null converts to 0, so it counts as a match for an id
                // such as "0".
                for (int i = 0; i < errorsList.Count; i++)
                {
                    if (Convert.ToInt32(errorsList[i].ErrorCodeId, 16) == Convert.ToInt32(id, 16))
                        return true;
                }
            }

            // Also reached when the list or the id is null, so callers that read false as "absent"
            // will then add the code.
            return false;
        }

        /// <summary>
        /// 添加当前插件的错误码
        /// </summary>
        /// <param name="errorCode"></param>
        public void AddErrorCodeBy(ErrorCode errorCode)
        {
            // No duplicate check happens here; callers test with CheckIsExistErrorCodeBy first.
            // With a null list the code is silently dropped.
            if (errorsList != null)
            {
                errorsList.Add(errorCode);
            }
        }

        /// <summary>
        /// 移出某个errorcode
        /// </summary>
        /// <param name="errorCode"></param>
        public void RemoveErrorCodeBy(ErrorCode errorCode)
        {
            if (errorsList != null)
            {
                // ErrorCode does not override Equals, so only the very same instance is removed;
                // an equal-looking copy with the same id stays in the list.
                errorsList.Remove(errorCode);
            }
        }

        /// <summary>
        /// Unlike the lookups, this matches by exact string, so "1A" will not remove "001a". Only
        /// the first match is removed.
        /// </summary>
        public void RemoveErrorCodeBy(string errorCode)
        {
            if (errorsList != null)
            {
                for (int i = 0; i < errorsList.Count; i++)
                {
                    // A plain == comparison, ordinal and case-sensitive; a null argument only
                    // matches a stored null id.
                    if (errorsList[i].ErrorCodeId == errorCode)
                    {
                        // Breaking right after RemoveAt keeps the index loop from skipping the
                        // element that shifts into position i.
                        errorsList.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 根据报警码返回原因
        /// </summary>
        /// <param name="id"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public string GetReasonByID(string id, ErrorInfoLanguage language = ErrorInfoLanguage.Chinese)
        {
            // Unlike GetDescriptionByID, only English is forced here: when the current language is
            // Chinese the caller's language argument is kept. For example, passing English while
            // the system is Chinese still returns the English reason.
            string sysLan = JudgeCurrentLanguage();
            // JudgeCurrentLanguage returns only "Chinese" or "English", so any non-Chinese code
            // selects English text.
            if (sysLan == "English")
            {
                language = ErrorInfoLanguage.English;
            }
            string reason = null;
            if (errorsList != null && id != null)
            {
                for (int i = 0; i < errorsList.Count; i++)
                {
                    // The requested id is parsed again on every pass; a non-hex id throws
                    // FormatException even when the list holds only one code.
                    if (Convert.ToInt32(errorsList[i].ErrorCodeId, 16) == Convert.ToInt32(id, 16))
                    {
                        // Throws if the code has no reason in the selected language.
                        reason = errorsList[i].ReasonsList.Where(r => r.LcId == (int)language).First().ReasonDetail;
                        break;
                    }
                }
            }
            // Reached when the list or id is null or no code matched; a code that matched but has
            // no reason in that language throws before this line.
            return reason ?? Braneza.DralaRaLab.DTO.Core.DTOTools.GTR(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("未知"));
        }
        /// <summary>
        /// 根据报警码返回解决法案
        /// </summary>
        /// <param name="id"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public string GetResolventByID(string id, ErrorInfoLanguage language = ErrorInfoLanguage.Chinese)
        {
            // The same rule as GetReasonByID: an explicit English argument survives a Chinese
            // system language, while Chinese is replaced only when the system is not Chinese.
            string sysLan = JudgeCurrentLanguage();
            if (sysLan == "English")
            {
                language = ErrorInfoLanguage.English;
            }
            string resolvent = null;
            if (errorsList != null && id != null)
            {
                for (int i = 0; i < errorsList.Count; i++)
                {
                    // Matching by hex value means "0x00FF" and "ff" find the same code here.
                    if (Convert.ToInt32(errorsList[i].ErrorCodeId, 16) == Convert.ToInt32(id, 16))
                    {
                        // Throws if the code has no resolvent in the selected language.
                        resolvent = errorsList[i].ResolventsList.Where(r => r.LcId == (int)language).First().ResolventDetail;
                        break;
                    }
                }
            }
            // The fallback text goes through GTR twice, the same way as in the other two lookups.
            return resolvent ?? Braneza.DralaRaLab.DTO.Core.DTOTools.GTR(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("未知"));
        }


        public string JudgeCurrentLanguage()
        {
            // The controller is queried on each call, so a language switch takes effect on the
            // next lookup without any reload.
            MelraLia.MLanguageInfo currentLanguage = MelraLia.MController.GetInstance().GetLanguage().GetLanguage();
            if (Text.EqualsIgnoreCase(currentLanguage.Current.Code, "ZH-CN"))
            {
                return "Chinese";
            }
           
            // Any code other than "ZH-CN", including an empty one, gives "English".
            return "English";
        }
        /// <summary>
        /// 对应每个具体的Error实体类
        /// </summary>
        [XmlType(TypeName = "ErrorCode")]
        public class ErrorCode : INotifyPropertyChanged
        {
            /// <summary>
            /// The id is kept as written in the XML; hexadecimal parsing happens only during
            /// comparison, so the stored text may differ in case or leading zeros.
            /// </summary>
            private string errorCodeId;
            /// <summary>
            /// Mapped from repeated Description elements, one per language; several entries with
            /// the same LcId are allowed, but lookups use only the first.
            /// </summary>
            private BindingList<ErrorCodeDescription> descriptionsList;
            /// <summary>
            /// Mapped from repeated Reason elements; GetReasonByID throws if this is null for a
            /// matched code.
            /// </summary>
            private BindingList<Reason> reasonsList;
            /// <summary>
            /// Mapped from repeated Resolvent elements; GetResolventByID throws if this is null for
            /// a matched code.
            /// </summary>
            private BindingList<Resolvent> resolventsList;

            public event PropertyChangedEventHandler PropertyChanged;

            private void RaisePropertyChanged(string propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null) { handler(this, new PropertyChangedEventArgs(propertyName)); }
            }

            /// <summary>
            /// 报警码ID
            /// </summary>
            [XmlElement("Id")]
            public string ErrorCodeId
            {
                get { return errorCodeId; }
                set { this.errorCodeId = value;
                    RaisePropertyChanged("ErrorCodeId");
                }
            }

            /// <summary>
            /// 报警码描述(多语言）
            /// </summary>
            [XmlElement("Description", Type = typeof(ErrorCodeDescription))]
            public BindingList<ErrorCodeDescription> DescriptionsList
            {
                get { return descriptionsList; }
                set { 
                    this.descriptionsList = value;
                    RaisePropertyChanged("DescriptionsList");
                }
            }

            /// <summary>
            /// 报警原因（多语言）
            /// </summary>
            [XmlElement("Reason", Type = typeof(Reason))]
            public BindingList<Reason> ReasonsList
            {
                get { return reasonsList; }
                set {
                    this.reasonsList = value;
                    RaisePropertyChanged("ReasonsList");
                }
            }

            /// <summary>
            /// 解决方案（多语言）
            /// </summary>
            [XmlElement("Resolvent", Type = typeof(Resolvent))]
            public BindingList<Resolvent> ResolventsList
            {
                get { return resolventsList; }
                set {
                    this.resolventsList = value;
                    RaisePropertyChanged("ResolventsList");
                }
            }
        }

        /// <summary>
        /// 错误描述（多语言）
        /// </summary>
        [XmlType(TypeName = "ErrorCodeDescription")]
        public class ErrorCodeDescription : INotifyPropertyChanged
        {
            /// <summary>
            /// Read from the LcId attribute and compared with the integer value of
            /// ErrorInfoLanguage; a code with no matching value makes First() throw.
            /// </summary>
            private int lcId;
            /// <summary>
            /// Filled from the element's text content, because the property is marked XmlText.
            /// </summary>
            private string descriptionDetail;

            public event PropertyChangedEventHandler PropertyChanged;

            private void RaisePropertyChanged(string propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null) { handler(this, new PropertyChangedEventArgs(propertyName)); }
            }

            /// <summary>
            /// 语言编号：0-中文
            /// </summary>
            [XmlAttribute("LcId")]
            public int LcId
            {
                get { return lcId; }
                set
                {
                    this.lcId = value;
                    RaisePropertyChanged("LcId");
                }
            }

            /// <summary>
            /// 详细内容
            /// </summary>
            [XmlText]
            public string DescriptionDetail
            {
                get { return descriptionDetail; }
                set
                {
                    this.descriptionDetail = value;
                    RaisePropertyChanged("DescriptionDetail");
                }
            }
        }

        /// <summary>
        /// 报警原因（多语言）
        /// </summary>
        [XmlType(TypeName = "Reason")]
        public class Reason : INotifyPropertyChanged
        {
            /// <summary>
            /// Same language key as in descriptions; selection uses the first Reason with the
            /// matching value.
            /// </summary>
            private int lcId;
            /// <summary>
            /// Filled from the Reason element's text content.
            /// </summary>
            private string reasonDetail;

            public event PropertyChangedEventHandler PropertyChanged;

            private void RaisePropertyChanged(string propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null) { handler(this, new PropertyChangedEventArgs(propertyName)); }
            }

            /// <summary>
            /// 语言编号：0-中文
            /// </summary>
            [XmlAttribute("LcId")]
            public int LcId
            {
                get { return lcId; }
                set
                {
                    this.lcId = value;
                    RaisePropertyChanged("LcId");
                }
            }

            /// <summary>
            /// 详细内容
            /// </summary>
            [XmlText]
            public string ReasonDetail
            {
                get { return reasonDetail; }
                set
                {
                    this.reasonDetail = value;
                    RaisePropertyChanged("ReasonDetail");
                }
            }
        }

        /// <summary>
        /// 解决方案（多语言）
        /// </summary>
        [XmlType(TypeName = "Resolvent")]
        public class Resolvent : INotifyPropertyChanged
        {
            /// <summary>
            /// Same language key as in descriptions; selection uses the first Resolvent with the
            /// matching value.
            /// </summary>
            private int lcId;
            /// <summary>
            /// Filled from the Resolvent element's text content.
            /// </summary>
            private string resolventDetail;

            public event PropertyChangedEventHandler PropertyChanged;

            private void RaisePropertyChanged(string propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null) { handler(this, new PropertyChangedEventArgs(propertyName)); }
            }

            /// <summary>
            /// 语言编号：0-中文
            /// </summary>
            [XmlAttribute("LcId")]
            public int LcId
            {
                get { return lcId; }
                set
                {
                    this.lcId = value;
                    RaisePropertyChanged("LcId");
                }
            }

            /// <summary>
            /// 详细内容
            /// </summary>
            [XmlText]
            public string ResolventDetail
            {
                get { return resolventDetail; }
                set
                {
                    this.resolventDetail = value;
                    RaisePropertyChanged("ResolventDetail");
                }
            }
        }
    }
}
