namespace BridaLin.Control.Utility
{
    partial class ucTabControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlTab = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlTab
            // 
            this.pnlTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(161)))), ((int)(((byte)(228)))));
            this.pnlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTab.Location = new System.Drawing.Point(0, 0);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Size = new System.Drawing.Size(865, 66);
            this.pnlTab.TabIndex = 3;
            // 
            // ucTabControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(161)))), ((int)(((byte)(228)))));
            this.Controls.Add(this.pnlTab);
            this.Name = "ucTabControl";
            this.Size = new System.Drawing.Size(865, 66);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTab;
    }
}
