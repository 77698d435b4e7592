/*
 * Lists the data folder's saved XML checklists and opens the chosen one in an editor; the button
 * and a double click in the list share one handler, which reloads the file named by the entry plus
 * ".xml".
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Bribelia.Hardwarecheckliste
{
    public partial class BrowseHardwarecheckliste : Form
    {
        public BrowseHardwarecheckliste()
        {
            this.InitializeComponent();

            // Each checklist is listed by its file name, the escaped serial number.
            foreach (FileInfo file in Settings.DataPath.GetFiles("*.xml").OrderBy(f => f.Name))
                this.Checklisten.Items.Add(Path.GetFileNameWithoutExtension(file.Name));
        }

        private void Oeffnen_Click(object sender, EventArgs e)
        {
            if (this.Checklisten.SelectedItem == null)
                return;

            Hardwarecheckliste checkliste = Hardwarecheckliste.Load(Path.Combine(Settings.DataPath.FullName, this.Checklisten.SelectedItem + ".xml"));
            HardwarechecklistEditor editor = new HardwarechecklistEditor(checkliste);
            // When this form has no MDI parent, the editor opens as a window of its own.
            editor.MdiParent = this.MdiParent;
            editor.Show();
        }
    }
}
