/*
 * Sets up a document view whose data panel is a ServoHeartSubView, backed by a ServoHeartPresenter
 * taken from an MVVM context. The constructor must create the context before DoDataBind fetches
 * the presenter. DoDataBind must run before initPanel, because initPanel hands that presenter to
 * the sub-view. Refresh calls are forwarded to the sub-view.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ServoHeartView : DataView,IServoHeartView
    {
        private MVVMContext _mvvmContext;

        private ServoHeartPresenter _presenter;

        public IPresenter<IView> Presenter
        {
            // Reads through the context on every access, so it depends on _mvvmContext, which the
            // Disposed handler sets to null.
            get { return _mvvmContext.GetViewModel<ServoHeartPresenter>(); }
        }
        private ServoHeartSubView _subview = new ServoHeartSubView();
        public ServoHeartView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            initPanel(param.Name, param.Text);
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ServoHeartPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ServoHeartPresenter>();
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored; the sub-view decides what to refresh.
            this._subview.ViewShowRefresh();
        }

        private void initPanel(string name, string text)
        {
            this.Name = name;
            this.Text = text;

            // Assigns the presenter fetched in DoDataBind; before that call _presenter is still
            // null.
            _subview.Presenter = this._presenter;
        }

        #region Disposed

        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }

        #endregion Disposed

        public override Control CreateDataPanel()
        {
            return _subview;
        }

        public override Control CreateWizardPanel()
        {
            return null;
        }
    }
}
