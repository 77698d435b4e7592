namespace Bribelia.Hardwarecheckliste
{
    partial class HardwarechecklistEditor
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
            this.KopfGrid = new System.Windows.Forms.TableLayoutPanel();
            this.SeriennummerLabel = new System.Windows.Forms.Label();
            this.Seriennummer = new System.Windows.Forms.TextBox();
            this.AssembliererLabel = new System.Windows.Forms.Label();
            this.Assemblierer = new System.Windows.Forms.TextBox();
            this.AssemblierungsdatumLabel = new System.Windows.Forms.Label();
            this.Assemblierungsdatum = new System.Windows.Forms.DateTimePicker();
            this.KundeLabel = new System.Windows.Forms.Label();
            this.Kunde = new System.Windows.Forms.TextBox();
            this.HardwareGruppe = new System.Windows.Forms.GroupBox();
            this.HardwareListe = new System.Windows.Forms.Panel();
            this.HardwareKopf = new System.Windows.Forms.Label();
            this.HardwareLeiste = new System.Windows.Forms.FlowLayoutPanel();
            this.HardwareHinzufuegen = new System.Windows.Forms.Button();
            this.HardwareEntfernen = new System.Windows.Forms.Button();
            this.SoftwareGruppe = new System.Windows.Forms.GroupBox();
            this.SoftwareListe = new System.Windows.Forms.ListBox();
            this.SoftwareGrid = new System.Windows.Forms.TableLayoutPanel();
            this.BezeichnungLabel = new System.Windows.Forms.Label();
            this.Bezeichnung = new System.Windows.Forms.TextBox();
            this.ProduktKeyLabel = new System.Windows.Forms.Label();
            this.ProduktKey = new System.Windows.Forms.TextBox();
            this.SoftwareHinzufuegen = new System.Windows.Forms.Button();
            this.SoftwareEntfernen = new System.Windows.Forms.Button();
            this.FussLeiste = new System.Windows.Forms.FlowLayoutPanel();
            this.Speichern = new System.Windows.Forms.Button();
            this.KopfGrid.SuspendLayout();
            this.HardwareGruppe.SuspendLayout();
            this.HardwareLeiste.SuspendLayout();
            this.SoftwareGruppe.SuspendLayout();
            this.SoftwareGrid.SuspendLayout();
            this.FussLeiste.SuspendLayout();
            this.SuspendLayout();
            // 
            // KopfGrid
            // 
            this.KopfGrid.ColumnCount = 4;
            this.KopfGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.KopfGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.KopfGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.KopfGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.KopfGrid.Controls.Add(this.SeriennummerLabel, 0, 0);
            this.KopfGrid.Controls.Add(this.Seriennummer, 1, 0);
            this.KopfGrid.Controls.Add(this.AssembliererLabel, 2, 0);
            this.KopfGrid.Controls.Add(this.Assemblierer, 3, 0);
            this.KopfGrid.Controls.Add(this.AssemblierungsdatumLabel, 0, 1);
            this.KopfGrid.Controls.Add(this.Assemblierungsdatum, 1, 1);
            this.KopfGrid.Controls.Add(this.KundeLabel, 2, 1);
            this.KopfGrid.Controls.Add(this.Kunde, 3, 1);
            this.KopfGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.KopfGrid.Name = "KopfGrid";
            this.KopfGrid.RowCount = 2;
            this.KopfGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.KopfGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.KopfGrid.Size = new System.Drawing.Size(704, 58);
            this.KopfGrid.TabIndex = 0;
            // 
            // SeriennummerLabel
            // 
            this.SeriennummerLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SeriennummerLabel.AutoSize = true;
            this.SeriennummerLabel.Name = "SeriennummerLabel";
            this.SeriennummerLabel.Text = "Seriennummer:";
            // 
            // Seriennummer
            // 
            this.Seriennummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Seriennummer.Name = "Seriennummer";
            this.Seriennummer.TabIndex = 1;
            this.Seriennummer.TextChanged += new System.EventHandler(this.Seriennummer_TextChanged);
            // 
            // AssembliererLabel
            // 
            this.AssembliererLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AssembliererLabel.AutoSize = true;
            this.AssembliererLabel.Name = "AssembliererLabel";
            this.AssembliererLabel.Text = "Assemblierer:";
            // 
            // Assemblierer
            // 
            this.Assemblierer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Assemblierer.Name = "Assemblierer";
            this.Assemblierer.TabIndex = 2;
            this.Assemblierer.TextChanged += new System.EventHandler(this.Assemblierer_TextChanged);
            // 
            // AssemblierungsdatumLabel
            // 
            this.AssemblierungsdatumLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AssemblierungsdatumLabel.AutoSize = true;
            this.AssemblierungsdatumLabel.Name = "AssemblierungsdatumLabel";
            this.AssemblierungsdatumLabel.Text = "Assemblierungsdatum:";
            // 
            // Assemblierungsdatum
            // 
            this.Assemblierungsdatum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Assemblierungsdatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.Assemblierungsdatum.Name = "Assemblierungsdatum";
            this.Assemblierungsdatum.TabIndex = 3;
            this.Assemblierungsdatum.ValueChanged += new System.EventHandler(this.Assemblierungsdatum_ValueChanged);
            // 
            // KundeLabel
            // 
            this.KundeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.KundeLabel.AutoSize = true;
            this.KundeLabel.Name = "KundeLabel";
            this.KundeLabel.Text = "Kunde:";
            // 
            // Kunde
            // 
            this.Kunde.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Kunde.Name = "Kunde";
            this.Kunde.TabIndex = 4;
            this.Kunde.TextChanged += new System.EventHandler(this.Kunde_TextChanged);
            // 
            // HardwareGruppe
            // 
            this.HardwareGruppe.Controls.Add(this.HardwareListe);
            this.HardwareGruppe.Controls.Add(this.HardwareKopf);
            this.HardwareGruppe.Controls.Add(this.HardwareLeiste);
            this.HardwareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HardwareGruppe.Name = "HardwareGruppe";
            this.HardwareGruppe.TabIndex = 1;
            this.HardwareGruppe.TabStop = false;
            this.HardwareGruppe.Text = "Hardware";
            // 
            // HardwareListe
            // 
            this.HardwareListe.AutoScroll = true;
            this.HardwareListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HardwareListe.Name = "HardwareListe";
            this.HardwareListe.TabIndex = 0;
            // 
            // HardwareKopf
            // 
            this.HardwareKopf.Dock = System.Windows.Forms.DockStyle.Top;
            this.HardwareKopf.Name = "HardwareKopf";
            this.HardwareKopf.Size = new System.Drawing.Size(698, 18);
            this.HardwareKopf.Text = "Markiert, Artikelnr., Kategorie, Hersteller, Modell, Seriennummer";
            // 
            // HardwareLeiste
            // 
            this.HardwareLeiste.AutoSize = true;
            this.HardwareLeiste.Controls.Add(this.HardwareHinzufuegen);
            this.HardwareLeiste.Controls.Add(this.HardwareEntfernen);
            this.HardwareLeiste.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.HardwareLeiste.Name = "HardwareLeiste";
            this.HardwareLeiste.TabIndex = 1;
            // 
            // HardwareHinzufuegen
            // 
            this.HardwareHinzufuegen.AutoSize = true;
            this.HardwareHinzufuegen.Name = "HardwareHinzufuegen";
            this.HardwareHinzufuegen.TabIndex = 0;
            this.HardwareHinzufuegen.Text = "Hardware hinzufügen";
            this.HardwareHinzufuegen.UseVisualStyleBackColor = true;
            this.HardwareHinzufuegen.Click += new System.EventHandler(this.HardwareHinzufuegen_Click);
            // 
            // HardwareEntfernen
            // 
            this.HardwareEntfernen.AutoSize = true;
            this.HardwareEntfernen.Name = "HardwareEntfernen";
            this.HardwareEntfernen.TabIndex = 1;
            this.HardwareEntfernen.Text = "Markierte entfernen";
            this.HardwareEntfernen.UseVisualStyleBackColor = true;
            this.HardwareEntfernen.Click += new System.EventHandler(this.HardwareEntfernen_Click);
            // 
            // SoftwareGruppe
            // 
            this.SoftwareGruppe.Controls.Add(this.SoftwareListe);
            this.SoftwareGruppe.Controls.Add(this.SoftwareGrid);
            this.SoftwareGruppe.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SoftwareGruppe.Name = "SoftwareGruppe";
            this.SoftwareGruppe.Size = new System.Drawing.Size(704, 150);
            this.SoftwareGruppe.TabIndex = 2;
            this.SoftwareGruppe.TabStop = false;
            this.SoftwareGruppe.Text = "Software";
            // 
            // SoftwareListe
            // 
            this.SoftwareListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SoftwareListe.IntegralHeight = false;
            this.SoftwareListe.Name = "SoftwareListe";
            this.SoftwareListe.TabIndex = 0;
            // 
            // SoftwareGrid
            // 
            this.SoftwareGrid.ColumnCount = 6;
            this.SoftwareGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.SoftwareGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.SoftwareGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.SoftwareGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.SoftwareGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.SoftwareGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.SoftwareGrid.Controls.Add(this.BezeichnungLabel, 0, 0);
            this.SoftwareGrid.Controls.Add(this.Bezeichnung, 1, 0);
            this.SoftwareGrid.Controls.Add(this.ProduktKeyLabel, 2, 0);
            this.SoftwareGrid.Controls.Add(this.ProduktKey, 3, 0);
            this.SoftwareGrid.Controls.Add(this.SoftwareHinzufuegen, 4, 0);
            this.SoftwareGrid.Controls.Add(this.SoftwareEntfernen, 5, 0);
            this.SoftwareGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SoftwareGrid.Name = "SoftwareGrid";
            this.SoftwareGrid.RowCount = 1;
            this.SoftwareGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.SoftwareGrid.Size = new System.Drawing.Size(698, 32);
            this.SoftwareGrid.TabIndex = 1;
            // 
            // BezeichnungLabel
            // 
            this.BezeichnungLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BezeichnungLabel.AutoSize = true;
            this.BezeichnungLabel.Name = "BezeichnungLabel";
            this.BezeichnungLabel.Text = "Bezeichnung:";
            // 
            // Bezeichnung
            // 
            this.Bezeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Bezeichnung.Name = "Bezeichnung";
            this.Bezeichnung.TabIndex = 1;
            // 
            // ProduktKeyLabel
            // 
            this.ProduktKeyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ProduktKeyLabel.AutoSize = true;
            this.ProduktKeyLabel.Name = "ProduktKeyLabel";
            this.ProduktKeyLabel.Text = "Produktkey:";
            // 
            // ProduktKey
            // 
            this.ProduktKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProduktKey.Name = "ProduktKey";
            this.ProduktKey.TabIndex = 3;
            // 
            // SoftwareHinzufuegen
            // 
            this.SoftwareHinzufuegen.AutoSize = true;
            this.SoftwareHinzufuegen.Name = "SoftwareHinzufuegen";
            this.SoftwareHinzufuegen.TabIndex = 4;
            this.SoftwareHinzufuegen.Text = "Hinzufügen";
            this.SoftwareHinzufuegen.UseVisualStyleBackColor = true;
            this.SoftwareHinzufuegen.Click += new System.EventHandler(this.SoftwareHinzufuegen_Click);
            // 
            // SoftwareEntfernen
            // 
            this.SoftwareEntfernen.AutoSize = true;
            this.SoftwareEntfernen.Name = "SoftwareEntfernen";
            this.SoftwareEntfernen.TabIndex = 5;
            this.SoftwareEntfernen.Text = "Entfernen";
            this.SoftwareEntfernen.UseVisualStyleBackColor = true;
            this.SoftwareEntfernen.Click += new System.EventHandler(this.SoftwareEntfernen_Click);
            // 
            // FussLeiste
            // 
            this.FussLeiste.AutoSize = true;
            this.FussLeiste.Controls.Add(this.Speichern);
            this.FussLeiste.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FussLeiste.Name = "FussLeiste";
            this.FussLeiste.TabIndex = 3;
            // 
            // Speichern
            // 
            this.Speichern.AutoSize = true;
            this.Speichern.Name = "Speichern";
            this.Speichern.TabIndex = 0;
            this.Speichern.Text = "Speichern";
            this.Speichern.UseVisualStyleBackColor = true;
            this.Speichern.Click += new System.EventHandler(this.Speichern_Click);
            // 
            // HardwarechecklistEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 430);
            this.Controls.Add(this.HardwareGruppe);
            this.Controls.Add(this.SoftwareGruppe);
            this.Controls.Add(this.FussLeiste);
            this.Controls.Add(this.KopfGrid);
            this.Name = "HardwarechecklistEditor";
            this.Text = "Hardwarecheckliste";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HardwarechecklistEditor_FormClosing);
            this.KopfGrid.ResumeLayout(false);
            this.KopfGrid.PerformLayout();
            this.HardwareGruppe.ResumeLayout(false);
            this.HardwareGruppe.PerformLayout();
            this.HardwareLeiste.ResumeLayout(false);
            this.HardwareLeiste.PerformLayout();
            this.SoftwareGruppe.ResumeLayout(false);
            this.SoftwareGrid.ResumeLayout(false);
            this.SoftwareGrid.PerformLayout();
            this.FussLeiste.ResumeLayout(false);
            this.FussLeiste.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel KopfGrid;
        private System.Windows.Forms.Label SeriennummerLabel;
        private System.Windows.Forms.TextBox Seriennummer;
        private System.Windows.Forms.Label AssembliererLabel;
        private System.Windows.Forms.TextBox Assemblierer;
        private System.Windows.Forms.Label AssemblierungsdatumLabel;
        private System.Windows.Forms.DateTimePicker Assemblierungsdatum;
        private System.Windows.Forms.Label KundeLabel;
        private System.Windows.Forms.TextBox Kunde;
        private System.Windows.Forms.GroupBox HardwareGruppe;
        private System.Windows.Forms.Panel HardwareListe;
        private System.Windows.Forms.Label HardwareKopf;
        private System.Windows.Forms.FlowLayoutPanel HardwareLeiste;
        private System.Windows.Forms.Button HardwareHinzufuegen;
        private System.Windows.Forms.Button HardwareEntfernen;
        private System.Windows.Forms.GroupBox SoftwareGruppe;
        private System.Windows.Forms.ListBox SoftwareListe;
        private System.Windows.Forms.TableLayoutPanel SoftwareGrid;
        private System.Windows.Forms.Label BezeichnungLabel;
        private System.Windows.Forms.TextBox Bezeichnung;
        private System.Windows.Forms.Label ProduktKeyLabel;
        private System.Windows.Forms.TextBox ProduktKey;
        private System.Windows.Forms.Button SoftwareHinzufuegen;
        private System.Windows.Forms.Button SoftwareEntfernen;
        private System.Windows.Forms.FlowLayoutPanel FussLeiste;
        private System.Windows.Forms.Button Speichern;
    }
}
