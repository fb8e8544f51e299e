/*
 * Keeps two separate undo/redo histories, one for hardware configuration (CT_HW) and one for
 * network configuration, each a list of IConfigAction objects with a cursor index.
 * AddToUnDoManager stores a new action, prunes entries between the cursor and it whose CanUndo is
 * false, moves the cursor to the new action and then executes it. Undo and ReDo either act on the
 * action under the cursor or move the cursor one step and act on that neighbor, guided by each
 * action's CanUndo/CanRedo. One shared instance comes from GetInstance, and the static type flag
 * is reset to URT_DEFAULT by Undo, ReDo and Clear.
 */
using SyvaTia.IBusiness;
using System.Collections.Generic;
using SyvaTia.Model;
namespace SyvaTia.Business
{
    /// <summary>
    /// 撤销/回退管理者
    /// </summary>
    public class UndoRedoManager : IConfigUndoManager
    {
        /// <summary>
        /// Static, so this flag is shared by every instance and accessed through URType.
        /// </summary>
        public static SyvaTia.Model.UndoRedoType _urType;

        //配置变化动作存储
        private List<IConfigAction> _hardwareConfigActionList = new List<IConfigAction>();
        /// <summary>
        /// Receives actions added as CT_NW; CanUndo and CanRedo read it for any non-hardware config
        /// type.
        /// </summary>
        private List<IConfigAction> _networkConfigActionList = new List<IConfigAction>();

        //当前设置的位置
        private int _nHardwareActionPos = 0;
        /// <summary>
        /// Index of the action Undo or ReDo examines first in each list; after an add it is that
        /// list's last index.
        /// </summary>
        private int _nNetworkActionPos = 0;

        /// <summary>
        /// Protected, so code outside the class hierarchy gets instances only from GetInstance.
        /// </summary>
        protected UndoRedoManager()
        {
        }

        /// <summary>
        /// Each action's DeviceObjectStream is closed and nulled before the lists are emptied, so
        /// no entry keeps an open stream.
        /// </summary>
        public void Clear()
        {
            foreach (var config in _hardwareConfigActionList)
            {
                if (config.DeviceObjectStream != null)
                {
                    config.DeviceObjectStream.Close();
                    config.DeviceObjectStream = null;
                }
            }

            foreach (var config in _networkConfigActionList)
            {
                if (config.DeviceObjectStream != null)
                {
                    config.DeviceObjectStream.Close();
                    config.DeviceObjectStream = null;
                }
            }
            _hardwareConfigActionList.Clear();
            _networkConfigActionList.Clear();
            _urType = SyvaTia.Model.UndoRedoType.URT_DEFAULT;
        }

        private static IConfigUndoManager _instance;
        /// <summary>
        /// Creates the instance on first call and returns that same object on every later call.
        /// </summary>
        public static IConfigUndoManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new UndoRedoManager();
            }
            return _instance;
        }

        public SyvaTia.Model.UndoRedoType URType { get { return _urType; } set { _urType = value; } }

        /// <summary>
        /// 是否有可以撤销动作
        /// </summary>
        public bool CanUndo(SyvaTia.Model.ConfigType configType, DevBusType busType)
        {
            // Empty lists return false before indexing. Otherwise the scan runs from the cursor
            // back to index 0, so an earlier undoable action makes this true even when the action
            // under the cursor cannot be undone.
            if (configType == SyvaTia.Model.ConfigType.CT_HW)
            {
                if (_hardwareConfigActionList.Count == 0)
                {
                    return false;
                }
                for (int i = _nHardwareActionPos; i >= 0; i--)
                {
                    if (_hardwareConfigActionList[i].CanUndo(configType, busType))
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (_networkConfigActionList.Count == 0)
                {
                    return false;
                }
                for (int i = _nNetworkActionPos; i >= 0; i--)
                {
                    if (_networkConfigActionList[i].CanUndo(configType, busType))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 是否有可以回退动作
        /// </summary>
        public bool CanRedo(SyvaTia.Model.ConfigType configType, DevBusType busType)
        {
            if (configType == SyvaTia.Model.ConfigType.CT_HW)
            {
                if (_hardwareConfigActionList.Count == 0)
                {
                    return false;
                }
                // Mirror of CanUndo: scans forward from the cursor to the end of the list.
                for (int i = _nHardwareActionPos; i < _hardwareConfigActionList.Count; i++)
                {
                    if (_hardwareConfigActionList[i].CanRedo(configType, busType))
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (_networkConfigActionList.Count == 0)
                {
                    return false;
                }
                for (int i = _nNetworkActionPos; i < _networkConfigActionList.Count; i++)
                {
                    if (_networkConfigActionList[i].CanRedo(configType, busType))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 添加动作到撤销/回退管理者,前进一步
        /// </summary>
        /// <param name="configAction"></param>
        public void AddToUnDoManager(SyvaTia.Model.ConfigType configType, IConfigAction configAction, DevBusType busType)
        {
            // A config type other than CT_HW or CT_NW stores nothing, but the action is still
            // executed at the end.
            if (configType == SyvaTia.Model.ConfigType.CT_HW)
            {
                // The loop starts just before the new entry and walks back to the cursor, and
                // going backwards keeps the remaining indexes valid after RemoveAt. For example,
                // [A0,A1,A2] with cursor 1 plus N gives [A0,A1,A2,N]; i runs 2 then 1, and if only
                // A2 can't be undone the result is [A0,A1,N] with cursor 2.
                _hardwareConfigActionList.Add(configAction);

                int nCount = _hardwareConfigActionList.Count - 1;
                for (int i = nCount - 1; i >= _nHardwareActionPos; i--)
                {
                    if (!_hardwareConfigActionList[i].CanUndo(configType, busType))
                    {
                        if (_hardwareConfigActionList[i].DeviceObjectStream != null)
                        {
                            _hardwareConfigActionList[i].DeviceObjectStream.Close();
                            _hardwareConfigActionList[i].DeviceObjectStream = null;
                        }
                        _hardwareConfigActionList.RemoveAt(i);
                    }
                }
                _nHardwareActionPos = _hardwareConfigActionList.Count - 1;
            }
            else if (configType == SyvaTia.Model.ConfigType.CT_NW)
            {
                _networkConfigActionList.Add(configAction);

                int nCount = _networkConfigActionList.Count - 1;
                for (int i = nCount - 1; i >= _nNetworkActionPos; i--)
                {
                    // The network branch checks with default(DevBusType) instead of the passed
                    // busType.
                    if (!_networkConfigActionList[i].CanUndo(configType, default(DevBusType)))
                    {
                        if (_networkConfigActionList[i].DeviceObjectStream != null)
                        {
                            _networkConfigActionList[i].DeviceObjectStream.Close();
                            _networkConfigActionList[i].DeviceObjectStream = null;
                        }
                        _networkConfigActionList.RemoveAt(i);
                    }
                }
                _nNetworkActionPos = _networkConfigActionList.Count - 1;
            }

            // 执行动作
            configAction.Execute();
        }

        /// <summary>
        /// 撤销
        /// </summary>
        public void Undo(SyvaTia.Model.ConfigType configType, DevBusType busType)
        {
            if (_urType != SyvaTia.Model.UndoRedoType.URT_DEFAULT)
            {
                _urType = SyvaTia.Model.UndoRedoType.URT_DEFAULT;
            }

            // The list is indexed at the cursor directly, so the chosen history must be non-empty;
            // CanUndo returns false in that case.
            if (configType == SyvaTia.Model.ConfigType.CT_HW)
            {
                // 表明可以撤销
                if (_hardwareConfigActionList[_nHardwareActionPos].CanUndo(configType, busType))
                {
                    _hardwareConfigActionList[_nHardwareActionPos].Undo();
                }
                else
                {
                    // The action under the cursor can't be undone, so the cursor steps back and
                    // the previous action is undone. For example, cursor 2 moves to 1 and A1 is
                    // undone. At index 0 the step is reverted and nothing runs.
                    _nHardwareActionPos--;
                    if (_nHardwareActionPos >= 0)
                    {
                        _hardwareConfigActionList[_nHardwareActionPos].Undo();
                    }
                    else
                    {
                        _nHardwareActionPos++;
                    }
                }
            }
            else if (configType == SyvaTia.Model.ConfigType.CT_NW)
            {
                // Same cursor rules as the hardware branch, applied to the network list.
                if (_networkConfigActionList[_nNetworkActionPos].CanUndo(configType, busType))
                {
                    _networkConfigActionList[_nNetworkActionPos].Undo();
                }
                else
                {
                    _nNetworkActionPos--;
                    if (_nNetworkActionPos >= 0)
                    {
                        _networkConfigActionList[_nNetworkActionPos].Undo();
                    }
                    else
                    {
                        _nNetworkActionPos++;
                    }
                }
                
            }
        }

        /// <summary>
        /// 回退
        /// </summary>
        public void ReDo(SyvaTia.Model.ConfigType configType, DevBusType busType)
        {
            if (_urType != SyvaTia.Model.UndoRedoType.URT_DEFAULT)
            {
                _urType = SyvaTia.Model.UndoRedoType.URT_DEFAULT;
            }

            if (configType == SyvaTia.Model.ConfigType.CT_HW)
            {
                // Mirror of Undo: redo in place if possible, otherwise advance the cursor and redo
                // the next action. Past the last index the cursor is moved back and nothing runs.
                // The list must also be non-empty.
                if (_hardwareConfigActionList[_nHardwareActionPos].CanRedo(configType, busType))
                {
                    _hardwareConfigActionList[_nHardwareActionPos].ReDo();
                }
                else
                {
                    _nHardwareActionPos++;
                    if (_nHardwareActionPos <= _hardwareConfigActionList.Count - 1)
                    {
                        _hardwareConfigActionList[_nHardwareActionPos].ReDo();
                    }
                    else
                    {
                        _nHardwareActionPos--;
                    }
                }


            }
            else if (configType == SyvaTia.Model.ConfigType.CT_NW)
            {
                if (_networkConfigActionList[_nNetworkActionPos].CanRedo(configType, busType))
                {
                    _networkConfigActionList[_nNetworkActionPos].ReDo();
                }
                else
                {
                    _nNetworkActionPos++;
                    if (_nNetworkActionPos <= _networkConfigActionList.Count - 1)
                    {
                        _networkConfigActionList[_nNetworkActionPos].ReDo();
                    }
                    else
                    {
                        _nNetworkActionPos--;
                    }
                }
                
            }
        }
    }
}
