/*
 * Shows the final screen after a stage finishes, naming the finished stage from
 * StageController.StageOld. Only after an install can the user tick an option to start Excel. Both
 * the footer button and the header close run the same handler, which starts Excel if ticked and
 * then kills the current process.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using PelbeVio.Properties;
using PelbeVio.Stages;

namespace PelbeVio
{
    public partial class Final_Step_1 : Form
    {
        #region  Variables - constructors

        private bool _run;

        public Final_Step_1()
        {
            InitializeComponent();
            label6.Text = $"{StageController.StageOld} done";
            cbMicrosoftExcel.Enabled = lbMicrosoftExcel.Enabled = StageController.StageOld == StageController.StageEnum.Install;
        }

        #endregion

        #region  Events

        private void formFooter1_ButtonClicked()
        {
            if (_run) Process.Start("excel");
            Process.GetCurrentProcess().Kill();
        }

        private void CheckRunExcel(object sender, EventArgs e)
        {
            // Both the picture and its label call this, so clicking either flips the flag and
            // swaps the check image.
            _run = !_run;
            cbMicrosoftExcel.Image = _run ? Resources.Check1 : Resources.Check0;
        }

        #endregion
    }
}
