/*
 * Tests for the parts of the borderless forms: the footer's three click events and its link range,
 * the header's title and close event, and BaseForm's Escape handling, exception routing and
 * drop-shadow class style. Protected members are reached by reflection, so events fire without
 * user input. Each test builds its controls directly instead of starting the program through Run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PelbeVio.Forms.BaseForms;
using Xunit;

namespace PelbeVio.Tests
{
    public class BaseFormsTests : Host
    {
        /// <summary>
        /// The Win32 class style that gives a window a drop shadow, looked for in
        /// CreateParams.ClassStyle.
        /// </summary>
        const int CS_DROPSHADOW = 0x00020000;
        /// <summary>
        /// The Win32 key-down message, built by hand to hand Escape to the form.
        /// </summary>
        const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// Calls the protected Control.OnClick, which raises Click as a mouse click would, so no
        /// visible window is needed.
        /// </summary>
        static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void FormFooter_RaisesButtonHelpAndLinkClicked()
        {
            var footer = new FormFooter { LinkText = "Open help page", LinkURL = "help" };
            var raised = new List<string>();
            footer.ButtonClicked += () => raised.Add("button");
            footer.HelpClicked += () => raised.Add("help");
            footer.LinkClicked += () => raised.Add("link");

            // Single throws unless there is exactly one Button and one Panel, so the footer's
            // layout is checked as well; the panel's click is expected to raise HelpClicked.
            Click(footer.Controls.OfType<Button>().Single());
            Click(footer.Controls.OfType<Panel>().Single());
            var link = footer.Controls.OfType<LinkLabel>().Single();
            // OnLinkClicked is protected; calling it with the label's first link raises
            // LinkClicked.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            // The events must arrive in the same order as the clicks.
            Assert.Equal(new[] { "button", "help", "link" }, raised);
        }

        [Fact]
        public void FormFooter_LinkURLMarksWhereItsValueStandsInLinkText()
        {
            var footer = new FormFooter { LinkText = "Open help page", LinkURL = "help" };
            var link = footer.Controls.OfType<LinkLabel>().Single().Links.Cast<LinkLabel.Link>().Single();
            // "Open " is five characters, so "help" starts at index 5 and spans 4; the link covers
            // just that word and carries the URL as its data.
            Assert.Equal(5, link.Start);
            Assert.Equal(4, link.Length);
            Assert.Equal("help", link.LinkData);
        }

        [Fact]
        public void FormHeader_ShowsFormTitleAndRaisesCloseClicked()
        {
            using (var form = new Form { Text = "PelbeVio: Installing" })
            {
                var header = new FormHeader();
                // Adding the header sets its Parent, which copies the form's Text into the title
                // and subscribes to TextChanged, so the later change of Text reaches the title
                // too.
                form.Controls.Add(header);
                var title = header.Controls.OfType<Label>().Single();
                Assert.Equal("PelbeVio: Installing", title.Text);
                form.Text = "PelbeVio: Done";
                Assert.Equal("PelbeVio: Done", title.Text);

                var closed = false;
                header.CloseClicked += () => closed = true;
                Click(header.Controls.OfType<Button>().Single());
                Assert.True(closed);
            }
        }

        [Fact]
        public void BaseForm_EscapeClosesDialogAsCancel()
        {
            // This is the Windows Forms Timer, so its Tick runs on the dialog's own message loop.
            using (var form = new BaseForm())
            using (var timeout = new Timer { Interval = 5000 })
            {
                // Should Escape not close it, the dialog ends as Abort instead of hanging the run.
                timeout.Tick += (a, b) => form.DialogResult = DialogResult.Abort;
                form.Shown += (a, b) =>
                {
                    timeout.Start();
                    var key = Message.Create(form.Handle, WM_KEYDOWN, (IntPtr)Keys.Escape, IntPtr.Zero);
                    // PreProcessMessage runs the form's key preprocessing on the hand-built
                    // message, as if Escape had been typed.
                    form.PreProcessMessage(ref key);
                };
                // ShowDialog blocks until the dialog closes; Cancel means Escape closed it, and
                // Abort means the timer did.
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            }
        }

        [Fact]
        public void BaseForm_HandlerExceptionReachesThreadException()
        {
            Exception caught = null;
            System.Threading.ThreadExceptionEventHandler handler = (a, b) => caught = b.Exception;
            // The handler is removed in finally, so it does not stay attached for later tests in
            // the same process.
            Application.ThreadException += handler;
            try
            {
                using (var form = new BaseForm())
                {
                    // Close raises FormClosing, whose handler throws; the exception is expected on
                    // Application.ThreadException and not out of Close.
                    form.FormClosing += (a, b) => throw new InvalidOperationException("closing failed");
                    form.Show();
                    form.Close();
                }
            }
            finally
            {
                Application.ThreadException -= handler;
            }
            Assert.Equal("closing failed", caught?.Message);
        }

        [Fact]
        public void BaseForm_WithoutCompositionCreateParamsCarryDropShadow()
        {
            using (var form = new BaseForm())
            {
                // CreateParams is protected, so it is read by reflection.
                var cp = (CreateParams)typeof(BaseForm).GetProperty("CreateParams", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.NotEqual(0, cp.ClassStyle & CS_DROPSHADOW);
            }
        }

        [Fact]
        public void FormShadow_WithoutCompositionAddsDropShadow()
        {
            using (var form = new Form())
            {
                // FormCreateParams is given an empty CreateParams and must add the shadow bit to
                // its ClassStyle.
                Assert.NotEqual(0, new FormShadow(form).FormCreateParams(new CreateParams()).ClassStyle & CS_DROPSHADOW);
            }
        }
    }
}
