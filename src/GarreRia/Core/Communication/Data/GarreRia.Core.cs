/*
 * Describes a product-expert record as a data contract whose properties map to camel-case JSON
 * names, and defines three parsers that turn a response string into a typed object. Each parser
 * hands the string to Helper.DeserializeJsonString with one fixed target type and returns the
 * result as object. A WPF window builds its view model around its own Close method, passes its
 * native handle to CloseButton.Disable once loaded, and forwards info objects to that view model.
 * Warning 1591 (missing XML comments on public members) is turned off here and restored at the
 * end.
 */
#pragma warning disable 1591

namespace GarreRia.Core.Communication.Data {
    /// <summary>
    /// GetProductExpertData
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute()]
    internal class GetProductExpertData {
        
        /// <summary>
        /// Backing fields hold the raw values that the properties below guard. Times and Disabled
        /// are stored as plain int, so any unit or flag meaning comes from the data itself.
        /// </summary>
        private int _IdField;
        
        private int _ProductLineCodeField;
        
        private string _ProductLineNameField;
        
        private string _UidField;
        
        private string _UserNameField;
        
        private string _CreateByField;
        
        private string _ModifyByField;
        
        /// <summary>
        /// CreateTime and UpdateTime are int, not DateTime, so the JSON must carry a number that
        /// fits in 32 bits or deserialization of the record fails.
        /// </summary>
        private int _CreateTimeField;
        
        private int _UpdateTimeField;
        
        private int _DisabledField;
        
        /// <summary>
        /// Id
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        [global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName="id")]
        public int Id {
            get {
                return this._IdField;
            }
            set {
                // Value types are compared with Equals and assigned only when different. Nothing
                // else reacts to a change, so the check has no visible effect beyond the
                // assignment itself.
                if ((this._IdField.Equals(value) != true)) {
                    this._IdField = value;
                }
            }
        }
        
        /// <summary>
        /// ProductLineCode
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName="productLineCode")]
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ProductLineCode {
            get {
                return this._ProductLineCodeField;
            }
            set {
                if ((this._ProductLineCodeField.Equals(value) != true)) {
                    this._ProductLineCodeField = value;
                }
            }
        }
        
        /// <summary>
        /// ProductLineName
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName="productLineName")]
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ProductLineName {
            get {
                return this._ProductLineNameField;
            }
            set {
                // String setters compare by reference, so a new string with the same text is still
                // assigned. The stored value ends up the same either way.
                if ((global::System.Object.ReferenceEquals(this._ProductLineNameField, value) != true)) {
                    this._ProductLineNameField = value;
                }
            }
        }
        
        /// <summary>
        /// Uid
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        [global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName="uid")]
        public string Uid {
            get {
                return this._UidField;
            }
            set {
                if ((global::System.Object.ReferenceEquals(this._UidField, value) != true)) {
                    this._UidField = value;
                }
            }
        }
        
        /// <summary>
        /// UserName
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName="userName")]
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string UserName {
            get {
                return this._UserNameField;
            }
            set {
                if ((global::System.Object.ReferenceEquals(this._UserNameField, value) != true)) {
                    this._UserNameField = value;
                }
            }
        }
        
        /// <summary>
        /// CreateBy
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName="createBy")]
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string CreateBy {
            get {
                return this._CreateByField;
            }
            set {
                if ((global::System.Object.ReferenceEquals(this._CreateByField, value) != true)) {
                    this._CreateByField = value;
                }
            }
        }
        
        /// <summary>
        /// ModifyBy
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName="modifyBy")]
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ModifyBy {
            get {
                return this._ModifyByField;
            }
            set {
                if ((global::System.Object.ReferenceEquals(this._ModifyByField, value) != true)) {
                    this._ModifyByField = value;
                }
            }
        }
        
        /// <summary>
        /// CreateTime
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName="createTime")]
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int CreateTime {
            get {
                return this._CreateTimeField;
            }
            set {
                if ((this._CreateTimeField.Equals(value) != true)) {
                    this._CreateTimeField = value;
                }
            }
        }
        
        /// <summary>
        /// UpdateTime
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName="updateTime")]
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int UpdateTime {
            get {
                return this._UpdateTimeField;
            }
            set {
                if ((this._UpdateTimeField.Equals(value) != true)) {
                    this._UpdateTimeField = value;
                }
            }
        }
        
        /// <summary>
        /// Disabled
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName="disabled")]
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int Disabled {
            get {
                return this._DisabledField;
            }
            set {
                if ((this._DisabledField.Equals(value) != true)) {
                    this._DisabledField = value;
                }
            }
        }
    }
}
namespace GarreRia.Core.Communication.DataParser {
    using System;
    using System.Windows;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using GarreRia.Core.Interface;
    using GarreRia.Core.Utility;
    
    
    /// <summary>
    /// Deserializes room-member responses into RoomMembersResponseInfo. Callers receive object and
    /// must cast it to that type.
    /// </summary>
    internal class RoomMembersDataParser : IDataParser {
        
        public object ParseResponseString(string responseString) {
            // Whatever Helper.DeserializeJsonString returns for empty or malformed input is passed
            // back unchanged.
            return Helper.DeserializeJsonString<Communication.Data.RoomMembersResponseInfo>(responseString);
        }
    }
    
    /// <summary>
    /// Same pattern as above, with InteractiveCommandDataInfo as the target type.
    /// </summary>
    internal class InteractiveCommandDataParser : IDataParser {
        
        public object ParseResponseString(string responseString) {
            return Helper.DeserializeJsonString<Communication.Data.InteractiveCommandDataInfo>(responseString);
        }
    }
    
    /// <summary>
    /// The target type here is GetProductExpertInfo, not the GetProductExpertData class declared
    /// above. A caller must cast the result to GetProductExpertInfo.
    /// </summary>
    internal class GetProductExpertDataParser : IDataParser {
        
        public object ParseResponseString(string responseString) {
            return Helper.DeserializeJsonString<Communication.Data.GetProductExpertInfo>(responseString);
        }
    }
}
namespace GarreRia.Core.Window {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Interop;
    using System.Windows.Markup;
    using GarreRia.Core.ViewModel;
    using GarreRia.Core.Utility;
    
    
    /// <summary>
    /// InteractiveTipPlusWindow
    /// </summary>
    public partial class InteractiveTipPlusWindow : System.Windows.Window {
        
        /// <summary>
        /// InteractiveTipPlusWindow Constructor
        /// </summary>
        public InteractiveTipPlusWindow() {
            // InitializeComponent runs first, so the startup location set next overrides any value
            // given in markup.
            this.InitializeComponent();
            this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // The view model gets this.Close as a callback and can shut the window without holding
            // a reference to it.
            ViewModel.InteractiveTipPlusViewModel viewModel = new ViewModel.InteractiveTipPlusViewModel(this.Close);
            // DataContext is assigned last, after the view model is fully built, so bindings
            // resolve against a ready object.
            this.DataContext = viewModel;
        }
        
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // The native handle exists only after the window has been shown, which is why this
            // runs in the Loaded handler and not in the constructor. The handle is narrowed to int
            // before it is passed to CloseButton.Disable.
            int windowHandler = new WindowInteropHelper(this).Handle.ToInt32();
            CloseButton.Disable(windowHandler);
        }
        
        /// <summary>
        /// Set Window info
        /// </summary>
        public void SetWindowInfo(object info) {
            // The as cast yields null if DataContext has been replaced by some other object. In
            // that case the call below is skipped without any error.
            InteractiveTipPlusViewModel viewModel = (this.DataContext as InteractiveTipPlusViewModel);
            if ((viewModel != null)) {
                // If info is not an InteractivePlusTipInfo, the as cast passes null to SetInfo
                // instead of throwing.
                viewModel.SetInfo((info as InteractivePlusTipInfo));
            }
        }
    }
}

#pragma warning restore 1591
