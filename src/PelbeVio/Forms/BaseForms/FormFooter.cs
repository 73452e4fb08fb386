/*
 * Builds a fixed-height strip docked at the bottom of a form, with a help icon on the left, an
 * action button on the right and a link label filling the space between. Each child's click is
 * relayed through a parameterless event, so hosts subscribe to ButtonClicked, HelpClicked or
 * LinkClicked and read HelpURL or LinkURL themselves. Once the footer gets a parent, it stores it
 * as a Form and applies its layout. Several inherited properties are hidden by members that return
 * fixed values. FormShadow packages the same composition-dependent shadow logic as BaseForm for
 * forms that call it from their own WndProc and CreateParams.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Policy;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace PelbeVio.Forms.BaseForms
{
    [DefaultEvent("ButtonClicked"), DefaultProperty("ButtonText")]
    public class FormFooter : FormPanel
    {

        Button button;
        Panel help;
        LinkLabel link;

        /// <summary>
        /// Base64 text that the constructor decodes into the help panel's background image.
        /// </summary>
        const string question = "iVBORw0KGgoAAAANSUhEUgAAABYAAAAWCAYAAADEtGw7AAAACXBIWXMAAAsTAAALEwEAmpwYAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAHtSURBVHgBpVVLisJAEK20QQVBRUFxlwjuXMzCjQvBnMQjzNxgnBs4N9CTqIi4EZyFC8GFQS+goIj/edVMJDOTTiI+UFJJ1cvr11UdjRSYTCbp/X7fuN1u9ev1+qJpmsH3Edu4tiORSBthv1qt2l71mhfhdrt9Q/ErwjQFAC/6qNVqTV/i0WhkQF0XyQY9AF6BEMJyq9eeJVWRC+fBM6QMrmUOIH0nHgwGTT/SVCpFhUKBstksxWIxX/JoNPoqV8AWXC6XhSq5VCpRJpOh3W5H8Xici2k2m8lYgfXpdDJ1yK+rMnK5nPyNx2M6HA7yXrlcJtM0aTqdqsrSWFVDQEFDlZFIJGiz2dxJGRz72cHg3tfZF+yoZ8Ji8d+hfD5P6HPyAw+UcCYqDNhv9tjrhW4wp6CQKBaLlEwmpbdua1Rgj20KAW631WoVipQ5MSziKyiRN4s3LchbB3IK8dcLSmSV8/mcjscjhURboKiDi7VfFiuuVCpyUMIAA9IXlmWtobrll4jJpOVy6Tdtd4CrCU5bNjAfHLquTx5pPS/wpuFsNvlathurPp/PVtgOUZEyhxP/GjkoN6C8+6hyh5Qt8CR2MBwO35HcpGDCNdq1hW755FW7n2mqIlaPD2YdhY2f88Rw1HHv4zzoQWXnL6GDbyv5GSClXLuZAAAAAElFTkSuQmCC";

        public FormFooter()
        {

            FormPanel.GetScalingFactor();

            this.button = new Button
            {
                Text = "Ok",
                Size = new Size(75, 22),
                Dock = DockStyle.Right,
                Visible = true,
                FlatStyle = FlatStyle.System,
                Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point),
                Padding = new System.Windows.Forms.Padding(0, 0, 0, 1),
            };

            // Replaces the System style from the initializer, so the border can be removed and the
            // custom back and fore colors take effect.
            this.button.FlatStyle = FlatStyle.Flat;
            this.button.FlatAppearance.BorderSize = 0;

            this.button.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.button.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);

            // The help icon is a 22x22 panel that shows the decoded image stretched. Its Tag holds
            // the address that HelpURL exposes, and the hand cursor marks it as clickable.
            this.help = new Panel
            {
                AutoSize = false,
                Text = string.Empty,
                Size = new Size(22, 22),
                BackgroundImage = Image.FromStream(new MemoryStream(Convert.FromBase64String(question))),
                BackgroundImageLayout = ImageLayout.Stretch,
                BackColor = Color.Transparent,
                Visible = true,
                Dock = DockStyle.Left,
                Tag = "https://vendor.example/",
                Cursor = Cursors.Hand,
                Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point),
            };

            // Starts with empty Text and Tag; LinkText and LinkURL fill them in later.
            this.link = new LinkLabel
            {
                AutoSize = false,
                Text = "",
                BackColor = Color.Transparent,
                Visible = true,
                Dock = DockStyle.Fill,
                Padding = new Padding(6, 2, 0, 0),
                TextAlign = ContentAlignment.MiddleLeft,
                ForeColor = Color.FromArgb(102, 102, 102),
                LinkColor = Color.FromArgb(0, 122, 193),
                ActiveLinkColor = Color.FromArgb(0, 122, 193),
                DisabledLinkColor = Color.FromArgb(0, 122, 193),
                VisitedLinkColor = Color.FromArgb(0, 122, 193),
                LinkBehavior = LinkBehavior.NeverUnderline,
                Tag = "",
                Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point),
            };


            // Docking is laid out from the last control in the collection to the first. Help takes
            // the left edge and the button the right edge, and then the link, added first, fills
            // what remains.
            this.Controls.AddRange(new Control[]
            {
                this.link,
                this.button,
                this.help,
            });

            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point);

            // Each relay checks for null because an event with no subscribers is null. The sender
            // and event args are dropped.
            this.help.Click += (a, b) =>
            {
                if (HelpClicked != null)
                {
                    HelpClicked();
                }
            };

            this.link.LinkClicked += (a, b) =>
            {
                if (LinkClicked != null)
                {
                    LinkClicked();
                }
            };

            this.button.Click += (a, b) =>
            {
                if (ButtonClicked != null)
                {
                    ButtonClicked();
                }
            };


        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Removing the footer leaves base.Parent null, which skips Init. The cast assumes the
            // footer sits directly on a Form, and Init runs again each time the footer moves to a
            // new parent.
            if (base.Parent != null)
            {
                this.Parent = (Form)base.Parent;
                this.Init();
            }
        }

        /// <summary>
        /// Hides Control.Parent with a Form-typed property that OnParentChanged keeps in step with
        /// the container; assigning it does not move the footer.
        /// </summary>
        public Form Parent { get; set; }

        void Init()
        {
            this.Dock = DockStyle.Bottom;
            // Width matches the parent at attach time; the bottom dock then stretches it as the
            // form resizes.
            this.Width = this.Parent.Width;
            this.Height = 46;
            this.Padding = new Padding(12, 12, 16, 12);
            this.BackColor = Color.FromArgb(244, 249, 247);
            this.Name = "Footer";
            // Equal minimum and maximum heights pin the footer at 46 pixels, while a width of 0
            // leaves the width unconstrained.
            this.MinimumSize = this.MaximumSize = new Size(0, 46);
            this.Update();
        }

        /// <summary>
        /// Always reports false through a FormFooter reference; it has no setter and leaves the
        /// inherited AutoSize untouched.
        /// </summary>
        public bool AutoSize
        {
            get
            {
                return false;
            }
        }

        [Localizable(true)]
        public bool ButtonVisible
        {
            get
            {
                return this.button.Visible;
            }
            set
            {
                this.button.Visible = value;
            }
        }

        [Localizable(true)]
        public string ButtonText
        {
            get
            {
                return this.button.Text;
            }
            set
            {
                this.button.Text = value;
            }
        }

        [Localizable(true)]
        public int ButtonWidth
        {
            get
            {
                return this.button.Width;
            }
            set
            {
                this.button.Width = value;
            }
        }

        [Localizable(true)]
        public bool HelpVisible
        {
            get
            {
                return this.help.Visible;
            }
            set
            {
                this.help.Visible = value;
            }
        }

        [Localizable(true)]
        public string HelpURL
        {
            // Only stores the address in the icon's Tag; nothing here opens it, so a HelpClicked
            // handler has to read it.
            get
            {
                return this.help.Tag.ToString();
            }
            set
            {
                this.help.Tag = value;
            }
        }

        [Localizable(true)]
        public bool LinkVisible
        {
            get
            {
                return this.link.Visible;
            }
            set
            {
                this.link.Visible = value;
            }
        }

        [Localizable(true)]
        public string LinkText
        {
            get
            {
                return this.link.Text;
            }
            set
            {
                this.link.Text = value;
            }
        }

        [Localizable(true)]
        public string LinkURL
        {
            get
            {
                return this.link.Tag.ToString();
            }
            set
            {
                // Replaces all link areas with one that covers the first occurrence of the URL
                // inside the current label text, so LinkText must already contain the URL. For
                // Text "See docs at a.b" and URL "a.b", the area starts at 12 with length 3.
                this.link.Tag = value;
                this.link.Links.Clear();
                this.link.Links.Add(this.link.Text.IndexOf(value), value.Length, value);
            }
        }

        #region Hidden properties

        public new object Tag
        {
            get
            {
                return "@base";
            }
            set
            {
                base.Tag = "@base";
            }
        }

        [Localizable(true)]
        public ContentAlignment LinkAlign
        {
            get
            {
                return this.link.TextAlign;
            }
            set
            {
                this.link.TextAlign = value;
            }
        }

        #endregion

        #region Hidden Properties

        /// <summary>
        /// Getter-only hides: code that holds a FormFooter reference sees BorderStyle None, and
        /// Enabled and Visible as true, whatever the inherited values are.
        /// </summary>
        public new BorderStyle BorderStyle
        {
            get
            {
                return BorderStyle.None;
            }
        }

        /// <summary>
        /// Dock and Padding accept assignment but always write the same bottom dock and 12,12,16,12
        /// padding to the base, so callers or the designer cannot move or reshape the footer.
        /// </summary>
        public new DockStyle Dock
        {
            get
            {
                return DockStyle.Bottom;
            }
            set
            {
                base.Dock = DockStyle.Bottom;
            }
        }

        public new Padding Padding
        {
            get
            {
                return new Padding(12, 12, 16, 12);
            }
            set
            {
                base.Padding = new Padding(12, 12, 16, 12);
            }
        }

        public new bool Enabled
        {
            get
            {
                return true;
            }
        }

        public new bool Visible
        {
            get
            {
                return true;
            }
        }

        #endregion

        public event delegated LinkClicked;

        public event delegated HelpClicked;

        public event delegated ButtonClicked;

        /// <summary>
        /// Parameterless handler type shared by the three footer events.
        /// </summary>
        public delegate void delegated();

    }

    /// <summary>
    /// A form uses this helper by calling FormCreateParams from its CreateParams getter and
    /// FormWndProc from its WndProc. The DWM calls act on the handle of Parent.
    /// </summary>
    public class FormShadow
    {
        public struct MARGINS
        {
            public int leftWidth;
            public int rightWidth;
            public int topHeight;
            public int bottomHeight;
        }

        const int CS_DROPSHADOW = 0x00020000;
        const int WM_NCPAINT = 0x0085;

        [DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);
        [DllImport("dwmapi.dll")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);
        [DllImport("dwmapi.dll")]
        public static extern int DwmIsCompositionEnabled(ref int pfEnabled);

        public Form Parent { get; set; }

        private bool m_aeroEnabled = true;

        public FormShadow(Form parent)
        {
            this.Parent = parent;
        }

        /// <summary>
        /// Does nothing in design mode. At run time, composition is queried again on every
        /// non-client paint. It never forwards the message, so the caller must still pass it to the
        /// base WndProc.
        /// </summary>
        public void FormWndProc(ref Message m, bool DesignMode)
        {
            if (!DesignMode)
                if (m.Msg == WM_NCPAINT && CheckAeroEnabled())
                {   
                    // UI is set for the client area to extend aero 
                    int attrValue = 2; 
                    DwmSetWindowAttribute(this.Parent.Handle, 2, ref attrValue,4);

                    MARGINS margins = new MARGINS() 
                    { 
                        bottomHeight = 0, 
                        leftWidth = 0, 
                        rightWidth = 0, 
                        topHeight = 1
                    };

                    DwmExtendFrameIntoClientArea(this.Parent.Handle, ref margins);
                }
        }

        public CreateParams FormCreateParams(CreateParams baseValue)
        {
            // The class drop-shadow style is added only when composition is off, so that style is
            // used only where DWM cannot draw the shadow itself.
            m_aeroEnabled = CheckAeroEnabled();

            CreateParams cp = baseValue;

            if (!m_aeroEnabled)
                cp.ClassStyle |= CS_DROPSHADOW; 
            
            return cp;
        }

        /// <summary>
        /// Same test as BaseForm: OS major version 6 or later and a DWM query that reports 1.
        /// Anything else gives false.
        /// </summary>
        private bool CheckAeroEnabled() 
        {
            if (Environment.OSVersion.Version.Major >= 6) 
            { 
                int enabled = 0; DwmIsCompositionEnabled(ref enabled); return enabled == 1; 
            } return false; 
        } 
    }
}
