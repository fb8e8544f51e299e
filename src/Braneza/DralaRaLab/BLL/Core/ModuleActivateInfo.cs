/*
 * Holds a module catalogue that XmlSerializer maps to and from a ModuleActivatetInfo root element.
 * Each ModuleInfo child carries a hex Id plus lists of ModuleName and Description entries, one per
 * language, tagged by an LcId attribute with the text as element content. Every property setter in
 * the nested types raises PropertyChanged, so the BindingLists can back data-bound Windows Forms
 * controls. The two lookup methods walk ModuleInfoList, match the requested id by its hexadecimal
 * value, pick the entry whose LcId equals the numeric value of the requested language, and pass
 * its text through GTR.
 */
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Xml;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DralaRa.Util;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// The XML root element name comes from this attribute, not from the class name, so serialized
    /// files must use the name exactly as written here.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("ModuleActivatetInfo")]
    public class ModuleActivateInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// XmlElement on a collection makes XmlSerializer write each ModuleInfo directly under the
        /// root, with no wrapping list element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ModuleInfo", Type = typeof(ModuleInfo))]
        public BindingList<ModuleInfo> ModuleInfoList
        {
            get { return moduleInfoList; }
            set
            {
                moduleInfoList = value;
                RaisePropertyChanged("ModuleInfoList");
            }
        }

        /// <summary>
        /// Null until it is assigned or deserialized; both lookup methods check for null and then
        /// find no match.
        /// </summary>
        private BindingList<ModuleInfo> moduleInfoList;


        public event PropertyChangedEventHandler PropertyChanged;


        private void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means an unsubscribe on another thread between
            // the null check and the call cannot make the invocation hit null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ModuleInfo")]
        public class ModuleInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Stored as text; the lookup methods parse it as hexadecimal, so it must be a valid
            /// hex string whenever a lookup runs.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("Id")]
            public string ModuleInfoId
            {
                get { return moduleInfoId; }
                set
                {
                    moduleInfoId = value;
                    RaisePropertyChanged("ModuleInfoId");
                }
            }

            private string moduleInfoId;

            /// <summary>
            /// Like ModuleInfoList, this is written as repeated ModuleName elements directly inside
            /// the ModuleInfo element.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("ModuleName", Type = typeof(ModuleName))]
            public BindingList<ModuleName> ModuleNameList
            {
                get { return moduleNameList; }
                set
                {
                    moduleNameList = value;
                    RaisePropertyChanged("ModuleNameList");
                }
            }

            private BindingList<ModuleName> moduleNameList;

            [System.Xml.Serialization.XmlElementAttribute("Description", Type = typeof(ModuleDescription))]
            public BindingList<ModuleDescription> ModuleDescriptionsList
            {
                get { return moduleDescriptionsList; }
                set
                {
                    moduleDescriptionsList = value;
                    RaisePropertyChanged("ModuleDescriptionsList");
                }
            }

            private BindingList<ModuleDescription> moduleDescriptionsList;


            public event PropertyChangedEventHandler PropertyChanged;


            private void RaisePropertyChanged(string propertyName)
            {
                PropertyChangedEventHandler handler = this.PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ModuleDescription")]
        public class ModuleDescription : INotifyPropertyChanged
        {
            /// <summary>
            /// Language key for this entry; the lookups compare it with the integer value of a
            /// ModuleActivatetInfoLanguage member.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute("LcId")]
            public int LcId
            {
                get { return lcId; }
                set
                {
                    lcId = value;
                    RaisePropertyChanged("LcId");
                }
            }

            private int lcId;

            /// <summary>
            /// XmlText binds the element's inner text, so a Description element's content becomes
            /// this string.
            /// </summary>
            [System.Xml.Serialization.XmlTextAttribute()]
            public string DescriptionDetail
            {
                get { return descriptionDetail; }
                set
                {
                    descriptionDetail = value;
                    RaisePropertyChanged("DescriptionDetail");
                }
            }

            private string descriptionDetail;


            public event PropertyChangedEventHandler PropertyChanged;


            private void RaisePropertyChanged(string propertyName)
            {
                PropertyChangedEventHandler handler = this.PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ModuleName")]
        public class ModuleName : INotifyPropertyChanged
        {
            [System.Xml.Serialization.XmlAttributeAttribute("LcId")]
            public int LcId
            {
                get { return lcId; }
                set
                {
                    lcId = value;
                    RaisePropertyChanged("LcId");
                }
            }

            private int lcId;

            [System.Xml.Serialization.XmlTextAttribute()]
            public string NameDetail
            {
                get { return moduleNameDetail; }
                set
                {
                    moduleNameDetail = value;
                    RaisePropertyChanged("NameDetail");
                }
            }

            private string moduleNameDetail;


            public event PropertyChangedEventHandler PropertyChanged;


            private void RaisePropertyChanged(string propertyName)
            {
                PropertyChangedEventHandler handler = this.PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        /// <summary>
        /// 根据模组ID获取模组描述语言，若未找到或无ID返回"未知"
        /// </summary>
        /// <param name="id">模组ID</param>
        /// <param name="language">语言</param>
        /// <returns>根据语言返回模组描述</returns>
        public string GetModuleDescriptionByID(string id, ModuleActivatetInfoLanguage language = ModuleActivatetInfoLanguage.Chinese)
        {
            // Stays null when the list or id is null, when no module matches, or when the matched
            // module has no entry in the requested language.
            string descripton = null;
            if (moduleInfoList != null && id != null)
            {
                for (int i = 0; i < moduleInfoList.Count; i++)
                {
                    // Both sides are parsed as base-16 integers, so "1A" and "001a" both give 26
                    // and match. A value that is not valid hex makes Convert throw
                    // FormatException, and the requested id is re-parsed on every iteration.
                    if (Convert.ToInt32(moduleInfoList[i].ModuleInfoId, 16) == Convert.ToInt32(id, 16))
                    {
                        // Takes the first description whose LcId equals the language's numeric
                        // value; if none matches, FirstOrDefault yields null and ?. leaves
                        // descripton null. The matched module's ModuleDescriptionsList must be
                        // non-null, because Where throws on a null source.
                        descripton = moduleInfoList[i].ModuleDescriptionsList.Where(d => d.LcId == (int)language).FirstOrDefault()?.DescriptionDetail;
                        // The first module with a matching id wins, and any later module with the
                        // same hex value is never examined.
                        break;
                    }
                }
            }

            // The fallback text is used only when GTR returns null for the found value.
            return descripton.GTR() ?? "未知".GTR();
        }

        /// <summary>
        /// 根据模组ID获取模组名称，若未找到或无ID返回"未知"
        /// </summary>
        /// <param name="id">模组ID</param>
        /// <param name="language">语言</param>
        /// <returns>根据语言返回模组名称</returns>
        public string GetModuleNameByID(string id, ModuleActivatetInfoLanguage language = ModuleActivatetInfoLanguage.Chinese)
        {
            string name = null;
            if (moduleInfoList != null && id != null)
            {
                for (int i = 0; i < moduleInfoList.Count; i++)
                {
                    if (Convert.ToInt32(moduleInfoList[i].ModuleInfoId, 16) == Convert.ToInt32(id, 16))
                    {
                        // Same lookup as the description method, but against ModuleNameList. A
                        // missing language entry leaves name null, and the matched module's
                        // ModuleNameList must be non-null.
                        name = this.moduleInfoList[i].ModuleNameList.Where(r => r.LcId == (int)language).FirstOrDefault()?.NameDetail;
                        break;
                    }
                }
            }

            return name.GTR() ?? "未知".GTR();
        }
    }
}
