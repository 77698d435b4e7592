/*
 * End-to-end tests of the checklist program, driven through its real Windows Forms controls.
 * Before each test the constructor deletes the data and settings folders, writes a four-row
 * article list and opens a fresh MainWindow. Each test then clicks toolbar items and buttons, sets
 * control text, and checks the model objects, the saved XML and HTML files and the static
 * Settings. Helpers find controls by name at any depth, pick out a newly opened editor by
 * comparing MDI children before and after, and answer modal message boxes from a timer. The
 * assembly attribute turns off parallel runs, so tests that share Settings, these folders and the
 * UI thread run one at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bribelia.Hardwarecheckliste;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the program as its user does, through MainWindow, its toolbar and the controls of the
    /// forms it opens. Tests.runsettings gives the test host a home of its own.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// The constructor checks this path before it deletes anything beneath it.
        /// </summary>
        private static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// The startup test expects the program to use this folder as Settings.DataPath by default,
        /// so the seeded article list is written here.
        /// </summary>
        private static readonly string DataFolder = Path.Combine(Home, "PC Seriennummern");
        /// <summary>
        /// This is the program's settings folder: Settings.xml is read from here, and the startup
        /// test expects the article list to have been copied here.
        /// </summary>
        private static readonly string AppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Bribelia Hardwarecheckliste");
        /// <summary>
        /// Semicolon-separated text with a header and four rows, three CPU and one RAM. Tests rely
        /// on the row order: index 2 is the third data row, and the first CPU manufacturer has two
        /// models while the second has only one.
        /// </summary>
        private const string Artikelnummern = "ArtikelNr;Kategorie;Hersteller;Modell\n10001;CPU;Intel;Core i5\n10002;CPU;Intel;Core i7\n10003;CPU;AMD;Ryzen 5\n20001;RAM;Kingston;Fury 16GB\n";

        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test gets its own
        /// window and Dispose runs after each one.
        /// </summary>
        private readonly MainWindow Main;

        public ProgramTests()
        {
            // Only the test host's own home is wiped.
            Assert.Equal("/tmp/bribelia-hardwarecheckliste-tests", Home);
            // Both folders are deleted recursively so no checklists or Settings.xml from an
            // earlier test remain. This matters because the Reload test points Settings.xml at
            // other folders.
            foreach (string folder in new[] { DataFolder, AppData })
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            // The seed files must exist before the window is created, because the startup test
            // checks the copied and parsed article list without calling Settings.Reload itself.
            Directory.CreateDirectory(DataFolder);
            File.WriteAllText(Path.Combine(DataFolder, "Artikelnummern.csv"), Artikelnummern);

            this.Main = new MainWindow();
            // Button.PerformClick does nothing unless the button can be selected, which needs it
            // and all its parents to be visible. The window is shown so that the button helpers
            // work.
            this.Main.Show();
        }

        public void Dispose()
        {
            this.Main.Dispose();
        }

        /// <summary>
        /// Searches all descendants, not just direct children. Single throws when no control or
        /// more than one control has the name, and the cast throws on a different type. The editor
        /// and each hardware row both contain a control named "Seriennummer", so looking it up on
        /// the editor works only while no row exists; row fields are reached through Zeile.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>
        /// The string indexer on ToolStrip.Items matches the item's Name, not its displayed text. A
        /// missing name returns null and the click then throws.
        /// </summary>
        private void Toolbar(string name)
        {
            Find<ToolStrip>(this.Main, "toolStrip1").Items[name].PerformClick();
        }

        private HardwarechecklistEditor NeueCheckliste()
        {
            // This snapshot lets the new editor be told apart from editors that are already open.
            // Single fails if the click opened no editor or more than one.
            List<Form> before = this.Main.MdiChildren.ToList();
            this.Toolbar("NeueHardwarecheckliste");
            return this.Main.MdiChildren.Except(before).OfType<HardwarechecklistEditor>().Single();
        }

        private static HardwareKomponenteEditor Zeile(HardwarechecklistEditor editor, int index)
        {
            // The row is found through the model object at that index of Hardware, not by its
            // position in the panel, so the index follows the checklist's own order.
            return Find<Panel>(editor, "HardwareListe").Controls.OfType<HardwareKomponenteEditor>()
                .Single(z => z.HardwareKomponente == editor.Hardwarecheckliste.Hardware[index]);
        }

        private static string Datei(string seriennummer, string endung)
        {
            // Builds the path the program uses for a checklist file. For example, "PC/1" with
            // ".html" gives PC%2f1.html in DataFolder, as the save test expects.
            return Path.Combine(DataFolder, seriennummer.EscapeFilename() + endung);
        }

        /// <summary>
        /// Answers the next MessageBoxEx from inside its modal loop: the button with that index, or
        /// Escape for -1. The returned list records each question answered.
        /// </summary>
        private static List<string> Antworte(int knopf)
        {
            // The timer fills this list later. The caller reads it after the blocking call that
            // showed the box has returned.
            List<string> fragen = new List<string>();
            // A Windows Forms timer ticks on the UI thread through the message loop, so it still
            // fires while MessageBoxEx runs its modal loop. This is why Antworte must be called
            // before Close or Show, which block until the box is answered.
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                MessageBoxEx box = Application.OpenForms.OfType<MessageBoxEx>().FirstOrDefault(f => f.Visible);
                // No visible box yet: the timer keeps polling every 20 ms.
                if (box == null)
                    return;
                // Disposing stops the timer, so each call answers only one box.
                timer.Dispose();
                fragen.Add(box.Controls.Find("TextView", true).Single().Text);
                if (knopf < 0)
                    typeof(MessageBoxEx).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(box, new object[] { new Message(), Keys.Escape });
                else
                    box.Controls.Find("ButtonGrid", true).Single().Controls.OfType<Button>().Single(b => (int)b.Tag == knopf).PerformClick();
            };
            timer.Start();
            return fragen;
        }

        [Fact]
        public void Start_OpensTheMainWindowAndReadsTheArticleList()
        {
            Assert.True(this.Main.IsMdiContainer);
            Assert.Equal("Bribelia GmbH - Hardwarecheckliste", this.Main.Text);
            // "$this.Icon" is the key under which the designer stores a form's icon in its
            // resources.
            Assert.IsType<System.Drawing.Icon>(new ComponentResourceManager(typeof(MainWindow)).GetObject("$this.Icon"));
            ToolStrip toolbar = Find<ToolStrip>(this.Main, "toolStrip1");
            Assert.Equal(new[] { "Neue Hardwarecheckliste", "Hardwarecheckliste öffnen" }, toolbar.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.All(toolbar.Items.Cast<ToolStripItem>(), i => Assert.NotNull(i.Image));

            // No Settings.xml exists after setup, so the data path falls back to the Personal
            // folder's data subfolder.
            Assert.Equal(DataFolder, Settings.DataPath.FullName);
            Assert.Equal(Artikelnummern, File.ReadAllText(Path.Combine(AppData, "Artikelnummern.csv")));
            // The header line is not counted: four data rows give four articles.
            Assert.Equal(4, Settings.Artikelliste.Count);
            // The Artikel class must compare by value for this equality check to pass.
            Assert.Equal(new Artikel { ArtikelNr = "10003", Kategorie = "CPU", Hersteller = "AMD", Modell = "Ryzen 5" }, Settings.Artikelliste[2]);
        }

        [Fact]
        public void Reload_TakesTheDataFolderFromSettingsXmlAndCopiesOnlyANewerArticleList()
        {
            string server = Path.Combine(Home, "Server");
            string serverListe = Path.Combine(server, "Artikelnummern.csv");
            Directory.CreateDirectory(server);
            File.WriteAllText(serverListe, "ArtikelNr;Kategorie;Hersteller;Modell\n90001;GPU;Nvidia;\n90002;GPU;AMD;RX\n");
            File.WriteAllText(Path.Combine(AppData, "Settings.xml"), "<Settings><DataPath>" + server + "</DataPath></Settings>");

            Settings.Reload();
            Assert.Equal(server, Settings.DataPath.FullName);
            Assert.Equal(new[] { "GPU", "GPU" }, Settings.Artikelliste.Select(a => a.Kategorie));
            Assert.Equal(new[] { "", "RX" }, Settings.Artikelliste.Select(a => a.Modell));

            File.WriteAllText(serverListe, "ArtikelNr;Kategorie;Hersteller;Modell\n90003;HDD;WD;Blue\n");
            // The server file now looks two days old, older than the local copy, so the reload
            // skips copying it and the last article is still 90002.
            File.SetLastWriteTime(serverListe, DateTime.Now.AddDays(-2));
            Settings.Reload();
            Assert.Equal("90002", Settings.Artikelliste.Last().ArtikelNr);

            string neu = Path.Combine(DataFolder, "Neu");
            // Pointing the data path at a folder that does not exist shows that Reload creates it.
            File.WriteAllText(Path.Combine(AppData, "Settings.xml"), "<Settings><DataPath>" + neu + "</DataPath></Settings>");
            Settings.Reload();
            Assert.True(Directory.Exists(neu));
        }

        [Fact]
        public void NeueHardwarecheckliste_OpensAnEditorForTheFirstSerialOfTheDay()
        {
            HardwarechecklistEditor editor = this.NeueCheckliste();

            Assert.Same(this.Main, editor.MdiParent);
            // The data folder holds no checklists, so the first serial of the day uses counter 1.
            Assert.Equal(PCSeriennummer.FromDate(DateTime.Today, 1), Find<TextBox>(editor, "Seriennummer").Text);
            Assert.Equal("TESTER", Find<TextBox>(editor, "Assemblierer").Text);
            Assert.Equal(DateTime.Today, Find<DateTimePicker>(editor, "Assemblierungsdatum").Value.Date);
            Assert.Equal("Regallager", Find<TextBox>(editor, "Kunde").Text);
            Assert.False(editor.HasUnsavedChanges);

            Find<TextBox>(editor, "Kunde").Text = "Müller GmbH";
            // Control edits go straight into the model. The date is also kept as day.month.year
            // text in _Assemblierungsdatum.
            Find<DateTimePicker>(editor, "Assemblierungsdatum").Value = new DateTime(2012, 10, 2);
            Assert.Equal("Müller GmbH", editor.Hardwarecheckliste.Kunde);
            Assert.Equal("02.10.2012", editor.Hardwarecheckliste._Assemblierungsdatum);
            Assert.True(editor.HasUnsavedChanges);
        }

        [Fact]
        public void NeueHardwarecheckliste_CountsOnlyTodaysSerialNumbers()
        {
            DateTime heute = DateTime.Today;
            foreach (string name in new[] { PCSeriennummer.FromDate(heute, 4), PCSeriennummer.FromDate(heute, 2), PCSeriennummer.FromDate(heute.AddDays(-1), 9), "Notizen", "50% Rabatt", "Z1399001" })
                File.WriteAllText(Datei(name, ".xml"), "");
            // Only .xml files count. Today's counters 4 and 2 give a maximum of 4, so the next
            // serial is 5, not the number of files plus one. Yesterday's 9, the .html file with 7
            // and names that are not serials are all ignored.
            File.WriteAllText(Datei(PCSeriennummer.FromDate(heute, 7), ".html"), "");

            Assert.Equal(PCSeriennummer.FromDate(heute, 5), this.NeueCheckliste().Hardwarecheckliste.Seriennummer);

            // After 'Z' (2026) the year character goes on with '[' and '\', which file names write as %5c.
            foreach (DateTime tag in new[] { new DateTime(2026, 12, 14), new DateTime(2027, 1, 4), new DateTime(2028, 1, 4) })
            {
                int zaehler;
                // FromDate and ToDate must round-trip both the date and the counter across year
                // ends.
                Assert.Equal(tag, PCSeriennummer.ToDate(PCSeriennummer.FromDate(tag, 12), out zaehler));
                Assert.Equal(12, zaehler);
            }
            DateTime tag2028 = new DateTime(2028, 2, 29);
            File.WriteAllText(Datei(PCSeriennummer.FromDate(tag2028, 3), ".xml"), "");
            Assert.True(File.Exists(Path.Combine(DataFolder, "%5c0229003.xml")));
            // NaechsterZaehler is private static and is reached by reflection. It must still find
            // counter 3 in a file name whose first character is escaped, and return 4.
            Assert.Equal(4, typeof(HardwarechecklistEditor).GetMethod("NaechsterZaehler", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { tag2028 }));
        }

        [Fact]
        public void Hardware_RowsAreAddedPickedFromTheArticleListAndRemovedWhenTicked()
        {
            HardwarechecklistEditor editor = this.NeueCheckliste();
            Click(editor, "HardwareHinzufuegen");
            Click(editor, "HardwareHinzufuegen");
            // Category plus the second CPU manufacturer narrows to that manufacturer's only model,
            // which fills in model and article 10003 without being typed.
            Find<ComboBox>(Zeile(editor, 0), "Kategorie").Text = "CPU";
            Find<ComboBox>(Zeile(editor, 0), "Hersteller").Text = "AMD";
            Find<TextBox>(Zeile(editor, 0), "Seriennummer").Text = "SN-0815";
            Find<ComboBox>(Zeile(editor, 1), "Kategorie").Text = "RAM";
            Find<CheckBox>(Zeile(editor, 1), "Selected").Checked = true;

            // Only the ticked row is removed, from both the model and the panel.
            Click(editor, "HardwareEntfernen");

            HardwareKomponente komponente = editor.Hardwarecheckliste.Hardware.Single();
            Assert.Equal(new[] { "10003", "CPU", "AMD", "Ryzen 5", "SN-0815" },
                new[] { komponente.Artikelnr, komponente.Kategorie, komponente.Hersteller, komponente.Modell, komponente.Seriennummer });
            Assert.Single(Find<Panel>(editor, "HardwareListe").Controls.OfType<HardwareKomponenteEditor>());
            Assert.True(editor.HasUnsavedChanges);
        }

        [Fact]
        public void HardwareRow_EachFieldNarrowsTheOnesAfterIt()
        {
            // The row is built without an editor, straight from a component. The category list
            // holds each category once, in file order.
            HardwareKomponenteEditor zeile = new HardwareKomponenteEditor(new HardwareKomponente { Kategorie = "CPU", Hersteller = "Intel" });
            ComboBox kategorie = Find<ComboBox>(zeile, "Kategorie"), hersteller = Find<ComboBox>(zeile, "Hersteller");
            ComboBox modell = Find<ComboBox>(zeile, "Modell"), artikelNr = Find<ComboBox>(zeile, "ArtikelNr");
            Assert.False(zeile.HasUnsavedChanges);
            Assert.Equal(new[] { "CPU", "RAM" }, kategorie.Items.Cast<string>());

            Assert.Equal(new[] { "CPU", "Intel", "" }, new[] { kategorie.Text, hersteller.Text, modell.Text });
            // A null model shows as empty text but stays null until a field changes.
            Assert.Null(zeile.HardwareKomponente.Modell);

            // Lowercase input still selects the RAM category, so matching ignores case. The first
            // manufacturer, model and article then follow in turn.
            kategorie.Text = "ram";
            Assert.Equal(new[] { "Kingston", "Fury 16GB", "20001" }, new[] { hersteller.Text, modell.Text, artikelNr.Text });
            kategorie.Text = "CPU";
            Assert.Equal(new[] { "Intel", "AMD" }, hersteller.Items.Cast<string>());
            Assert.Equal(new[] { "Intel", "Core i5", "10001" }, new[] { hersteller.Text, modell.Text, artikelNr.Text });

            modell.Text = "Core i7";
            // Picking a model fills in its article number.
            Assert.Equal("10002", artikelNr.Text);
            Assert.Equal(new[] { "Core i5", "Core i7" }, modell.Items.Cast<string>());

            // A new category whose first manufacturer is the one already shown still fills model and article.
            hersteller.Text = "Kingston";
            kategorie.Text = "RAM";
            Assert.Equal(new[] { "Kingston", "Fury 16GB", "20001", "Fury 16GB" }, new[] { hersteller.Text, modell.Text, artikelNr.Text, zeile.HardwareKomponente.Modell });

            kategorie.Text = "GPU";
            // An unknown category clears the dependent fields but is still stored in the model,
            // and the row then counts as changed.
            Assert.Equal(new[] { "", "", "" }, new[] { hersteller.Text, modell.Text, artikelNr.Text });
            Assert.Equal("GPU", zeile.HardwareKomponente.Kategorie);
            Assert.True(zeile.HasUnsavedChanges);
        }

        [Fact]
        public void Software_IsAddedWithOrWithoutKeyAndRemoved()
        {
            HardwarechecklistEditor editor = this.NeueCheckliste();
            ListBox liste = Find<ListBox>(editor, "SoftwareListe");
            foreach (string[] software in new[] { new[] { "Windows 11 Pro", "ABCDE-12345" }, new[] { "Office", "" }, new[] { " ", "KEY" } })
            {
                Find<TextBox>(editor, "Bezeichnung").Text = software[0];
                Find<TextBox>(editor, "ProduktKey").Text = software[1];
                Click(editor, "SoftwareHinzufuegen");
            }
            // The third entry, whose name is only a space, is not added. An empty key leaves out
            // the "(P/K: ...)" part.
            Assert.Equal(new[] { "Windows 11 Pro (P/K: ABCDE-12345)", "Office" }, liste.Items.Cast<object>().Select(o => o.ToString()));
            Assert.True(editor.HasUnsavedChanges);

            liste.SelectedIndex = 0;
            // Removing the selected entry changes both the list box and the model's Software list.
            Click(editor, "SoftwareEntfernen");
            Assert.Equal("Office", editor.Hardwarecheckliste.Software.Single().Bezeichnung);
            Assert.Equal(new[] { "Office" }, liste.Items.Cast<object>().Select(o => o.ToString()));
        }

        [Fact]
        public void Speichern_WritesXmlAndHtmlNamedAfterTheEscapedSerialNumber()
        {
            HardwarechecklistEditor editor = this.NeueCheckliste();
            // A slash cannot go into a file name, so this serial is saved as PC%2f1.
            Find<TextBox>(editor, "Seriennummer").Text = "PC/1";
            Find<TextBox>(editor, "Kunde").Text = "Müller GmbH";
            Click(editor, "HardwareHinzufuegen");
            Find<ComboBox>(Zeile(editor, 0), "Kategorie").Text = "RAM";
            Find<TextBox>(Zeile(editor, 0), "Seriennummer").Text = "SN-4711";
            Find<TextBox>(editor, "Bezeichnung").Text = "Windows 11 Pro";
            Find<TextBox>(editor, "ProduktKey").Text = "ABCDE-12345";
            Click(editor, "SoftwareHinzufuegen");

            Click(editor, "Speichern");

            Assert.False(editor.HasUnsavedChanges);
            // Loading the XML back checks every field, and the row's article data that was filled
            // in from the category alone.
            Hardwarecheckliste geladen = Hardwarecheckliste.Load(Datei("PC/1", ".xml"));
            Assert.Equal(new[] { "PC/1", "TESTER", "Müller GmbH" }, new[] { geladen.Seriennummer, geladen.Assemblierer, geladen.Kunde });
            Assert.Equal(DateTime.Today, geladen.Assemblierungsdatum);
            Assert.Equal(new[] { "20001", "RAM", "Kingston", "Fury 16GB", "SN-4711" }, geladen.Hardware.Select(h => new[] { h.Artikelnr, h.Kategorie, h.Hersteller, h.Modell, h.Seriennummer }).Single());
            Assert.Equal("Windows 11 Pro (P/K: ABCDE-12345)", geladen.Software.Single().ToString());

            string html = File.ReadAllText(Path.Combine(DataFolder, "PC%2f1.html"));
            foreach (string wert in new[] { "PC/1", "TESTER", DateTime.Today.ToString("dd.MM.yyyy"), "Müller GmbH", "20001", "Kingston", "Fury 16GB", "SN-4711", "Windows 11 Pro", "ABCDE-12345" })
                Assert.Contains(wert, html);
        }

        [Fact]
        public void Oeffnen_ListsTheSavedChecklistsAndLoadsTheSelectedIntoAnEditor()
        {
            foreach (string kunde in new[] { "Erster Kunde", "Zweiter Kunde" })
            {
                HardwarechecklistEditor neu = this.NeueCheckliste();
                Find<TextBox>(neu, "Kunde").Text = kunde;
                // Saving the first checklist writes its .xml file, so the second new editor counts
                // that file and gets counter 2.
                Click(neu, "Speichern");
                neu.Close();
            }
            string erste = PCSeriennummer.FromDate(DateTime.Today, 1), zweite = PCSeriennummer.FromDate(DateTime.Today, 2);

            this.Toolbar("HardwarechecklisteBearbeiten");
            BrowseHardwarecheckliste browse = this.Main.MdiChildren.OfType<BrowseHardwarecheckliste>().Single();
            ListBox liste = Find<ListBox>(browse, "Checklisten");
            // The browser lists file names without their extension, in their escaped form.
            Assert.Equal(new[] { erste.EscapeFilename(), zweite.EscapeFilename() }, liste.Items.Cast<string>());

            // With nothing selected, Oeffnen opens no editor.
            Click(browse, "Oeffnen");
            Assert.Empty(this.Main.MdiChildren.OfType<HardwarechecklistEditor>());

            liste.SelectedIndex = 1;
            Click(browse, "Oeffnen");
            HardwarechecklistEditor editor = this.Main.MdiChildren.OfType<HardwarechecklistEditor>().Single();
            Assert.Equal(zweite, Find<TextBox>(editor, "Seriennummer").Text);
            Assert.Equal("Zweiter Kunde", Find<TextBox>(editor, "Kunde").Text);
            Assert.False(editor.HasUnsavedChanges);

            Find<TextBox>(editor, "Kunde").Text = "Dritter Kunde";
            Click(editor, "Speichern");
            // Saving a checklist that was opened from a file writes back to that same file.
            Assert.Equal("Dritter Kunde", Hardwarecheckliste.Load(Datei(zweite, ".xml")).Kunde);
        }

        [Fact]
        public void Schliessen_MitAenderungenFragtUndSpeichertAufWunsch()
        {
            HardwarechecklistEditor editor = this.NeueCheckliste();
            Find<TextBox>(editor, "Kunde").Text = "Geändert";

            // Button 0 saves. The answer has to be queued before Close, because Close blocks on
            // the question.
            List<string> fragen = Antworte(0);
            editor.Close();

            Assert.Equal("Die Hardwarecheckliste " + editor.Hardwarecheckliste.Seriennummer + " wurde geändert. Sollen die Änderungen gespeichert werden?", fragen.Single());
            Assert.True(editor.IsDisposed);
            Assert.Equal("Geändert", Hardwarecheckliste.Load(Datei(editor.Hardwarecheckliste.Seriennummer, ".xml")).Kunde);
        }

        [Fact]
        public void Schliessen_AbbrechenUndEscapeBleibenOffenVerwerfenSchliesstOhneSpeichern()
        {
            HardwarechecklistEditor editor = this.NeueCheckliste();
            Click(editor, "HardwareHinzufuegen");
            // Saving first means the file exists, so the discard check below can read it back.
            Click(editor, "Speichern");
            Find<TextBox>(Zeile(editor, 0), "Seriennummer").Text = "SN-1";
            string xml = Datei(editor.Hardwarecheckliste.Seriennummer, ".xml");

            // Button 2 and Escape both cancel the close: one question is asked each time and the
            // editor stays open.
            foreach (int knopf in new[] { 2, -1 })
            {
                List<string> frage = Antworte(knopf);
                editor.Close();
                Assert.Single(frage);
                Assert.False(editor.IsDisposed);
            }

            // Button 1 closes without saving, so the row's serial number in the file stays null.
            Antworte(1);
            editor.Close();
            Assert.True(editor.IsDisposed);
            Assert.Null(Hardwarecheckliste.Load(xml).Hardware.Single().Seriennummer);

            HardwarechecklistEditor unveraendert = this.NeueCheckliste();
            List<string> fragen = Antworte(2);
            unveraendert.Close();
            Assert.True(unveraendert.IsDisposed);
            // Pending messages, including a timer tick, are processed before checking that the
            // unchanged editor asked nothing.
            Application.DoEvents();
            Assert.Empty(fragen);
        }

        [Fact]
        public void MessageBoxEx_ReturnsTheIndexOfTheButtonClickedAndMinusOneOnEscape()
        {
            Antworte(2);
            Assert.Equal(2, MessageBoxEx.Show("Text", "Titel", new[] { "A", "B", "C" }));
            Antworte(1);
            Assert.Equal(1, MessageBoxEx.Show(this.Main, "Text", "Titel", new[] { "A", "B" }));
            Antworte(0);
            // With no button texts given, the box still shows a button with index 0.
            Assert.Equal(0, MessageBoxEx.Show("Text"));
            Antworte(-1);
            Assert.Equal(-1, MessageBoxEx.Show("Text", "Titel", new[] { "A", "B", "C" }));
            // Combining Modal and NoEscape must not set the NoClose bit, so the flags have to be
            // separate bits.
            Assert.False((MessageBoxExFlags.Modal | MessageBoxExFlags.NoEscape).HasFlag(MessageBoxExFlags.NoClose));
        }
    }
}
