using System;
using System.Linq;
using System.Windows.Forms;

namespace PelbeVio.Stages
{
    /// <summary>
    /// Shows the steps one after another over the main window: Install_Step_2, then Final_Step_1.
    /// </summary>
    public static class StageController
    {
        public enum StageEnum
        {
            Install
        }

        /// <summary>
        /// The stage that has just ended; Final_Step_1 reports it.
        /// </summary>
        public static StageEnum StageOld { get; set; }

        /// <summary>
        /// The add-in version given on the command line, or null for the one beside the exe.
        /// </summary>
        public static String InstallVersion { get; set; }

        /// <summary>
        /// May be called from any thread: it runs on the main window's thread, shows the next step
        /// over the main window and closes the one before.
        /// </summary>
        public static void ShowNextStep()
        {
            if (Form1.inst.InvokeRequired) { Form1.inst.Invoke(new Action(ShowNextStep)); return; }
            var old = Form1.inst.OwnedForms.FirstOrDefault();
            Form next;
            if (old == null)
            {
                next = new Install_Step_2();
            }
            else
            {
                StageOld = StageEnum.Install;
                next = new Final_Step_1();
            }
            next.Show(Form1.inst);
            old?.Close();
        }
    }
}
