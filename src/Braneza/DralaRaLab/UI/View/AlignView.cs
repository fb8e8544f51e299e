/*
 * A panel that aligns the current tool to a chosen coordinate system while the operator holds a
 * button down. The constructor builds an MVVM context with AlignPresenter as its view model,
 * taking this view as the constructor argument. It wires the presenter to the load and
 * handle-destroyed events, copies name, text and controller from the DocumentInfo, and disposes
 * the context along with the control. ViewShowRefresh refills the coordinate list through
 * InitControls. A left mouse-down calls AlignStart with the selected coordinate type, and the
 * matching mouse-up calls AlignStop only if that start succeeded.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
	/// <summary>
	/// 工具-姿态对准界面类
	/// </summary>
	public partial class AlignView : DevExpress.XtraEditors.XtraUserControl, IAlignView
	{
		/// <summary>
		/// 当前控制器
		/// </summary>
		public Controller Controller { get; set; }
		/// <summary>
		/// 标识是否持续按下鼠标
		/// </summary>
		public bool IsMouseKeyDown { get; private set; }
		/// <summary>
		/// 视图加载事件
		/// </summary>
		public EventHandler ViewLoadEvent;
		private AlignPresenter _presenter;
		private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

		/// <summary>
		/// 坐标系类型列表
		/// </summary>
		Dictionary<string, MCoordType> _coordList = new Dictionary<string, MCoordType>();

		/// <summary>
		/// 构造函数
		/// </summary>
		public AlignView(DocumentInfo param)
		{
			InitializeComponent( );
			// Must run before DoDataBind, which reads the presenter from _mvvmContext and would
			// hit a null context otherwise.
			InitMvvmContext( );

			//数据绑定
			DoDataBind( );

			//赋值参数
			ViewParam( param );

			//窗口被销毁后，销毁相关资源，以释放内存
			DoAfterDisposed( );

			// 默认情况鼠标没有按下
			this.IsMouseKeyDown = false;
		}

		private void ViewParam(DocumentInfo param)
		{
			this.Name = param.Name;
			this.Text = param.Text;
			// A Tag that is not a Controller leaves Controller null rather than throwing.
			this.Controller = param.Tag as Controller;
		}

		/// <summary>  
		/// Presenter实例  
		/// </summary>  
		public IPresenter<IView> Presenter { get; private set; }


		/// <summary>  
		/// 初始化数据映射上下文  
		/// </summary>  
		public void InitMvvmContext( )
		{
			this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
			{
				//将当前视图作为ViewModel的构造参数传入。  
				ViewModelConstructorParameter = this,
				//将MVVM上下文引用的ViewModel类型设置为AlignPresenter。  
				ViewModelType = typeof( AlignPresenter ),
			};
		}

		/// <summary>  
		/// 展示更新  
		/// </summary>  
		/// <param name="controller">当前控制器</param>  
		/// <param name="refreshType">刷新类型</param>  
		public void ViewShowRefresh(object controller, uint refreshType)
		{
			// 刷新控件
			InitControls( );
		}

		/// <summary>  
		/// 视图和逻辑绑定  
		/// </summary>  
		public void DoDataBind( )
		{
			_presenter = _mvvmContext.GetViewModel<AlignPresenter>( );
			Presenter = _presenter;
			ViewLoadEvent += _presenter.OnViewLoad;
			HandleDestroyed += _presenter.OnViewDestroyed;
			// Load is relayed through ViewLoadEvent, so the presenter's OnViewLoad runs when the
			// control first loads.
			Load += ( sender, e ) => EventTrigger.TriggerEvent( ViewLoadEvent, sender, e );
		}

		/// <summary>  
		/// 窗口被销毁后，销毁context相关资源，以释放内存  
		/// </summary>  
		public void DoAfterDisposed( )
		{
			//添加关闭事件
			this.Disposed += ( sender, args ) =>
			{
				_mvvmContext?.Dispose( );
				_mvvmContext = null;
			};
		}

		/// <summary>  
		/// 初始化控件状态  
		/// </summary>  
		public void InitControls( )
		{
			// 添加坐标系类型
			_coordList.Clear( );
			// Keys are the translated labels shown in the combo, and btnAlign_MouseDown maps the
			// displayed text back to a type through this dictionary.
			_coordList.Add( UITools.GTR( "世界坐标系" ), MCoordType.COORD_WORLD );
			_coordList.Add( UITools.GTR( "基坐标系" ), MCoordType.COORD_BASE );
			_coordList.Add( UITools.GTR( "工件坐标系" ), MCoordType.COORD_WOBJ );
			// The flange entry has no named member here and is stored as -1 cast to MCoordType; it
			// must stay the last entry added.
			_coordList.Add( UITools.GTR( "法兰坐标系" ), ( MCoordType ) ( -1 ) );

			// 绑定坐标系
			combCoord.Properties.Items.Clear( );
			combCoord.Properties.Items.AddRange( _coordList.Keys );
			// Each refresh resets the selection to the first entry, the world system.
			combCoord.SelectedItem = combCoord.Properties.Items[ 0 ];

			// 更新工具号
			if ( MController.GetInstance( ).GetConnection( )?.GetConnectionStatus( ) == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED
				&& MController.GetInstance( ).GetTool( ) != null )
			{
				labTool.Text = "Tool " + MController.GetInstance( ).GetTool( ).GetCurrentId( );
				bool isRobotHold = false;
				// When the tool is held by the robot, the last item (flange) is dropped from the
				// combo only; _coordList still holds it. This check runs only while connected and
				// with a tool present.
				if ( MController.GetInstance( ).GetTool( ).CurrentIsRobotHold( ref isRobotHold ) && isRobotHold )
					combCoord.Properties.Items.RemoveAt( combCoord.Properties.Items.Count - 1 );
			}
		}


		private void btnAlign_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			if (e.Button != MouseButtons.Left || MController.GetInstance().GetMotion() == null)
			{
				IsMouseKeyDown = false;
				return;
			}

			Logger.LogTranslatedOperation("【轴操作面板】-【姿态校准】-【开始对准】:按下");
			string coordName = combCoord.Properties.Items[combCoord.SelectedIndex].ToString();
			// The flag keeps AlignStart's result, so a failed start makes the mouse-up skip
			// AlignStop.
			this.IsMouseKeyDown = MController.GetInstance().GetMotion().AlignStart(_coordList[coordName]);
		}

		private void btnAlign_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			// Stopping is only sent for a press whose AlignStart returned true.
			if (!IsMouseKeyDown || e.Button != MouseButtons.Left || MController.GetInstance().GetMotion() == null)
			{
				IsMouseKeyDown = false;
				return;
			}

			Logger.LogTranslatedOperation("【轴操作面板】-【姿态校准】-【开始对准】:抬起");

			this.IsMouseKeyDown = false;

			MController.GetInstance().GetMotion().AlignStop();

		}
	}
}
