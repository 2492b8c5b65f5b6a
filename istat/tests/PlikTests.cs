/*
 * UI tests for the declaration file and the settings that outlive a session. Each test drives the
 * main window inside the callback given to Okno.Uruchom. Dialog answers are queued with Potem or
 * PotemOk before the click that opens the dialog. Persistence is checked by replacing the window
 * with Okno.Start and reading the same controls again. File checks compare what was typed, saved,
 * exported or written to ini.xml with what comes back.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace istat.Tests
{
    public class PlikTests
    {
        /// <summary>
        /// Depth-first, pre-order search: a node is tested before its children, and later siblings
        /// are tried only after the whole subtree fails. It returns the first node whose Text
        /// begins with the prefix, or null when no node at any depth matches.
        /// </summary>
        static TreeNode Wezel(TreeNodeCollection wezly, string poczatek)
        {
            foreach (TreeNode n in wezly)
            {
                if (n.Text.StartsWith(poczatek)) return n;
                TreeNode w = Wezel(n.Nodes, poczatek);
                if (w != null) return w;
            }
            return null;
        }

        [Fact]
        public void Pozycja_z_edytora_i_drzewa_taryfy_przetrwa_zapis_nowy_i_otwarcie()
        {
            // The year given here is checked again after reopening the file, through P1_2, to show
            // that it is saved with the items.
            Okno.Uruchom(new[] { "--okres_sprawozdawczy_rok=2026" }, o =>
            {
                o.Pokaz();
                // Tab 1 holds the item fields; StartTests expects the same index once items are
                // shown.
                o.Pole<TabControl>("Tab").SelectedIndex = 1;
                o.Wpisz("p13", "11");
                o.Klik("bindingNavigatorAddNewItem");
                Assert.Single(o.F.Towary);

                // This handler is registered before the taryfaBtn click on the next step. That way
                // it can pick the node and press button1 on the tariff form while that form is
                // open.
                o.Potem(f =>
                {
                    TaryfaF tf = (TaryfaF)f;
                    tf.taryfaTree.SelectedNode = Wezel(tf.taryfaTree.Nodes, "8471 30 00");
                    ((Button)Okno.Pole(tf, "button1")).PerformClick();
                });
                o.Pole<Button>("taryfaBtn").PerformClick();
                Okno.Czekaj(1000);
                // The tree label "8471 30 00" is stored in p14 without spaces. The unit label and
                // the p10 description are filled from the tariff entry. p18 is enabled because
                // this code carries a supplementary unit, and ZasadyTests shows that p18 is then
                // required.
                Assert.Equal("84713000", o.F.Towary[0].p14);
                Assert.Equal("[p/st - ilość sztuk]", o.Pole<Label>("jednostka").Text);
                Assert.Equal("Przenośne maszyny do automatycznego przetwarzania danych o masie nieprzekraczającej 10 kg", o.Pole<TextBox>("p10").Text);
                Assert.True(o.Pole<TextBox>("p18").Enabled);

                // The tariff description in p10 is overwritten so that every field holds a known
                // value before saving.
                o.Wpisz("p10", "Laptop");
                o.Wpisz("p11", "de");
                o.Wpisz("p12", "EXW");
                o.Wpisz("p13", "11");
                o.Wpisz("p15", "3");
                o.Wpisz("p16", "CN");
                o.Wpisz("p17", "2,5");
                o.Wpisz("p18", "1");
                o.Wpisz("p19", "3500");
                o.Wpisz("p20", "3600");
                o.Pole<RichTextBox>("rbNotatki").Text = "uwaga";
                // Typing "de" selects the dictionary entry shown as "DE - Niemcy". The code "DE"
                // is what comes back in p11 after reopening.
                Assert.Equal("DE - Niemcy", o.Pole<ComboBox>("p11").Text);

                // The queued OK answers the save dialog; its FileName is then read back to find
                // the written file.
                o.PotemOk();
                o.Klik("zapiszJako");
                string plik = o.Pole<SaveFileDialog>("zapiszFvDlg").FileName;
                Assert.True(File.Exists(plik), plik);

                // No answer is queued for Nowy here, and the final check on Komunikaty requires
                // that no message appeared in the whole run.
                o.Klik("nowyToolStripMenuItem");
                Assert.Empty(o.F.Towary);

                o.Pole<OpenFileDialog>("otworzFvDlg").FileName = plik;
                o.PotemOk();
                o.Klik("otworzFV");
                Towar t = Assert.Single(o.F.Towary);
                // All twelve values round-trip unchanged, including the comma decimal "2,5" and
                // the notes taken from rbNotatki.
                Assert.Equal(new[] { "Laptop", "DE", "EXW", "11", "84713000", "3", "CN", "2,5", "1", "3500", "3600", "uwaga" },
                    new[] { t.p10, t.p11, t.p12, t.p13, t.p14, t.p15, t.p16, t.p17, t.p18, t.p19, t.p20, t.notatki });
                Assert.Equal("2026", o.Pole<NumericUpDown>("P1_2").Value.ToString());
                Assert.Empty(o.Komunikaty);
            });
        }

        [Fact]
        public void Dane_domyslne_wracaja_przy_Nowy_i_przy_starcie()
        {
            Okno.Uruchom(new string[0], o =>
            {
                // The value set in P21_4 is stored only by the ustaw click after it, which is
                // answered with OK.
                o.Naglowek();
                o.Pole<TextBox>("P21_4").Text = "jan@firma.pl";
                o.PotemOk();
                o.Klik("ustawToolStripMenuItem");

                // P4_1 is cleared so that the reset by Nowy can be seen to bring back the stored
                // value.
                o.Pole<TextBox>("P4_1").Text = "";
                // The form that Nowy opens is answered No, yet the fields are still reset
                // afterwards.
                o.Potem(f => f.DialogResult = DialogResult.No);
                o.Klik("nowyToolStripMenuItem");
                Assert.Equal("Firma Sp. z o.o.", o.Pole<TextBox>("P4_1").Text);
                Assert.Equal("intrastat@firma.pl", o.Pole<TextBox>("email").Text);

                // A fresh window must show the stored defaults, including the P21_4 value saved by
                // ustaw. Over the whole run exactly two messages are expected.
                o.F = Okno.Start();
                Assert.Equal("1234563218", o.Pole<TextBox>("P4_5").Text);
                Assert.Equal("jan@firma.pl", o.Pole<TextBox>("P21_4").Text);
                Assert.Equal("Kraków", o.Pole<TextBox>("Miejscowosc").Text);
                Assert.Equal(2, o.Komunikaty.Count);
            });
        }

        [Fact]
        public void Prog_podstawowy_jest_zapisany_i_czysci_pola_12_15_20()
        {
            Okno.Uruchom(new[] { "--towary=" + Path.Combine(Okno.Folder, "dane", "towary.csv") }, o =>
            {
                o.Pokaz();
                // Choosing the basic threshold empties p12, p15 and p20 on the current item and
                // disables the p12 combo.
                o.Klik("nieprzekroczony");
                Assert.Equal(new[] { "", "", "" }, new[] { o.F.Towary[0].p12, o.F.Towary[0].p15, o.F.Towary[0].p20 });
                Assert.False(o.Pole<ComboBox>("p12").Enabled);

                // After a restart the choice is read back from storage. The two menu items are
                // exclusive, so only nieprzekroczony stays checked.
                o.F = Okno.Start();
                Assert.True(o.Pole<ToolStripMenuItem>("nieprzekroczony").Checked);
                Assert.False(o.Pole<ToolStripMenuItem>("przekroczony").Checked);
            });
        }

        [Fact]
        public void Zmiana_jezyka_jest_zapisana_i_widoczna_przy_starcie()
        {
            Okno.Uruchom(new string[0], o =>
            {
                // DeklF.pl is static, so its value carries from one test to the next.
                Assert.True(DeklF.pl);
                o.Klik("changeToolStripMenuItem");
                Assert.Equal("Intrastat Declaration 2.0", o.F.Text);
                // The p11 combo items are KeyValuePair<string, string>, and Value is the
                // translated text that is shown.
                Assert.Equal("DE - Germany", o.Pole<ComboBox>("p11").Items.Cast<object>()
                    .Select(i => ((System.Collections.Generic.KeyValuePair<string, string>)i).Value).First(v => v.StartsWith("DE")));

                o.F = Okno.Start();
                Assert.False(DeklF.pl);
                Assert.Equal("File - source data", o.Pole<ToolStripMenuItem>("plikToolStripMenuItem").Text);
                o.Klik("changeToolStripMenuItem");
            });
            Assert.True(DeklF.pl);
        }

        [Fact]
        public void Nowy_pokazuje_jezyk_z_ustawien_folderu()
        {
            Okno.Uruchom(new string[0], o =>
            {
                string plik = Path.Combine(Okno.Folder, "ustawienia.xml");
                XmlDocument ustawienia = new XmlDocument();
                ustawienia.Load(plik);
                // The language is changed in ustawienia.xml directly, not through the menu. Nowy
                // must therefore read it from the file again.
                ustawienia.DocumentElement.SetAttribute("Jezyk", "ENG");
                ustawienia.Save(plik);
                o.Klik("nowyToolStripMenuItem");
                Assert.False(DeklF.pl);
                Assert.Equal("File - source data", o.Pole<ToolStripMenuItem>("plikToolStripMenuItem").Text);
            });
        }

        [Fact]
        public void Import_przez_kreatora_z_kodowaniem_windows_1250_i_naglowkiem()
        {
            string plik = Path.Combine(Okno.Tymczasowy, "istat_import_1250.csv");
            // Windows-1250 encoding, Polish letters and a header row together test both wizard
            // options. The Ilosc column is empty and Stat is the last column.
            File.WriteAllText(plik, "Opis;Kraj;Warunki;Transakcja;Kod;Transport;Pochodzenie;Masa;Ilosc;Faktura;Stat\n" +
                "Żółte biurka;FR;FCA;11;94033011;3;PL;35;;1200;1250\n", Encoding.GetEncoding("windows-1250"));
            Okno.Uruchom(new string[0], o =>
            {
                o.PotemOk();
                o.Pole<OpenFileDialog>("openCSVDlg").FileName = plik;
                o.PotemOk();
                string podglad = null;
                o.Potem(f =>
                {
                    ((ComboBox)Okno.Pole(f, "cbKodowanie")).SelectedItem = "windows-1250";
                    ((CheckBox)Okno.Pole(f, "chNaglowek")).Checked = true;
                    // The first row shown in lbWiersze is read after the header box is checked, so
                    // it must be the data row, decoded with its Polish letters intact.
                    podglad = (string)((ListBox)Okno.Pole(f, "lbWiersze")).Items[0];
                    f.AcceptButton.PerformClick();
                });
                o.Klik("importujDaneTowarówToolStripMenuItem");

                Assert.StartsWith("Żółte biurka;FR", podglad);
                Towar t = Assert.Single(o.F.Towary);
                Assert.Equal("Żółte biurka", t.p10);
                Assert.Equal("1250", t.p20);
                // No BledyF form may be open after a clean import.
                Assert.Empty(o.Otwarte<BledyF>());

                o.PotemOk();
                o.PotemOk();
                // This time the wizard is cancelled. Assert.Same proves the current list keeps the
                // very same item object.
                o.Potem(f => f.DialogResult = DialogResult.Cancel);
                o.Klik("importujDaneTowarówToolStripMenuItem");
                Assert.Same(t, Assert.Single(o.F.Towary));
            });
        }

        [Fact]
        public void Eksport_zapisuje_pozycje_w_ukladzie_importu()
        {
            string csv = Path.Combine(Okno.Folder, "dane", "towary.csv");
            string plik = Path.Combine(Okno.Tymczasowy, "istat_eksport.csv");
            // The old file is deleted first, so a file left by an earlier run cannot satisfy the
            // comparison.
            File.Delete(plik);
            Okno.Uruchom(new[] { "--towary=" + csv }, o =>
            {
                o.Pokaz();
                o.Pole<SaveFileDialog>("saveCSVDlg").FileName = plik;
                o.PotemOk();
                o.Klik("eksportujDaneTowarówToolStripMenuItem");
            });
            // Each source line has every dot replaced by a comma before comparing. The export
            // therefore writes decimals with a comma, and the source file must have no other dots.
            Assert.Equal(File.ReadAllLines(csv).Select(l => l.Replace('.', ',')), File.ReadAllLines(plik));
        }

        [Fact]
        public void Folder_domyslny_trafia_do_ini_xml()
        {
            string folder = Path.Combine(Okno.Tymczasowy, "istat_folder");
            Directory.CreateDirectory(folder);
            Okno.Uruchom(new string[0], o =>
            {
                // Setting the text alone updates DeklF.inidir and the FolderPlikow attribute in
                // ini.xml; no button is pressed.
                o.Pole<ToolStripTextBox>("ebInidir").Text = folder;
                Assert.Equal(folder, DeklF.inidir);
                XmlDocument ini = new XmlDocument();
                ini.Load(Path.Combine(Okno.Folder, "ini.xml"));
                Assert.Equal(folder, ini.DocumentElement.Attributes["FolderPlikow"].Value);
            });
        }
    }
}
