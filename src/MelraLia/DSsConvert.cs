/*
 * Wraps native controller sub-objects, held as raw pointers, in managed classes, and adds plain
 * data classes for language items, language packages, print items and a static virtual-controller
 * setting. Each pointer-holding class tears down the same way: Dispose() calls Dispose(true),
 * which reaches ReleaseUnmanaged through DisposeManaged, and ReleaseUnmanaged clears the pointer
 * without deleting the native object behind it. MFollowCraft, MSafeParaSettingMgr and MController
 * also own an event sink, which they unregister from each native event and then delete. Native
 * notifications enter through the public On* methods, which raise .NET events carrying the value
 * as sender and null EventArgs. MController caches one wrapper per native sub-object, fills them
 * in Create, and hands them out through getters.
 */
using System;
using System.Collections.Generic;
using FennoRex;

namespace MelraLia
{
    /// <summary>
    /// One selectable language: a code, a display name and a factory flag, filled either by hand or
    /// from a native LanguageItem through FromUm.
    /// </summary>
    public class MLanguageItem
    {
        public string Code;
        public string Name;
        public bool IsFactory;

        /// <summary>
        /// Text fields start as empty strings rather than null, so ToString and code reading Name
        /// or Code get "" before FromUm runs.
        /// </summary>
        public MLanguageItem()
        {
            Code = "";
            Name = "";
            IsFactory = false;
        }

        /// <summary>
        /// Overwrites all three fields from the native item. Code and Name go through two different
        /// string converters, so the two native fields are not the same string type. umObj is
        /// dereferenced without a null check, so the caller must pass a valid item.
        /// </summary>
        public unsafe void FromUm(LanguageItem* umObj)
        {
            Code = std.lts_to_cs(&umObj->Code);
            Name = LangInfo.cs_to_dotNET_str(&(umObj->Name));
            // The native flag is an integer and any nonzero value counts as true. For example, 1
            // or 2 gives true and 0 gives false.
            IsFactory = umObj->IsFactory != 0;
        }

        /// <summary>
        /// Copies the three fields into the object that other already refers to. The reference
        /// itself is never reassigned, so other must be non-null or the first assignment throws
        /// NullReferenceException. The strings are shared, not cloned, which is harmless because
        /// .NET strings are immutable.
        /// </summary>
        public void CopyTo(ref MLanguageItem other)
        {
            other.Code = Code;
            other.Name = Name;
            other.IsFactory = IsFactory;
        }

        /// <summary>
        /// Returning Name means anything that formats the item as text shows its display name
        /// rather than its Code.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Language state: version strings, an init flag, the current language and the available
    /// languages keyed by string.
    /// </summary>
    public class MLanguageInfo
    {
        public string Version;
        public string PackageVersion;
        public bool IsInit;
        /// <summary>
        /// Starts as a fresh empty item, not null, so Current.Name can be read before any language
        /// has been loaded.
        /// </summary>
        public MLanguageItem Current;
        /// <summary>
        /// Uses the default string comparer, which is ordinal and case-sensitive, so "en" and "EN"
        /// are different keys. Add with an existing key throws, while the indexer replaces the
        /// entry.
        /// </summary>
        public Dictionary<string, MLanguageItem> Items;

        public MLanguageInfo()
        {
            Version = "";
            PackageVersion = "";
            IsInit = false;
            Current = new MLanguageItem();
            Items = new Dictionary<string, MLanguageItem>();
        }
    }

    /// <summary>
    /// A language package's header fields plus its text entries. Every string starts empty and
    /// entries starts as an empty map.
    /// </summary>
    public class MLanguagePackage
    {
        public string lang;
        public string name;
        public string ver;
        public string date;
        public Dictionary<string, string> entries;

        public MLanguagePackage()
        {
            lang = "";
            name = "";
            ver = "";
            date = "";
            entries = new Dictionary<string, string>();
        }
    }

    public unsafe partial class MLanguage : IDisposable
    {
        /// <summary>
        /// Borrowed native language object. This class never deletes it; ReleaseUnmanaged only
        /// forgets it.
        /// </summary>
        private ILanguage* _language;

        /// <summary>
        /// A null pointer is accepted here. GetEntrySimple then falls back to returning its input
        /// unchanged.
        /// </summary>
        public MLanguage(ILanguage* language)
        {
            _language = null;
            this._language = language;
        }

        /// <summary>
        /// 翻译: the text in the current language; the text itself when there is no entry for it.
        /// </summary>
        public string GetEntrySimple(string text)
        {
            // Reached after Dispose or when constructed with null. The text is returned as is, so
            // GetEntrySimple("Start") gives "Start".
            if (_language == null)
            {
                return text;
            }
            // Reads the current language from the native object on every call, so a language
            // switch on the native side shows up in the next lookup without refreshing this
            // wrapper.
            return LanguageModule.GetEntrySimple(_language->GetCurrentLanguage(), text);
        }

        private void DisposeManaged()
        {
            ReleaseUnmanaged();
        }

        /// <summary>
        /// Only clears the pointer. Calling it more than once does nothing further, and afterwards
        /// GetEntrySimple takes the passthrough branch.
        /// </summary>
        private void ReleaseUnmanaged()
        {
            if (_language != null)
            {
                _language = null;
            }
        }

        /// <summary>
        /// Both branches end in ReleaseUnmanaged, because DisposeManaged only forwards to it.
        /// disposing therefore changes nothing here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        /// <summary>
        /// Suppressing finalization after Dispose(true) keeps any finalizer from running
        /// ReleaseUnmanaged a second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public unsafe partial class MFollowCraft : IDisposable
    {
        /// <summary>
        /// Borrowed native follow-craft object. It is only used to unregister the sink and is never
        /// deleted here.
        /// </summary>
        private IFollowCraft* _followCraft;
        /// <summary>
        /// Native event sink owned by this wrapper. It is deleted in ReleaseUnmanaged and then set
        /// to null.
        /// </summary>
        private MFollowCraftEvents* _events;

        /// <summary>
        /// Handlers receive the M_PromptMsg as sender and null as EventArgs, so they must cast
        /// sender to read the message.
        /// </summary>
        public event EventHandler FollowCraftPromptMsg;

        protected void raise_FollowCraftPromptMsg(object sender, EventArgs e)
        {
            // Copying the delegate to a local keeps the null check and the call on the same list
            // of subscribers, even if the last handler unsubscribes on another thread in between.
            EventHandler handler = FollowCraftPromptMsg;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Entry point for prompt messages coming from native code. It forwards the message as the
        /// event sender.
        /// </summary>
        public void OnFollowCraftPromptMsg(M_PromptMsg msg)
        {
            raise_FollowCraftPromptMsg(msg, null);
        }

        private void DisposeManaged()
        {
            ReleaseUnmanaged();
        }

        /// <summary>
        /// The sink is unregistered before it is destroyed, so the native side cannot call into
        /// freed memory. _followCraft is dereferenced only while it is non-null, so a second call
        /// does nothing harmful.
        /// </summary>
        private void ReleaseUnmanaged()
        {
            if (_followCraft != null)
            {
                _followCraft->PromptMsgEvent.Unregister(_events);
            }
            if (_events != null)
            {
                _events->DeletingDestructor(1u);
                // Clearing the field after deletion lets a repeated ReleaseUnmanaged skip this
                // block instead of deleting the sink twice.
                _events = null;
            }
            if (_followCraft != null)
            {
                _followCraft = null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public unsafe partial class MTrajectoryRecovery : IDisposable
    {
        /// <summary>
        /// Borrowed native trajectory-recovery object. ReleaseUnmanaged only clears it.
        /// </summary>
        private ITrajectoryRecovery* _trajectoryRecovery;

        /// <summary>
        /// The parameter has the same name as the field, so the field is reached through this. The
        /// value stored last is the caller's pointer, null or not.
        /// </summary>
        public MTrajectoryRecovery(ITrajectoryRecovery* _trajectoryRecovery)
        {
            this._trajectoryRecovery = null;
            this._trajectoryRecovery = _trajectoryRecovery;
        }

        private void DisposeManaged()
        {
            ReleaseUnmanaged();
        }

        private void ReleaseUnmanaged()
        {
            if (_trajectoryRecovery != null)
            {
                _trajectoryRecovery = null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public unsafe partial class MInterferenceZonesAndTools : IDisposable
    {
        /// <summary>
        /// Borrowed native pointer, dropped without deletion in ReleaseUnmanaged.
        /// </summary>
        private IInterferenceZonesAndTools* _interferenceZonesAndTools;

        public MInterferenceZonesAndTools(IInterferenceZonesAndTools* interferenceZonesAndTools)
        {
            _interferenceZonesAndTools = interferenceZonesAndTools;
        }

        private void DisposeManaged()
        {
            ReleaseUnmanaged();
        }

        private void ReleaseUnmanaged()
        {
            if (_interferenceZonesAndTools != null)
            {
                _interferenceZonesAndTools = null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public unsafe partial class MSafeParaSettingMgr : IDisposable
    {
        /// <summary>
        /// Borrowed native manager. It is used to unregister _events from both of its events and is
        /// then forgotten.
        /// </summary>
        private ISafeParaSettingMgr* _safeParaSettingMgr;

        /// <summary>
        /// One sink serves both SafeIOStatusChanged and SafeResetStatusChanged on the native side.
        /// It is owned and deleted by this wrapper.
        /// </summary>
        private MSafeParaSettingMgrEvents* _events;

        /// <summary>
        /// Raised through raise_SafeIOStatusChanged with whatever sender the caller of that method
        /// passes.
        /// </summary>
        public event EventHandler SafeIOStatusChanged;

        protected void raise_SafeIOStatusChanged(object sender, EventArgs e)
        {
            EventHandler handler = SafeIOStatusChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public event EventHandler SafeResetStatusChanged;

        protected void raise_SafeResetStatusChanged(object sender, EventArgs e)
        {
            EventHandler handler = SafeResetStatusChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The reset status arrives as an int and becomes a boxed int sender, so handlers read it
        /// with (int)sender. For example, resetStatus 3 gives handlers sender 3 and null EventArgs.
        /// </summary>
        public void OnSafeResetStatusChanged(int resetStatus)
        {
            raise_SafeResetStatusChanged(resetStatus, null);
        }

        private void DisposeManaged()
        {
            ReleaseUnmanaged();
        }

        /// <summary>
        /// The sink is detached from both native events before it is deleted. The manager pointer
        /// is cleared before the sink is deleted, but both clears are guarded, so the method can
        /// run again without effect.
        /// </summary>
        private void ReleaseUnmanaged()
        {
            if (_safeParaSettingMgr != null)
            {
                _safeParaSettingMgr->SafeIOStatusChangedEvent.Unregister(_events);
                _safeParaSettingMgr->SafeResetStatusChangedEvent.Unregister(_events);
            }
            if (_safeParaSettingMgr != null)
            {
                _safeParaSettingMgr = null;
            }
            if (_events != null)
            {
                _events->DeletingDestructor(1u);
                _events = null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public unsafe partial class MEthernetIP : IDisposable
    {
        /// <summary>
        /// Borrowed native pointer, only cleared on release.
        /// </summary>
        private IEIP* _ethernetIP;

        /// <summary>
        /// The parameter is named _etherCat but is stored as the EthernetIP pointer.
        /// </summary>
        public MEthernetIP(IEIP* _etherCat)
        {
            _ethernetIP = null;
            _ethernetIP = _etherCat;
        }

        private void DisposeManaged()
        {
            ReleaseUnmanaged();
        }

        private void ReleaseUnmanaged()
        {
            if (_ethernetIP != null)
            {
                _ethernetIP = null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public unsafe partial class MZeroPointRepair : IDisposable
    {
        /// <summary>
        /// Borrowed native pointer, only cleared on release.
        /// </summary>
        private IZeroPointRepair* _zeroPoint;

        /// <summary>
        /// The parameter shadows the field, so this selects the field. The caller's pointer is what
        /// remains stored.
        /// </summary>
        public MZeroPointRepair(IZeroPointRepair* _zeroPoint)
        {
            this._zeroPoint = null;
            this._zeroPoint = _zeroPoint;
        }

        private void DisposeManaged()
        {
            ReleaseUnmanaged();
        }

        private void ReleaseUnmanaged()
        {
            if (_zeroPoint != null)
            {
                _zeroPoint = null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public unsafe partial class MController : IDisposable
    {
        /// <summary>
        /// The native controller and the single sink that receives all ten of its events. Both stay
        /// null until Create runs.
        /// </summary>
        private IController* _controller;
        private MControllerEvents* _events;

        /// <summary>
        /// Private, so instances come only from GetInstance, which calls Create right after
        /// construction.
        /// </summary>
        private MController()
        {
            _controller = null;
            _events = null;
        }

        private void DisposeManaged()
        {
            ReleaseUnmanaged();
        }

        /// <summary>
        /// All ten native events are unregistered from the one sink before it is deleted. Any event
        /// registered elsewhere must be added to this list, or the native side will call back into
        /// freed memory. _controller is dereferenced only while it is non-null.
        /// </summary>
        private void ReleaseUnmanaged()
        {
            if (_controller != null)
            {
                _controller->InitDataRefreshedEvent.Unregister(_events);
                _controller->RunStatusChangedEvent.Unregister(_events);
                _controller->WarningIdChangedEvent.Unregister(_events);
                _controller->ErrorIdChangedEvent.Unregister(_events);
                _controller->ModuleCommStateChangedEvent.Unregister(_events);
                _controller->ToolWobjMatchStatusChangedEvent.Unregister(_events);
                _controller->MechUnitStatusChangedEvent.Unregister(_events);
                _controller->RealDataUpdatedEvent.Unregister(_events);
                _controller->SafeDoorStateChangedEvent.Unregister(_events);
                _controller->SystemDegradeProgressRefreshedEvent.Unregister(_events);
            }
            if (_controller != null)
            {
                _controller = null;
            }
            if (_events != null)
            {
                _events->DeletingDestructor(1u);
                _events = null;
            }
        }

        /// <summary>
        /// Fired for the native init-data refresh. Like every event in this class, it passes its
        /// value as sender and null EventArgs.
        /// </summary>
        public event EventHandler InitDataRefreshed;
        protected void raise_InitDataRefreshed(object sender, EventArgs e)
        {
            EventHandler handler = InitDataRefreshed;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// The bool parameter carries no meaning in its name but is still forwarded as the sender.
        /// </summary>
        public void OnInitDataRefresh(bool nothing)
        {
            raise_InitDataRefreshed(nothing, null);
        }
        public event EventHandler RunStatusChanged;
        protected void raise_RunStatusChanged(object sender, EventArgs e)
        {
            EventHandler handler = RunStatusChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// The enum value is boxed as MControllerRunStatus, so handlers must cast sender to that
        /// enum type, not to int.
        /// </summary>
        public void OnRunStatusChange(MControllerRunStatus runStatus)
        {
            raise_RunStatusChanged(runStatus, null);
        }
        public event EventHandler WarningIdChanged;
        protected void raise_WarningIdChanged(object sender, EventArgs e)
        {
            EventHandler handler = WarningIdChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Example: OnWarningIdChange(12) invokes WarningIdChanged handlers with sender being a
        /// boxed int 12.
        /// </summary>
        public void OnWarningIdChange(int warningId)
        {
            raise_WarningIdChanged(warningId, null);
        }
        public event EventHandler ErrorIdChanged;
        protected void raise_ErrorIdChanged(object sender, EventArgs e)
        {
            EventHandler handler = ErrorIdChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        public void OnErrorIdChange(int errorId)
        {
            raise_ErrorIdChanged(errorId, null);
        }
        public event EventHandler ModuleCommStateChanged;
        protected void raise_ModuleCommStateChanged(object sender, EventArgs e)
        {
            EventHandler handler = ModuleCommStateChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        public void OnModuleCommStateChange(bool nothing)
        {
            raise_ModuleCommStateChanged(nothing, null);
        }
        public event EventHandler ToolWobjMatchStatusChanged;
        protected void raise_ToolWobjMatchStatusChanged(object sender, EventArgs e)
        {
            EventHandler handler = ToolWobjMatchStatusChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        public void OnToolWobjMatchStatusChange(M_ToolWobjMatchStatus status)
        {
            raise_ToolWobjMatchStatusChanged(status, null);
        }
        public event EventHandler RealDataUpdated;
        protected void raise_RealDataUpdated(object sender, EventArgs e)
        {
            EventHandler handler = RealDataUpdated;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        public void OnRealDataUpdate(int data)
        {
            raise_RealDataUpdated(data, null);
        }
        public event EventHandler SafeDoorStateChanged;
        protected void raise_SafeDoorStateChanged(object sender, EventArgs e)
        {
            EventHandler handler = SafeDoorStateChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// The sender is a boxed byte, so handlers must unbox it as byte. Writing (int)sender
        /// throws InvalidCastException.
        /// </summary>
        public void OnSafeDoorStateChange(byte data)
        {
            raise_SafeDoorStateChanged(data, null);
        }
        public event EventHandler MechUnitStatusChanged;
        protected void raise_MechUnitStatusChanged(object sender, EventArgs e)
        {
            EventHandler handler = MechUnitStatusChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        public void OnMechUnitStatusChange(bool nothing)
        {
            raise_MechUnitStatusChanged(nothing, null);
        }
        public event EventHandler SystemDegradeProgressRefreshed;
        protected void raise_SystemDegradeProgressRefreshed(object sender, EventArgs e)
        {
            EventHandler handler = SystemDegradeProgressRefreshed;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// The int is forwarded unchanged as the sender of SystemDegradeProgressRefreshed.
        /// </summary>
        public void OnSystemDegradeProgressRefresh(int upperState)
        {
            raise_SystemDegradeProgressRefreshed(upperState, null);
        }

        /// <summary>
        /// Wrapper cache for the native sub-objects. Every field is null until Create assigns it,
        /// and each getter below returns the cached instance, so repeated calls yield the same
        /// object. Some fields are also public, so they can be read without the getter.
        /// </summary>
        private MConnection _mConnection;
        private MTool _mTool;
        private MWobj _mWobj;
        private MLoad _mLoad;
        private MCoord _mCoord;
        private MPosition _mPosition;
        private MSpeed _mSpeed;
        private MEnable _mEnable;
        private MEmergency _mEmergency;
        private MRunMode _mRunMode;
        private MMechLock _mMechLock;
        private MDynamicBrake _mDynamicBrake;
        private MMoveStep _mMoveStep;
        private MCalibrate _mCalibrate;
        private MMotion _mMotion;
        private MCooperate _mCooperate;
        private MCustomAction _mCustomAction;
        private MWarmUpMachine _warmUpMachine;
        private MSingAreaHandle _mSingAreaHandle;
        private MIndAxisStatus _mIndAxisStatus;
        public MRobotControllerEvents _mRobotControllerEvents;
        public MRobPointFile _mRobPointFile;
        public MCmdMessageBox _mCmdMessageBox;
        public MSoftMove _softMove;
        private MZeroPointCalibrate _mZeroPoint;
        public MEtherCAT _etherCat;
        private MLanguage _mLanguage;
        public MFollowCraft _mFollowCraft;
        private MTrajectoryRecovery _mTrajectoryRecovery;
        private MControlAuthority _mControlAuthority;
        private MInterferenceZonesAndTools _mInterferenceZonesAndTools;
        private MRobotMaintenance _mrobotMaintenance;
        public MEthernetIP _mEthernetIP;
        private MSafeParaSettingMgr _mSafeParaSettingMgr;
        private MZeroPointRepair _zeroPointRepair;
        /// <summary>
        /// MConnection wraps the controller itself rather than a sub-object.
        /// </summary>
        public MConnection GetConnection()
        {
            return _mConnection;
        }

        public MTool GetTool()
        {
            return _mTool;
        }

        public MWobj GetWobj()
        {
            return _mWobj;
        }

        public MLoad GetLoad()
        {
            return _mLoad;
        }

        public MCoord GetCoord()
        {
            return _mCoord;
        }

        public MPosition GetPosition()
        {
            return _mPosition;
        }

        public MSpeed GetSpeed()
        {
            return _mSpeed;
        }

        public MEnable GetEnable()
        {
            return _mEnable;
        }

        public MEmergency GetEmergency()
        {
            return _mEmergency;
        }

        public MRunMode GetRunMode()
        {
            return _mRunMode;
        }

        public MMechLock GetMechLock()
        {
            return _mMechLock;
        }

        public MDynamicBrake GetDynamicBrake()
        {
            return _mDynamicBrake;
        }

        public MMoveStep GetMoveStep()
        {
            return _mMoveStep;
        }

        public MCalibrate GetCalibrate()
        {
            return _mCalibrate;
        }

        public MMotion GetMotion()
        {
            return _mMotion;
        }

        public MCooperate GetCooperate()
        {
            return _mCooperate;
        }

        public MCustomAction GetCustomAction()
        {
            return _mCustomAction;
        }
        public MWarmUpMachine GetWarmUpMachine()
        {
            return _warmUpMachine;
        }
        public MSingAreaHandle GetSingAreaHandle()
        {
            return _mSingAreaHandle;
        }

        public MIndAxisStatus GetIndAxisStatus()
        {
            return _mIndAxisStatus;
        }

        public MRobotControllerEvents GetRobotControllerEvents()
        {
            return _mRobotControllerEvents;
        }

        public MRobPointFile GetRobPointFile()
        {
            return _mRobPointFile;
        }

        public MCmdMessageBox GetCmdMessageBox()
        {
            return _mCmdMessageBox;
        }
        public MSoftMove GetSoftMove()
        {
            return _softMove;
        }


        public MZeroPointCalibrate GetZeroPointCalibrate()
        {
            return _mZeroPoint;
        }

        public MEtherCAT GetEtherCAT()
        {
            return _etherCat;
        }

        public MLanguage GetLanguage()
        {
            return _mLanguage;
        }
        public MFollowCraft GetFollowCraft()
        {
            return _mFollowCraft;
        }

        public MTrajectoryRecovery GetTrajectoryRecovery()
        {
            return _mTrajectoryRecovery;
        }

        /// <summary>
        /// Named with an Object suffix because GetControlAuthority, also parameterless, already
        /// exists and returns the authority value. C# cannot overload on return type alone.
        /// </summary>
        public MControlAuthority GetControlAuthorityObject()
        {
            return _mControlAuthority;
        }

        public MInterferenceZonesAndTools GetInterferenceZonesAndTools()
        {
            return _mInterferenceZonesAndTools;
        }

        public MRobotMaintenance GetRobotMaintenance()
        {
            return _mrobotMaintenance;
        }

        public MEthernetIP GetEthernetIP()
        {
            return _mEthernetIP;
        }

        public MSafeParaSettingMgr GetSafeParaSettingMgr()
        {
            return _mSafeParaSettingMgr;
        }

        public MZeroPointRepair GetZeroPointRepair()
        {
            return _zeroPointRepair;
        }

        /// <summary>
        /// This path only detaches and deletes _events and clears _controller. The cached
        /// sub-wrappers keep their own pointers and are released through their own Dispose methods.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class DSPInvokeCon: IDisposable
    {
        /// <summary>
        /// Has no fields, so Dispose only runs the empty DisposeManaged and suppresses
        /// finalization.
        /// </summary>
        public DSPInvokeCon()
        {
        }

        private void DisposeManaged()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Plain data holder with no constructor. Content is null until it is set.
    /// </summary>
    public class MPrintItem
    {
        public M_PRINT_TYPE	   Type;            //打印语句的类型信息
        public string		   Content;         //打印文本
    };
    /// <summary>
    /// Process-wide static settings for running against a virtual controller. The FTP path is null
    /// until SetFtpPathByVC is called, and the flag is false until SetVirtualController(true).
    /// </summary>
    public unsafe class MVirtualController
    {
        private static string FtpPathOfVc;
        private static bool _IsVirtualController;
        static MVirtualController()
        {

        }
        public static void SetFtpPathByVC(string path)
        {
            FtpPathOfVc = path;
        }
        public static bool IsVirtualController()
        {
            return _IsVirtualController;
        }
        public static void SetVirtualController(bool val)
        {
            _IsVirtualController = val;
        }
        public static string GetFtpPath()
        {
            return FtpPathOfVc;
        }
    }
}
