/*
 * Gives every derived form a shadow and closes it on Escape. When a window handle is created, the
 * CreateParams getter checks whether desktop composition is on and stores the result. WndProc
 * reads that flag on each non-client paint and, if it is set, extends the DWM frame into the
 * client area. Forms without composition get the class drop-shadow style instead.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PelbeVio.Forms.BaseForms
{
    public class BaseForm : Form
    {
        #region Translucent Drop

        /// <summary>
        /// Set by the CreateParams getter before the window exists and read by WndProc, so it
        /// reflects composition state at handle creation, not at each paint.
        /// </summary>
        private bool m_aeroEnabled; // variables for box shadow

        private const int CS_DROPSHADOW = 0x00020000;

        private const int WM_NCPAINT = 0x0085;

        private const int WM_ACTIVATEAPP = 0x001C;

        #region aero

        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );

        [DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);

        [DllImport("dwmapi.dll")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

        [DllImport("dwmapi.dll")]
        public static extern int DwmIsCompositionEnabled(ref int pfEnabled);

        [StructLayout(LayoutKind.Sequential)]
        public struct MARGINS
        {
            public int leftWidth;
            public int rightWidth;
            public int topHeight;
            public int bottomHeight;
        }

        /// <summary>
        /// True when any command-line argument equals /test, compared case-insensitively; evaluated
        /// once per instance at construction.
        /// </summary>
        protected bool testside = Environment.GetCommandLineArgs().Count(arg => arg.ToLower() == "/test") > 0;
        #endregion

        #endregion

        public BaseForm()
        {
            // Turns off automatic scaling, so derived forms keep the pixel sizes they set.
            AutoScaleMode = AutoScaleMode.None;

        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "BaseForm";
            this.StartPosition = FormStartPosition.CenterParent;

            this.ResumeLayout(false);

        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                #region box shadow
                if (m.Msg == WM_NCPAINT) // box shadow
                {
                    if (m_aeroEnabled)
                    {
                        // The attribute call followed by a frame extension of one pixel at the top
                        // lets DWM render a shadow for the window; both are repeated on every
                        // non-client paint.
                        int attrValue = 2;
                        DwmSetWindowAttribute(this.Handle, 2, ref attrValue, 4);

                        MARGINS margins = new MARGINS()
                        {
                            bottomHeight = 0,
                            leftWidth = 0,
                            rightWidth = 0,
                            topHeight = 1
                        };

                        DwmExtendFrameIntoClientArea(this.Handle, ref margins);
                    }
                }
                #endregion
            }
            catch { }

            // Outside the try, so that an exception from an event handler reaches the
            // application's error handling.
            base.WndProc(ref m);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is intercepted before any control sees it. The form reports Cancel to a
            // ShowDialog caller and closes, and returning true stops further handling of the key.
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Runs whenever the handle is created or recreated, so the shadow choice follows
                // the composition state at that moment.
                m_aeroEnabled = CheckAeroEnabled();

                CreateParams cp = base.CreateParams;
                if (!m_aeroEnabled)
                    cp.ClassStyle |= CS_DROPSHADOW;

                return cp;
            }
        }

        private bool CheckAeroEnabled()
        {
            // DWM is queried only on major OS version 6 or later. Earlier versions, or a query
            // that leaves enabled at 0, count as no composition.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                int enabled = 0;

                DwmIsCompositionEnabled(ref enabled);

                return enabled == 1;
            }

            return false;
        }
    }
}
