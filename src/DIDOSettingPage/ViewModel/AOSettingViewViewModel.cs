/*
 * Lets the page configure two analog outputs through numbered variables on a PageView. The
 * constructor loads the selectable items for the signal addresses 1074 and 1077 and preselects the
 * first item of each. Every selection change writes the chosen item's ItemVal to its address and
 * is kept only if that write succeeds. Four lazily cached commands open modal dialogs prefilled
 * with a value read from 1075 or 1078 (offset) or from 1076 or 1079 (standard). Each writes the
 * entered value back to the same id when the dialog is confirmed, and any failed write is reported
 * in a message box.
 */
using System.Collections.ObjectModel;
using DIDOSettingPage.Command;
using DIDOSettingPage.View.Windows;
using InoFunctionDiagramControl.Interface;
using InoFunctionDiagramControl.View;

namespace DIDOSettingPage.ViewModel
{
    internal class AOSettingViewViewModel : ViewModelBase
    { 
        #region AO设置

        /// <summary>
        /// These are the signal-selection addresses; each output's offset and standard ids are the
        /// next two numbers, e.g. 1074 is followed by 1075 and 1076 for AO1.
        /// </summary>
        readonly int AO1SingalAddr = 1074; 
        readonly int AO2SingalAddr = 1077;
        private Collection<VariableItem_Iner> _varInfoAO1SingalIterms;
        private VariableItem_Iner _AO1Singal;
        VariableInfo_Iner _varAO1Singal = new VariableInfo_Iner();
        private Collection<VariableItem_Iner> _varInfoAO2SingalIterms;
        private VariableItem_Iner _AO2Singal;
        VariableInfo_Iner _varAO2Singal = new VariableInfo_Iner();

        public AOSettingViewViewModel(PageView basePage)
        {
            // _basePage is stored even when null; every write path below checks it, so a null page
            // leaves the item lists and selections null and the commands do nothing.
            this._basePage = basePage;
            if (basePage != null)
            {
                #region AO1信号
                _varAO1Singal = basePage.GetVarInfo(AO1SingalAddr);
                this.VarInfoAO1SingalIterms = _varAO1Singal.Items;
                if (VarInfoAO1SingalIterms.Count > 0)
                {
                    // This goes through the AO1Singal setter, and since the field is still null it
                    // writes the first item's ItemVal to address 1074 during construction; if that
                    // write fails, the error box is shown and no selection is kept.
                    AO1Singal = VarInfoAO1SingalIterms[0];
                }
                #endregion

                #region AO2信号
                _varAO2Singal = basePage.GetVarInfo(AO2SingalAddr);
                this.VarInfoAO2SingalIterms = _varAO2Singal.Items;
                if (VarInfoAO2SingalIterms.Count > 0)
                {
                    AO2Singal = VarInfoAO2SingalIterms[0];
                }
                #endregion
            }
        }

        public Collection<VariableItem_Iner> VarInfoAO1SingalIterms { get { return _varInfoAO1SingalIterms; } set { _varInfoAO1SingalIterms = value; OnPropertyChanged("VarInfoAO1SingalIterms"); } }

        public VariableItem_Iner AO1Singal
        {
            get { return _AO1Singal; }
            set
            {
                // Re-selecting the current item or clearing the selection does nothing, so no
                // repeated or null write reaches the page.
                if (value != _AO1Singal && value != null)
                {
                    if (_basePage != null)
                    {
                        bool result = _basePage.WriteVal(AO1SingalAddr, value.ItemVal);
                        // On a failed write the return skips both the field update and the change
                        // notification, so AO1Singal still returns the previous item.
                        if (result == false)
                        {

                            System.Windows.MessageBox.Show("设置AO1信号失败！");
                            return;
                        }

                    }

                    _AO1Singal = value;
                    OnPropertyChanged("AO1Singal");

                }

            }
        }
        public Collection<VariableItem_Iner> VarInfoAO2SingalIterms { get { return _varInfoAO2SingalIterms; } set { _varInfoAO2SingalIterms = value; OnPropertyChanged("VarInfoAO2SingalIterms"); } }

        public VariableItem_Iner AO2Singal
        {
            get { return _AO2Singal; }
            set
            {
                // Same rules as AO1Singal, applied to address 1077.
                if (value != _AO2Singal && value != null)
                {
                    if (_basePage != null)
                    {
                        bool result = _basePage.WriteVal(AO2SingalAddr, value.ItemVal);
                        if (result == false)
                        {

                            System.Windows.MessageBox.Show("设置AO2信号失败！");
                            return;
                        }
                    }


                    _AO2Singal = value;
                    OnPropertyChanged("AO2Singal");
                }
            }
        }


        #region 命令
        public System.Windows.Input.ICommand OnClickAO1Offset
        {
            get
            {
                // The command is created on first access and cached, so every binding receives the
                // same instance.
                if (_onClickAO1Offset == null)
                {
                    _onClickAO1Offset = new RelayCommand(
                        () =>
                        {
                            DownLoadAO1Offset();
                        });
                }
                return _onClickAO1Offset;
            }
        }
        RelayCommand _onClickAO1Offset;
        public System.Windows.Input.ICommand OnClickAO2Offset
        {
            get
            {
                if (_onClickAO2Offset == null)
                {
                    _onClickAO2Offset = new RelayCommand(
                        () =>
                        {
                            DownLoadAO2Offset();
                        });
                }
                return _onClickAO2Offset;
            }
        }
        RelayCommand _onClickAO2Offset;
        public System.Windows.Input.ICommand OnClickAO1Standard
        {
            get
            {
                if (_onClickAO1Standard == null)
                {
                    _onClickAO1Standard = new RelayCommand(
                        () =>
                        {
                            DownLoadAO1Standard();
                        });
                }
                return _onClickAO1Standard;
            }
        }
        RelayCommand _onClickAO1Standard;
        public System.Windows.Input.ICommand OnClickAO2Standard
        {
            get
            {
                if (_onClickAO2Standard == null)
                {
                    _onClickAO2Standard = new RelayCommand(
                        () =>
                        {
                            DownLoadAO2Standard();
                        });
                }
                return _onClickAO2Standard;
            }
        }
        RelayCommand _onClickAO2Standard;
        #endregion


        #region 设置
        /// <summary>
        /// AO1偏移值设置
        /// </summary>
        void DownLoadAO1Offset()
        {
            if (_basePage == null)
            {
                return;
            }
            // This is AO1's offset id; the value is read by its string form and written back by
            // the number.
            int databaseId = 1075;
            // The offset dialog takes an int, so the stored double is truncated toward zero before
            // display, e.g. 3.7 shows as 3 and -2.5 as -2.
            double dbVal = _basePage.ReadVariableValue(databaseId.ToString());

            //AO偏置值设置框
            AOOffsetSettingWindow AOOffsetSettingWindowLowWindow = new AOOffsetSettingWindow((int)dbVal);
            // ShowDialog returns bool?, and only an explicit true counts as confirmation, so
            // cancelling or closing the window writes nothing.
            if (AOOffsetSettingWindowLowWindow.ShowDialog() == true)
            {
                // The dialog's OffsetVal goes to the same id 1075 that was read; a failed write
                // only shows a message and nothing is retried.
                bool result = _basePage.WriteVal(1075, AOOffsetSettingWindowLowWindow.OffsetVal);
                if (result == false)
                {
                    System.Windows.MessageBox.Show("设置AO1偏置失败！");
                    return;
                }
            }

        }
        /// <summary>
        /// AO2偏移值设置
        /// </summary>
        void DownLoadAO2Offset()
        {
            if (_basePage == null)
            {
                return;
            }
            int databaseId = 1078;
            // Same flow as DownLoadAO1Offset for AO2 at id 1078, including the int truncation of
            // the read value.
            double dbVal = _basePage.ReadVariableValue(databaseId.ToString());

            //AO偏置值设置框
            AOOffsetSettingWindow AOOffsetSettingWindowWindow = new AOOffsetSettingWindow((int)dbVal);
            if (AOOffsetSettingWindowWindow.ShowDialog() == true)
            {
                bool result = _basePage.WriteVal(1078, AOOffsetSettingWindowWindow.OffsetVal);
                if (result == false)
                {
                    System.Windows.MessageBox.Show("设置AO2偏置失败！");
                    return;
                }
            }
        }


        /// <summary>
        /// AO1标定设置
        /// </summary>
        void DownLoadAO1Standard()
        {
            if (_basePage == null)
            {
                return;
            }
            int databaseId = 1076;
            // Unlike the offset dialogs, the standard dialog receives the double without
            // truncation.
            double dbVal = _basePage.ReadVariableValue(databaseId.ToString());

            //标定设置框
            AOStandardSettingWindow AOStandardSettingWindowWindowLow = new AOStandardSettingWindow(dbVal);
            if (AOStandardSettingWindowWindowLow.ShowDialog() == true)
            {
                // The dialog's StandardVal is written back to id 1076; on failure the message box
                // is shown and the method ends.
                bool result = _basePage.WriteVal(1076, AOStandardSettingWindowWindowLow.StandardVal);
                if (result == false)
                {
                    System.Windows.MessageBox.Show("设置AO1标定失败！");
                    return;
                }
            }
        }
        /// <summary>
        /// AO2标定设置
        /// </summary>
        void DownLoadAO2Standard()
        {
            if (_basePage == null)
            {
                return;
            }
            int databaseId = 1079;
            // Same flow as DownLoadAO1Standard, reading and writing id 1079.
            double dbVal = _basePage.ReadVariableValue(databaseId.ToString());

            //标定设置框
            AOStandardSettingWindow AOStandardSettingWindowWindow = new AOStandardSettingWindow(dbVal);
            if (AOStandardSettingWindowWindow.ShowDialog() == true)
            {
                bool result = _basePage.WriteVal(1079, AOStandardSettingWindowWindow.StandardVal);
                if (result == false)
                {
                    System.Windows.MessageBox.Show("设置AO2标定失败！");
                    return;
                }
            }
        }


        #endregion
        #endregion
    }
}
