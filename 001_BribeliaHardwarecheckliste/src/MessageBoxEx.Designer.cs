namespace Bribelia.Hardwarecheckliste
{
    partial class MessageBoxEx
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
            this.MainGrid = new System.Windows.Forms.TableLayoutPanel();
            this.TextView = new System.Windows.Forms.Label();
            this.ButtonGrid = new System.Windows.Forms.TableLayoutPanel();
            this.IconView = new System.Windows.Forms.PictureBox();
            this.MainGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconView)).BeginInit();
            this.SuspendLayout();
            // 
            // MainGrid
            // 
            this.MainGrid.AutoSize = true;
            this.MainGrid.ColumnCount = 2;
            this.MainGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.MainGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.MainGrid.Controls.Add(this.IconView, 0, 0);
            this.MainGrid.Controls.Add(this.TextView, 1, 0);
            this.MainGrid.Controls.Add(this.ButtonGrid, 0, 1);
            this.MainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGrid.Location = new System.Drawing.Point(0, 0);
            this.MainGrid.Name = "MainGrid";
            this.MainGrid.RowCount = 2;
            this.MainGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.MainGrid.Size = new System.Drawing.Size(304, 161);
            this.MainGrid.TabIndex = 0;
            // 
            // TextView
            // 
            this.TextView.AutoSize = true;
            this.TextView.BackColor = System.Drawing.SystemColors.Control;
            this.TextView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextView.Location = new System.Drawing.Point(109, 0);
            this.TextView.MaximumSize = new System.Drawing.Size(1024, 0);
            this.TextView.Name = "TextView";
            this.TextView.Size = new System.Drawing.Size(192, 126);
            this.TextView.TabIndex = 1;
            this.TextView.Text = " ";
            // 
            // ButtonGrid
            // 
            this.ButtonGrid.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonGrid.ColumnCount = 1;
            this.MainGrid.SetColumnSpan(this.ButtonGrid, 2);
            this.ButtonGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ButtonGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.ButtonGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonGrid.Location = new System.Drawing.Point(3, 129);
            this.ButtonGrid.Name = "ButtonGrid";
            this.ButtonGrid.RowCount = 1;
            this.ButtonGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ButtonGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.ButtonGrid.Size = new System.Drawing.Size(298, 29);
            this.ButtonGrid.TabIndex = 2;
            // 
            // IconView
            // 
            this.IconView.Location = new System.Drawing.Point(3, 3);
            this.IconView.Name = "IconView";
            this.IconView.Size = new System.Drawing.Size(100, 100);
            this.IconView.TabIndex = 0;
            this.IconView.TabStop = false;
            // 
            // MessageBoxEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(304, 161);
            this.Controls.Add(this.MainGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 200);
            this.Name = "MessageBoxEx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MessageBoxEx_FormClosing);
            this.Shown += new System.EventHandler(this.MessageBoxEx_Shown);
            this.MainGrid.ResumeLayout(false);
            this.MainGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel MainGrid;
        private System.Windows.Forms.Label TextView;
        private System.Windows.Forms.TableLayoutPanel ButtonGrid;
        private System.Windows.Forms.PictureBox IconView;
    }
}
