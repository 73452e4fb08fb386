/*
 * Main window holding the read-only log box. The constructor publishes the instance as Form1.inst,
 * and once the window is first shown it asks StageController to open the first step.
 */
using System;
using System.Windows.Forms;
using PelbeVio.Stages;

namespace PelbeVio
{
    public partial class Form1 : Form
    {
        #region  Variables - constructors

        /// <summary>
        /// The main window, where LogFile writes its lines.
        /// </summary>
        public static Form1 inst;

        public Form1()
        {
            InitializeComponent();
            inst = this;
        }

        #endregion

        #region  Events

        private void Form1_Shown(object sender, EventArgs e)
        {
            StageController.ShowNextStep();
        }

        #endregion
    }
}
