/*
 * Edits one Hardwarecheckliste in place: every header field, hardware row and software entry
 * writes into the model object as soon as it changes. Saving only writes that object to disk, as
 * XML and as HTML, under the escaped serial number. Hardware rows are HardwareKomponenteEditor
 * controls inside HardwareListe, and the panel's child controls are the only list of them kept
 * here. Saving clears the unsaved state, and closing with unsaved changes asks whether to save. A
 * new checklist gets today's date and a counter one above the day's highest saved one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Bribelia.Hardwarecheckliste
{
    public partial class HardwarechecklistEditor : Form
    {
        /// <summary>
        /// Set by a change to the header fields, the hardware rows' list or the software list. Each
        /// row keeps its own HasUnsavedChanges for changes inside it.
        /// </summary>
        private bool Changed;

        /// <summary>
        /// Edits reach this object at once, not on save, so anyone holding it also sees changes
        /// that were never saved.
        /// </summary>
        public Hardwarecheckliste Hardwarecheckliste { get; private set; }

        /// <summary>
        /// True if the form's own flag is set or any single row reports a change of its own.
        /// </summary>
        public bool HasUnsavedChanges => this.Changed || this.Zeilen.Any(z => z.HasUnsavedChanges);

        /// <summary>
        /// Read lazily from the panel's child controls, so a row removed from the panel also drops
        /// out of this.
        /// </summary>
        private IEnumerable<HardwareKomponenteEditor> Zeilen => this.HardwareListe.Controls.OfType<HardwareKomponenteEditor>();

        /// <summary>
        /// Opens a new checklist with the next free serial number of the day.
        /// </summary>
        public HardwarechecklistEditor() : this(NeueHardwarecheckliste()) { }

        public HardwarechecklistEditor(Hardwarecheckliste checkliste)
        {
            this.InitializeComponent();
            // Assigned before the fields are filled, since their change handlers write into this
            // object and would fail on null.
            this.Hardwarecheckliste = checkliste;

            this.Seriennummer.Text = checkliste.Seriennummer;
            this.Assemblierer.Text = checkliste.Assemblierer;
            // A date outside the picker's MinDate to MaxDate range makes this setter throw.
            this.Assemblierungsdatum.Value = checkliste.Assemblierungsdatum;
            this.Kunde.Text = checkliste.Kunde;
            foreach (HardwareKomponente komponente in checkliste.Hardware)
                this.ZeileHinzufuegen(komponente);
            foreach (SoftwareKomponente software in checkliste.Software)
                this.SoftwareListe.Items.Add(software);

            // Filling the fields above went through their TextChanged handlers.
            this.Changed = false;
        }

        /// <summary>
        /// Example: if the day's saved files hold counters 1 and 3, the new serial number gets 4;
        /// gaps are not reused.
        /// </summary>
        private static Hardwarecheckliste NeueHardwarecheckliste()
        {
            Hardwarecheckliste checkliste = new Hardwarecheckliste();
            checkliste.Seriennummer = PCSeriennummer.FromDate(DateTime.Today, NaechsterZaehler(DateTime.Today));
            checkliste.Assemblierungsdatum = DateTime.Today;
            return checkliste;
        }

        /// <summary>
        /// One above the highest counter among the checklists of that day saved in the data folder,
        /// read from the file names with EscapeFilename's %xx undone; names that are not serial
        /// numbers are passed over.
        /// </summary>
        private static int NaechsterZaehler(DateTime datum)
        {
            // Stays zero when no file of that day exists, so the day's first checklist gets
            // counter 1.
            int hoechster = 0;
            foreach (FileInfo file in Settings.DataPath.GetFiles("*.xml"))
            {
                try
                {
                    int zaehler;
                    if (PCSeriennummer.ToDate(Uri.UnescapeDataString(Path.GetFileNameWithoutExtension(file.Name)), out zaehler) == datum.Date)
                        hoechster = Math.Max(hoechster, zaehler);
                }
                catch (FormatException) { }
                catch (ArgumentOutOfRangeException) { }
            }
            return hoechster + 1;
        }

        private void ZeileHinzufuegen(HardwareKomponente komponente)
        {
            HardwareKomponenteEditor zeile = new HardwareKomponenteEditor(komponente) { Dock = DockStyle.Top };
            this.HardwareListe.Controls.Add(zeile);
            // Docked last, so the new row stands below the ones before it.
            zeile.BringToFront();
        }

        private void ChecklisteSpeichern()
        {
            // The name follows the serial number at save time, so after the serial number is
            // edited the files go under the new name.
            string name = Path.Combine(Settings.DataPath.FullName, this.Hardwarecheckliste.Seriennummer.EscapeFilename());
            this.Hardwarecheckliste.Save(name + ".xml", HardwarechecklisteFormat.XML);
            this.Hardwarecheckliste.Save(name + ".html", HardwarechecklisteFormat.HTML);

            // Flags are cleared only after both files were written, so if Save throws, closing
            // still asks about unsaved changes.
            this.Changed = false;
            foreach (HardwareKomponenteEditor zeile in this.Zeilen)
                zeile.HasUnsavedChanges = false;
        }

        private void Speichern_Click(object sender, EventArgs e)
        {
            this.ChecklisteSpeichern();
        }

        private void Seriennummer_TextChanged(object sender, EventArgs e)
        {
            this.Hardwarecheckliste.Seriennummer = this.Seriennummer.Text;
            // The window title tracks the serial number as it is typed.
            this.Text = "Hardwarecheckliste " + this.Seriennummer.Text;
            this.Changed = true;
        }

        private void Assemblierer_TextChanged(object sender, EventArgs e)
        {
            this.Hardwarecheckliste.Assemblierer = this.Assemblierer.Text;
            this.Changed = true;
        }

        private void Assemblierungsdatum_ValueChanged(object sender, EventArgs e)
        {
            this.Hardwarecheckliste.Assemblierungsdatum = this.Assemblierungsdatum.Value;
            this.Changed = true;
        }

        private void Kunde_TextChanged(object sender, EventArgs e)
        {
            this.Hardwarecheckliste.Kunde = this.Kunde.Text;
            this.Changed = true;
        }

        private void HardwareHinzufuegen_Click(object sender, EventArgs e)
        {
            HardwareKomponente komponente = new HardwareKomponente();
            this.Hardwarecheckliste.Hardware.Add(komponente);
            this.ZeileHinzufuegen(komponente);
            this.Changed = true;
        }

        private void HardwareEntfernen_Click(object sender, EventArgs e)
        {
            // ToList copies first, because Zeilen reads the Controls collection the loop removes
            // from; enumerating it while removing would throw.
            foreach (HardwareKomponenteEditor zeile in this.Zeilen.Where(z => z.IsSelected).ToList())
            {
                this.Hardwarecheckliste.Hardware.Remove(zeile.HardwareKomponente);
                this.HardwareListe.Controls.Remove(zeile);
                // Removing a control from its parent does not dispose it.
                zeile.Dispose();
                // Set inside the loop, so Changed turns true only when at least one row was
                // marked.
                this.Changed = true;
            }
        }

        private void SoftwareHinzufuegen_Click(object sender, EventArgs e)
        {
            // A blank name adds nothing; the product key may stay empty.
            if (string.IsNullOrWhiteSpace(this.Bezeichnung.Text))
                return;

            SoftwareKomponente software = new SoftwareKomponente { Bezeichnung = this.Bezeichnung.Text, ProduktKey = this.ProduktKey.Text };
            this.Hardwarecheckliste.Software.Add(software);
            this.SoftwareListe.Items.Add(software);
            this.Bezeichnung.Clear();
            this.ProduktKey.Clear();
            this.Changed = true;
        }

        private void SoftwareEntfernen_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing.
            if (this.SoftwareListe.SelectedItem is SoftwareKomponente software)
            {
                this.Hardwarecheckliste.Software.Remove(software);
                this.SoftwareListe.Items.Remove(software);
                this.Changed = true;
            }
        }

        private void HardwarechecklistEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.HasUnsavedChanges)
                return;

            int antwort = MessageBoxEx.Show(this,
                "Die Hardwarecheckliste " + this.Hardwarecheckliste.Seriennummer + " wurde geändert. Sollen die Änderungen gespeichert werden?",
                "Ungespeicherte Änderungen", new string[] { "Speichern", "Verwerfen", "Abbrechen" });
            // 0 saves and closes, 1 closes without saving; "Abbrechen" and Escape keep the form open.
            if (antwort == 0)
                this.ChecklisteSpeichern();
            else if (antwort != 1)
                e.Cancel = true;
        }
    }
}
