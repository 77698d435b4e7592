namespace Bribelia.Hardwarecheckliste
{
    partial class HardwareKomponenteEditor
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Modell = new System.Windows.Forms.ComboBox();
            this.Hersteller = new System.Windows.Forms.ComboBox();
            this.Kategorie = new System.Windows.Forms.ComboBox();
            this.Selected = new System.Windows.Forms.CheckBox();
            this.ArtikelNr = new System.Windows.Forms.ComboBox();
            this.Seriennummer = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.Modell, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.Hersteller, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.Kategorie, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.Selected, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ArtikelNr, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Seriennummer, 5, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(668, 28);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Modell
            // 
            this.Modell.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Modell.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Modell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Modell.FormattingEnabled = true;
            this.Modell.Location = new System.Drawing.Point(346, 3);
            this.Modell.Name = "Modell";
            this.Modell.Size = new System.Drawing.Size(123, 21);
            this.Modell.TabIndex = 4;
            this.Modell.TextChanged += new System.EventHandler(this.Modell_TextChanged);
            // 
            // Hersteller
            // 
            this.Hersteller.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Hersteller.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Hersteller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Hersteller.FormattingEnabled = true;
            this.Hersteller.Location = new System.Drawing.Point(217, 3);
            this.Hersteller.Name = "Hersteller";
            this.Hersteller.Size = new System.Drawing.Size(123, 21);
            this.Hersteller.TabIndex = 3;
            this.Hersteller.TextChanged += new System.EventHandler(this.Hersteller_TextChanged);
            // 
            // Kategorie
            // 
            this.Kategorie.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Kategorie.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Kategorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Kategorie.FormattingEnabled = true;
            this.Kategorie.Location = new System.Drawing.Point(121, 3);
            this.Kategorie.Name = "Kategorie";
            this.Kategorie.Size = new System.Drawing.Size(90, 21);
            this.Kategorie.TabIndex = 2;
            this.Kategorie.TextChanged += new System.EventHandler(this.Kategorie_TextChanged);
            // 
            // Selected
            // 
            this.Selected.AutoSize = true;
            this.Selected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Selected.Location = new System.Drawing.Point(3, 3);
            this.Selected.Name = "Selected";
            this.Selected.Size = new System.Drawing.Size(16, 22);
            this.Selected.TabIndex = 0;
            this.Selected.UseVisualStyleBackColor = true;
            // 
            // ArtikelNr
            // 
            this.ArtikelNr.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ArtikelNr.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ArtikelNr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ArtikelNr.FormattingEnabled = true;
            this.ArtikelNr.Location = new System.Drawing.Point(25, 3);
            this.ArtikelNr.Name = "ArtikelNr";
            this.ArtikelNr.Size = new System.Drawing.Size(90, 21);
            this.ArtikelNr.TabIndex = 1;
            this.ArtikelNr.TextChanged += new System.EventHandler(this.ArtikelNr_TextChanged);
            // 
            // Seriennummer
            // 
            this.Seriennummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Seriennummer.Location = new System.Drawing.Point(475, 3);
            this.Seriennummer.Name = "Seriennummer";
            this.Seriennummer.Size = new System.Drawing.Size(190, 20);
            this.Seriennummer.TabIndex = 5;
            this.Seriennummer.TextChanged += new System.EventHandler(this.Seriennummer_TextChanged);
            // 
            // HardwareKomponenteEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "HardwareKomponenteEditor";
            this.Size = new System.Drawing.Size(668, 28);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox Modell;
        private System.Windows.Forms.ComboBox Hersteller;
        private System.Windows.Forms.ComboBox Kategorie;
        private System.Windows.Forms.CheckBox Selected;
        private System.Windows.Forms.ComboBox ArtikelNr;
        private System.Windows.Forms.TextBox Seriennummer;
    }
}
