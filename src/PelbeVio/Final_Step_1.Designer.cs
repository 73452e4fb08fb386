namespace PelbeVio
{
    partial class Final_Step_1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Final_Step_1));
            this.formHeader1 = new PelbeVio.Forms.BaseForms.FormHeader();
            this.formFooter1 = new PelbeVio.Forms.BaseForms.FormFooter();
            this.cbMicrosoftExcel = new System.Windows.Forms.PictureBox();
            this.lbMicrosoftExcel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cbMicrosoftExcel)).BeginInit();
            this.SuspendLayout();
            // 
            // formHeader1
            // 
            this.formHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.formHeader1.Location = new System.Drawing.Point(1, 1);
            this.formHeader1.MaximumSize = new System.Drawing.Size(0, 31);
            this.formHeader1.MinimumSize = new System.Drawing.Size(0, 31);
            this.formHeader1.Name = "formHeader1";
            this.formHeader1.Parent = this;
            this.formHeader1.Size = new System.Drawing.Size(502, 31);
            this.formHeader1.TabIndex = 0;
            this.formHeader1.Tag = "@base";
            this.formHeader1.TextAlign = PelbeVio.Forms.BaseForms.FormHeader.TextAlignEnum.Left;
            this.formHeader1.CloseClicked += new PelbeVio.Forms.BaseForms.FormHeader.delegated(this.formFooter1_ButtonClicked);
            // 
            // formFooter1
            // 
            this.formFooter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(247)))));
            this.formFooter1.ButtonText = "Close";
            this.formFooter1.ButtonVisible = true;
            this.formFooter1.ButtonWidth = 74;
            this.formFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formFooter1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.formFooter1.HelpURL = "https://help.example/";
            this.formFooter1.HelpVisible = true;
            this.formFooter1.LinkAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.formFooter1.LinkText = "";
            this.formFooter1.LinkURL = "";
            this.formFooter1.LinkVisible = true;
            this.formFooter1.Location = new System.Drawing.Point(1, 234);
            this.formFooter1.MaximumSize = new System.Drawing.Size(0, 46);
            this.formFooter1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formFooter1.Name = "formFooter1";
            this.formFooter1.Padding = new System.Windows.Forms.Padding(12, 12, 16, 12);
            this.formFooter1.Parent = this;
            this.formFooter1.Size = new System.Drawing.Size(502, 46);
            this.formFooter1.TabIndex = 5;
            this.formFooter1.Tag = "@base";
            this.formFooter1.ButtonClicked += new PelbeVio.Forms.BaseForms.FormFooter.delegated(this.formFooter1_ButtonClicked);
            // 
            // cbMicrosoftExcel
            // 
            this.cbMicrosoftExcel.Image = global::PelbeVio.Properties.Resources.Check0;
            this.cbMicrosoftExcel.Location = new System.Drawing.Point(64, 86);
            this.cbMicrosoftExcel.Name = "cbMicrosoftExcel";
            this.cbMicrosoftExcel.Size = new System.Drawing.Size(18, 18);
            this.cbMicrosoftExcel.TabIndex = 10;
            this.cbMicrosoftExcel.TabStop = false;
            this.cbMicrosoftExcel.Click += new System.EventHandler(this.CheckRunExcel);
            // 
            // lbMicrosoftExcel
            // 
            this.lbMicrosoftExcel.AutoSize = true;
            this.lbMicrosoftExcel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbMicrosoftExcel.Location = new System.Drawing.Point(88, 86);
            this.lbMicrosoftExcel.Name = "lbMicrosoftExcel";
            this.lbMicrosoftExcel.Size = new System.Drawing.Size(123, 17);
            this.lbMicrosoftExcel.TabIndex = 15;
            this.lbMicrosoftExcel.Text = "Run Microsoft Excel";
            this.lbMicrosoftExcel.Click += new System.EventHandler(this.CheckRunExcel);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(59, 75);
            this.panel1.Margin = new System.Windows.Forms.Padding(50, 3, 50, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(386, 1);
            this.panel1.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(61, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 17);
            this.label6.TabIndex = 22;
            this.label6.Text = " done";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(61, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 17);
            this.label1.TabIndex = 15;
            this.label1.Text = "Now you can close PelbeVio.Repair";
            // 
            // Final_Step_1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 281);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbMicrosoftExcel);
            this.Controls.Add(this.cbMicrosoftExcel);
            this.Controls.Add(this.formFooter1);
            this.Controls.Add(this.formHeader1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Final_Step_1";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PelbeVio: Done";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.cbMicrosoftExcel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Forms.BaseForms.FormHeader formHeader1;
        private Forms.BaseForms.FormFooter formFooter1;
        private System.Windows.Forms.PictureBox cbMicrosoftExcel;
        private System.Windows.Forms.Label lbMicrosoftExcel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
    }
}
