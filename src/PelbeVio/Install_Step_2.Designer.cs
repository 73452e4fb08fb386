namespace PelbeVio
{
    partial class Install_Step_2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Install_Step_2));
            this.lbCertificate = new System.Windows.Forms.Label();
            this.cbVsto = new System.Windows.Forms.PictureBox();
            this.lbAddin = new System.Windows.Forms.Label();
            this.cbCertificate = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.cbAddin = new System.Windows.Forms.PictureBox();
            this.lbVsto = new System.Windows.Forms.Label();
            this.formFooter1 = new PelbeVio.Forms.BaseForms.FormFooter();
            this.formHeader1 = new PelbeVio.Forms.BaseForms.FormHeader();
            this.cbCache = new System.Windows.Forms.PictureBox();
            this.lbCache = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cbVsto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCertificate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAddin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCache)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCertificate
            // 
            this.lbCertificate.AutoSize = true;
            this.lbCertificate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCertificate.Location = new System.Drawing.Point(88, 111);
            this.lbCertificate.Name = "lbCertificate";
            this.lbCertificate.Size = new System.Drawing.Size(178, 17);
            this.lbCertificate.TabIndex = 17;
            this.lbCertificate.Text = "SolreNia Nordics ApS Certificate";
            // 
            // cbVsto
            // 
            this.cbVsto.Image = global::PelbeVio.Properties.Resources.Check0;
            this.cbVsto.Location = new System.Drawing.Point(64, 86);
            this.cbVsto.Name = "cbVsto";
            this.cbVsto.Size = new System.Drawing.Size(18, 18);
            this.cbVsto.TabIndex = 16;
            this.cbVsto.TabStop = false;
            // 
            // lbAddin
            // 
            this.lbAddin.AutoSize = true;
            this.lbAddin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbAddin.Location = new System.Drawing.Point(88, 159);
            this.lbAddin.Name = "lbAddin";
            this.lbAddin.Size = new System.Drawing.Size(204, 17);
            this.lbAddin.TabIndex = 19;
            this.lbAddin.Text = "PelbeVio AddIn for Microsoft Excel";
            // 
            // cbCertificate
            // 
            this.cbCertificate.Image = global::PelbeVio.Properties.Resources.Check0;
            this.cbCertificate.Location = new System.Drawing.Point(64, 110);
            this.cbCertificate.Name = "cbCertificate";
            this.cbCertificate.Size = new System.Drawing.Size(18, 18);
            this.cbCertificate.TabIndex = 18;
            this.cbCertificate.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(59, 75);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(386, 1);
            this.panel2.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(61, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 17);
            this.label7.TabIndex = 22;
            this.label7.Text = "Install";
            // 
            // cbAddin
            // 
            this.cbAddin.Image = global::PelbeVio.Properties.Resources.Check0;
            this.cbAddin.Location = new System.Drawing.Point(64, 158);
            this.cbAddin.Name = "cbAddin";
            this.cbAddin.Size = new System.Drawing.Size(18, 18);
            this.cbAddin.TabIndex = 32;
            this.cbAddin.TabStop = false;
            // 
            // lbVsto
            // 
            this.lbVsto.AutoSize = true;
            this.lbVsto.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbVsto.Location = new System.Drawing.Point(88, 87);
            this.lbVsto.Name = "lbVsto";
            this.lbVsto.Size = new System.Drawing.Size(177, 17);
            this.lbVsto.TabIndex = 31;
            this.lbVsto.Text = "Visual Studio Tools for Office";
            // 
            // formFooter1
            // 
            this.formFooter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(247)))));
            this.formFooter1.ButtonText = "Cancel";
            this.formFooter1.ButtonVisible = false;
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
            this.formHeader1.CloseClicked += new PelbeVio.Forms.BaseForms.FormHeader.delegated(this.FormHeader1_CloseClicked);
            // 
            // cbCache
            // 
            this.cbCache.Image = global::PelbeVio.Properties.Resources.Check0;
            this.cbCache.Location = new System.Drawing.Point(64, 134);
            this.cbCache.Name = "cbCache";
            this.cbCache.Size = new System.Drawing.Size(18, 18);
            this.cbCache.TabIndex = 46;
            this.cbCache.TabStop = false;
            // 
            // lbCache
            // 
            this.lbCache.AutoSize = true;
            this.lbCache.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCache.Location = new System.Drawing.Point(88, 135);
            this.lbCache.Name = "lbCache";
            this.lbCache.Size = new System.Drawing.Size(152, 17);
            this.lbCache.TabIndex = 45;
            this.lbCache.Text = "Clear Excel Addins cache";
            // 
            // Install_Step_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 281);
            this.Controls.Add(this.cbCache);
            this.Controls.Add(this.lbCache);
            this.Controls.Add(this.cbAddin);
            this.Controls.Add(this.lbVsto);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbAddin);
            this.Controls.Add(this.cbCertificate);
            this.Controls.Add(this.lbCertificate);
            this.Controls.Add(this.cbVsto);
            this.Controls.Add(this.formFooter1);
            this.Controls.Add(this.formHeader1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Install_Step_2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PelbeVio: Installing";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.cbVsto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCertificate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAddin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCache)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Forms.BaseForms.FormHeader formHeader1;
        private Forms.BaseForms.FormFooter formFooter1;
        private System.Windows.Forms.Label lbAddin;
        private System.Windows.Forms.PictureBox cbCertificate;
        private System.Windows.Forms.Label lbCertificate;
        private System.Windows.Forms.PictureBox cbVsto;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox cbAddin;
        private System.Windows.Forms.Label lbVsto;
        private System.Windows.Forms.PictureBox cbCache;
        private System.Windows.Forms.Label lbCache;
    }
}
