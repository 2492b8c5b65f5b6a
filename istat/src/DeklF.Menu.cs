/*
 * Handles the declaration form's menu commands: importing goods from a semicolon-separated text
 * file, checking before sending, starting a new declaration, printing and print preview, help, and
 * the prompt shown on close. Import clears Towary, parses each non-blank line into a Towar, blanks
 * any code not found in the lookup dictionaries, collects problems in a Bledy list and then
 * refreshes the binding source. The new-document and closing handlers use the same save prompt,
 * which is driven by zmiana, and choose zapisz_IST or zapisz according to korekta. Printing and
 * preview choose T and reset poz_drk and pierwsza_str before a PrintDocument calls
 * printDoc_PrintPage for each page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;



namespace istat
{
    public partial class DeklF : Form
    {
        /// <summary>
        /// Unsaved-changes flag. TextChanged_zmiana and import set it to true, and the new and
        /// close handlers read it to decide whether to ask about saving.
        /// </summary>
        private bool zmiana = false;
        /// <summary>
        /// Correction mode. When true, saving goes through zapisz_IST instead of zapisz, and
        /// printing uses Towary instead of DeklTow. Import and new both set it to false.
        /// </summary>
        private bool korekta = false;

        /// <summary>
        /// Index of the next item for printDoc_PrintPage to print. Both print entry points set it
        /// to 0 before printing starts.
        /// </summary>
        private int poz_drk = 0;


        /// <summary>
        /// Name of the current file. An empty string means no file, and the save prompt then leaves
        /// out the " w pliku ..." part.
        /// </summary>
        private string nazwa_pliku = "";
        /// <summary>
        /// Goods list that import fills and the new command clears. It is what BS is refreshed for,
        /// and it is what sprawdzT checks before sending.
        /// </summary>
        public TowaryC Towary;
        /// <summary>
        /// Item list printed when the form is not in correction mode.
        /// </summary>
        public TowaryC DeklTow;

        /// <summary>
        /// Lookup dictionaries keyed by code. Import checks p12 against sl002, p11 against sl049,
        /// p13 against sl004, p16 against sl007 and p15 against sl005, using ContainsKey only.
        /// </summary>
        Dictionary<string, string> sl002;
        Dictionary<string, string> sl049;
        Dictionary<string, string> sl004;
        Dictionary<string, string> sl007;
        Dictionary<string, string> sl005;
        Dictionary<string, string> sl067;
        Dictionary<string, string> sl187;
        Dictionary<string, string> sl188;
        Dictionary<string, string> sl189;
        Dictionary<string, string> sl190;
        Dictionary<string, string> sl191;
        private List<string> Tar = new List<string>();
        private TaryfaF TF;
        public static string wersja;
        private string startdir;
        private bool podpis = false;
        private bool dekl = true;
        /// <summary>
        /// Set to true before each print or preview, so the page handler can tell that it is
        /// drawing the first page.
        /// </summary>
        private bool pierwsza_str;

        /// <summary>
        /// Directory passed to the help form.
        /// </summary>
        public static string inidir;
        /// <summary>
        /// Selects the Polish message texts when true and the English ones otherwise. It is static,
        /// so every instance shares it.
        /// </summary>
        public static bool pl = false;
        /// <summary>
        /// Item list that the page handler prints from. drukuj_Click and podglWydruku_Click set it.
        /// </summary>
        private TowaryC T;
        private PrintPreviewDialog dlgPrintPreview;
        /// <summary>
        /// Binding source that is reset after Towary is replaced, so the bound view shows the new
        /// items.
        /// </summary>
        private BindingSource BS;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// File dialog used by import. Its FileName is read again for the wizard and for the
        /// reader.
        /// </summary>
        private OpenFileDialog openCSVDlg;
        /// <summary>
        /// Progress bar shown only while an import reads lines.
        /// </summary>
        private ProgressBar pb;
        private ToolStripMenuItem zapiszFV;
        private ToolStripMenuItem zapiszJako;
        private RichTextBox rbNotatki;
        private ComboBox p11;
        private ComboBox p15;
        private TextBox p10;
        private TextBox p14;
        private ComboBox p16;
        private Label lbNotatki;
        private TextBox p17;
        private TextBox p18;
        private ComboBox p12;
        private ComboBox p13;
        private TextBox p20;
        private TextBox p19;
        private GroupBox gbKorekta;
        private TextBox Miejscowosc;
        private TextBox email;
        private TextBox nrWlasny2;
        private MaskedTextBox Data;
        private TextBox P21_5;
        private TextBox P21_4;
        private TextBox P21_3;
        private TextBox P21_2;
        private TextBox P21_1;
        private ComboBox p3;
        private RadioButton P2_2;
        private RadioButton P2_1;
        private NumericUpDown P1_2;
        private TextBox P1_4;
        private NumericUpDown P1_1;
        private TextBox P1_3;
        private TabControl Tab;
        private TextBox p22;

        /// <summary>
        /// Replaces Towary with rows read from a text file. Each non-blank line holds
        /// semicolon-separated fields in the order p10 to p18, then the optional p19, p20 and p22.
        /// When Program.ConsoleParams.Goods is set, the confirmation, the file dialog and the
        /// wizard are skipped, and that path is read as UTF-8.
        /// </summary>
        private void importujDaneTowarówToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Because || short-circuits, a set Goods path skips the confirmation box completely.
            // Answering No leaves the method before anything changes.
            if (Program.ConsoleParams.Goods != null || (pl ? MessageBox.Show("Import spowoduje usunięcie obecnych pozycji i wczytanie nowych. Czy na pewno chcesz importować?", "ist@t 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question) : MessageBox.Show("Import will delete the current items and load new ones. Are you sure you want to import?", "ist@t 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) == DialogResult.Yes)
            {
                if (Program.ConsoleParams.Goods != null || openCSVDlg.ShowDialog() == DialogResult.OK)
                {
                    // The wizard is created even for the console path, because maNaglowek and
                    // Kodowanie are read from it later. In that case it is never shown.
                    var formkreator = new formKreatotImportu();
                    formkreator.Plik = this.openCSVDlg.FileName;
                    // The import wizard is passed before anything changes; closing it cancels the
                    // import and keeps the current items.
                    if (Program.ConsoleParams.Goods == null && formkreator.ShowDialog() != DialogResult.OK)
                        return;
                    this.zmiana = true;
                    // Existing items are cleared before the file is opened. If the reader then
                    // fails, the previous list is already gone and zmiana marks the form as changed.
                    this.Towary.Clear();
                    // The tab captions are reset to their default texts in the current language,
                    // and correction mode is turned off, because imported data is always an
                    // ordinary declaration.
                    this.Tab.SelectedIndex = 0;
                    if (pl)
                        this.Tab.TabPages[1].Text = "Towary - dane źródłowe";
                    else
                        this.Tab.TabPages[1].Text = "Goods - source data";
                    if (pl)
                        this.Tab.TabPages[2].Text = "Towary - deklaracja Intrastat";
                    else
                        this.Tab.TabPages[2].Text = "Goods - Intrastat declaration";
                    korekta = false;
                    P2_1.Enabled = true;
                    P2_2.Enabled = true;

                    this.zapiszFV.Enabled = true;
                    this.zapiszJako.Enabled = true;
                    this.gbKorekta.Visible = false;
                    this.lbNotatki.Visible = true;
                    this.rbNotatki.Visible = true;

                    // Counts non-blank lines, the header included, and gives the row number used
                    // in error reports. With a header, the first data line is reported as row 2;
                    // without one, as row 1. Blank lines are not counted.
                    int i = 0;
                    // Maximum starts at 1000 and is doubled each time Value reaches it, so files
                    // of any length never overflow the bar. After 1000 steps of 1 the bar would
                    // show half full at 1000 of 2000.
                    pb.Maximum = 1000;
                    pb.Value = 0;
                    pb.Visible = true;

                    System.IO.StreamReader input;
                    if (Program.ConsoleParams.Goods == null)
                    {
                        // The encoding comes from the wizard's Kodowanie value through
                        // Encoding.GetEncoding.
                        input = new System.IO.StreamReader(this.openCSVDlg.FileName, System.Text.Encoding.GetEncoding(formkreator.Kodowanie));
                    }
                    else
                    {
                        input = new System.IO.StreamReader(Program.ConsoleParams.Goods, System.Text.Encoding.UTF8);
                    }



                    string str;
                    Bledy be = new Bledy();


                    while ((str = input.ReadLine()) != null)
                    {
                        if (str.Trim() != "")
                        {

                            // Only the first non-blank line is skipped as a header. Because of the
                            // non-short-circuit &, i == 0 is evaluated even when maNaglowek is
                            // false.
                            if (formkreator.maNaglowek & i == 0)
                            {
                                i += 1;
                                continue;
                            }
                            else
                            {
                                i += 1;
                            }
                            pb.PerformStep();
                            if (pb.Value == pb.Maximum)
                            {
                                pb.Maximum = pb.Maximum * 2;
                            }
                            Towar t = new Towar();

                            try
                            {
                                // Each field takes the text up to the next ';', trimmed at both
                                // ends, and str keeps the rest. For "A ; B;C", p10 becomes "A" and
                                // str becomes " B;C". When no ';' is left, IndexOf returns -1,
                                // Substring throws, the field keeps its default and an error is
                                // logged with the row number.
                                t.p10 = str.Substring(0, str.IndexOf(';')).TrimEnd().TrimStart();
                                str = str.Substring(str.IndexOf(';') + 1, str.Length - str.IndexOf(';') - 1);
                                // p10 is cut to its first 255 characters.
                                if (t.p10.Length > 255)
                                {
                                    t.p10 = t.p10.Substring(0, 255);
                                }
                            }
                            catch (Exception)
                            {
                                if (pl)
                                    be.Dodaj(i, "P10", "błąd wczytania pola");
                                else
                                    be.Dodaj(i, "P10", "error reading of field");
                            }
                            // If the previous field failed, str was not shortened, so this field
                            // reads the same text again from the same position.
                            try
                            {
                                t.p11 = str.Substring(0, str.IndexOf(';')).TrimEnd().TrimStart();
                                str = str.Substring(str.IndexOf(';') + 1, str.Length - str.IndexOf(';') - 1);
                            }
                            catch (Exception)
                            {
                                if (pl)
                                    be.Dodaj(i, "P11", "błąd wczytania pola");
                                else
                                    be.Dodaj(i, "P11", "error reading of field");
                            }
                            try
                            {
                                t.p12 = str.Substring(0, str.IndexOf(';')).TrimEnd().TrimStart();
                                str = str.Substring(str.IndexOf(';') + 1, str.Length - str.IndexOf(';') - 1);
                            }
                            catch (Exception)
                            {
                                if (pl)
                                    be.Dodaj(i, "P12", "błąd wczytania pola");
                                else
                                    be.Dodaj(i, "P12", "error reading of field");
                            }
                            try
                            {
                                t.p13 = str.Substring(0, str.IndexOf(';')).TrimEnd().TrimStart();
                                str = str.Substring(str.IndexOf(';') + 1, str.Length - str.IndexOf(';') - 1);
                            }
                            catch (Exception)
                            {
                                if (pl)
                                    be.Dodaj(i, "P13", "błąd wczytania pola");
                                else
                                    be.Dodaj(i, "P13", "error reading of field");
                            }
                            try
                            {
                                t.p14 = str.Substring(0, str.IndexOf(';')).TrimEnd().TrimStart();
                                str = str.Substring(str.IndexOf(';') + 1, str.Length - str.IndexOf(';') - 1);
                            }
                            catch (Exception)
                            {
                                if (pl)
                                    be.Dodaj(i, "P14", "błąd wczytania pola");
                                else
                                    be.Dodaj(i, "P14", "error reading of field");
                            }
                            try
                            {
                                t.p15 = str.Substring(0, str.IndexOf(';')).TrimEnd().TrimStart();
                                str = str.Substring(str.IndexOf(';') + 1, str.Length - str.IndexOf(';') - 1);
                            }
                            catch (Exception)
                            {
                                if (pl)
                                    be.Dodaj(i, "P15", "błąd wczytania pola");
                                else
                                    be.Dodaj(i, "P15", "error reading of field");
                            }
                            try
                            {
                                t.p16 = str.Substring(0, str.IndexOf(';')).TrimEnd().TrimStart();
                                str = str.Substring(str.IndexOf(';') + 1, str.Length - str.IndexOf(';') - 1);
                            }
                            catch (Exception)
                            {
                                if (pl)
                                    be.Dodaj(i, "P16", "błąd wczytania pola");
                                else
                                    be.Dodaj(i, "P16", "error reading of field");
                            }
                            try
                            {
                                t.p17 = str.Substring(0, str.IndexOf(';')).TrimEnd().TrimStart();
                                str = str.Substring(str.IndexOf(';') + 1, str.Length - str.IndexOf(';') - 1);
                            }
                            catch (Exception)
                            {
                                if (pl)
                                    be.Dodaj(i, "P17", "błąd wczytania pola");
                                else
                                    be.Dodaj(i, "P17", "error reading of field");
                            }
                            try
                            {
                                t.p18 = str.Substring(0, str.IndexOf(';')).TrimEnd().TrimStart();
                                str = str.Substring(str.IndexOf(';') + 1, str.Length - str.IndexOf(';') - 1);
                            }
                            catch (Exception)
                            {
                                if (pl)
                                    be.Dodaj(i, "P18", "błąd wczytania pola");
                                else
                                    be.Dodaj(i, "P18", "error reading of field");
                            }

                            // p19, p20 and p22 are optional trailing fields. Once no ';' is left,
                            // the remaining text becomes the current field and koniec stops any
                            // later field. For a line with exactly ten fields "a;...;j", p19
                            // becomes "j" and p20 and p22 are not assigned.
                            var koniec = false;
                            if (str.Contains(";"))
                            {
                                try
                                {
                                    t.p19 = str.Substring(0, str.IndexOf(';')).TrimEnd().TrimStart();
                                    str = str.Substring(str.IndexOf(';') + 1, str.Length - str.IndexOf(';') - 1);
                                }
                                catch (Exception)
                                {
                                    if (pl)
                                        be.Dodaj(i, "P19", "błąd wczytania pola");
                                    else
                                        be.Dodaj(i, "P19", "error reading of field");
                                }
                            }
                            else
                            {
                                // The last field needs no terminating ';', so a line may end
                                // without one.
                                koniec = true;
                                try
                                {
                                    t.p19 = str.TrimEnd().TrimStart();
                                }
                                catch (Exception)
                                {
                                }
                            }
                            if (!koniec)
                            {
                                if (str.Contains(";"))
                                {
                                    try
                                    {
                                        t.p20 = str.Substring(0, str.IndexOf(';')).TrimEnd().TrimStart();
                                        str = str.Substring(str.IndexOf(';') + 1, str.Length - str.IndexOf(';') - 1);
                                    }
                                    catch (Exception)
                                    {
                                        if (pl)
                                            be.Dodaj(i, "P20", "błąd wczytania pola");
                                        else
                                            be.Dodaj(i, "P20", "error reading of field");
                                    }
                                }
                                else
                                {
                                    koniec = true;
                                    try
                                    {
                                        t.p20 = str.TrimEnd().TrimStart();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            if (!koniec)
                            {
                                // p22 is the last field read. Any text after its ';' is ignored,
                                // and p21 is not filled from the file.
                                if (str.Contains(";"))
                                {
                                    try
                                    {
                                        t.p22 = str.Substring(0, str.IndexOf(';')).TrimEnd().TrimStart();
                                        str = str.Substring(str.IndexOf(';') + 1, str.Length - str.IndexOf(';') - 1);
                                    }
                                    catch (Exception)
                                    {
                                        if (pl)
                                            be.Dodaj(i, "P22", "błąd wczytania pola");
                                        else
                                            be.Dodaj(i, "P22", "error reading of field");
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        t.p22 = str.TrimEnd().TrimStart();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }


                            // A non-empty code missing from its dictionary is logged and blanked,
                            // so only known codes or empty values reach Towary. Empty values are
                            // accepted without a report.
                            if (!sl049.ContainsKey(t.p11) & t.p11 != "")
                            {
                                if (pl)
                                    be.Dodaj(i, "P11", "wartość spoza słownika");
                                else
                                    be.Dodaj(i, "P11", "value out of the dictionary");

                                t.p11 = "";
                            }
                            if (!sl002.ContainsKey(t.p12) & t.p12 != "")
                            {
                                if (pl)
                                    be.Dodaj(i, "P12", "wartość spoza słownika");
                                else
                                    be.Dodaj(i, "P12", "value out of the dictionary");


                                t.p12 = "";
                            }
                            if (!sl004.ContainsKey(t.p13) & t.p13 != "")
                            {
                                if (pl)
                                    be.Dodaj(i, "P13", "wartość spoza słownika");
                                else
                                    be.Dodaj(i, "P13", "value out of the dictionary");

                                t.p13 = "";
                            }
                            if (!sl005.ContainsKey(t.p15) & t.p15 != "")
                            {
                                if (pl)
                                    be.Dodaj(i, "P15", "wartość spoza słownika");
                                else
                                    be.Dodaj(i, "P15", "value out of the dictionary");

                                t.p15 = "";
                            }

                            if (!sl007.ContainsKey(t.p16) & t.p16 != "")
                            {
                                if (pl)
                                    be.Dodaj(i, "P16", "wartość spoza słownika");
                                else
                                    be.Dodaj(i, "P16", "value out of the dictionary");

                                t.p16 = "";
                            }
                            // Decimal points become commas, so numbers use the same comma
                            // separator that numeric_KeyPress enforces for typed input. For
                            // example, "12.5" is stored as "12,5".
                            t.p17 = t.p17.Replace('.', ',');
                            t.p18 = t.p18.Replace('.', ',');
                            t.p19 = t.p19.Replace('.', ',');
                            t.p20 = t.p20.Replace('.', ',');
                            // Rows are added even when some of their fields failed, so the user
                            // can correct them in the grid afterwards.
                            Towary.Add(t);

                        }
                    }
                    formkreator.Dispose();
                    input.Close();
                    pb.Value = pb.Maximum;
                    // Errors are shown in a non-modal window, so the imported data is still loaded
                    // and visible behind it.
                    if (be.Count > 0)
                    {
                        new BledyF(be).Show();
                    }
                    // The bound view is refreshed, the source-data tab is selected and wczytaj is
                    // called after all rows are in Towary.
                    BS.ResetBindings(true);
                    this.Tab.SelectedIndex = 1;
                    this.wczytaj();

                }
            }
            // Also runs when the user declines the prompt or the file dialog. The bar was not
            // shown in those cases.
            pb.Visible = false;
        }


        /// <summary>
        /// Asks for confirmation, then combines the header checks from sprawdzN with the goods
        /// checks from sprawdzT on Towary. Any error opens the error list, and the method returns
        /// without starting timer1.
        /// </summary>
        private void wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            Tab.Focus();
            if (MessageBox.Show("Wysłać deklarację do systemu elektronicznego Administracji Celnej?", "ist@t 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Bledy b = sprawdzN();
                b.AddRange(sprawdzT(Towary));
                if (b.Count > 0)
                {
                    new BledyF(b).Show();
                    return;
                }



                timer1.Enabled = true;
            }
        }
        /// <summary>
        /// The timer disables itself first, so each start of timer1 produces a single message.
        /// </summary>
        private void timer1_Tick(System.Object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            MessageBox.Show("Błąd połączenia z Podststemem Wymiany Komunikatów Administarcji Celnej");
        }
        /// <summary>
        /// Starts an empty declaration. When zmiana is set, it first offers to save; Cancel, or a
        /// save that returns false, leaves the current data untouched.
        /// </summary>
        private void nowyToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            bool ok = true;
            string on = nazwa_pliku != "" ? " w pliku " + nazwa_pliku : "";
            // With no unsaved changes, dr is No, so the reset below goes ahead without asking.
            var dr = (this.zmiana ? (pl ? MessageBox.Show("Czy zapisać zmiany" + on + "?", "ist@t 2", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) : MessageBox.Show("Save changes" + on + "?", "ist@t 2", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) : DialogResult.No);
            if (dr == DialogResult.Yes)
            {
                ok = korekta ? zapisz_IST() : zapisz(false);
            }
            // The reset only runs after No, or after Yes followed by a successful save.
            if ((dr == DialogResult.No) | (dr == DialogResult.Yes & ok))
            {
                nazwa_pliku = "";
                this.Towary.Clear();
                this.Tab.SelectedIndex = 0;
                if (pl)
                    this.Tab.TabPages[1].Text = "Towary - dane źródłowe";
                else
                    this.Tab.TabPages[1].Text = "Goods - source data";
                if (pl)
                    this.Tab.TabPages[2].Text = "Towary - deklaracja Intrastat";
                else
                    this.Tab.TabPages[2].Text = "Goods - Intrastat declaration";
                this.BS.ResetBindings(true);

                this.gbKorekta.Visible = false;
                this.rbNotatki.Visible = true;
                this.lbNotatki.Visible = true;
                P2_1.Enabled = true;
                P2_2.Enabled = true;




                this.zapiszFV.Enabled = true;
                this.zapiszJako.Enabled = true;


                email.Text = "";
                nrWlasny2.Text = "";
                // Header fields are reset to fixed defaults: p3 becomes "420000", the first P2
                // option is checked, and the text fields are emptied.
                p3.Text = "420000";
                P2_1.Checked = true;
                korekta = false;
                // The year is set to 2010 first, and then to the current year. If the current year
                // is outside P1_2's Minimum to Maximum range, NumericUpDown throws, the catch
                // swallows it and 2010 remains.
                P1_2.Value = 2010;
                try
                {
                    P1_2.Value = DateTime.Now.Year;
                }
                catch (Exception)
                {
                }
                // Minimum is lowered before Value is set, so assigning 0 cannot be rejected by a
                // higher earlier minimum.
                P1_1.Minimum = 0;
                P1_1.Value = 0;
                P1_3.Text = "";
                P1_4.Text = "";
                Miejscowosc.Text = "";
                Data.Text = "";
                P21_1.Text = "";
                P21_2.Text = "";
                P21_3.Text = "";
                P21_4.Text = "";
                P21_5.Text = "";
                wczytaj_ustawienia();
                // Cleared last, because the Text assignments above can raise TextChanged handlers
                // such as TextChanged_zmiana, which would set the flag again.
                zmiana = false;
            }
        }
        /// <summary>
        /// Any exception raised while creating or showing the help form is turned into a message
        /// about the help file.
        /// </summary>
        private void pomocToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            try
            {
                new pomocF(inidir).ShowDialog();
            }
            catch (Exception)
            {
                if (pl)
                    MessageBox.Show("Brak pliku pomoc.rtf lub błąd w pliku pomoc.rtf");
                else
                    MessageBox.Show("There is not help file 'help.rtf' or error in help file 'help.rtf'");

            }
        }
        /// <summary>
        /// Input filter for numeric text boxes. '.' is turned into ',' so that both keys enter the
        /// comma decimal separator.
        /// </summary>
        private void numeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                e.KeyChar = ',';
            // Allows digits, the comma, backspace (8), Ctrl+C (3) and Ctrl+V (22). Any other
            // character is replaced with '\0', which the text box does not insert.
            if (!((e.KeyChar >= '0' & e.KeyChar <= '9') | e.KeyChar == 8 | e.KeyChar == 3 | e.KeyChar == 22 | e.KeyChar == ','))
                e.KeyChar = '\0';
        }
        private void TextChanged_zmiana(object sender, EventArgs e)
        {
            zmiana = true;
        }
        /// <summary>
        /// Uses the same save decision as the new command. The window stays open after Cancel, or
        /// when the chosen save returns false.
        /// </summary>
        private void DeklF_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool ok = true;
            string on = nazwa_pliku != "" ? " w pliku " + nazwa_pliku : "";
            // In correction mode, the prompt leaves out the file name.
            if (korekta)
                on = "";
            var dr = (this.zmiana ? (pl ? MessageBox.Show("Czy zapisać zmiany" + on + "?", "ist@t 2", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) : MessageBox.Show("Save changes" + on + "?", "ist@t 2", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) : DialogResult.No);
            if (dr == DialogResult.Yes)
            {
                ok = korekta ? zapisz_IST() : zapisz(false);
            }
            // e.Cancel is set unless the answer was No or a save succeeded.
            if (!((dr == DialogResult.No) | (dr == DialogResult.Yes & ok)))
                e.Cancel = true;
        }
        /// <summary>
        /// Prints straight to the PrintDocument's default printer. genXMList serves only as a
        /// check: a null result means the data has errors and nothing is printed.
        /// </summary>
        private void drukuj_Click(System.Object sender, System.EventArgs e)
        {
            Tab.Focus();
            // Correction documents print from Towary, and ordinary ones from DeklTow. The same
            // choice is passed to genXMList.
            T = (korekta ? Towary : DeklTow);
            poz_drk = 0;
            pierwsza_str = true;
            if ((korekta ? genXMList(Towary) : genXMList(DeklTow)) != null)
            {
                var mydoc = new System.Drawing.Printing.PrintDocument();
                mydoc.PrintPage += printDoc_PrintPage;
                // Print calls printDoc_PrintPage once per page until that handler reports that
                // there are no more pages.
                mydoc.Print();
            }
            else
            {
                if (pl)
                    MessageBox.Show("Nie można wydrukować deklaracji z powodu błędów");
                else
                    MessageBox.Show("Can not print the declaration due to errors");
            }
        }
        private void podglWydruku_Click(System.Object sender, System.EventArgs e)
        {
            Tab.Focus();
            T = (korekta ? Towary : DeklTow);
            poz_drk = 0;
            pierwsza_str = true;
            // The state is reset here as it is for direct printing. When the preview dialog renders
            // the pages again, it starts from the first item, because printDoc_PrintPage resets
            // poz_drk after the last page.
            if ((korekta ? genXMList(Towary) : genXMList(DeklTow)) != null)
            {
                // Uses the same document set-up as direct printing, but hands the document to the
                // preview dialog, which opens modal over this form at 420 by 540.
                var mydoc = new System.Drawing.Printing.PrintDocument();
                mydoc.PrintPage += printDoc_PrintPage;
                dlgPrintPreview.Document = mydoc;
                dlgPrintPreview.Height = 540;
                dlgPrintPreview.Width = 420;
                dlgPrintPreview.ShowDialog(this);
            }
            else
            {
                if (pl)
                    MessageBox.Show("Nie można wygenerować podglądu wydruku deklaracji z powodu błędów");
                else
                    MessageBox.Show("Unable to generate a print preview due to errors");
            }
        }
        /// <summary>
        /// Returns the length of the shortest prefix of s whose measured width in font f reaches
        /// 230 units of this form's Graphics. Prefixes grow one character at a time starting from
        /// length 1. If every character measured 10 units, lengths 1 to 22 stay under 230 and 23 is
        /// returned.
        /// </summary>
        private int zakres(string s, Font f, int rozmiar_pola)
        {
            int indeks_do = 1;
            var g = this.CreateGraphics();
            // Each check measures the whole prefix again, so the cost grows with the square of the
            // returned length. The Graphics object is disposed once the loop ends.
            while (g.MeasureString(s.Substring(0, indeks_do), f).Width < 230.0d)
            {
                indeks_do += 1;
            }
            g.Dispose();
            return indeks_do;
        }
    }
}
