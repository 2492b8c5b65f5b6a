/*
 * Moves Intrastat declaration data between XML files, the DeklF form's controls and the Towary
 * list, and can sign a declaration before it is saved. zapisz_IST builds a document with
 * genXMList. When podpis is set it adds an enveloped RSA-SHA256 XML signature using the
 * certificate chosen in certForm, then writes the file under a name built from the period fields.
 * Both open handlers first offer to save pending changes, guarded by zmiana. They then read a
 * header element, its first, second and last children, and each remaining child as a Towar: one
 * accepts source-data files, the other accepts declarations as the base for a correction. The
 * shared fields korekta, zmiana, dekl, nazwa_pliku and pl decide which save routine runs, which
 * controls are enabled and whether messages are in Polish or English. Other handlers keep each
 * item's correction and cancellation flags exclusive, store the identification data as defaults in
 * ustawienia.xml, and export goods as semicolon-separated lines.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.IO;

namespace istat
{
    public partial class DeklF : Form
    {
        /// <summary>
        /// Returns true only when a file was written. It returns false after generation errors
        /// (genXMList returned null), a cancelled certificate or save dialog, or a signing
        /// exception. The signature is added before the save dialog opens, so cancelling that
        /// dialog discards the signed document.
        /// </summary>
        private bool zapisz_IST()
        {
            XmlDocument xdoc;

            // Outside correction mode the XML is built from DeklTow. In correction mode it is
            // built from Towary, the list that both open handlers below fill.
            if (!korekta)
                xdoc = genXMList(DeklTow);
            else
                xdoc = genXMList(Towary);

            if (xdoc != null)
            {

                // Set before signing so that Save writes the nodes as they are; reformatting on
                // save would change the content the signature's digest was computed over.
                xdoc.PreserveWhitespace = true;

                if (podpis)
                {
                    certForm cForm = new certForm();
                    // Any result other than OK returns false without saving. The chosen
                    // certificate is then read from the static certForm.cert, not from the cForm
                    // instance.
                    if (cForm.ShowDialog()==DialogResult.OK)
                    {
                        SignedXml signedXml = new SignedXml(xdoc);
                        try
                        {
                            // The runtime version string, with its dots removed, is parsed as one
                            // number and compared with a fixed threshold. At or above it the
                            // certificate's PrivateKey is used directly; below it the key is cast
                            // to RSACryptoServiceProvider and passed through UpgradeCsp.
                            if (long.Parse(System.Environment.Version.ToString().Replace(".", "")) >= 403031942000)
                                signedXml.SigningKey = certForm.cert.PrivateKey;
                            else
                            {
                                // If the cast or UpgradeCsp throws, the error is swallowed and
                                // SigningKey stays unset. ComputeSignature then throws, and the
                                // outer catch reports it.
                                try
                                {
                                    signedXml.SigningKey = UpgradeCsp((RSACryptoServiceProvider)certForm.cert.PrivateKey);
                                }
                                catch (Exception er)
                                {
                                }
                            }

                            // Embeds the signing certificate in the signature, so a verifier can
                            // take the public key from the saved file itself.
                            KeyInfo keyInfo = new KeyInfo();
                            keyInfo.AddClause(new KeyInfoX509Data(certForm.cert));
                            signedXml.KeyInfo = keyInfo;

                            signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";

                            // An empty Uri references the whole containing document. The
                            // enveloped-signature transform removes the Signature element from
                            // what is digested, which lets the signature sit inside the document
                            // it signs.
                            Reference reference = new Reference();
                            reference.Uri = "";
                            reference.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";

                            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                            reference.AddTransform(env);

                            signedXml.AddReference(reference);
                            signedXml.ComputeSignature();

                            // The signature element is built outside xdoc, so it must go through
                            // ImportNode before it can be appended. It becomes the root's last
                            // child.
                            XmlElement elt = signedXml.GetXml();

                            xdoc.DocumentElement.AppendChild(xdoc.ImportNode(elt, true));
                        }
                        catch (Exception er)
                        {
                            // Any signing failure is shown in the current language and nothing is
                            // saved.
                            if (pl)
                                MessageBox.Show("Wystąpił błąd: " + er.Message);
                            else
                                MessageBox.Show("Error occured: " + er.Message);
                            return false;
                        }

                    }
                    else
                        return false;

                    cForm.Dispose();

                    string cSD;

                    // Prefixing 0 and keeping the last two characters gives a two-digit month:
                    // month 3 gives "03" and keeps "03", month 11 gives "011" and keeps "11".
                    cSD = "0" + P1_1.Value.ToString();

                    zapiszIstDlg.InitialDirectory = inidir + "\\Deklaracje";
                    string IMPEX;
                    IMPEX = "";
                    // typDekl_P adds _Imp and typDekl_W adds _Exp; if both were checked, _Exp
                    // wins, and with neither there is no suffix.
                    if (typDekl_P.Checked) IMPEX = "_Imp";
                    if (typDekl_W.Checked) IMPEX = "_Exp";
                    // The name is P1_2's text, the two-digit month, "d", P1_3, "v", P1_4 and the
                    // suffix. With month 3, P1_3 "1", P1_4 "2" and import checked, everything
                    // after the P1_2 text is "03d1v2_Imp".
                    zapiszIstDlg.FileName = P1_2.Text + cSD.Substring(cSD.Length - 2, 2) + "d" + P1_3.Text + "v" + P1_4.Text + IMPEX;



                    // A cancelled save dialog returns false, which makes the open handlers below
                    // abort before showing their file dialogs.
                    if (zapiszIstDlg.ShowDialog() != DialogResult.OK) { return false; }
                    else
                    {
                        xdoc.Save(zapiszIstDlg.FileName);
                        return true;
                    }

                }
                else
                {
                    // Unsigned path: the same file naming and save steps as the signed branch,
                    // without the certificate dialog.
                    string cSD;

                    cSD = "0" + P1_1.Value.ToString();

                    zapiszIstDlg.InitialDirectory = inidir + "\\Deklaracje";
                    string IMPEX;
                    IMPEX = "";
                    if (typDekl_P.Checked) IMPEX = "_Imp";
                    if (typDekl_W.Checked) IMPEX = "_Exp";
                    zapiszIstDlg.FileName = P1_2.Text + cSD.Substring(cSD.Length - 2, 2) + "d" + P1_3.Text + "v" + P1_4.Text + IMPEX;



                    if (zapiszIstDlg.ShowDialog() != DialogResult.OK) { return false; }
                    else
                    {
                        xdoc.Save(zapiszIstDlg.FileName);
                        return true;
                    }
                }
            }
            else
            {
                // genXMList returned null, which this method treats as errors in the form data;
                // nothing is written.
                if (pl)
                    MessageBox.Show("Nie można zapisać deklaracji z powodu błędów");
                else
                    MessageBox.Show("Can not save the decralation in case of errors");
                return false;
            }
        }

        /// <summary>
        /// Opens a source-data XML file into the form. The save prompt appears only when zmiana is
        /// set; otherwise res is No and the open goes straight on. Cancel, or a save that returns
        /// false, stops before the file dialog.
        /// </summary>
        private void otworzFV_Click(object sender, EventArgs e)
        {
            bool kont = true;

            string pathext = "";

            pathext = pl ? " w pliku " + nazwa_pliku : " in file " + nazwa_pliku;

            if (nazwa_pliku == "") pathext = "";

            DialogResult res = zmiana ? (pl?MessageBox.Show("Czy zapisać zmiany"+pathext+"?", "ist@t " + wersja, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question):
                MessageBox.Show("Save changes"+pathext+"?", "ist@t " + wersja, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) :DialogResult.No;

            if (res == DialogResult.Yes)
            {
                // The save routine matches the current mode: zapisz(false) for a normal
                // declaration, zapisz_IST for a correction.
                if (!korekta)
                    kont = zapisz(false);
                else
                    kont = zapisz_IST();
            }

            // The non-short-circuit | and & give the same result as || and && here, since every
            // operand is a plain boolean.
            if ((res == DialogResult.No | res==DialogResult.Yes) & kont)
            {
                otworzFvDlg.InitialDirectory = inidir + "\\Roboczy";
                if (otworzFvDlg.ShowDialog() != DialogResult.OK) { return; }

                // nazwa_pliku is updated before the file is parsed. The outer catch below clears
                // it again if reading fails.
                nazwa_pliku = otworzFvDlg.FileName;

                XmlDocument xdoc = new XmlDocument();
                // With no resolver, DTDs and other external references in the file are not
                // fetched.
                xdoc.XmlResolver = null;
                try
                {
                    // Load keeps the default PreserveWhitespace of false, so whitespace-only text
                    // between elements is dropped and the positional ChildNodes indexes below land
                    // on elements.
                    xdoc.Load(otworzFvDlg.FileName);
                }
                catch (Exception er)
                {
                    // Execution continues after a failed load. DocumentElement is then null, so
                    // the next block throws and its catch shows a second message and clears
                    // nazwa_pliku.
                    if(pl) MessageBox.Show("Nieprawidłowy plik XML");
                    else MessageBox.Show("Invalid XML file");
                }
                try
                {
                    // Only roots that declare this namespace are read. A root without xmlns makes
                    // Attributes["xmlns"] null, and the .Value access throws into the catch below.
                    if (xdoc.DocumentElement.Attributes["xmlns"].Value == "http://www.e-clo.pl/Intrastat/FV-XML/xsd/FVw1r1.xsd")
                    {
                        email.Text = xdoc.DocumentElement.Attributes["Email"].Value;

                        // The header is the root's first child. Its attributes hold the period,
                        // number, version and kind. Its children are read by position: the first
                        // fills P4, the second P5 and the last P21, and the rest are goods items.
                        nrWlasny2.Text = xdoc.DocumentElement.ChildNodes[0].Attributes["NrWlasny"].Value;

                        p3.Text = "420000";

                        // Typ P checks typDekl_P and W checks typDekl_W; any other value leaves
                        // both as they were.
                        if (xdoc.DocumentElement.ChildNodes[0].Attributes["Typ"].Value == "P") typDekl_P.Checked = true;
                        if (xdoc.DocumentElement.ChildNodes[0].Attributes["Typ"].Value == "W") typDekl_W.Checked = true;


                        // Rodzaj D checks P2_1, K checks P2_2, and P switches to correction mode.
                        // korekta is set before P2_3.Checked, so P2_3_CheckedChanged, which
                        // re-checks P2_1 or P2_2 only outside correction mode, leaves P2_3 alone.
                        if (xdoc.DocumentElement.ChildNodes[0].Attributes["Rodzaj"].Value == "D") P2_1.Checked = true;
                        if (xdoc.DocumentElement.ChildNodes[0].Attributes["Rodzaj"].Value == "K") P2_2.Checked = true;
                        if (xdoc.DocumentElement.ChildNodes[0].Attributes["Rodzaj"].Value == "P")
                        {
                            korekta = true; P2_3.Checked = true; P2_1.Enabled = false; P2_2.Enabled = false;
                        }
                        else
                        {
                            korekta = false;
                            P2_1.Enabled = true; P2_2.Enabled = true;
                        }

                        // Int16.Parse throws on a missing or non-numeric value, which ends the
                        // load in the outer catch.
                        P1_2.Value = Int16.Parse(xdoc.DocumentElement.ChildNodes[0].Attributes["Rok"].Value);

                        // Minimum is lowered first because assigning a Value below Minimum throws
                        // ArgumentOutOfRangeException; this lets a month of 0 load.
                        P1_1.Minimum = 0;
                        P1_1.Value = Int16.Parse(xdoc.DocumentElement.ChildNodes[0].Attributes["Miesiac"].Value);

                        P1_3.Text = xdoc.DocumentElement.ChildNodes[0].Attributes["Numer"].Value;
                        P1_4.Text = xdoc.DocumentElement.ChildNodes[0].Attributes["Wersja"].Value;

                        Miejscowosc.Text = xdoc.DocumentElement.ChildNodes[0].Attributes["Miejscowosc"].Value;
                        Data.Text = xdoc.DocumentElement.ChildNodes[0].Attributes["Data"].Value;

                        P4_1.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Nazwa"].Value;
                        P4_2.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["UlicaNumer"].Value;
                        P4_3.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["KodPocztowy"].Value;
                        P4_4.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Miejscowosc"].Value;
                        P4_5.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Nip"].Value;
                        P4_6.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Regon"].Value;

                        P5_1.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Nazwa"].Value;
                        P5_2.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["UlicaNumer"].Value;
                        P5_3.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["KodPocztowy"].Value;
                        P5_4.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Miejscowosc"].Value;
                        P5_5.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Nip"].Value;
                        P5_6.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Regon"].Value;

                        // P21 is read from the header's last child whatever its index. With only
                        // the three party sections and no goods, that index is 2.
                        P21_1.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["NazwiskoImie"].Value;
                        P21_2.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["Telefon"].Value;
                        P21_3.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["Faks"].Value;
                        P21_4.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["Email"].Value;
                        P21_5.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["NrWpisu"].Value;

                        // Towary is emptied and bindings refreshed before refilling; the second
                        // ResetBindings after the loop shows the new items.
                        Towary.Clear();
                        BS.ResetBindings(true);
                        Tab.SelectedIndex = 1;
                        foreach (XmlNode n in xdoc.DocumentElement.ChildNodes[0].ChildNodes)
                        {
                            // Any header child whose name is not one of the three party sections
                            // is read as a goods item, whatever its name.
                            if (n.Name != "PodmiotZobowiazany"
                                & n.Name != "Zglaszajacy"
                                & n.Name != "Wypelniajacy")
                            {
                                Towar tow = new Towar();

                                // Attributes read without a try are required. A missing one yields
                                // null, and the .Value access throws, aborting into the outer
                                // catch with the form already partly filled.
                                tow.p10 = n.Attributes["OpisTowaru"].Value;
                                tow.p11 = n.Attributes["KrajPrzeznaczeniaWysylki"].Value;

                                tow.p12 = n.Attributes["WarunkiDostawy"].Value;
                                tow.p13 = n.Attributes["RodzajTransakcji"].Value;

                                tow.p14 = n.Attributes["KodTowarowy"].Value;
                                tow.p15 = n.Attributes["RodzajTransportu"].Value;

                                tow.p16 = n.Attributes["KrajPochodzenia"].Value;
                                tow.p17 = n.Attributes["MasaNetto"].Value;
                                // Notatki and IdKontrahenta are optional; when absent, the field
                                // keeps Towar's default.
                                try
                                {
                                    tow.notatki = n.Attributes["Notatki"].Value;
                                }
                                catch (Exception er) { };
                                tow.p18 = n.Attributes["IloscUzupelniajacaJm"].Value;

                                tow.p19 = n.Attributes["WartoscFaktury"].Value;
                                tow.p20 = n.Attributes["WartoscStatystyczna"].Value;

                                try { tow.p22 = n.Attributes["IdKontrahenta"].Value;}
                                catch (Exception er) { }

                                try
                                {
                                    // The three flags share one try, so a missing Nowa also leaves
                                    // Anulowanie and Korekta at their defaults. Each flag is true
                                    // only for the exact value T.
                                    tow.nowa = (n.Attributes["Nowa"].Value == "T");
                                    tow.anulowanie = (n.Attributes["Anulowanie"].Value == "T");
                                    tow.korekta = (n.Attributes["Korekta"].Value == "T");
                                }
                                catch (Exception er) { }

                                Towary.Add(tow);
                            }
                        }
                        Tab.SelectedIndex = 0;
                        // Captions are set for normal mode here and replaced below when the file
                        // is a correction.
                        if (pl)
                        {
                            Tab.TabPages[1].Text = @"Towary - dane źródłowe";
                            Tab.TabPages[2].Text = @"Towary - deklaracja Intrastat";
                        }
                        else
                        {
                            Tab.TabPages[1].Text = @"Goods - source data";
                            Tab.TabPages[2].Text = @"Goods - Interstat Declaration";
                        }
                        BS.ResetBindings(true);

                        // Defaults for a non-correction file: the correction group is hidden and
                        // the notes controls are shown. The Rodzaj P block below reverses these.
                        gbKorekta.Visible = false;
                        lbNotatki.Visible = true;
                        rbNotatki.Visible = true;

                        zapiszFV.Enabled = true;
                        zapiszJako.Enabled = true;

                        // Cleared after all control assignments, because the CheckedChanged
                        // handlers in this file set zmiana to true while the fields are being
                        // filled.
                        zmiana = false;

                        // Correction file: shows the correction group, hides the notes controls,
                        // labels the second tab as a correction and blanks the third tab's caption
                        // to "-".
                        if (xdoc.DocumentElement.ChildNodes[0].Attributes["Rodzaj"].Value == "P")
                        {
                            gbKorekta.Visible = true;
                            gbKorekta.Enabled = true;
                            lbNotatki.Visible = false;
                            rbNotatki.Visible = false;
                            korekta = true;

                            P2_3.Checked = true;
                            P2_1.Enabled = false; P2_2.Enabled = false;
                            if (pl)
                            {
                                Tab.TabPages[1].Text = @"Towary - korekta deklaracji";
                            }
                            else
                            {
                                Tab.TabPages[1].Text = @"Goods  - decraration correction";
                            }
                            Tab.TabPages[2].Text = "-";
                            
                        }
                    }
                    else
                    {
                        if (pl)
                            MessageBox.Show("Plik nie jest plikiem zawierającym dane źródłowe");
                        else
                            MessageBox.Show("The file is not a file with source data");
                    }

                }
                catch (Exception er)
                {
                    if(pl)
                        MessageBox.Show("Nieprawidłowy plik XML - operacja wczytywania przerwana");
                    else
                        MessageBox.Show("Invalid XML file - operation has broken");
                    // By then the fields and Towary may already have been partly overwritten, so the
                    // form is marked as changed and is no longer tied to a file: a later save asks
                    // for a file name.
                    nazwa_pliku = "";
                    zmiana = true;
                }
            }
        }

        private void P2_3_Validating(object sender, CancelEventArgs e)
        {
        }

        private void P2_1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Outside correction mode, every change to P2_3 re-checks P2_1 when dekl is true and P2_2
        /// otherwise, and shows a hint to use the correction menu when P2_3 is unchecked. In
        /// correction mode the change is kept. Either way the form is marked changed.
        /// </summary>
        private void P2_3_CheckedChanged(object sender, EventArgs e)
        {
            if (!korekta)
            {
                if (!(P2_3.Checked)) 
                    if (pl)
                        MessageBox.Show("Aby dokonać korekty deklaracji wybierz z menu: Deklaracja Intrastat -> Korekta zgłoszenia");
                    else
                        MessageBox.Show("To correct declaration choose: 'Intrastat declaration' -> 'Correction of declaration' from menu");
                if (dekl) P2_1.Checked = true;
                else P2_2.Checked = true;
            }
            zmiana = true;
        }

        /// <summary>
        /// dekl records which of P2_1 and P2_2 was checked last, and P2_3_CheckedChanged restores
        /// that choice. Unchecking P2_2 leaves dekl as it was.
        /// </summary>
        private void P2_2_CheckedChanged(object sender, EventArgs e)
        {
            if (P2_2.Checked) { dekl = false; }
            zmiana = true;
        }

        /// <summary>
        /// Counterpart of P2_2_CheckedChanged: checking P2_1 sets dekl to true.
        /// </summary>
        private void P2_1_CheckedChanged_1(object sender, EventArgs e)
        {
            if (P2_1.Checked) { dekl = true; }
            zmiana = true;
        }

        /// <summary>
        /// Loads a saved declaration as the base for a correction, after the same save prompt as
        /// otworzFV_Click. The file is accepted only if its namespace matches one of two accepted
        /// values, it is not itself a correction (Rodzaj P), and it has at least one goods item.
        /// </summary>
        private void otwórzDoKorektyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tab.Focus();

            bool kont = true;
            string pathext = "";

            pathext = pl ? " w pliku " + nazwa_pliku : " in file " + nazwa_pliku;

            if (nazwa_pliku == "") pathext = "";

            DialogResult res = zmiana ? (pl?MessageBox.Show("Czy zapisać zmiany"+pathext+"?", "ist@t 2", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question):
                MessageBox.Show("Save changes"+pathext+"?", "ist@t 2", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) :DialogResult.No;

            if (res == DialogResult.Yes)
            {
                if (!korekta)
                    kont = zapisz(false);
                else
                    kont = zapisz_IST();
            }

            if ((res == DialogResult.No | res==DialogResult.Yes) & kont)
            {
                otworzIstDlg.InitialDirectory = inidir + "\\Deklaracje";
                if (otworzIstDlg.ShowDialog() != DialogResult.OK) { return; }



                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                try
                {
                    xdoc.Load(otworzIstDlg.FileName);

                    // rows counts header children other than the three party sections, the same
                    // rule the loading loop uses, so a declaration without goods can be refused
                    // before any field is touched.
                    int rows = 0;

                    foreach (XmlNode n in xdoc.DocumentElement.ChildNodes[0].ChildNodes)
                    {
                        if (n.Name != "PodmiotZobowiazany"
                            & n.Name != "Zglaszajacy"
                            & n.Name != "Wypelniajacy")
                        {
                            rows++;
                        }
                    }
                    // The namespace may be declared with the ist prefix or as the default. When
                    // both exist, the default xmlns wins because it is read second; when neither
                    // exists, nS stays empty and the file is rejected.
                    string nS="";
                    try { nS = xdoc.DocumentElement.Attributes["xmlns:ist"].Value; }
                    catch (Exception er) { }
                    try { nS = xdoc.DocumentElement.Attributes["xmlns"].Value; }
                    catch (Exception er) { }

                        if ((nS == "http://www.krakow.uc.gov.pl/Intrastat/IST-XML/xsd/ISTw1r1.xsd") | (nS ==
                        "http://www.mf.gov.pl/xsd/Intrastat/IST.xsd"))
                        {
                            // A correction cannot itself be corrected, so only files whose Rodzaj
                            // is not P continue.
                            if (xdoc.DocumentElement.ChildNodes[0].Attributes["Rodzaj"].Value!="P")
                            {
                            if (rows != 0)
                            {
                                // More attributes are optional here than in the source-data
                                // loader: Email, Regon, the whole P5 section, and every P21 field
                                // except NazwiskoImie are wrapped in try blocks and skipped when
                                // absent.
                                try
                                {
                                    email.Text = xdoc.DocumentElement.Attributes["Email"].Value;
                                }
                                catch (Exception er) { }

                                // NrWlasny, Typ, Rok, Miesiac, Numer, Wersja, Miejscowosc, Data,
                                // the P4 fields except Regon, and P21 NazwiskoImie are required. A
                                // missing one throws into the outer catch, leaving fields assigned
                                // before it in place.
                                nrWlasny2.Text = xdoc.DocumentElement.ChildNodes[0].Attributes["NrWlasny"].Value;

                                p3.Text = "420000";
                                if (xdoc.DocumentElement.ChildNodes[0].Attributes["Typ"].Value == "P") typDekl_P.Checked = true;
                                if (xdoc.DocumentElement.ChildNodes[0].Attributes["Typ"].Value == "W") typDekl_W.Checked = true;

                                P1_2.Value = Int16.Parse(xdoc.DocumentElement.ChildNodes[0].Attributes["Rok"].Value);

                                P1_1.Minimum = 0;
                                P1_1.Value = Int16.Parse(xdoc.DocumentElement.ChildNodes[0].Attributes["Miesiac"].Value);

                                P1_3.Text = xdoc.DocumentElement.ChildNodes[0].Attributes["Numer"].Value;
                                P1_4.Text = xdoc.DocumentElement.ChildNodes[0].Attributes["Wersja"].Value;

                                Miejscowosc.Text = xdoc.DocumentElement.ChildNodes[0].Attributes["Miejscowosc"].Value;
                                Data.Text = xdoc.DocumentElement.ChildNodes[0].Attributes["Data"].Value;

                                P4_1.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Nazwa"].Value;
                                P4_2.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["UlicaNumer"].Value;
                                P4_3.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["KodPocztowy"].Value;
                                P4_4.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Miejscowosc"].Value;
                                P4_5.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Nip"].Value;
                                try { P4_6.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Regon"].Value; }
                                catch (Exception er) { }

                                // These assignments share the outer try, so a missing Nazwa also
                                // skips the P5 fields after it.
                                try
                                {
                                    P5_1.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Nazwa"].Value;
                                    P5_2.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["UlicaNumer"].Value;
                                    P5_3.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["KodPocztowy"].Value;
                                    P5_4.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Miejscowosc"].Value;
                                    P5_5.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Nip"].Value;
                                    try { P5_6.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Regon"].Value; }
                                    catch (Exception er) { }
                                }
                                catch (Exception er){}

                                P21_1.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["NazwiskoImie"].Value;
                                try
                                {P21_2.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["Telefon"].Value;}
                                catch (Exception er) { }
                                try
                                {P21_3.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["Faks"].Value;}
                                catch (Exception er) { }
                                try
                                {P21_4.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["Email"].Value;}
                                catch (Exception er) { }
                                try { P21_5.Text = xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["NrWpisu"].Value; }
                                catch (Exception er) { }

                                Towary.Clear();
                                BS.ResetBindings(true);
                                Tab.SelectedIndex = 1;
                                foreach (XmlNode n in xdoc.DocumentElement.ChildNodes[0].ChildNodes)
                                {
                                    if (n.Name != "PodmiotZobowiazany"
                                        & n.Name != "Zglaszajacy"
                                        & n.Name != "Wypelniajacy")
                                    {
                                        // Only KrajPrzeznaczeniaWysylki and KodTowarowy are
                                        // required per item. Notatki and the correction flags are
                                        // not read from a declaration.
                                        Towar tow = new Towar();

                                        try
                                        {tow.p10 = n.Attributes["OpisTowaru"].Value;}
                                        catch (Exception er) { }
                                        tow.p11 = n.Attributes["KrajPrzeznaczeniaWysylki"].Value;
                                        try
                                        {tow.p12 = n.Attributes["WarunkiDostawy"].Value;}
                                        catch (Exception er) { }
                                        try
                                        {tow.p13 = n.Attributes["RodzajTransakcji"].Value;}
                                        catch (Exception er) { }

                                        tow.p14 = n.Attributes["KodTowarowy"].Value;
                                        try
                                        {tow.p15 = n.Attributes["RodzajTransportu"].Value;}
                                        catch (Exception er) { }
                                        try
                                        {tow.p16 = n.Attributes["KrajPochodzenia"].Value;}
                                        catch (Exception er) { }
                                        try
                                        {tow.p17 = n.Attributes["MasaNetto"].Value;}
                                        catch (Exception er) { }
                                        try
                                        {tow.p18 = n.Attributes["IloscUzupelniajacaJm"].Value;}
                                        catch (Exception er) { }
                                        try
                                        {tow.p19 = n.Attributes["WartoscFaktury"].Value;}
                                        catch (Exception er) { }
                                        try
                                        {tow.p20 = n.Attributes["WartoscStatystyczna"].Value;}
                                        catch (Exception er) { }

                                        try
                                        {tow.p22 = n.Attributes["IdKontrahenta"].Value;}
                                        catch (Exception er) { }

                                        // Every item loaded from a declaration is marked as not
                                        // new. Its korekta and anulowanie flags keep Towar's
                                        // defaults until korektaCb or anulowanieCb changes them.
                                        tow.nowa = false;

                                        Towary.Add(tow);
                                    }
                                }
                                // Correction controls are shown and notes hidden, as for a
                                // correction file in otworzFV_Click.
                                gbKorekta.Visible = true;
                                gbKorekta.Enabled = true;
                                lbNotatki.Visible = false;
                                rbNotatki.Visible = false;

                                Tab.SelectedIndex = 0;
                                BS.ResetBindings(true);

                                // korekta is set before P2_3 is checked, so P2_3_CheckedChanged
                                // keeps P2_3 selected. P2_1 and P2_2 are then disabled.
                                korekta = true;
                                P2_3.Checked = true;
                                P2_1.Enabled = false; P2_2.Enabled = false;
                                if (pl)
                                {
                                    Tab.TabPages[1].Text = @"Towary - korekta deklaracji";
                                }
                                else
                                {
                                    Tab.TabPages[1].Text = @"Goods - correction of decralation";
                                }
                                Tab.TabPages[2].Text = "-";

                                wczytaj();

                                // Cleared last, so the changes reported by handlers fired while
                                // loading do not count as unsaved edits.
                                zmiana = false;
                            }
                            else
                            {
                                // A declaration without goods items has nothing to correct; the
                                // message points to a new declaration with the replacement option
                                // instead.
                                if (pl)
                                    MessageBox.Show(@"Nie można korygować deklaracji zerowej (bez pozycji towarowych). Aby skorygować taką deklarację należy utworzyć nową deklarację wybierając Plik -> Nowy, a w polu 2 zaznaczyć Zamiana zgłoszenia");
                                else
                                    MessageBox.Show(@"Can not correct decraration without any goods item. To correct nil decralation - make a new one from menu: File -> New, and in the field number 2 chose 'Replacement'");
                            }
                            }
                            else
                            {
                            if (pl)
                                MessageBox.Show(@"Nie można korygować korekty deklaracji. Korektę należy zawsze robić do deklaracji pierwotnej lub zamiany deklaracji.");
                            else
                                MessageBox.Show(@"Can not correct the correction of declaration. Correction of declaration is allowed only from first declaration or replace declaration.");
                        }
                    }
                    else
                    {
                        if (pl)
                            MessageBox.Show(@"Plik nie jest plikiem deklaracji Intrastat.");
                        else
                            MessageBox.Show(@"The file is not a Intrastat declaration.");
                    }
                }
                catch (Exception er)
                {
                    // Any exception ends here: unreadable XML, a missing required attribute or a
                    // bad number. Fields assigned before the failure keep their new values.
                    if(pl) MessageBox.Show("Nieprawidłowy plik XML!");
                    else MessageBox.Show("Invalid XML file!");
                }
            }
        }

        /// <summary>
        /// Keeps korekta and anulowanie exclusive for the current item. Example: with anulowanieCb
        /// checked, checking korektaCb unchecks anulowanieCb, whose handler stores anulowanie =
        /// false and calls wczytaj; control then returns here to store korekta = true and call
        /// wczytaj again.
        /// </summary>
        private void korektaCb_CheckedChanged(object sender, EventArgs e)
        {
            if(anulowanieCb.Checked & korektaCb.Checked)
            {
                anulowanieCb.Checked = !korektaCb.Checked;
            }
            // Writes to the item at BS.Position in Towary, so a current item must exist whenever
            // this box changes.
            Towary[BS.Position].korekta = korektaCb.Checked;
            wczytaj();
            zmiana = true;
        }

        /// <summary>
        /// Mirror of korektaCb_CheckedChanged, with the roles of the two boxes swapped.
        /// </summary>
        private void anulowanieCb_CheckedChanged(object sender, EventArgs e)
        {
            if (korektaCb.Checked & anulowanieCb.Checked)
            {
                korektaCb.Checked = !anulowanieCb.Checked;
            }
            Towary[BS.Position].anulowanie = anulowanieCb.Checked;
            wczytaj();
            zmiana = true;
        }

        /// <summary>
        /// Validation is always cancelled. The message tells the user to mark an item as cancelled
        /// instead of deleting it.
        /// </summary>
        private void BN_Validating(object sender, CancelEventArgs e)
        {
            if (pl) MessageBox.Show("Pozycja towarowa nie może być usunięta z listy, jeśli chcesz anulować pozycję zaznacz opcję \"Anulowanie pozycji\"");
            else MessageBox.Show("The goods item can not be deleted from list, if You want cancel an item chose option \"Cancelation of this item\"");
            e.Cancel = true;
        }

        private void oProgramieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oprogramieF form = new oprogramieF();

            form.ShowDialog();
        }


        /// <summary>
        /// Stores the identification tab's data as defaults in ustawienia.xml after a yes/no
        /// prompt. The existing file supplies the structure and only attribute values are replaced,
        /// so every attribute written below except Jezyk must already exist. Save runs only after
        /// all assignments succeed, so any failure shows an error and leaves the file unchanged.
        /// </summary>
        private void zapisz_ustawienia(object sender, EventArgs e)
        {
            Tab.Focus();

            if (pl?MessageBox.Show("Czy ustawić dane z zakładki \"Dane identyfikacyjne\" jako domyślne?", "Ist@t 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes :
                MessageBox.Show(@"Set data from tab ""Identification data"" as default data?", "Ist@t 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            XmlDocument xdoc = new XmlDocument();
            // A failed load is ignored here. xdoc then has no DocumentElement, so the namespace
            // check throws and the catch below reports a bad settings file.
            try
            {
                xdoc.Load(inidir + "\\ustawienia.xml");

            }
            catch (Exception er)
            {}
            try
            {
                if (xdoc.DocumentElement.Attributes["xmlns"].Value == "http://www.e-clo.pl/Intrastat/ustawienia/xsd/ustawienia.xsd")
                        {

                            // Append on the attribute collection replaces any existing Jezyk
                            // attribute, so this adds Jezyk when the file lacks it. The line after
                            // the try sets the same value in either case.
                            try {
                                XmlAttribute attrJezyk = xdoc.CreateAttribute("Jezyk");
                                if (pl)
                                    attrJezyk.Value = "PL";
                                else
                                    attrJezyk.Value = "ENG";
                                xdoc.DocumentElement.Attributes.Append(attrJezyk);
                            } catch(Exception er){}

                            xdoc.DocumentElement.Attributes["Jezyk"].Value = pl ? "PL" : "ENG";
                            xdoc.DocumentElement.Attributes["Email"].Value = email.Text;
                        
                            // Same positional layout as the declaration files: the root's first
                            // child holds Miejscowosc, and its first, second and last children
                            // hold the P4, P5 and P21 sections.
                            xdoc.DocumentElement.ChildNodes[0].Attributes["Miejscowosc"].Value = Miejscowosc.Text;

                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Nazwa"].Value = P4_1.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["UlicaNumer"].Value = P4_2.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["KodPocztowy"].Value = P4_3.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Miejscowosc"].Value = P4_4.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Nip"].Value = P4_5.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Regon"].Value = P4_6.Text;

                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Nazwa"].Value = P5_1.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["UlicaNumer"].Value = P5_2.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["KodPocztowy"].Value = P5_3.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Miejscowosc"].Value = P5_4.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Nip"].Value = P5_5.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[1].Attributes["Regon"].Value = P5_6.Text;

                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["NazwiskoImie"].Value = P21_1.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["Telefon"].Value = P21_2.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["Faks"].Value = P21_3.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["Email"].Value = P21_4.Text;
                            xdoc.DocumentElement.ChildNodes[0].ChildNodes[(xdoc.DocumentElement.ChildNodes[0].ChildNodes.Count) - 1].Attributes["NrWpisu"].Value = P21_5.Text;
                        }
                        else
                        {
                            if(pl)
                                MessageBox.Show("Zły plik ustawień");
                            else
                                MessageBox.Show("Invalid setiings file");
                            return;
                        }
            }
            catch (Exception er)
            {
                if(pl)
                    MessageBox.Show("Zły plik ustawień");
                else
                    MessageBox.Show("Invalid setiings file");
                return;
            }
            // Reached only when every assignment succeeded, so a half-updated settings file is
            // never written.
            xdoc.Save(inidir + "\\ustawienia.xml");
        }

        /// <summary>
        /// Exports every item in Towary as one line of semicolon-separated values, in the order p10
        /// to p20 followed by p22, with no header row. Values are written as they are, and null
        /// fields become empty columns.
        /// </summary>
        private void eksportujDaneTowarówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tab.Focus();

            if (saveCSVDlg.ShowDialog() != DialogResult.OK) return;

            // Encoding.UTF8 writes a byte order mark at the start, and false as the second
            // argument replaces any existing file instead of appending.
            StreamWriter sw = new StreamWriter(saveCSVDlg.FileName, false, Encoding.UTF8);

            foreach (Towar t in Towary)
            {
                sw.WriteLine(t.p10
                    + ";" + t.p11
                    +";"+t.p12
                    +";"+t.p13
                    +";" +t.p14
                    +";"+t.p15
                    +";" + t.p16
                    +";"+t.p17
                    +";"+t.p18
                    +";"+t.p19
                    +";"+t.p20
                    +";" + t.p22);
            }

            // Close flushes the buffered lines to disk and releases the file.
            sw.Close();
        }
    }
}
