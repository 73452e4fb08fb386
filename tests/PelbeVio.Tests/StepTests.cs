/*
 * Runs the whole program through Host.Run and follows its steps. Install_Step_2 opens when the
 * main window is shown, and Final_Step_1 replaces it once the install has gone through.
 * Command-line arguments pick the add-in version folder, and removing the VSTO runtime version
 * keeps the flow on the install step. The last test drives Final_Step_1 on its own.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PelbeVio.Stages;
using Xunit;

namespace PelbeVio.Tests
{
    public class StepTests : Host
    {
        [Fact]
        public void Start_OpensMainWindowAndSetsInstallStepGoing()
        {
            Run(new string[0], main =>
            {
                // Step polls until the main window owns a visible Install_Step_2.
                var install = Step<Install_Step_2>(main);
                Assert.True(OnUi(main, () => main.logwnd.ReadOnly && main.logwnd.Multiline));
                Assert.Equal("PelbeVio AddIn for Microsoft Excel", OnUi(install, () => install.Controls["lbAddin"].Text));

                Step<Final_Step_1>(main);
                // With no version argument, InstallVersion is null and the manifest path is
                // AddIn/en/PelbeVio.vsto; the installer's output is logged after its exit code.
                Assert.Contains("(Install/PelbeVio) exit code 0: VSTOInstaller: installed " + System.IO.Path.GetFullPath("AddIn/en/PelbeVio.vsto"), OnUi(main, () => main.logwnd.Text));
            });
        }

        [Fact]
        public void Install_TicksAllFourAndMovesToFinalStep()
        {
            Run(new[] { "/quiet", "1.0.0.0" }, main =>
            {
                var install = Step<Install_Step_2>(main);
                Assert.Equal("PelbeVio AddIn for Microsoft Excel  (ver.: 1.0.0.0)", OnUi(install, () => install.Controls["lbAddin"].Text));

                // Waits until every one of the four tick boxes shows a non-white pixel.
                Until(() => new[] { "cbVsto", "cbCertificate", "cbCache", "cbAddin" }.All(box => Ticked(install, box)) ? install : null);
                var final = Step<Final_Step_1>(main);
                // The second ShowNextStep closed the install step, and closing a modeless form
                // disposes it.
                Assert.True(install.IsDisposed);
                Assert.Equal("Install done", OnUi(final, () => final.Controls["label6"].Text));
                Assert.True(OnUi(final, () => final.Controls["cbMicrosoftExcel"].Enabled && final.Controls["lbMicrosoftExcel"].Enabled));
                Assert.Contains("VSTOInstaller: installed " + System.IO.Path.GetFullPath("AddIn/en/1.0.0.0/PelbeVio.vsto"), OnUi(main, () => main.logwnd.Text));
            });
        }

        [Fact]
        public void Install_WithoutVstoRuntime_StaysUntickedAndSaysSo()
        {
            // With the VSTO runtime version removed, the step is expected to show a message box
            // and stay where it is.
            WithValue(@"SOFTWARE\WOW6432Node\Microsoft\VSTO Runtime Setup\v4R", "Version", null, () => Run(new string[0], main =>
            {
                var install = Step<Install_Step_2>(main);
                // Mono's message box keeps its text in a field of its own.
                var box = Until(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"));
                var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Invoke(new Action(box.Close));
                Assert.Equal("Can't install PelbeVio AddIn", text);
                Assert.False(Ticked(install, "cbVsto"));
                Assert.True(Ticked(install, "cbAddin"));
                // No Final_Step_1 is owned, so the flow did not move on.
                Assert.Empty(OnUi(main, () => main.OwnedForms.OfType<Final_Step_1>().ToList()));
            }));
        }

        [Fact]
        public void Final_RunExcelTickToggledByPictureAndLabel()
        {
            // Final_Step_1 reports StageOld, so it is set before construction, as ShowNextStep
            // would do.
            StageController.StageOld = StageController.StageEnum.Install;
            using (var final = new Final_Step_1())
            {
                var click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                click.Invoke(final.Controls["cbMicrosoftExcel"], new object[] { EventArgs.Empty });
                Assert.True(Ticked(final, "cbMicrosoftExcel"));
                // Clicking the picture ticks the box, and clicking the label toggles it back.
                click.Invoke(final.Controls["lbMicrosoftExcel"], new object[] { EventArgs.Empty });
                Assert.False(Ticked(final, "cbMicrosoftExcel"));
            }
        }
    }
}
