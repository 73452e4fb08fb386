namespace PelbeVio
{
    partial class Form1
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
            this.logwnd = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // logwnd
            // 
            this.logwnd.BackColor = System.Drawing.Color.White;
            this.logwnd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logwnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logwnd.Font = new System.Drawing.Font("Consolas", 9F);
            this.logwnd.Location = new System.Drawing.Point(0, 0);
            this.logwnd.Name = "logwnd";
            this.logwnd.ReadOnly = true;
            this.logwnd.Size = new System.Drawing.Size(624, 401);
            this.logwnd.TabIndex = 0;
            this.logwnd.Text = "";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 401);
            this.Controls.Add(this.logwnd);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PelbeVio.Repair";
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.RichTextBox logwnd;
    }
}
