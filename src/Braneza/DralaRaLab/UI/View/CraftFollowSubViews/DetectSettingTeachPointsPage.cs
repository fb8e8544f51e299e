/*
 * Builds the teach-points page: captures the UI sync context, creates controls, sets up the MVVM
 * presenter and its event wiring, attaches the controller, then loads the grid. Order matters,
 * because OnViewLoad reads both _presenter and _doubleEdit.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    public partial class DetectSettingTeachPointsPage : DevExpress.XtraEditors.XtraUserControl, Presenter.CraftFollowSubViews.IDetectSettingTeachPointsPage, Presenter.IView, Presenter.CraftFollowSubViews.IStepPage
    {
        public DetectSettingTeachPointsPage(object controller)
        {
            _syncContext = System.Threading.SynchronizationContext.Current;
            InitializeComponent();
            this.InitMvvmContext();
            // DoDataBind needs the context made by InitMvvmContext, and it sets the _presenter
            // used on the next line.
            this.DoDataBind();

            //界面关联Controller对象
            this._presenter.Controller = controller as BLL.ControllerManager.Controller;

            //----初始化控件----
            this._doubleEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit(); //保留3位小数的双浮点数
            _doubleEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // X and Y cells take three decimals, so 12.5 shows as 12.500.
            _doubleEdit.Mask.EditMask = "f3";
            _doubleEdit.Mask.UseMaskAsDisplayFormat = true;
            _doubleEdit.AccessibleName = "TeachPointsEditor";
            //再次进入界面初始化偏移描述字样
            this.labelOffsetDesc.Visible = false;
            // The offset labels stay hidden until the offset radio is chosen.
            this.labelOffsetValue.Visible = false;
            
            //load点
            OnViewLoad(null, null);
            this.DoAfterDisposed();
        }
    }
}
