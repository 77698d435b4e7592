namespace Bribelia.Hardwarecheckliste
{
    partial class BrowseHardwarecheckliste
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
            this.Checklisten = new System.Windows.Forms.ListBox();
            this.Oeffnen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Checklisten
            // 
            this.Checklisten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Checklisten.IntegralHeight = false;
            this.Checklisten.Name = "Checklisten";
            this.Checklisten.TabIndex = 0;
            this.Checklisten.DoubleClick += new System.EventHandler(this.Oeffnen_Click);
            // 
            // Oeffnen
            // 
            this.Oeffnen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Oeffnen.Name = "Oeffnen";
            this.Oeffnen.Size = new System.Drawing.Size(284, 28);
            this.Oeffnen.TabIndex = 1;
            this.Oeffnen.Text = "Öffnen";
            this.Oeffnen.UseVisualStyleBackColor = true;
            this.Oeffnen.Click += new System.EventHandler(this.Oeffnen_Click);
            // 
            // BrowseHardwarecheckliste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 361);
            this.Controls.Add(this.Checklisten);
            this.Controls.Add(this.Oeffnen);
            this.Name = "BrowseHardwarecheckliste";
            this.Text = "Hardwarecheckliste öffnen";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox Checklisten;
        private System.Windows.Forms.Button Oeffnen;
    }
}
