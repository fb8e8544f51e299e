/*
 * Backs the analog-input settings view: a torque/speed mode choice, a simulation switch with two
 * simulated input values, and commands that read a device parameter, let the user edit it in a
 * modal dialog and write it back. All device access goes through _basePage, and each command does
 * nothing when it is null. The constructor sets the mode from the device, and the calibration
 * commands branch on that mode to pick torque or speed parameters. AI2 parameters sit five
 * addresses above AI1's: offset 818/823, filter 819/824, dead area 821/826.
 */
using DIDOSettingPage.Command;
using DIDOSettingPage.View.Windows;
using InoFunctionDiagramControl.View;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace DIDOSettingPage.ViewModel
{
    /// <summary>
    /// Properties raise OnPropertyChanged with their own name as a string, so renaming a property
    /// means changing that string too.
    /// </summary>
    class AISettingViewViewModel : ViewModelBase
    {
        /// <summary>
        /// Fills the fixed two-entry mode list, then reads the mode word at ControlModeAddr (2909)
        /// and selects a list entry; with a null page no mode is selected and CurControlModeMode
        /// stays null.
        /// </summary>
        public AISettingViewViewModel(PageView basePage)
        {
            _basePage = basePage;

            // The list is built fresh here, so ControlModes[0] is torque and ControlModes[1] is
            // speed unless the ControlModes setter replaces the list.
            _controlModes = new Collection<ControlMode>();
            if (_controlModes != null)
            {
                // ID 1 is torque mode and ID 2 is speed mode; DownLoadAI1Standard and
                // DownLoadAI2Standard test for ID 1 to choose the torque branch.
                _controlModes.Add(new ControlMode() { ID = 1, Name = "转矩模式" });
                _controlModes.Add(new ControlMode() { ID = 2, Name = "速度模式" });
            }

            if (basePage != null)
            {
                // ReadVariableValue takes the address as a string, while WriteVal takes an int;
                // the double result is truncated, so 1.7 becomes 1 and selects torque mode.
                double val = basePage.ReadVariableValue(ControlModeAddr.ToString());
                int mode = (int)val;

                // Only a value of exactly 1 after truncation selects torque; 0, 2 or any other
                // value falls through to speed mode, ControlModes[1].
                if (mode == 1)
                {
                    CurControlModeMode = ControlModes[0];
                }
                else
                {
                    CurControlModeMode = ControlModes[1];
                }
            }
        }

        /// <summary>
        /// 速度/转矩模式列表
        /// </summary>
        public Collection<ControlMode> ControlModes
        {
            get
            {
                return _controlModes;
            }
            set
            {
                _controlModes = value;
                OnPropertyChanged("ControlModes");
            }
        }

        /// <summary>
        /// 当前选中输出模式
        /// </summary>
        public ControlMode CurControlModeMode
        {
            get
            {
                return _curControlModeMode;
            }
            set
            {
                _curControlModeMode = value;
                OnPropertyChanged("CurControlModeMode");
            }
        }

        /// <summary>
        /// AI模拟输入
        /// </summary>
        public bool IsAIUseSimulation
        {
            get
            {
                return _isAIUseSimulation;
            }
            set
            {
                // Acts only on a real change, so setting the same value again sends nothing to the
                // device and raises no notification.
                if (_isAIUseSimulation != value)
                {
                    if (_basePage != null)
                    {
                        // The switch is stored on the device at address 850 as 1 for on and 0 for
                        // off, and the write happens before the local flag changes.
                        int val = value ? 1 : 0;
                        _basePage.WriteVal(850, val);
                    }

                    // Turning simulation on pulls the current simulated values from 851 and 852,
                    // so the bound inputs start from what the device holds; turning it off leaves
                    // AI1Input and AI2Input as they are.
                    if (value)
                    {
                        //获取AI模拟输入值
                        UpdateAIInputVal();
                    }
                    _isAIUseSimulation = value;
                    OnPropertyChanged("IsAIUseSimulation");
                }
            }
        }

        /// <summary>
        /// AI1模拟输入
        /// </summary>
        public double AI1Input
        {
            get
            {
                return _AI1Input;
            }
            // Only stores the value and notifies; it reaches the device at 851 only when
            // OnClickAI1Input runs.
            set
            {
                _AI1Input = value;
                OnPropertyChanged("AI1Input");
            }
        }

        /// <summary>
        /// AI2模拟输入
        /// </summary>
        public double AI2Input
        {
            get
            {
                return _AI2Input;
            }
            // Only stores the value; OnClickAI2Input sends it to 852.
            set
            {
                _AI2Input = value;
                OnPropertyChanged("AI2Input");
            }
        }

        /// <summary>
        /// 更新AI输入
        /// </summary>
        private void UpdateAIInputVal()
        {
            if (_basePage != null)
            {
                double val = _basePage.ReadVal(851);
                // Assigning through the properties rather than the fields raises change
                // notifications, so the bound inputs refresh.
                AI1Input = val;

                val = _basePage.ReadVal(852);
                AI2Input = val;
            }
        }

        /// <summary>
        /// AI1模拟输入量
        /// </summary>
        public ICommand OnClickAI1Input
        {
            get
            {
                // Creates the command on first get and caches it in the field, so every binding
                // receives the same instance; the other command properties follow the same
                // pattern.
                if (_onClickAI1Input == null)
                {
                    _onClickAI1Input = new RelayCommand(() =>
                    {
                       DownLoadAI1Input();
                    });
                }
                return _onClickAI1Input;
            }
        }


        /// <summary>
        /// 下载AI1模拟输入量
        /// </summary>
        private void DownLoadAI1Input()
        {
            if (_basePage == null)
            {
                return;
            }

            // Sends the current AI1Input to address 851; a false return only shows a message and
            // leaves AI1Input unchanged.
            bool ret = _basePage.WriteVal(851, AI1Input);
            if (!ret)
            {
                MessageBox.Show("设置AI1模拟输入量失败！");
            }
        }

        /// <summary>
        /// AI2模拟输入量
        /// </summary>
        public ICommand OnClickAI2Input
        {
            get
            {
                if (_onClickAI2Input == null)
                {
                    _onClickAI2Input = new RelayCommand(() =>
                    {
                        DownLoadAI2Input();
                    });
                }
                return _onClickAI2Input;
            }
        }

        /// <summary>
        /// 下载AI2模拟输入量
        /// </summary>
        private void DownLoadAI2Input()
        {
            if (_basePage == null)
            {
                return;
            }
            // Same flow as AI1, at address 852.
            bool ret = _basePage.WriteVal(852, AI2Input);
            if (!ret)
            {
                MessageBox.Show("设置AI2模拟输入量失败！");
            }
        }

        /// <summary>
        /// AI1偏置
        /// </summary>
        public ICommand OnClickAI1Offset
        {
            get
            {
                if (_onClickAI1Offset == null)
                {
                    _onClickAI1Offset = new RelayCommand(() =>
                    {
                        DownLoadAI1Offset();
                    });
                }
                return _onClickAI1Offset;
            }
        }

        /// <summary>
        /// 下载AI1偏置
        /// </summary>
        private void DownLoadAI1Offset()
        {
            if (_basePage == null)
            {
                return;
            }

            // The stored offset is truncated to int before it seeds the dialog, so 12.9 is shown
            // as 12.
            int val = (int)_basePage.ReadVariableValue("818");

            OffsetSettingWindow window = new OffsetSettingWindow(val);
            // ShowDialog blocks until the window closes; only a true result writes, so cancelling
            // or closing the window (false or null) leaves the device untouched.
            bool? result = window.ShowDialog();
            if (result != null && result == true)
            {
                // Writes the dialog's OffsetVal, not the value read earlier, back to the same
                // address, 818.
                bool ret = _basePage.WriteVal(818, window.OffsetVal);
                if (!ret)
                {
                    MessageBox.Show("设置AI1偏置失败！");
                }
            }
        }

        /// <summary>
        /// AI2偏置
        /// </summary>
        public ICommand OnClickAI2Offset
        {
            get
            {
                if (_onClickAI2Offset == null)
                {
                    _onClickAI2Offset = new RelayCommand(() =>
                    {
                        DownLoadAI2Offset();
                    });
                }
                return _onClickAI2Offset;
            }
        }

        /// <summary>
        /// 下载AI2偏置
        /// </summary>
        private void DownLoadAI2Offset()
        {
            if (_basePage == null)
            {
                return;
            }

            // The read value is truncated to int before it is stored in a double and then cast
            // again for the dialog, so the window receives a whole number, as for AI1.
            double val = (int)_basePage.ReadVariableValue("823");

            OffsetSettingWindow window = new OffsetSettingWindow((int)val);
            bool? result = window.ShowDialog();
            if (result != null && result == true)
            {
                // OffsetVal is written to 823, so a cancelled dialog leaves the device value as it
                // was read.
                bool ret = _basePage.WriteVal(823, window.OffsetVal);
                if (!ret)
                {
                    MessageBox.Show("设置AI2偏置失败！");
                }
            }
        }

        /// <summary>
        /// AI1死区
        /// </summary>
        public ICommand OnClickAI1DeadArea
        {
            get
            {
                if (_onClickAI1DeadArea == null)
                {
                    _onClickAI1DeadArea = new RelayCommand(() =>
                    {
                        DownLoadAI1DeadArea();
                    });
                }
                return _onClickAI1DeadArea;
            }
        }

        /// <summary>
        /// 下载AI1死区
        /// </summary>
        private void DownLoadAI1DeadArea()
        {
            if (_basePage == null)
            {
                return;
            }

            // Unlike the offset path, the dead-area value goes to the dialog as a double, without
            // truncation.
            double val = _basePage.ReadVariableValue("821");
            DeadAreaSettingWindow window = new DeadAreaSettingWindow(val);
            bool? result = window.ShowDialog();
            if (result != null && result == true)
            {
                // DeadAreaVal is written only on a true dialog result; a false WriteVal return
                // shows a message and the write is not retried.
                bool ret = _basePage.WriteVal(821, window.DeadAreaVal);
                if (!ret)
                {
                    MessageBox.Show("设置AI1死区失败！");
                }
            }
        }

        /// <summary>
        /// AI2死区
        /// </summary>
        public ICommand OnClickAI2DeadArea
        {
            get
            {
                if (_onClickAI2DeadArea == null)
                {
                    _onClickAI2DeadArea = new RelayCommand(() =>
                    {
                        DownLoadAI2DeadArea();
                    });
                }
                return _onClickAI2DeadArea;
            }
        }

        /// <summary>
        /// 下载AI2死区
        /// </summary>
        private void DownLoadAI2DeadArea()
        {
            if (_basePage == null)
            {
                return;
            }

            // Address 826 is AI1's dead-area address, 821, plus five, following the AI2 layout.
            double val = _basePage.ReadVariableValue("826");
            DeadAreaSettingWindow window = new DeadAreaSettingWindow(val);
            bool? result = window.ShowDialog();
            if (result != null && result == true)
            {
                bool ret = _basePage.WriteVal(826, window.DeadAreaVal);
                if (!ret)
                {
                    MessageBox.Show("设置AI2死区失败！");
                }
            }
        }

        /// <summary>
        /// AI1标定
        /// </summary>
        public ICommand OnClickAI1Standard
        {
            get
            {
                if (_onClickAI1Standard == null)
                {
                    _onClickAI1Standard = new RelayCommand(() =>
                    {
                        DownLoadAI1Standard();                     
                    });
                }
                return _onClickAI1Standard;
            }
        }

        /// <summary>
        /// 下载AI1标定
        /// </summary>
        private void DownLoadAI1Standard()
        {
            if (_basePage == null)
            {
                return;
            }

            double val = 0;
            // The constructor set CurControlModeMode whenever it set _basePage, and the check
            // above has already returned if there is no page.
            int controlMode = CurControlModeMode.ID;
            // Torque calibration lives at 849, and its value goes to the dialog as a double.
            if (1 == controlMode)//转矩模式
            {
                val = _basePage.ReadVariableValue("849");
                TorqueStandardSettingWindow window = new TorqueStandardSettingWindow(val);
                bool? result = window.ShowDialog();
                if (result != null && result == true)
                {
                    bool ret = _basePage.WriteVal(849, window.StandardVal);
                    if (!ret)
                    {
                        MessageBox.Show("设置AI1标定失败！");
                        return;
                    }
                }

            }
            else//速度模式
            {
                // Speed calibration lives at 848 and is truncated to int for
                // SpeedStandardSettingWindow, so 1500.6 becomes 1500.
                val = _basePage.ReadVariableValue("848");
                SpeedStandardSettingWindow window = new SpeedStandardSettingWindow((int)val);
                bool? result = window.ShowDialog();
                if (result != null && result == true)
                {
                    // StandardVal from the speed window is written to 848; a cancelled window
                    // writes nothing.
                    bool ret = _basePage.WriteVal(848, window.StandardVal);
                    if (!ret)
                    {
                        MessageBox.Show("设置AI1标定失败！");
                    }
                }
            }
        }

        /// <summary>
        /// AI2标定
        /// </summary>
        public ICommand OnClickAI2Standard
        {
            get
            {
                if (_onClickAI2Standard == null)
                {
                    _onClickAI2Standard = new RelayCommand(() =>
                    {
                        DownLoadAI2Standard();
                    });
                }
                return _onClickAI2Standard;
            }
        }

        /// <summary>
        /// 下载AI2标定
        /// </summary>
        private void DownLoadAI2Standard()
        {
            if (_basePage == null)
            {
                return;
            }

            double val = 0;
            int controlMode = CurControlModeMode.ID;
            // Reads and writes the same 849 (torque) and 848 (speed) addresses as
            // DownLoadAI1Standard; only the failure text names AI2.
            if(1 == controlMode)//转矩模式
            {
                val = _basePage.ReadVariableValue("849");
                TorqueStandardSettingWindow window = new TorqueStandardSettingWindow(val);
                bool? result = window.ShowDialog();
                if (result != null && result == true)
                {
                    bool ret = _basePage.WriteVal(849, window.StandardVal);
                    if (!ret)
                    {
                        MessageBox.Show("设置AI2标定失败！");
                        return;
                    }
                }
            }
            else//速度模式
            {
                val = _basePage.ReadVariableValue("848");
                SpeedStandardSettingWindow window = new SpeedStandardSettingWindow((int)val);
                bool? result = window.ShowDialog();
                if (result != null && result == true)
                {
                    bool ret = _basePage.WriteVal(848, window.StandardVal);
                    if (!ret)
                    {
                        MessageBox.Show("设置AI2标定失败！");
                    }
                }
            }
        }

        /// <summary>
        /// AI1滤波
        /// </summary>
        public ICommand OnClickAI1WaveFilter
        {
            get
            {
                if (_onClickAI1WaveFilter == null)
                {
                    _onClickAI1WaveFilter = new RelayCommand(() =>
                    {
                        DownLoadAI1WaveFilter();
                    });
                }
                return _onClickAI1WaveFilter;
            }
        }

        /// <summary>
        /// 下载AI1滤波
        /// </summary>
        private void DownLoadAI1WaveFilter()
        {
            if (_basePage == null)
            {
                return;
            }

            // The AI1 filter value at 819 goes to the dialog unchanged, and the edited
            // WaveFilterVal is written back to the same address.
            double val = _basePage.ReadVariableValue("819");
            WaveFilterSettingWindow window = new WaveFilterSettingWindow(val);
            bool? result = window.ShowDialog();
            if (result != null && result == true)
            {
                bool ret = _basePage.WriteVal(819, window.WaveFilterVal);
                if (!ret)
                {
                    MessageBox.Show("设置AI1滤波失败！");
                }
            }
        }

        /// <summary>
        /// AI2滤波
        /// </summary>
        public ICommand OnClickAI2WaveFilter
        {
            get
            {
                if (_onClickAI2WaveFilter == null)
                {
                    _onClickAI2WaveFilter = new RelayCommand(() =>
                    {
                        DownLoadAI2WaveFilter();
                    });
                }
                return _onClickAI2WaveFilter;
            }
        }

        /// <summary>
        /// 下载AI2滤波
        /// </summary>
        private void DownLoadAI2WaveFilter()
        {
            if (_basePage == null)
            {
                return;
            }

            // Address 824 is AI1's filter address, 819, plus five.
            double val = _basePage.ReadVariableValue("824");
            WaveFilterSettingWindow window = new WaveFilterSettingWindow(val);
            bool? result = window.ShowDialog();
            if (result != null && result == true)
            {
                // A failed write at 824 only shows a message.
                bool ret = _basePage.WriteVal(824, window.WaveFilterVal);
                if (!ret)
                {
                    MessageBox.Show("设置AI2滤波失败！");
                }
            }
        }

        /// <summary>
        /// AI1零点矫正
        /// </summary>
        public ICommand OnClickAI1ZeroAdjust
        {
            get
            {
                if (_onClickAI1ZeroAdjust == null)
                {
                    _onClickAI1ZeroAdjust = new RelayCommand(() =>
                    {
                        // The null check sits inside the lambda, so the command is still created
                        // and bound when there is no page, and clicking it then does nothing.
                        if (_basePage != null)
                        {
                            // Both zero-drift commands write to the single address 3338, where the
                            // value 1 selects AI1 and 2 selects AI2; unlike the other commands,
                            // these report success as well as failure.
                            bool ret = _basePage.WriteVal(3338, 1);
                            if (ret)
                            {
                                MessageBox.Show("设置AI1零漂校正成功！");
                            }
                            else
                            {
                                MessageBox.Show("设置AI1零漂校正失败！");
                            }
                        }
                    });
                }
                return _onClickAI1ZeroAdjust;
            }
        }

        /// <summary>
        /// AI2零点矫正
        /// </summary>
        public ICommand OnClickAI2ZeroAdjust
        {
            get
            {
                if (_onClickAI2ZeroAdjust == null)
                {
                    _onClickAI2ZeroAdjust = new RelayCommand(() =>
                    {
                        if (_basePage != null)
                        {
                            // Value 2 at the shared address 3338 targets AI2.
                            bool ret = _basePage.WriteVal(3338, 2);
                            if (ret)
                            {
                                MessageBox.Show("设置AI2零漂校正成功！");
                            }
                            else
                            {
                                MessageBox.Show("设置AI2零漂校正失败！");
                            }
                        }
                    });
                }
                return _onClickAI2ZeroAdjust;
            }
        }

        private Collection<ControlMode> _controlModes;//速度/转矩模式列表
        /// <summary>
        /// Null until the constructor runs with a page; DownLoadAI1Standard and DownLoadAI2Standard
        /// read its ID.
        /// </summary>
        private ControlMode _curControlModeMode;//当前选中输出模式
        /// <summary>
        /// Mirrors the last value set through IsAIUseSimulation; it starts false and is not read
        /// from address 850 at construction.
        /// </summary>
        private bool _isAIUseSimulation; //AI模拟输入
        private double _AI1Input;//AI1模拟输入
        private double _AI2Input;//AI2模拟输入
        /// <summary>
        /// Command fields start null and are filled on first access by the matching property
        /// getter.
        /// </summary>
        private RelayCommand _onClickAI1Input;
        private RelayCommand _onClickAI2Input;
        private RelayCommand _onClickAI1Offset;//AI1偏置
        private RelayCommand _onClickAI2Offset;//AI2偏置
        private RelayCommand _onClickAI1DeadArea;//点击AI1死区
        private RelayCommand _onClickAI2DeadArea;//点击AI2死区
        private RelayCommand _onClickAI1Standard;//AI1标定
        private RelayCommand _onClickAI2Standard;//AI2标定
        private RelayCommand _onClickAI1WaveFilter;//AI1滤波
        private RelayCommand _onClickAI2WaveFilter;//AI2滤波
        private RelayCommand _onClickAI1ZeroAdjust;//AI1零点矫正
        private RelayCommand _onClickAI2ZeroAdjust;//AI2零点矫正
        /// <summary>
        /// 速度/转矩模式变量偏移地址
        /// </summary>
        private readonly int ControlModeAddr = 2909;

    }
}
