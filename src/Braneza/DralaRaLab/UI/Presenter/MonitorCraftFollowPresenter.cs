/*
 * Monitors conveyor tracking for a controller: which conveyors are monitored, the selected
 * conveyor's encoder position, belt speed and workpiece counts, and up to ten tracked workpieces
 * in a grid. OnViewLoad builds the grid table with placeholder rows, takes the tracking object
 * from the controller, reads its configuration file and starts a one-second WinForms timer. Each
 * tick reloads the configuration when the connection state changes, then refreshes. The distance
 * column caption follows the selected conveyor's belt type: millimetres for 0 and degrees for 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class MonitorCraftFollowPresenter : Presenter<IMonitorCraftFollowView>, IDocument, IViewShowRefresh
    {
        public static readonly string WorkpieceIndex = "工件号".GTR();
        public static readonly string WorkpieceType = "工件类型".GTR();
        public static readonly string WorkpieceDist = "工件距离(mm)".GTR();
        public static readonly string WorkpieceCoordinates = "工件坐标(x,y,θ)".GTR();
        /// <summary>
        /// Upper bound on grid rows. InitialDt creates this many placeholder rows, and
        /// RefreshMonitorData never shows more than this.
        /// </summary>
        public const int MaxWorkpieceCount = 10;

        public bool RefreshStatus
        {
            get
            {
                return _curRefreshStatus;
            }
            set
            {
                _curRefreshStatus = value;
            }
        }
        
        public Controller Controller { get; set; }
        CraftFollow CraftFollow { get; set; }

        DataTable _dtCraftFollow = new DataTable();
        /// <summary>
        /// Conveyor indices currently offered to the view. Each new scan is compared against this
        /// list, so the combo box is rebuilt only when the list changes.
        /// </summary>
        List<int> _beltNums = new List<int>();
        Timer _timer;
        /// <summary>
        /// Connection state seen at the last configuration reload. Because it starts false, the
        /// first tick that finds the controller connected reloads the configuration.
        /// </summary>
        bool _isConnected = false;
        /// <summary>
        /// 当前刷新状态
        /// true为刷新，false为不刷新 
        /// </summary>
        bool _curRefreshStatus = true;

        public MonitorCraftFollowPresenter(IMonitorCraftFollowView view) : base(view)
        {
        }

        ~MonitorCraftFollowPresenter() 
        {
        }

        /// <summary>
        /// InitialDt runs first, so the table has its four columns and ten placeholder rows when
        /// the grid is set up. CraftFollow must be taken from the controller before
        /// RefreshMonitorData dereferences it.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            InitialDt();
            base.View.SetGridViewAttribute();
            AddShowRefresh(this);
            CraftFollow = Controller.CraftManager.CraftFollow;
            CraftFollow.ReadFollowCraftCfgFromFile();
            RefreshMonitorData();

            // The timer is created only here, so CloseMonitor must not be called before
            // OnViewLoad.
            _timer = new Timer();
            _timer.Interval = 1000;
            _timer.Tick += OnTimer;
            _timer.Start();
        }

        public void CloseMonitor()
        {
            _timer.Dispose();
        }

        /// <summary>
        /// Updates the view's belt type and the distance caption for the newly selected conveyor. A
        /// copy of the table is bound first, then the live table is bound again. Belt types other
        /// than 0 and 1 leave the caption unchanged.
        /// </summary>
        public void OnBeltChange()
        {
            base.View.BeltType = (int)CraftFollow.FollowCfgIo.CoorCfgList[base.View.CurConveyorNo].BasicPara.BeltType;
            base.View.BindDataSource(_dtCraftFollow.Copy());
            if (CraftFollow.FollowCfgIo.CoorCfgList[base.View.CurConveyorNo].BasicPara.BeltType == 0)
            {
                _dtCraftFollow.Columns[2].Caption = "工件距离(mm)".GTR();
            }
            else if (CraftFollow.FollowCfgIo.CoorCfgList[base.View.CurConveyorNo].BasicPara.BeltType == 1)
            {
                _dtCraftFollow.Columns[2].Caption = "工件距离(°)".GTR();
            }
            base.View.BindDataSource(_dtCraftFollow);           
        }

        private void OnTimer(object sender, EventArgs e)
        {
            // There are four cases. If the controller is still disconnected, the tick does
            // nothing. A change in either direction reloads the configuration and records the new
            // state. If it is still connected, the tick just refreshes. The tick that first sees a
            // disconnect also refreshes.
            if (!Controller.IsConnected() && !_isConnected)
                return;

            if((!Controller.IsConnected() && _isConnected) || (Controller.IsConnected() && !_isConnected))
            {
                CraftFollow.ReadFollowCraftCfgFromFile();
                _isConnected = Controller.IsConnected();
            }

            RefreshMonitorData();
        }

        private void RefreshMonitorData()
        {
            // 对于已经关闭无锁状态改为不可刷新状态
            // MonitorCraftFollowPresenter对象会被释放，但Timer未释放
            // 继续调用会报对象出错，故加该逻辑
            if (!_curRefreshStatus)
                return;


            // A conveyor index is offered only if GetBeltMonitor reports it. For example, with
            // three configurations where only 0 and 2 are monitored, the list is [0, 2].
            List<int> tempBeltNums = new List<int>();
            for (int i = 0; i < CraftFollow.GetFollowCraftCfgCount(); i++)
            {
                bool isExisted = CraftFollow.GetBeltMonitor(i);
                if (isExisted)
                    tempBeltNums.Add(i);
            }

            if (!tempBeltNums.SequenceEqual(_beltNums))
            {
                base.View.SetCmbBeltItems(tempBeltNums);
                _beltNums = tempBeltNums;
            }

            // With no monitored conveyor, nothing is read and the grid keeps its rows.
            if (tempBeltNums.Count == 0)
                return;
            
            M_CNVOR_MONITOR_PARA cnvorMonitor = new M_CNVOR_MONITOR_PARA();
            // A failed read keeps all view values and rows from the previous tick.
            bool isRspOK = CraftFollow.ReadCnvorMonitorPara((ushort)base.View.CurConveyorNo, ref cnvorMonitor);
            if (!isRspOK)
                return;

            base.View.EncoderPos = cnvorMonitor.i64EncoderPos;
            base.View.ConveyorSpeed = cnvorMonitor.dBeltSpeed;
            base.View.ObjDetectNum = cnvorMonitor.i16WorkpieceNum;
            base.View.ObjOutOfBoundNum = cnvorMonitor.i32WorkpieceBeyoundBoundaryNum;
            base.View.BindDataSource(_dtCraftFollow.Copy());
            // The caption is rewritten only when the conveyor's belt type differs from the one the
            // view holds, so this check and OnBeltChange keep the two in step.
            if (!(CraftFollow.FollowCfgIo.CoorCfgList[base.View.CurConveyorNo].BasicPara.BeltType == base.View.BeltType))
            {
                base.View.BeltType = (int)CraftFollow.FollowCfgIo.CoorCfgList[base.View.CurConveyorNo].BasicPara.BeltType;
                if (CraftFollow.FollowCfgIo.CoorCfgList[base.View.CurConveyorNo].BasicPara.BeltType == 0)
                {
                    _dtCraftFollow.Columns[2].Caption = "工件距离(mm)".GTR();
                }
                else if (CraftFollow.FollowCfgIo.CoorCfgList[base.View.CurConveyorNo].BasicPara.BeltType == 1)
                {
                    _dtCraftFollow.Columns[2].Caption = "工件距离(°)".GTR();
                }
            }

            // The workpiece count is capped at 10. For example, 14 detected shows rows 1 to 10. A
            // count of zero clears the table, and if it is already empty only the rebind is done.
            int minWorkpieceNum = (cnvorMonitor.i16WorkpieceNum < MaxWorkpieceCount) ? cnvorMonitor.i16WorkpieceNum : MaxWorkpieceCount;
            if (minWorkpieceNum == 0)
            {
                if (_dtCraftFollow.Rows.Count == 0)
                {
                    base.View.BindDataSource(_dtCraftFollow);
                    return;
                }
                _dtCraftFollow.Rows.Clear();
                base.View.BindDataSource(_dtCraftFollow);
            }
            else
            {
                _dtCraftFollow.Rows.Clear();
                for (int i = 0; i < minWorkpieceNum; i++)
                {
                    // Each row shows a 1-based index, the type, the distance to two decimals and
                    // the x, y, θ position to two decimals. For example, a position of 12.5, 3 and
                    // 90 becomes (12.50,3.00,90.00).
                    string ip = string.Format("({0:F2},{1:F2},{2:F2})", cnvorMonitor.fWorkpiecePos[i][0],
                                              cnvorMonitor.fWorkpiecePos[i][1],
                                              cnvorMonitor.fWorkpiecePos[i][2]);
                    _dtCraftFollow.Rows.Add(new object[] { i + 1, cnvorMonitor.i16WorkpieceType[i], string.Format("{0:F2}", cnvorMonitor.dWorkpieceDist[i]), ip});
                }
                base.View.BindDataSource(_dtCraftFollow);
            }
        }

        /// <summary>
        /// The out-of-bound counter is cleared only after ConfirmConnected passes, and only for the
        /// selected conveyor.
        /// </summary>
        public void OnRecount(object sender, EventArgs e)
        {
            if (Controller.ConfirmConnected(true, true))
                CraftFollow.ClearWorkpieceBeyondBoundaryNum((ushort)base.View.CurConveyorNo);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }
               
        /// <summary>
        /// Columns are added only here. Later refreshes clear and refill the rows and change only
        /// the third column's caption.
        /// </summary>
        private void InitialDt()
        {
            _dtCraftFollow.Columns.Add(WorkpieceIndex, typeof(int));
            _dtCraftFollow.Columns.Add(WorkpieceType, typeof(string));
            _dtCraftFollow.Columns.Add(WorkpieceDist, typeof(string));
            _dtCraftFollow.Columns.Add(WorkpieceCoordinates, typeof(string));

            for(int i = 0; i < MaxWorkpieceCount; i++)
                _dtCraftFollow.Rows.Add(new object[] { i + 1, "-", "-", "(-,-,-)" });
            base.View.BindDataSource(_dtCraftFollow);
        }

        public bool Authority
        {
            get
            {
                return CheckAuthority();
            }
        }

        /// <summary>
        /// Authority depends on the connection alone: false while disconnected, true otherwise.
        /// </summary>
        public bool CheckAuthority()
        {
            if (!Controller.IsConnected())
                return false;
            return true;
        }

        public void SetValue(object objHeader, object objContent)
        {
            // Do nothing
        }

        public void CloseEditors()
        {
            // Do nothing
        }

        #region

        public String Name { get; set; }

        public String Text { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// This document refuses closing, renaming and the edit commands by returning false; only
        /// CopyAll and AboutToClose return true.
        /// </summary>
        public bool Close()
        {
            return false;
        }

        public bool Rename(string newName)
        {
            return false;
        }

        public bool Copy()
        {
            return false;
        }

        public bool CopyAll()
        {
            return true;
        }

        public bool Cut()
        {
            return false;
        }

        public bool Paste()
        {
            return false;
        }

        public bool Save()
        {
            return false;
        }

        public bool Undo()
        {
            return false;
        }

        public bool Redo()
        {
            return false;
        }

        public bool Find()
        {
            return false;
        }

        public bool Replace()
        {
            return false;
        }

        public bool Forward()
        {
            return false;
        }

        public bool Backward()
        {
            return false;
        }

        public bool Modified { get; set; }

        public bool AboutToClose()
        {
            return true;
        }

        #endregion
    }
}
