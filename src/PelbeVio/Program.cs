using System;
using System.Linq;
using System.Windows.Forms;
using PelbeVio.Stages;

namespace PelbeVio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The first argument that is not a /switch is
        /// the add-in version to install.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            StageController.InstallVersion = args.FirstOrDefault(arg => !arg.StartsWith("/"));
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
