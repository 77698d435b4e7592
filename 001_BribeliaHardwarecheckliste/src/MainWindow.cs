/*
 * Main MDI window. Each toolbar button opens a new child window, either a checklist editor or a
 * checklist browser. Settings is reloaded once at construction.
 */
using System;
using System.Windows.Forms;

namespace Bribelia.Hardwarecheckliste
{
    public partial class MainWindow : Form
    {
        public MainWindow()
        {
            this.InitializeComponent();
            // Runs before any button can be clicked, so every child opened from here sees the
            // reloaded settings.
            Settings.Reload();
        }

        /// <summary>
        /// Each click creates a new window; none is reused.
        /// </summary>
        private void NeueHardwarecheckliste_Click(object sender, EventArgs e)
        {
            HardwarechecklistEditor editor = new HardwarechecklistEditor();
            editor.MdiParent = this;
            editor.Show();
        }

        private void HardwarechecklisteBearbeiten_Click(object sender, EventArgs e)
        {
            BrowseHardwarecheckliste browse = new BrowseHardwarecheckliste();
            browse.MdiParent = this;
            browse.Show();
        }
    }
}
