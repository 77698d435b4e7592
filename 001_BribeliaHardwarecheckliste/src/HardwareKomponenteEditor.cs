/*
 * Edits one HardwareKomponente in place as a single row of fields. Each TextChanged handler copies
 * its field's text into the component and sets HasUnsavedChanges. Category, manufacturer and model
 * narrow the drop-down choices from Settings.Artikelliste by case-insensitive match, then fill the
 * fields below them with the first match. The DoEvents flag keeps handlers from running while code
 * itself clears lists or sets texts.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace Bribelia.Hardwarecheckliste
{
    public partial class HardwareKomponenteEditor : UserControl
    {
        /// <summary>
        /// Gate checked first in every TextChanged handler. It is false while code rewrites texts
        /// or items, so those changes neither write back nor cascade.
        /// </summary>
        private bool DoEvents = true;

        public bool HasUnsavedChanges { get; set; }

        public bool IsSelected => this.Selected.Checked;

        /// <summary>
        /// Handlers assign straight into this object's properties, so the instance passed to the
        /// constructor changes as the user types.
        /// </summary>
        public HardwareKomponente HardwareKomponente { get; private set; }

        public HardwareKomponenteEditor(HardwareKomponente komponente)
        {
            this.InitializeComponent();
            this.HardwareKomponente = komponente;

            // With events off, loading the stored texts writes nothing back and fills no dependent
            // lists. ArtikelNr, Hersteller and Modell stay without choices until a category is
            // changed.
            this.DoEvents = false;
            this.ArtikelNr.Text = this.HardwareKomponente.Artikelnr;
            this.Kategorie.Text = this.HardwareKomponente.Kategorie;
            this.Hersteller.Text = this.HardwareKomponente.Hersteller;
            this.Modell.Text = this.HardwareKomponente.Modell;
            this.Seriennummer.Text = this.HardwareKomponente.Seriennummer;

            // Items.Contains compares exactly, so categories differing only in case are listed
            // separately, although the filters below match them case-insensitively.
            foreach (Artikel artikel in Settings.Artikelliste)
            {
                if (!this.Kategorie.Items.Contains(artikel.Kategorie))
                {
                    this.Kategorie.Items.Add(artikel.Kategorie);
                }
            }

            this.DoEvents = true;
            this.HasUnsavedChanges = false;
        }

        private void ArtikelNr_TextChanged(object sender, EventArgs e)
        {
            if (!this.DoEvents) return;
            // Article numbers only record the text; they narrow no other list.
            this.HardwareKomponente.Artikelnr = this.ArtikelNr.Text;
            this.HasUnsavedChanges = true;
        }

        private void Kategorie_TextChanged(object sender, EventArgs e)
        {
            if (!this.DoEvents) return;
            this.HardwareKomponente.Kategorie = this.Kategorie.Text;

            this.DoEvents = false;
            this.ArtikelNr.Items.Clear();
            this.Hersteller.Items.Clear();
            this.Modell.Items.Clear();
            // Example: articles (Notebook, A, M1, 100), (notebook, A, M2, 101), (Notebook, B, M3,
            // 102). Typing "NOTEBOOK" lists numbers 100, 101, 102 and manufacturers A, B. The
            // Modell list stays empty here until the manufacturer cascade refills it.
            foreach (Artikel artikel in Settings.Artikelliste.Where(d => d.Kategorie.ToLower().Equals(this.Kategorie.Text.ToLower())))
            {
                if (!this.ArtikelNr.Items.Contains(artikel.ArtikelNr))
                    this.ArtikelNr.Items.Add(artikel.ArtikelNr);
                if (!this.Hersteller.Items.Contains(artikel.Hersteller))
                    this.Hersteller.Items.Add(artikel.Hersteller);
            }
            // Events are back on before the texts below are set, so each assignment cascades.
            // Setting Hersteller refills the ArtikelNr and Modell lists, so the Modell assignment
            // after it sees the refilled list rather than the one cleared above. A manufacturer
            // equal to the current text raises no TextChanged, so its handler is called directly.
            this.DoEvents = true;

            // Items[0] of both lists come from the same first matching article, so the number and
            // manufacturer chosen belong together. With no match, every text becomes "" and those
            // empty strings are written into the component.
            this.ArtikelNr.Text = this.ArtikelNr.Items.Count > 0 ? this.ArtikelNr.Items[0].ToString() : "";
            var hersteller = this.Hersteller.Items.Count > 0 ? this.Hersteller.Items[0].ToString() : "";
            if (this.Hersteller.Text == hersteller)
                this.Hersteller_TextChanged(this.Hersteller, EventArgs.Empty);
            else
                this.Hersteller.Text = hersteller;
            this.Modell.Text = this.Modell.Items.Count > 0 ? this.Modell.Items[0].ToString() : "";

            this.HasUnsavedChanges = true;
        }

        private void Hersteller_TextChanged(object sender, EventArgs e)
        {
            if (!this.DoEvents) return;
            // Only ArtikelNr and Modell are refilled; the manufacturer list keeps the category's
            // choices so another manufacturer can still be picked.
            this.HardwareKomponente.Hersteller = this.Hersteller.Text;

            this.DoEvents = false;
            this.ArtikelNr.Items.Clear();
            this.Modell.Items.Clear();
            foreach (Artikel artikel in Settings.Artikelliste
                .Where(d => d.Kategorie.ToLower().Equals(this.Kategorie.Text.ToLower()) && d.Hersteller.ToLower().Equals(this.Hersteller.Text.ToLower())))
            {
                if (!this.ArtikelNr.Items.Contains(artikel.ArtikelNr))
                    this.ArtikelNr.Items.Add(artikel.ArtikelNr);
                if (!this.Modell.Items.Contains(artikel.Modell))
                    this.Modell.Items.Add(artikel.Modell);
            }
            this.DoEvents = true;

            // Both first items come from the first article matching category and manufacturer.
            // They agree even when the model text is unchanged and Modell_TextChanged does not
            // fire. If it does fire, it narrows the numbers and sets ArtikelNr again.
            this.ArtikelNr.Text = this.ArtikelNr.Items.Count > 0 ? this.ArtikelNr.Items[0].ToString() : "";
            this.Modell.Text = this.Modell.Items.Count > 0 ? this.Modell.Items[0].ToString() : "";

            this.HasUnsavedChanges = true;
        }

        private void Modell_TextChanged(object sender, EventArgs e)
        {
            if (!this.DoEvents) return;
            this.HardwareKomponente.Modell = this.Modell.Text;

            this.DoEvents = false;
            this.ArtikelNr.Items.Clear();
            // Matches all three texts case-insensitively. In the example, A and M1 leave only 100.
            foreach (Artikel artikel in Settings.Artikelliste
                .Where(d => d.Kategorie.ToLower().Equals(this.Kategorie.Text.ToLower()) && d.Hersteller.ToLower().Equals(this.Hersteller.Text.ToLower()) && d.Modell.ToLower().Equals(this.Modell.Text.ToLower())))
            {
                if (!this.ArtikelNr.Items.Contains(artikel.ArtikelNr))
                    this.ArtikelNr.Items.Add(artikel.ArtikelNr);
            }
            this.DoEvents = true;

            this.ArtikelNr.Text = this.ArtikelNr.Items.Count > 0 ? this.ArtikelNr.Items[0].ToString() : "";

            this.HasUnsavedChanges = true;
        }

        private void Seriennummer_TextChanged(object sender, EventArgs e)
        {
            if (!this.DoEvents) return;
            // Serial numbers are free text, with no list and no cascade.
            this.HardwareKomponente.Seriennummer = this.Seriennummer.Text;
            this.HasUnsavedChanges = true;
        }
    }
}
