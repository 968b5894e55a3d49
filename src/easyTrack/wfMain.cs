using DevExpress.XtraWaitForm;

namespace easyTrack
{
    /// <summary>
    /// Wait form shown through SplashScreenManager while a long save or import runs.
    /// </summary>
    public partial class wfMain : WaitForm
    {
        public wfMain()
        {
            InitializeComponent();
        }
    }
}
