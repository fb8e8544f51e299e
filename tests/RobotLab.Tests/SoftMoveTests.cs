using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>
    /// Rules and error paths that the presenters hold themselves.
    /// </summary>
    public class SoftMoveTests
    {
        private class SoftMoveView : ISoftMoveView
        {
            public M_SoftMovePara ViewParam { get; set; }
            public short ParaIndex { get; set; }
            public IPresenter<IView> Presenter => null;
            public string Name { get; set; }
            public string Text { get; set; }
            public void InitMvvmContext() { }
            public void DoDataBind() { }
            public void ViewShowRefresh(object controller, uint refreshType) { }
            public void DoAfterDisposed() { }
        }

        /// <summary>
        /// A soft-move set written while connected is read back; once the controller is gone the
        /// read reports the failure instead of handing out default parameters.
        /// </summary>
        [Fact]
        public void SoftMoveReadFailsWhenTheControllerIsGone()
        {
            var connection = MController.GetInstance().GetConnection();
            Assert.True(connection.Connect("127.0.0.1", 0));
            var presenter = new SoftMovePresenter(new SoftMoveView());
            var written = new M_SoftMovePara { i16Switch = 1, f32OperatRangeX = 50 };
            Assert.Equal(0, presenter.WriteSoftMoveParam(3, written));
            Assert.Equal(0, presenter.ReadSoftMoveParam(3, out M_SoftMovePara read, out float[] limits, false));
            Assert.Equal(1, read.i16Switch);
            Assert.Equal(50f, read.f32OperatRangeX);

            connection.Disconnect();
            try
            {
                Assert.NotEqual(0, presenter.ReadSoftMoveParam(3, out read, out limits, false));
            }
            finally
            {
                Assert.True(connection.Connect("127.0.0.1", 0));
            }
        }
    }
}
