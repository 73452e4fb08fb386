using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelbeVio.Forms.BaseForms
{
    /// <summary>
    /// The title bar of a borderless form: the form's Text and a close button that raises
    /// CloseClicked.
    /// </summary>
    [DefaultEvent("CloseClicked"), DefaultProperty("TextAlign")]
    public class FormHeader : FormPanel
    {

        Label title;
        Button close;

        public FormHeader()
        {
            this.close = new Button
            {
                Text = "×",
                Size = new Size(31, 31),
                Dock = DockStyle.Right,
                Visible = true,
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.Transparent,
                ForeColor = Color.FromArgb(38, 38, 38),
                Font = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Point),
            };
            this.close.FlatAppearance.BorderSize = 0;

            this.title = new Label
            {
                AutoSize = false,
                Text = "",
                BackColor = Color.Transparent,
                Visible = true,
                Dock = DockStyle.Fill,
                Padding = new Padding(12, 0, 0, 0),
                TextAlign = ContentAlignment.MiddleLeft,
                ForeColor = Color.FromArgb(38, 38, 38),
                Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point),
            };

            // As in the footer: the Right button is placed before the Fill title.
            this.Controls.AddRange(new Control[]
            {
                this.title,
                this.close,
            });

            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point);

            this.close.Click += (a, b) =>
            {
                if (CloseClicked != null)
                {
                    CloseClicked();
                }
            };
        }

        /// <summary>
        /// The hiding Parent property below is filled here, as in FormFooter. The title follows the
        /// form's Text, which the designer sets after adding the header.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (base.Parent != null)
            {
                this.Parent = (Form)base.Parent;
                this.Parent.TextChanged += (a, b) => this.title.Text = this.Parent.Text;
                this.Init();
            }
        }

        /// <summary>
        /// This hides Control.Parent and stays null until the header is attached.
        /// </summary>
        public new Form Parent { get; set; }

        void Init()
        {
            this.Dock = DockStyle.Top;
            this.Width = this.Parent.Width;
            this.Height = 31;
            this.Name = "Header";
            this.title.Text = this.Parent.Text;
            this.MinimumSize = this.MaximumSize = new Size(0, 31);
            this.Update();
        }

        public enum TextAlignEnum
        {
            Left,
            Center,
            Right
        }

        TextAlignEnum textAlign;

        [Localizable(true)]
        public TextAlignEnum TextAlign
        {
            get
            {
                return this.textAlign;
            }
            set
            {
                this.textAlign = value;
                this.title.TextAlign = value == TextAlignEnum.Left ? ContentAlignment.MiddleLeft
                    : value == TextAlignEnum.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            }
        }

        public event delegated CloseClicked;

        public delegate void delegated();

    }
}
