using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using PelbeVio;
using Xunit;

// One program at a time: the steps, the log and the registry are the process's own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelbeVio.Tests
{
    /// <summary>
    /// Runs the program in the test host: the registry laid by stubs/lay in the test folder, and
    /// a home of the tests' own for the certificate stores and the add-ins cache.
    /// </summary>
    public abstract class Host
    {
        static Host()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.GetFullPath("registry"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.GetFullPath("home/config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.GetFullPath("home/data"));
        }

        /// <summary>
        /// Runs the program's Main on a thread of its own, as the exe does, hands its main window
        /// to test once shown, and closes the program afterwards, also when the test fails.
        /// </summary>
        protected static void Run(string[] args, Action<Form1> test)
        {
            Form1.inst = null;
            var thread = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { args })) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            var main = Until(() => Form1.inst != null && Form1.inst.Visible ? Form1.inst : null);
            try
            {
                test(main);
            }
            finally
            {
                main.Invoke(new Action(main.Close));
                thread.Join(10000);
            }
        }

        protected static T Until<T>(Func<T> find) where T : class
        {
            for (var i = 0; i < 300; i++)
            {
                var found = find();
                if (found != null) return found;
                Thread.Sleep(100);
            }
            throw new TimeoutException();
        }

        protected static T OnUi<T>(Control control, Func<T> func)
        {
            return control.InvokeRequired ? (T)control.Invoke(func) : func();
        }

        /// <summary>The step of type T once the main window shows it.</summary>
        protected static T Step<T>(Form1 main) where T : Form
        {
            return Until(() => OnUi(main, () => main.OwnedForms.OfType<T>().FirstOrDefault(f => f.Visible)));
        }

        /// <summary>
        /// Runs test with HKLM\key's value set (removed when null), then puts back what was there.
        /// </summary>
        protected static void WithValue(string key, string name, object value, Action test)
        {
            var registry = Registry.LocalMachine.CreateSubKey(key);
            var old = registry.GetValue(name);
            if (value == null) registry.DeleteValue(name, false); else registry.SetValue(name, value);
            try
            {
                test();
            }
            finally
            {
                if (old == null) registry.DeleteValue(name, false); else registry.SetValue(name, old);
            }
        }

        protected static bool Ticked(Form step, string box)
        {
            return OnUi(step, () => ((Bitmap)((PictureBox)step.Controls[box]).Image).GetPixel(9, 9).ToArgb() != Color.White.ToArgb());
        }
    }
}
