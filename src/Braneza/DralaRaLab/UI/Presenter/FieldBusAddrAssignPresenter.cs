/*
 * Lets the user view and edit how a robot controller's field bus I/O space is split, for the
 * Modbus, EthernetIp, EtherCATSlave, Profinet and MC bus types. A single FieldBusAddrAssignCfgIo
 * model is loaded from the controller by RefreshData. The view's change handlers edit it in
 * memory, SaveData writes it back to the controller, and OnExportCfg and OnImportCfg copy it to
 * and from files. Each handler recomputes the dependent values (Modbus totals against coil and
 * register counts, MC start addresses against block sizes) and then calls SetDataToView.
 * SetDataToView raises _isImporting so that the view updates it causes are ignored by the
 * handlers. Which model fields are read or written depends on View.FieldBusType, which
 * GetFieldBusType sets from a value read from the controller.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    using System;
    using Braneza.DralaRaLab.BLL.ControllerManager;
    using Braneza.DralaRaLab.BLL.Core;
    using Braneza.DralaRaLab.UI.Presenter;
    using DTO.Core;
    using Braneza.DralaRaLab.BLL.Config;
    using System.Threading;
    using Braneza.DralaRaLab.BLL.Log;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Braneza.DralaRaLab.BLL.Framework;
    using System.IO;
    using MelraLia;

    /// <summary>
    /// Overrides SaveData and RefreshData from SimpleParamPresenter. Implementing IViewShowRefresh
    /// lets the instance register itself through AddShowRefresh.
    /// </summary>
    public class FieldBusAddrAssignPresenter : SimpleParamPresenter<IFieldBusAddrAssignView>, IViewShowRefresh
    {
        private IFieldBusAddrAssignView _view = null;
        /// <summary>
        /// Set from outside after construction. SaveData, RefreshData, export, import,
        /// CheckPermision and GetFieldBusType all dereference it, so it must be assigned before the
        /// view raises any of those events.
        /// </summary>
        public Controller Controller { get; set; }
        /// <summary>
        /// Working copy of every bus type's address split. ReadParam and ImportIoMappingFromFile
        /// take it by ref, so the instance held here can be replaced during a refresh or import.
        /// </summary>
        private FieldBusAddrAssignCfgIo _paramMgr;
        /// <summary>
        /// Re-entrancy guard. While it is true, every value-change handler except
        /// OnCmbMcNumberIndexChanged returns at once, so writes made by the presenter to the view
        /// are not treated as user edits.
        /// </summary>
        private bool _isImporting;
        /// <summary>
        /// Index of the MC device entry whose values are currently on screen.
        /// OnCmbMcNumberIndexChanged uses it to store those values before the combo's new selection
        /// is loaded.
        /// </summary>
        private int _oldCmbNo;
        /// <summary>
        /// Exposes the re-entrancy guard, so outside code can also suppress the change handlers
        /// while it fills the view.
        /// </summary>
        public bool IsImporting
        {
            get { return _isImporting; }
            set { _isImporting = value; }
        }

        public FieldBusAddrAssignPresenter(IFieldBusAddrAssignView view)
            : base(view)
        {
            this._view = view;

            _paramMgr = new FieldBusAddrAssignCfgIo();
            // Gives the model its initial content before any read from the controller. Among other
            // things, the MC entry list must exist for the index-based handlers.
            _paramMgr.init();
            // Starts on the first MC entry, matching the combo's initial selection.
            _oldCmbNo = 0;
        }

        public override void SaveData(object sender, EventArgs e)
        {

            // Pulls the on-screen values into the model first. In MC mode the selected device's
            // entry is stored only here, so skipping this step would validate and write stale
            // data.
            GetDataFromView();

            bool ret = false;

            // Validates every MC entry, whatever the current bus type, and stops at the first
            // entry whose input or output register count is odd. Nothing is written in that case.
            for(int i = 0; i < _paramMgr.McAddrAssignCfgIo.Count; i++)
            {
                if(1 == _paramMgr.McAddrAssignCfgIo[i].McInputRegSize % 2 
                    || 1 == _paramMgr.McAddrAssignCfgIo[i].McOutputRegSize % 2)
                {
                    // The device number in the message is 1-based: an odd McOutputRegSize in entry
                    // 0 is reported as device 1.
                    DialogResult dresult = MessageBox.Show(DTO.Core.DTOTools.GTR("设备{0}输入或输出D寄存器数量为奇数，需设置为偶数").Replace("{0}", (i+1).ToString()),
                                         DTO.Core.DTOTools.GTR("请先修改为D寄存器数值"), MessageBoxButtons.OK);
                    return;
                }
            }
            
            // The result decides only whether the restart notice is shown. The reload below runs
            // even when the write failed.
            ret = Controller.RobotCollect.CurrentRobot.GetFieldBusAddrAssignManager().WriteParam(_paramMgr);

            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线配置->地址分配设置->保存");

            
            // Waits briefly, then reloads from the controller, so the screen shows what the
            // controller now holds rather than what was typed.
            Thread.Sleep(100);
            RefreshData(null, null);

            // Lets the controller-level display reflect that the bus configuration has changed.
            Controller.RefreshFieldBusCfgChangedShow();

            if(ret)
            {
                MessageBox.Show(DTO.Core.DTOTools.GTR("总线配置已修改，系统重启后生效！"), DTO.Core.DTOTools.GTR("温馨提示"));
            }

            
        }

        /// <summary>
        /// Reloads the model from the controller. The view is updated only when ReadParam succeeds.
        /// Any exception is logged, and a failed read leaves the previous values on screen.
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {

            // The waiting form is closed in the finally block below, so it does not stay open
            // after a failed read.
            IMainViewPresenterService service = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            service.ShowWaitingForm(DTO.Core.DTOTools.GTR("刷新中，请稍后"));

            try
            {
                // ReadParam may replace _paramMgr through the ref. Any MC edits not yet saved are
                // therefore lost on refresh.
                bool ret = Controller.RobotCollect.CurrentRobot.GetFieldBusAddrAssignManager().ReadParam(ref _paramMgr);

                if(ret)
                {
                    // The bus type must be read before SetDataToView, because that method picks
                    // which model section to show by View.FieldBusType.
                    GetFieldBusType(null, null);
                    SetDataToView();

                }

                Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线配置->地址分配设置->刷新");
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
                // The one-second pause keeps the waiting form visible on fast reads and delays the
                // close on every path, including after exceptions.
                Thread.Sleep(1000);
                service.CloseWaitingForm();
            }
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            // Registration here must be paired with RemoveShowRefresh in OnViewDestroyed, or the
            // presenter stays registered after its view is gone.
            AddShowRefresh(this);

            RefreshData(null, null);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }

        public void OnInputSumChanged(object sender, EventArgs e)
        {
            // Set while SetDataToView or the MC combo switch fills the controls. Returning here
            // stops those writes from being recomputed as user input.
            if (_isImporting)
            {
                return;
            }

            // MC mode edits per-device sizes through separate handlers, so the shared
            // total fields are ignored here.
            if (View.FieldBusType == FieldBusType.MC)
            {
                return;
            }
            // The view's total field serves several bus types. Only the branch matching
            // View.FieldBusType stores it.
            int inputValue = View.InputSize;

            if (View.FieldBusType == FieldBusType.Modbus)
            {
                // Modbus keeps InputSize equal to ModbusInputCoilSize plus ModbusInputRegSize. The
                // change in the total is pushed into one part, so that sum holds.
                int diffValue = inputValue - _paramMgr.ModbusAddrAssignCfgIo.InputSize;
                // The coil count takes the change first, if the result stays within [MinimumSize,
                // MaximumSize]; otherwise the register count is tried.
                if(_paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize + diffValue < MemoryDefaultAssignManager.MinimumSize
                    || _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize + diffValue > MemoryDefaultAssignManager.MaximumSize)
                {
                    // Neither part can take the whole change alone, so the split is reset below
                    // depending on whether the total shrank or grew.
                    if(_paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize + diffValue < MemoryDefaultAssignManager.MinimumSize
                    || _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize + diffValue > MemoryDefaultAssignManager.MaximumSize)
                    {
                        // Shrinking: the total is floored at twice MinimumSize. The coil count
                        // drops to MinimumSize and the register count takes the rest, which keeps
                        // the sum equal to the total.
                        if(diffValue < 0)
                        {
                            if(inputValue < MemoryDefaultAssignManager.MinimumSize + MemoryDefaultAssignManager.MinimumSize)
                                inputValue = MemoryDefaultAssignManager.MinimumSize + MemoryDefaultAssignManager.MinimumSize;
                            _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize = MemoryDefaultAssignManager.MinimumSize;
                            _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize = inputValue - _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize;
                            _paramMgr.ModbusAddrAssignCfgIo.InputSize = inputValue;
                        }
                        else
                        {
                            // Growing: the total is capped at MaximumSize. The register count is
                            // set to MaximumSize and the coil count becomes the capped total minus
                            // it.
                            if(inputValue > MemoryDefaultAssignManager.MaximumSize)
                                inputValue = MemoryDefaultAssignManager.MaximumSize;
                            _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize = MemoryDefaultAssignManager.MaximumSize;
                            _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize = inputValue - _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize;
                            _paramMgr.ModbusAddrAssignCfgIo.InputSize = inputValue;
                        }
                    }
                    else
                    {
                        // The register count absorbs the change while the coil count stays as it
                        // was.
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize += diffValue;
                        _paramMgr.ModbusAddrAssignCfgIo.InputSize = inputValue;
                    }
                }
                else
                {
                    // Example: coil 8, register 24, total 32, and a new total of 40 gives a diff
                    // of 8. If 16 is within range, the coil count becomes 16 and the register
                    // count stays 24.
                    _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize += diffValue;
                    _paramMgr.ModbusAddrAssignCfgIo.InputSize = inputValue;
                }
            }
            else if(View.FieldBusType == FieldBusType.EthernetIp)
            {
                // EthernetIp has no split to keep. The total is only clamped to [2 × MinimumSize,
                // MaximumSize] and stored.
                if(inputValue < MemoryDefaultAssignManager.MinimumSize + MemoryDefaultAssignManager.MinimumSize)
                    inputValue = MemoryDefaultAssignManager.MinimumSize + MemoryDefaultAssignManager.MinimumSize;
                if(inputValue > MemoryDefaultAssignManager.MaximumSize)
                    inputValue = MemoryDefaultAssignManager.MaximumSize;
                _paramMgr.EipAddrAssignCfgIo.InputSize = inputValue;
            }
            else if(View.FieldBusType == FieldBusType.EtherCATSlave)
            {
                // Same clamping as EthernetIp, stored in the EtherCAT section.
                if(inputValue < MemoryDefaultAssignManager.MinimumSize + MemoryDefaultAssignManager.MinimumSize)
                    inputValue = MemoryDefaultAssignManager.MinimumSize + MemoryDefaultAssignManager.MinimumSize;
                if(inputValue > MemoryDefaultAssignManager.MaximumSize)
                    inputValue = MemoryDefaultAssignManager.MaximumSize;
                _paramMgr.EtherCATAddrAssignCfgIo.InputSize = inputValue;
            }
            else if(View.FieldBusType == FieldBusType.Profinet)
            {
                // Profinet has its own limits. The value is clamped to them and then narrowed to
                // ushort for the model field.
                if(inputValue < MemoryDefaultAssignManager.ProfinetMinimumSize)
                    inputValue = MemoryDefaultAssignManager.ProfinetMinimumSize;
                if(inputValue > MemoryDefaultAssignManager.ProfinetMaximumSize)
                    inputValue = MemoryDefaultAssignManager.ProfinetMaximumSize;
                _paramMgr.ProfinetAddrAssignCfgIo.inputSize = (ushort)inputValue;
            }
            // Writes the clamped or redistributed values back, so the control shows what was
            // actually stored.
            SetDataToView();
        }

        public void OnInputCoilChanged(object sender, EventArgs e)
        {
            if (_isImporting)
            {
                return;
            }
            if (View.FieldBusType == FieldBusType.MC)
            {
                return;
            }

            // This handler always edits the Modbus section, since only Modbus shows coil and
            // register counts.
            int inputValue = View.InputCoilSize;

            // diffValue is how far the coil count moves. The first choice is to let the total
            // follow it, leaving the register count unchanged.
            int diffValue = inputValue - _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize;
            if(_paramMgr.ModbusAddrAssignCfgIo.InputSize + diffValue < MemoryDefaultAssignManager.MinimumSize
                || _paramMgr.ModbusAddrAssignCfgIo.InputSize + diffValue > MemoryDefaultAssignManager.MaximumSize)
            {
                // If the total would leave its range, the total is kept fixed instead, and the
                // register count moves the other way by the same amount.
                if(_paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize - diffValue < MemoryDefaultAssignManager.MinimumSize
                    || _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize - diffValue > MemoryDefaultAssignManager.MaximumSize)
                {
                    // Neither works, so coil is floored at MinimumSize, register is set to
                    // MinimumSize, and the total is recomputed as their sum.
                    if(diffValue < 0)
                    {
                        if(inputValue < MemoryDefaultAssignManager.MinimumSize)
                            inputValue = MemoryDefaultAssignManager.MinimumSize;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize = MemoryDefaultAssignManager.MinimumSize;
                        _paramMgr.ModbusAddrAssignCfgIo.InputSize = _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize + inputValue;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize = inputValue;
                    }
                    else
                    {
                        // Growing: coil is capped at MaximumSize minus MinimumSize, so that a
                        // register count of at least MinimumSize still fits under a total of
                        // MaximumSize.
                        if(inputValue > MemoryDefaultAssignManager.MaximumSize - MemoryDefaultAssignManager.MinimumSize)
                        {
                            inputValue = MemoryDefaultAssignManager.MaximumSize - MemoryDefaultAssignManager.MinimumSize;
                        }
                        _paramMgr.ModbusAddrAssignCfgIo.InputSize = MemoryDefaultAssignManager.MaximumSize;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize = _paramMgr.ModbusAddrAssignCfgIo.InputSize - inputValue;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize = inputValue;
                    }
                }
                else
                {
                    // Example: total at its maximum, coil 10, register 30, and coil raised to 14.
                    // The register count drops to 26, so the total is unchanged.
                    _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize -= diffValue;
                    _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize = inputValue;
                }
            }
            else
            {
                // Common case: coil 8 raised to 10 adds 2 to the total, if the new total stays
                // within range. The register count is untouched.
                _paramMgr.ModbusAddrAssignCfgIo.InputSize += diffValue;
                _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize = inputValue;
            }
            SetDataToView();
        }

        public void OnInputRegChanged(object sender, EventArgs e)
        {
            if (_isImporting)
            {
                return;
            }
            if (View.FieldBusType == FieldBusType.MC)
            {
                return;
            }

            // Mirror of OnInputCoilChanged with the roles swapped. The register count is the
            // edited value, and the coil count is what gets adjusted to keep the total fixed.
            int inputValue = View.InputRegSize;

            int diffValue = inputValue - _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize;
            if(_paramMgr.ModbusAddrAssignCfgIo.InputSize + diffValue < MemoryDefaultAssignManager.MinimumSize
                || _paramMgr.ModbusAddrAssignCfgIo.InputSize + diffValue > MemoryDefaultAssignManager.MaximumSize)
            {
                if(_paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize - diffValue < MemoryDefaultAssignManager.MinimumSize
                    || _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize - diffValue > MemoryDefaultAssignManager.MaximumSize)
                {
                    if(diffValue < 0)
                    {
                        if(inputValue < MemoryDefaultAssignManager.MinimumSize)
                        {
                            inputValue = MemoryDefaultAssignManager.MinimumSize;
                        }
                        // The coil count is floored at MinimumSize, and the total becomes the coil
                        // count plus the floored register count.
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize = MemoryDefaultAssignManager.MinimumSize;
                        _paramMgr.ModbusAddrAssignCfgIo.InputSize = _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize + inputValue;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize = inputValue;
                    }
                    else
                    {
                        // The register count is capped at MaximumSize minus MinimumSize. The total
                        // is pinned at MaximumSize, and the coil count takes the remainder.
                        if(inputValue > MemoryDefaultAssignManager.MaximumSize - MemoryDefaultAssignManager.MinimumSize)
                        {
                            inputValue = MemoryDefaultAssignManager.MaximumSize - MemoryDefaultAssignManager.MinimumSize;
                        }
                        _paramMgr.ModbusAddrAssignCfgIo.InputSize = MemoryDefaultAssignManager.MaximumSize;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize = _paramMgr.ModbusAddrAssignCfgIo.InputSize - inputValue;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize = inputValue;
                    }
                }
                else
                {
                    _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize -= diffValue;
                    _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize = inputValue;
                }
            }
            else
            {
                // Common case: the total moves by the same amount as the register count.
                _paramMgr.ModbusAddrAssignCfgIo.InputSize += diffValue;
                _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize = inputValue;
            }
            SetDataToView();

        }

        public void OnOutputSumChanged(object sender, EventArgs e)
        {
            if (_isImporting)
            {
                return;
            }
            if (View.FieldBusType == FieldBusType.MC)
            {
                return;
            }
            int outputValue = View.OutputSize;

            // Output counterpart of OnInputSumChanged, with the same order of preference: first
            // the coil count, then the register count, then a clamped reset of the split.
            if (View.FieldBusType == FieldBusType.Modbus)
            {
                int diffValue = outputValue - _paramMgr.ModbusAddrAssignCfgIo.OutputSize;
                if(_paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize + diffValue < MemoryDefaultAssignManager.MinimumSize
                    || _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize + diffValue > MemoryDefaultAssignManager.MaximumSize)
                {
                    if(_paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize + diffValue < MemoryDefaultAssignManager.MinimumSize
                    || _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize + diffValue > MemoryDefaultAssignManager.MaximumSize)
                    {
                        if(diffValue < 0)
                        {
                            // Shrinking past both limits: the total is floored at twice
                            // MinimumSize, and the coil count is pinned at MinimumSize.
                            if(outputValue < MemoryDefaultAssignManager.MinimumSize + MemoryDefaultAssignManager.MinimumSize)
                            {
                                outputValue = MemoryDefaultAssignManager.MinimumSize + MemoryDefaultAssignManager.MinimumSize;
                            }
                            _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize = MemoryDefaultAssignManager.MinimumSize;
                            _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize = outputValue - _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize;
                            _paramMgr.ModbusAddrAssignCfgIo.OutputSize = outputValue;
                        }
                        else
                        {
                            // Growing past both limits: the total is capped at MaximumSize, and
                            // the register count is pinned at MaximumSize.
                            if(outputValue > MemoryDefaultAssignManager.MaximumSize)
                            {
                                outputValue = MemoryDefaultAssignManager.MaximumSize;
                            }
                            _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize = MemoryDefaultAssignManager.MaximumSize;
                            _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize = outputValue - _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize;
                            _paramMgr.ModbusAddrAssignCfgIo.OutputSize = outputValue;
                        }
                    }
                    else
                    {
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize += diffValue;
                        _paramMgr.ModbusAddrAssignCfgIo.OutputSize = outputValue;
                    }
                }
                else
                {
                    _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize += diffValue;
                    _paramMgr.ModbusAddrAssignCfgIo.OutputSize = outputValue;
                }
            }
            else if(View.FieldBusType == FieldBusType.EthernetIp)
            {
                // EthernetIp output: clamped to [2 × MinimumSize, MaximumSize] only.
                if(outputValue < MemoryDefaultAssignManager.MinimumSize + MemoryDefaultAssignManager.MinimumSize)
                    outputValue = MemoryDefaultAssignManager.MinimumSize + MemoryDefaultAssignManager.MinimumSize;
                if(outputValue > MemoryDefaultAssignManager.MaximumSize)
                    outputValue = MemoryDefaultAssignManager.MaximumSize;
                _paramMgr.EipAddrAssignCfgIo.OutputSize = outputValue;
            }
            else if(View.FieldBusType == FieldBusType.EtherCATSlave)
            {
                if(outputValue < MemoryDefaultAssignManager.MinimumSize + MemoryDefaultAssignManager.MinimumSize)
                    outputValue = MemoryDefaultAssignManager.MinimumSize + MemoryDefaultAssignManager.MinimumSize;
                if(outputValue > MemoryDefaultAssignManager.MaximumSize)
                    outputValue = MemoryDefaultAssignManager.MaximumSize;
                _paramMgr.EtherCATAddrAssignCfgIo.OutputSize = outputValue;
            }
            else if(View.FieldBusType == FieldBusType.Profinet)
            {
                // Profinet output uses its own limits and the ushort model field.
                if(outputValue < MemoryDefaultAssignManager.ProfinetMinimumSize)
                    outputValue = MemoryDefaultAssignManager.ProfinetMinimumSize;
                if(outputValue > MemoryDefaultAssignManager.ProfinetMaximumSize)
                    outputValue = MemoryDefaultAssignManager.ProfinetMaximumSize;
                _paramMgr.ProfinetAddrAssignCfgIo.outputSize = (ushort)outputValue;
            }
            SetDataToView();
        }

        public void OnOutputCoilChanged(object sender, EventArgs e)
        {
            if (_isImporting)
            {
                return;
            }
            if (View.FieldBusType == FieldBusType.MC)
            {
                return;
            }

            // Output counterpart of OnInputCoilChanged. The total follows the coil count first,
            // then the register count compensates, then both are reset.
            int outputValue = View.OutputCoilSize;

            int diffValue = outputValue - _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize;
            if(_paramMgr.ModbusAddrAssignCfgIo.OutputSize + diffValue < MemoryDefaultAssignManager.MinimumSize
                || _paramMgr.ModbusAddrAssignCfgIo.OutputSize + diffValue > MemoryDefaultAssignManager.MaximumSize)
            {
                if(_paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize - diffValue < MemoryDefaultAssignManager.MinimumSize
                    || _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize - diffValue > MemoryDefaultAssignManager.MaximumSize)
                {
                    if(diffValue < 0)
                    {
                        if(outputValue < MemoryDefaultAssignManager.MinimumSize)
                        {
                            outputValue = MemoryDefaultAssignManager.MinimumSize;
                        }
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize = MemoryDefaultAssignManager.MinimumSize;
                        _paramMgr.ModbusAddrAssignCfgIo.OutputSize = _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize + outputValue;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize = outputValue;
                    }
                    else
                    {
                        // Cap is MaximumSize minus MinimumSize, which leaves room for a minimal
                        // register count under a total pinned at MaximumSize.
                        if(outputValue > MemoryDefaultAssignManager.MaximumSize - MemoryDefaultAssignManager.MinimumSize)
                        {
                            outputValue = MemoryDefaultAssignManager.MaximumSize - MemoryDefaultAssignManager.MinimumSize;
                        }
                        _paramMgr.ModbusAddrAssignCfgIo.OutputSize = MemoryDefaultAssignManager.MaximumSize;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize = _paramMgr.ModbusAddrAssignCfgIo.OutputSize - outputValue;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize = outputValue;
                    }
                }
                else
                {
                    _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize -= diffValue;
                    _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize = outputValue;
                }

            }
            else
            {
                // Common case: the output total grows or shrinks by the coil change.
                _paramMgr.ModbusAddrAssignCfgIo.OutputSize += diffValue;
                _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize = outputValue;
            }
            SetDataToView();

        }

        public void OnOutputRegChanged(object sender, EventArgs e)
        {
            if (_isImporting)
            {
                return;
            }

            if (View.FieldBusType == FieldBusType.MC)
            {
                return;
            }
            // Output counterpart of OnInputRegChanged. The coil count is the part adjusted when
            // the total has to stay fixed.
            int outputValue = View.OutputRegSize;

            int diffValue = outputValue - _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize;
            if(_paramMgr.ModbusAddrAssignCfgIo.OutputSize + diffValue < MemoryDefaultAssignManager.MinimumSize
                || _paramMgr.ModbusAddrAssignCfgIo.OutputSize + diffValue > MemoryDefaultAssignManager.MaximumSize)
            {
                if(_paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize - diffValue < MemoryDefaultAssignManager.MinimumSize
                    || _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize - diffValue > MemoryDefaultAssignManager.MaximumSize)
                {
                    if(diffValue < 0)
                    {
                        if(outputValue < MemoryDefaultAssignManager.MinimumSize)
                        {
                            outputValue = MemoryDefaultAssignManager.MinimumSize;
                        }
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize = MemoryDefaultAssignManager.MinimumSize;
                        _paramMgr.ModbusAddrAssignCfgIo.OutputSize = _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize + outputValue;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize = outputValue;
                    }
                    else
                    {
                        // Cap is MaximumSize minus MinimumSize, which leaves room for a minimal
                        // coil count.
                        if(outputValue > MemoryDefaultAssignManager.MaximumSize - MemoryDefaultAssignManager.MinimumSize)
                        {
                            outputValue = MemoryDefaultAssignManager.MaximumSize - MemoryDefaultAssignManager.MinimumSize;
                        }
                        _paramMgr.ModbusAddrAssignCfgIo.OutputSize = MemoryDefaultAssignManager.MaximumSize;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize = _paramMgr.ModbusAddrAssignCfgIo.OutputSize - outputValue;
                        _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize = outputValue;
                    }
                }
                else
                {
                    _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize -= diffValue;
                    _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize = outputValue;
                }
            }
            else
            {
                // Common case: the output total moves with the register count.
                _paramMgr.ModbusAddrAssignCfgIo.OutputSize += diffValue;
                _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize = outputValue;
            }
            SetDataToView();

        }

        /// <summary>
        /// MC device entry. The input block runs from McInputStartAddress for
        /// McInputRegSize registers. If the new start would run into the output block, the output
        /// start is moved to the first address after the input block. Example: input start 10, size
        /// 20, output start 25 becomes 30.
        /// </summary>
        public void InputStartAddrChanged(object sender, EventArgs e)
        {
            if (_isImporting)
            {
                return;
            }

            // The change applies to the entry selected in the MC device combo.
            int index = View.CurrentMcNo;
            int inputValue = View.InputStartAddr;

            if(inputValue + _paramMgr.McAddrAssignCfgIo[index].McInputRegSize > 
                _paramMgr.McAddrAssignCfgIo[index].McOutputStartAddress)
            {
                _paramMgr.McAddrAssignCfgIo[index].McOutputStartAddress = inputValue + 
                    _paramMgr.McAddrAssignCfgIo[index].McInputRegSize;
            }

            _paramMgr.McAddrAssignCfgIo[index].McInputStartAddress = inputValue;
            SetDataToView();
        }

        public void OutputStartAddrChanged(object sender, EventArgs e)
        {
            if (_isImporting)
            {
                return;
            }

            int index = View.CurrentMcNo;
            int outputValue = View.OutputStartAddr;

            // Keeps the input block ending at or before the output start by moving the input start
            // back. Example: input size 20 and a new output start of 25 give an input start of 5.
            if(_paramMgr.McAddrAssignCfgIo[index].McInputRegSize + 
                _paramMgr.McAddrAssignCfgIo[index].McInputStartAddress > outputValue)
            {
                _paramMgr.McAddrAssignCfgIo[index].McInputStartAddress = outputValue -
                    _paramMgr.McAddrAssignCfgIo[index].McInputRegSize;
            }
            _paramMgr.McAddrAssignCfgIo[index].McOutputStartAddress = outputValue;
            SetDataToView();
        }

        public void InputDRegChanged(object sender, EventArgs e)
        {
            if (_isImporting)
            {
                return;
            }

            int index = View.CurrentMcNo;
            int inputValue = View.InputDRegSize;

            // A larger input block pushes the output start to its end. Example: input start 0, new
            // size 40 and output start 30 give an output start of 40.
            if(_paramMgr.McAddrAssignCfgIo[index].McInputStartAddress + 
                inputValue > _paramMgr.McAddrAssignCfgIo[index].McOutputStartAddress)
            {
                _paramMgr.McAddrAssignCfgIo[index].McOutputStartAddress =
                    _paramMgr.McAddrAssignCfgIo[index].McInputStartAddress + inputValue;
            }

            _paramMgr.McAddrAssignCfgIo[index].McInputRegSize = inputValue;
            SetDataToView();
        }

        public void OutputDRegChanged(object sender, EventArgs e)
        {
            if (_isImporting)
            {
                return;
            }

            int index = View.CurrentMcNo;
            int outputValue = View.OutputDRegSize;

            // Only the size is stored. No start address is adjusted for an output size change.
            _paramMgr.McAddrAssignCfgIo[index].McOutputRegSize = outputValue;
            SetDataToView();
        }

        public void OnCmbMcNumberIndexChanged(object sender, EventArgs e)
        {
            // The combo already points at the new device, so the values still on screen belong to
            // _oldCmbNo. They must be saved to that entry before the new entry is loaded, or the
            // edits would be lost.
            _paramMgr.McAddrAssignCfgIo[_oldCmbNo].InputSize = View.InputMCSize;
            _paramMgr.McAddrAssignCfgIo[_oldCmbNo].OutputSize = View.OutputMCSize;
            _paramMgr.McAddrAssignCfgIo[_oldCmbNo].McInputStartAddress = View.InputStartAddr;
            _paramMgr.McAddrAssignCfgIo[_oldCmbNo].McOutputStartAddress = View.OutputStartAddr;
            _paramMgr.McAddrAssignCfgIo[_oldCmbNo].McInputRegSize = View.InputDRegSize;
            _paramMgr.McAddrAssignCfgIo[_oldCmbNo].McOutputRegSize = View.OutputDRegSize;

            int curMcNo = View.CurrentMcNo;

            // Stops the start-address and register handlers from treating these control writes as
            // edits and recomputing addresses against the new entry.
            _isImporting = true;
            View.InputMCSize = _paramMgr.McAddrAssignCfgIo[curMcNo].InputSize;
            View.OutputMCSize = _paramMgr.McAddrAssignCfgIo[curMcNo].OutputSize;
            View.InputStartAddr = _paramMgr.McAddrAssignCfgIo[curMcNo].McInputStartAddress;
            View.OutputStartAddr = _paramMgr.McAddrAssignCfgIo[curMcNo].McOutputStartAddress;
            View.InputDRegSize = _paramMgr.McAddrAssignCfgIo[curMcNo].McInputRegSize;
            View.OutputDRegSize = _paramMgr.McAddrAssignCfgIo[curMcNo].McOutputRegSize;
            _isImporting = false;

            // Records which entry is now on screen, for the next switch and for GetDataFromView.
            _oldCmbNo = curMcNo;

        }

        public void OnExportCfg(object sender, EventArgs e)
        {
            IMainViewPresenterService service =
                    ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            // The dialog is disposed when the block exits, including on cancel.
            using(IInoFileDlg dlg = service.CreateSaveFileDlg())
            {
                dlg.Caption = DTO.Core.DTOTools.GTR("导出配置文件");
                dlg.ButtonOpenText = DTO.Core.DTOTools.GTR("确定");
                dlg.EditBoxLabelName = DTO.Core.DTOTools.GTR("文件名");
                // Proposes the standard address assignment file name as the default.
                dlg.FileName = FieldBusFilePathResource.AddrAssignFileName;
                dlg.FileFilters = new List<string>()
                {
                    DTO.Core.DTOTools.GTR("配置文件(.jsn)"),
                };
                
                if(dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The full path is built from the dialog's chosen directory and file name.
                string fileName = Path.Combine(dlg.CurDiertory, dlg.FileName);

                // Copies edits made on screen into the model, so the exported file includes
                // changes that were not saved to the controller.
                GetDataFromView();

                Controller.RobotCollect.CurrentRobot.GetFieldBusAddrAssignManager().ExportIoMappingToFile(_paramMgr, fileName);
            }

        }

        public  bool CheckPermision(bool showMsg = true)
        {
            // Runs four checks in order and stops at the first failure. The showMsg value is
            // passed to each check, so a failing check can inform the user.
            if (!Controller.ConfirmIsRunning(false, showMsg))
                return false;

            if (!Controller.ConfirmDebugging(false, showMsg))
                return false;

            if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE, showMsg))
                return false;

            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, showMsg))
                return false;

            return true;
        }

        public void OnImportCfg(object sender, EventArgs e)
        {

            // Importing replaces the model, so it is gated by the same checks. Exporting is not.
            if(!CheckPermision())
            {
                return;
            }

            IMainViewPresenterService service =
                    ServiceLocator.Instance().GetService<IMainViewPresenterService>();

            using(IInoFileDlg dlg = service.CreateOpenFileDlg())
            {

                try
                {
                    dlg.Caption = DTO.Core.DTOTools.GTR("导入配置文件");
                    dlg.ButtonOpenText = DTO.Core.DTOTools.GTR("导入");
                    dlg.FileFilters = new List<string>()
                    {
                        DTO.Core.DTOTools.GTR("配置文件(.jsn)"),
                    };
                    
                    if(dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    string fileName = Path.Combine(dlg.CurDiertory, dlg.FileName);
                    // The ref argument lets a successful import swap in a new model instance.
                    // Nothing is sent to the controller here.
                    bool ret = Controller.RobotCollect.CurrentRobot.GetFieldBusAddrAssignManager().ImportIoMappingFromFile(ref _paramMgr, fileName);

                    // On failure the view is not refreshed and keeps its previous values.
                    if(!ret)
                    {
                        return;
                    }

                    SetDataToView();
                }
                catch(Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
        }

        public void OnResetCfg(object sender, EventArgs e)
        {

            // Profinet has its own default totals. All other bus types share one pair.
            if(View.FieldBusType == FieldBusType.Profinet)
            {
                View.InputSize = MemoryDefaultAssignManager.ProfinetDefaultInputSize;
                View.OutputSize = MemoryDefaultAssignManager.ProfinetDefaultOutputSize;
            }
            else
            {
                View.InputSize = MemoryDefaultAssignManager.DefaultInputSize;
                View.OutputSize = MemoryDefaultAssignManager.DefaultOutputSize;
            }
            // Every control receives its default, whatever the bus type. This method writes only
            // to the view, never to _paramMgr.
            View.InputCoilSize = MemoryDefaultAssignManager.DefaultInputCoilSize;
            View.OutputCoilSize = MemoryDefaultAssignManager.DefaultOutputCoilSize;
            View.InputStartAddr = MemoryDefaultAssignManager.DefaultInputStartAddress;
            View.OutputStartAddr = MemoryDefaultAssignManager.DefaultOutputStartAddress;
            View.InputRegSize = MemoryDefaultAssignManager.DefaultInputRegSize;
            View.OutputRegSize = MemoryDefaultAssignManager.DefaultOutputRegSize;
            View.InputDRegSize = MemoryDefaultAssignManager.MCDefaultInputRegSize;
            View.OutputDRegSize = MemoryDefaultAssignManager.MCDefaultOutputRegSize;
            View.InputMCSize = MemoryDefaultAssignManager.MCDefaultInputSize;
            View.OutputMCSize = MemoryDefaultAssignManager.MCDefaultOutputSize;

            Logger.PrintTranslatedMessage("总线地址分配已恢复默认");
        }

        public void GetFieldBusType(object sender, EventArgs e)
        {
            // Builds the path code for the master type item at offset 0 under the controller's
            // path code.
            string devCode = Command.GetItemPathCode(Controller.PathCode,
                        (uint)DevPhyDataPathCode.CODE_MASTER_TYPE + 0);

            object data = 0;
            // data starts as a boxed 0 and is filled through the ref argument.
            int rtn = Command.GetData(devCode, (ushort)PathCodeInfo.OldTypLenth, ref data);

            // A nonzero return code means the read failed. View.FieldBusType then keeps its
            // previous value.
            if(0 != rtn)
            {
                return;
            }

            // Enum.Parse accepts either a member name or a numeric string. An unrecognized string
            // throws ArgumentException, which RefreshData catches and logs.
            View.FieldBusType = (FieldBusType)Enum.Parse(typeof(FieldBusType), data.ToString());
        }

        /// <summary>
        /// Copies only the fields of the current bus type into the model. For MC only
        /// the selected device entry is read, because the others were already stored on combo
        /// change.
        /// </summary>
        private void GetDataFromView()
        {
            if(View.FieldBusType == FieldBusType.Modbus)
            {
                _paramMgr.ModbusAddrAssignCfgIo.InputSize = View.InputSize;
                _paramMgr.ModbusAddrAssignCfgIo.OutputSize = View.OutputSize;
                _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize = View.InputCoilSize;
                _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize = View.OutputCoilSize;
                _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize = View.InputRegSize;
                _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize = View.OutputRegSize;
            }
            else if(View.FieldBusType == FieldBusType.EthernetIp)
            {
                _paramMgr.EipAddrAssignCfgIo.InputSize = View.InputSize;
                _paramMgr.EipAddrAssignCfgIo.OutputSize = View.OutputSize;
            }
            else if(View.FieldBusType == FieldBusType.EtherCATSlave)
            {
                _paramMgr.EtherCATAddrAssignCfgIo.InputSize = View.InputSize;
                _paramMgr.EtherCATAddrAssignCfgIo.OutputSize = View.OutputSize;
            }
            else if(View.FieldBusType == FieldBusType.MC)
            {
                int curMcNo = View.CurrentMcNo;
                _paramMgr.McAddrAssignCfgIo[curMcNo].InputSize = View.InputMCSize;
                _paramMgr.McAddrAssignCfgIo[curMcNo].OutputSize = View.OutputMCSize;
                _paramMgr.McAddrAssignCfgIo[curMcNo].McInputStartAddress = View.InputStartAddr;
                _paramMgr.McAddrAssignCfgIo[curMcNo].McOutputStartAddress = View.OutputStartAddr;
                _paramMgr.McAddrAssignCfgIo[curMcNo].McInputRegSize = View.InputDRegSize;
                _paramMgr.McAddrAssignCfgIo[curMcNo].McOutputRegSize = View.OutputDRegSize;
            }
            else if(View.FieldBusType == FieldBusType.Profinet)
            {
                _paramMgr.ProfinetAddrAssignCfgIo.inputSize = (ushort)View.InputSize;
                _paramMgr.ProfinetAddrAssignCfgIo.outputSize = (ushort)View.OutputSize;
            }

        }

        public  void SetDataToView()
        {
            // Raising the guard first means any handler in this class that these setters trigger
            // returns at once, instead of recomputing from a half-updated view.
            _isImporting = true;
            if(View.FieldBusType == FieldBusType.Modbus)
            {
                View.InputSize = _paramMgr.ModbusAddrAssignCfgIo.InputSize;
                View.OutputSize = _paramMgr.ModbusAddrAssignCfgIo.OutputSize;
                View.InputCoilSize = _paramMgr.ModbusAddrAssignCfgIo.ModbusInputCoilSize;
                View.OutputCoilSize = _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputCoilSize;
                View.InputRegSize = _paramMgr.ModbusAddrAssignCfgIo.ModbusInputRegSize;
                View.OutputRegSize = _paramMgr.ModbusAddrAssignCfgIo.ModbusOutputRegSize;
            }
            else if(View.FieldBusType == FieldBusType.EthernetIp)
            {
                View.InputSize = _paramMgr.EipAddrAssignCfgIo.InputSize;
                View.OutputSize = _paramMgr.EipAddrAssignCfgIo.OutputSize;
            }
            else if(View.FieldBusType == FieldBusType.EtherCATSlave)
            {
                View.InputSize = _paramMgr.EtherCATAddrAssignCfgIo.InputSize;
                View.OutputSize = _paramMgr.EtherCATAddrAssignCfgIo.OutputSize;
            }
            else if(View.FieldBusType == FieldBusType.MC)
            {
                // In MC mode only the selected device's entry is shown. The other entries stay in
                // the model until the combo switches to them.
                int curMcNo = View.CurrentMcNo;
                View.InputMCSize = _paramMgr.McAddrAssignCfgIo[curMcNo].InputSize;
                View.OutputMCSize = _paramMgr.McAddrAssignCfgIo[curMcNo].OutputSize;
                View.InputStartAddr = _paramMgr.McAddrAssignCfgIo[curMcNo].McInputStartAddress;
                View.OutputStartAddr = _paramMgr.McAddrAssignCfgIo[curMcNo].McOutputStartAddress;
                View.InputDRegSize = _paramMgr.McAddrAssignCfgIo[curMcNo].McInputRegSize;
                View.OutputDRegSize = _paramMgr.McAddrAssignCfgIo[curMcNo].McOutputRegSize;
            }
            else if(View.FieldBusType == FieldBusType.Profinet)
            {
                // The Profinet ushort fields widen to the view's properties.
                View.InputSize = _paramMgr.ProfinetAddrAssignCfgIo.inputSize;
                View.OutputSize = _paramMgr.ProfinetAddrAssignCfgIo.outputSize;
            }

            // Lowered only after all controls hold consistent values, so later user edits reach
            // the handlers again.
            _isImporting = false;
        }
    }
}
