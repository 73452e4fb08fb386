/*
 * Runs the add-in install checklist as soon as the form is constructed. A background task steps
 * through the VSTO, certificate, cache and add-in steps in a fixed order. Each step marshals
 * itself onto the UI thread, stores its result in a flag and swaps that row's check image. At the
 * end, StageController advances to the next step only if the VSTO, certificate and add-in steps
 * all succeeded.
 */
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using PelbeVio.Properties;
using PelbeVio.Stages;

namespace PelbeVio
{
    public partial class Install_Step_2 : Form
    {
        #region  Variables - constructors

        private bool _cert, _vsto, _addin, _cache;
        

        public Install_Step_2()
        {
            InitializeComponent();
            _vsto = SysInfo.Vsto();
            
            // Runs on a worker thread so the form can show while the steps proceed.
            Task.Factory.StartNew(DoTasks);

            if (!string.IsNullOrEmpty(StageController.InstallVersion))
                lbAddin.Text += "  (ver.: " + StageController.InstallVersion + ")";
        }

        #endregion

        #region  Tasks

        private void DoTasks()
        {
            // The pauses pace the steps so each tick appears in turn. The final two seconds keep
            // the last result visible.
            Task.Delay(1000).Wait();
            CheckVsto();

            Task.Delay(450).Wait();
            CheckCert();

            Task.Delay(450).Wait();
            CheckCache();

            Task.Delay(450).Wait();
            CheckAddin();

            Task.Delay(2000).Wait();
            
            // The cache result is shown but does not decide success.
            if (_vsto & _cert & _addin)
                StageController.ShowNextStep();
            else
                MessageBox.Show("Can't install PelbeVio AddIn");
        }

        private void CheckCache()
        {
            // Called from the worker thread, Invoke reruns this method on the UI thread and then
            // returns. The work below therefore always runs on the UI thread.
            if (cbCache.InvokeRequired) { cbCache.Invoke(new voidReq(CheckCache)); return; }
            cbCache.Image = (_cache = Install.ClearAddinsCache()) ? Resources.Check1 : Resources.Check0;
        }

        private void CheckVsto()
        {
            if (cbVsto.InvokeRequired) { cbVsto.Invoke(new voidReq(CheckVsto)); return; }
            cbVsto.Image = (_vsto = SysInfo.Vsto()) ? Resources.Check1 : Resources.Check0;
        }

        private void CheckCert()
        {
            if (cbCertificate.InvokeRequired) { cbCertificate.Invoke(new voidReq(CheckCert)); return; }
            cbCertificate.Image = (_cert = Install.WavePointCertificate()) ? Resources.Check1 : Resources.Check0;
        }

        private void CheckAddin()
        {
            if (cbAddin.InvokeRequired){ cbAddin.Invoke(new voidReq(CheckAddin));return;}
            // Only a return value of 0 counts as a successful add-in install.
            var r = Install.PelbeVio("en", StageController.InstallVersion);
            cbAddin.Image = (_addin = r == 0) ? Resources.Check1 : Resources.Check0;
        }

        #endregion

        #region  Events

        private delegate void voidReq();

        private void FormHeader1_CloseClicked()
        {
            Process.GetCurrentProcess().Kill();
        }
        #endregion
    }
}
