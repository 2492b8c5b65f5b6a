using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace istat
{
    public partial class DeklF : Form
    {
        /// <summary>
        /// Builds the window, reads the data folder from ini.xml, starts a new declaration with the
        /// stored settings, applies the stored language and then the command line.
        /// </summary>
        public DeklF()
        {
            // The binding source already raises its events inside InitializeComponent.
            Towary = new TowaryC();
            DeklTow = new TowaryC();
            InitializeComponent();
            wersja = "2.0";
            startdir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            // ini.xml beside the program names the data folder; without it the program folder is
            // used.
            inidir = startdir;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(startdir + "\\ini.xml");
                if (Directory.Exists(doc.DocumentElement.Attributes["FolderPlikow"].Value))
                    inidir = doc.DocumentElement.Attributes["FolderPlikow"].Value;
            }
            catch (Exception)
            {
            }
            ebInidir.Text = inidir;

            sl002 = new Dictionary<string, string>();
            sl049 = new Dictionary<string, string>();
            sl004 = new Dictionary<string, string>();
            sl007 = new Dictionary<string, string>();
            sl005 = new Dictionary<string, string>();
            sl067 = new Dictionary<string, string>();
            sl187 = new Dictionary<string, string>();
            sl188 = new Dictionary<string, string>();
            sl189 = new Dictionary<string, string>();
            sl190 = new Dictionary<string, string>();
            sl191 = new Dictionary<string, string>();
            TF = new TaryfaF();
            BS.DataSource = Towary;
            // Mono's BindingNavigator deletes without validating the navigator, so the delete
            // button goes straight to BN_Validating, which refuses it.
            BN.DeleteItem = null;
            bindingNavigatorDeleteItem.Click += (s, e) => BN_Validating(BN, new System.ComponentModel.CancelEventArgs());

            // New clears the form and reads ustawienia.xml, which also gives the language. The
            // language switch is then run back to that language, so it loads the tariff and the
            // dictionaries and sets every text.
            nowyToolStripMenuItem_Click(this, EventArgs.Empty);
            pl = !pl;
            changeToolStripMenuItem_Click(this, EventArgs.Empty);

            ConsoleParams cp = Program.ConsoleParams;
            if (cp.TYear.HasValue) P1_2.Value = cp.TYear.Value;
            if (cp.TMonth.HasValue) P1_1.Value = cp.TMonth.Value;
            if (cp.TMyNummber != null) nrWlasny2.Text = cp.TMyNummber;
            if (cp.TRequestNumber != null) P1_3.Text = cp.TRequestNumber;
            if (cp.TDeclarationType == 1) typDekl_P.Checked = true;
            if (cp.TDeclarationType == 2) typDekl_W.Checked = true;
            if (cp.TVersionNumber != null) P1_4.Text = cp.TVersionNumber;
            if (cp.TWriterDate != null) Data.Text = cp.TWriterDate;
            if (cp.TDeclarationKind == 1) P2_1.Checked = true;
            if (cp.TDeclarationKind == 2) P2_2.Checked = true;
            zmiana = false;
        }

        /// <summary>
        /// Shows Towary[BS.Position] in the goods editor, or empties the editor when there is no
        /// line. Only shows: the change flag is kept as it was.
        /// </summary>
        private void wczytaj()
        {
            bool z = zmiana;
            if (BS.Count == 0 || BS.Position < 0 || BS.Position >= Towary.Count)
            {
                p10.Text = ""; p11.Text = ""; p12.Text = ""; p13.Text = ""; p14.Text = "";
                p15.Text = ""; p16.Text = ""; p17.Text = ""; p18.Text = ""; p19.Text = "";
                p20.Text = ""; p22.Text = ""; jednostka.Text = ""; rbNotatki.Text = "";
                zmiana = z;
                return;
            }
            Towar t = Towary[BS.Position];
            p10.Text = t.p10;
            p11.Text = sl049.ContainsKey(t.p11) ? sl049[t.p11] : t.p11;
            p12.Text = sl002.ContainsKey(t.p12) ? sl002[t.p12] : t.p12;
            p13.Text = sl004.ContainsKey(t.p13) ? sl004[t.p13] : t.p13;
            p14.Text = t.p14;
            p15.Text = sl005.ContainsKey(t.p15) ? sl005[t.p15] : t.p15;
            p16.Text = sl007.ContainsKey(t.p16) ? sl007[t.p16] : t.p16;
            p17.Text = t.p17;
            p18.Text = t.p18;
            p19.Text = t.p19;
            p20.Text = t.p20;
            p22.Text = t.p22;
            string j = "";
            string o = "";
            sprawdz_cn(t.p14, ref j, ref o);
            jednostka.Text = j;
            p18.Enabled = j != "";
            p12.Enabled = przekroczony.Checked;
            p15.Enabled = przekroczony.Checked;
            p20.Enabled = przekroczony.Checked | sl190.ContainsKey(t.p14) | sl191.ContainsKey(t.p13);
            korektaCb.Checked = t.korekta;
            anulowanieCb.Checked = t.anulowanie;
            rbNotatki.Text = t.notatki;
            zmiana = z;
        }

        /// <summary>
        /// Reads inidir\ustawienia.xml, the file that zapisz_ustawienia and the threshold and
        /// language handlers write: the language, the e-mail, sections 4, 5 and 21 and the
        /// statistical threshold.
        /// </summary>
        private void wczytaj_ustawienia()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(inidir + "\\ustawienia.xml");
            }
            catch (Exception)
            {
                if (pl) MessageBox.Show("Nie można otworzyć pliku ustawień");
                else MessageBox.Show("Can not open settings file");
                return;
            }
            try
            {
                if (doc.DocumentElement.Attributes["xmlns"].Value != "http://www.e-clo.pl/Intrastat/ustawienia/xsd/ustawienia.xsd")
                    throw new XmlException();
                XmlNode d = doc.DocumentElement.ChildNodes[0];
                XmlNode w = d.ChildNodes[d.ChildNodes.Count - 1];
                // A stored language other than the screen's is applied to the screen by the switch.
                if (pl != (doc.DocumentElement.Attributes["Jezyk"].Value == "PL"))
                    changeToolStripMenuItem_Click(this, EventArgs.Empty);
                email.Text = doc.DocumentElement.Attributes["Email"].Value;
                Miejscowosc.Text = d.Attributes["Miejscowosc"].Value;

                P4_1.Text = d.ChildNodes[0].Attributes["Nazwa"].Value;
                P4_2.Text = d.ChildNodes[0].Attributes["UlicaNumer"].Value;
                P4_3.Text = d.ChildNodes[0].Attributes["KodPocztowy"].Value;
                P4_4.Text = d.ChildNodes[0].Attributes["Miejscowosc"].Value;
                P4_5.Text = d.ChildNodes[0].Attributes["Nip"].Value;
                P4_6.Text = d.ChildNodes[0].Attributes["Regon"].Value;

                P5_1.Text = d.ChildNodes[1].Attributes["Nazwa"].Value;
                P5_2.Text = d.ChildNodes[1].Attributes["UlicaNumer"].Value;
                P5_3.Text = d.ChildNodes[1].Attributes["KodPocztowy"].Value;
                P5_4.Text = d.ChildNodes[1].Attributes["Miejscowosc"].Value;
                P5_5.Text = d.ChildNodes[1].Attributes["Nip"].Value;
                P5_6.Text = d.ChildNodes[1].Attributes["Regon"].Value;

                P21_1.Text = w.Attributes["NazwiskoImie"].Value;
                P21_2.Text = w.Attributes["Telefon"].Value;
                P21_3.Text = w.Attributes["Faks"].Value;
                P21_4.Text = w.Attributes["Email"].Value;
                P21_5.Text = w.Attributes["NrWpisu"].Value;

                przekroczony.Checked = d.ChildNodes[0].Attributes["Prog"].Value == "Szczegółowy";
            }
            catch (Exception)
            {
                if (pl) MessageBox.Show("Zły plik ustawień");
                else MessageBox.Show("Bad settings file");
            }
        }

        /// <summary>
        /// Loads the tariff text of the current language into Tar, one line per entry.
        /// </summary>
        private void zaladuj_taryfe()
        {
            string plik = inidir + (pl ? "\\taryfa.txt" : "\\tariff.txt");
            try
            {
                Tar = new List<string>(File.ReadAllLines(plik, Encoding.UTF8));
            }
            catch (Exception)
            {
                Tar = new List<string>();
                if (pl) MessageBox.Show("Brak pliku taryfy " + plik);
                else MessageBox.Show("Can not find the tariff file " + plik);
            }
        }

        private bool isEmail(string s)
        {
            return Regex.IsMatch(s, @"^[A-Za-z0-9._%+\-]+@[A-Za-z0-9\-]+(\.[A-Za-z0-9\-]+)*\.[A-Za-z]{2,}$");
        }

        /// <summary>
        /// True for ten digits whose weighted sum (6 5 7 2 3 4 5 6 7) modulo 11 equals the last
        /// digit.
        /// </summary>
        private bool CheckNip(string nip)
        {
            return jest_numerem(nip) && nip.Length == 10 && suma_kontrolna(nip, new int[] { 6, 5, 7, 2, 3, 4, 5, 6, 7 }, false);
        }

        /// <summary>
        /// True for 9 digits (weights 8 9 2 3 4 5 6 7) or 14 digits (weights 2 4 8 5 0 9 7 3 6 1
        /// 2 4 8) whose weighted sum modulo 11, with 10 read as 0, equals the last digit.
        /// </summary>
        private bool CheckRegon(string regon)
        {
            if (!jest_numerem(regon)) return false;
            if (regon.Length == 9)
                return suma_kontrolna(regon, new int[] { 8, 9, 2, 3, 4, 5, 6, 7 }, true);
            if (regon.Length == 14)
                return suma_kontrolna(regon, new int[] { 2, 4, 8, 5, 0, 9, 7, 3, 6, 1, 2, 4, 8 }, true);
            return false;
        }

        private bool suma_kontrolna(string s, int[] wagi, bool dziesiec_to_zero)
        {
            int suma = 0;
            for (int i = 0; i < wagi.Length; i++)
                suma += wagi[i] * (s[i] - '0');
            int k = suma % 11;
            if (k == 10)
            {
                if (!dziesiec_to_zero) return false;
                k = 0;
            }
            return k == s[wagi.Length] - '0';
        }

        /// <summary>
        /// True when s is not empty and holds only the digits 0-9.
        /// </summary>
        private bool jest_numerem(string s)
        {
            return Regex.IsMatch(s, "^[0-9]+$");
        }
    }
}
