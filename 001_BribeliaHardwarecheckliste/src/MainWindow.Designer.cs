namespace Bribelia.Hardwarecheckliste
{
    partial class MainWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.NeueHardwarecheckliste = new System.Windows.Forms.ToolStripButton();
            this.HardwarechecklisteBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(849, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NeueHardwarecheckliste,
            this.HardwarechecklisteBearbeiten});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(849, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // NeueHardwarecheckliste
            // 
            this.NeueHardwarecheckliste.Image = global::Bribelia.Hardwarecheckliste.Properties.Resources._new;
            this.NeueHardwarecheckliste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NeueHardwarecheckliste.Name = "NeueHardwarecheckliste";
            this.NeueHardwarecheckliste.Size = new System.Drawing.Size(161, 22);
            this.NeueHardwarecheckliste.Text = "Neue Hardwarecheckliste";
            this.NeueHardwarecheckliste.Click += new System.EventHandler(this.NeueHardwarecheckliste_Click);
            // 
            // HardwarechecklisteBearbeiten
            // 
            this.HardwarechecklisteBearbeiten.Image = global::Bribelia.Hardwarecheckliste.Properties.Resources.open;
            this.HardwarechecklisteBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HardwarechecklisteBearbeiten.Name = "HardwarechecklisteBearbeiten";
            this.HardwarechecklisteBearbeiten.Size = new System.Drawing.Size(168, 22);
            this.HardwarechecklisteBearbeiten.Text = "Hardwarecheckliste öffnen";
            this.HardwarechecklisteBearbeiten.Click += new System.EventHandler(this.HardwarechecklisteBearbeiten_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 520);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainWindow";
            this.Text = "Bribelia GmbH - Hardwarecheckliste";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton NeueHardwarecheckliste;
        private System.Windows.Forms.ToolStripButton HardwarechecklisteBearbeiten;
    }
}
