/*
 * End-to-end tests that drive the main window DeklF through Okno. Each test starts the window with
 * the goods CSV, fills a valid header with Naglowek, then changes single fields or goods lines and
 * clicks menu items by field name. Modal windows are answered in the order of Potem and PotemOk,
 * so the answers must be queued before the click that opens those windows. Results are read from
 * the rows of the error window, from the message texts in Komunikaty and from the XML files
 * written to the Deklaracje folder.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace istat.Tests
{
    public class DeklaracjaTests
    {
        /// <summary>
        /// Given as a command-line argument, so the window starts with goods already loaded; the
        /// tests index Towary[1], so the file holds at least two lines.
        /// </summary>
        static readonly string Towary = "--towary=" + Path.Combine(Okno.Folder, "dane", "towary.csv");

        [Fact]
        public void Sprawdz_zglasza_bledny_NIP_REGON_e_mail_i_braki_pozycji()
        {
            Okno.Uruchom(new[] { Towary }, o =>
            {
                o.Pokaz();
                o.Naglowek();
                // These differ from Naglowek's valid values only in the last digit (…3218 to
                // …3219, …785 to …789), so only those two checks should fail.
                o.Pole<TextBox>("P4_5").Text = "1234563219";
                o.Pole<TextBox>("P4_6").Text = "123456789";
                o.Pole<TextBox>("email").Text = "intrastat@firma";
                o.F.Towary[1].p12 = "";
                o.F.Towary[1].p16 = "";
                o.Klik("sprawdźToolStripMenuItem");

                var bledy = o.Bledy().Select(b => string.Join("|", b)).ToList();
                // Rows read position|field|description; header errors carry position "-", and
                // Towary[1] is reported as position 2.
                Assert.Equal(new[] {
                    "-|-|Niepoprawny adres E-mail dla przesyłania informacji zwrotnych",
                    "-|P4|Nieprawidłowy NIP",
                    "-|P4|Nieprawidłowy REGON",
                    "2|P12|W przypadku ustawienia progu statystycznego firmy na szczegółowy pole 12 nie może być puste ",
                    "2|P16|Pole 16 w deklaracji przywozowej nie może być puste" }, bledy);
            });
        }

        [Fact]
        public void Sprawdz_wywozu_zglasza_brak_nr_VAT_kontrahenta_tylko_w_jego_pozycji()
        {
            Okno.Uruchom(new[] { Towary }, o =>
            {
                o.Pokaz();
                o.Naglowek();
                // With the export type chosen, P22 of the emptied line must be reported, and no
                // other position may report P22.
                o.Pole<RadioButton>("typDekl_W").Checked = true;
                o.F.Towary[1].p22 = "";
                o.Klik("sprawdźToolStripMenuItem");
                Assert.Equal(new[] { "2" }, o.Bledy().Where(b => b[1] == "P22").Select(b => b[0]));
            });
        }

        [Fact]
        public void Import_sprawdzenie_deklaracja_zapis_XML_i_korekta_tego_pliku()
        {
            Okno.Uruchom(new[] { Towary }, o =>
            {
                o.Pokaz();
                o.Naglowek();
                o.Klik("sprawdźToolStripMenuItem");
                Assert.Empty(o.Bledy());

                o.Pole<TabControl>("Tab").SelectedIndex = 2;
                Assert.Equal(2, o.F.DeklTow.Count);
                Assert.Equal(new[] { "4700", "4850", "2" }, new[] { o.Pole<TextBox>("p6").Text, o.Pole<TextBox>("p7").Text, o.Pole<TextBox>("p8").Text });

                // Answers the single modal window that saving without a signature opens.
                o.PotemOk();
                o.Klik("bezPodpisuElektronicznegoToolStripMenuItem");
                string plik = Path.Combine(Okno.Folder, "Deklaracje", "202605d3v1_Imp.xml");
                XmlDocument xml = new XmlDocument();
                xml.Load(plik);
                XmlNamespaceManager ns = new XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("ist", "http://www.mf.gov.pl/xsd/Intrastat/IST.xsd");
                XmlNode dekl = xml.SelectSingleNode("/ist:IST/ist:Deklaracja", ns);
                Assert.Equal("P", dekl.Attributes["Typ"].Value);
                Assert.Equal("05", dekl.Attributes["Miesiac"].Value);
                Assert.Equal("2", dekl.Attributes["LacznaLiczbaPozycji"].Value);
                Assert.Equal("84713000", xml.SelectSingleNode("//ist:Towar[@PozId='1']", ns).Attributes["KodTowarowy"].Value);
                Assert.Equal("2", xml.SelectSingleNode("//ist:Towar[@PozId='1']", ns).Attributes["MasaNetto"].Value);

                // Two answers for the open-for-correction click, in order: the first window gets
                // No, then the file dialog, whose FileName is set just below, is accepted.
                o.Potem(f => f.DialogResult = DialogResult.No);
                o.Pole<OpenFileDialog>("otworzIstDlg").FileName = plik;
                o.PotemOk();
                o.Klik("otwórzDoKorektyToolStripMenuItem");
                Assert.True(o.Pole<RadioButton>("P2_3").Checked);
                Assert.Equal(2, o.F.Towary.Count);
                Assert.All(o.F.Towary, t => Assert.False(t.nowa));
                Assert.Equal("Towary - korekta deklaracji", o.Pole<TabControl>("Tab").TabPages[1].Text);

                // The correction carries only the line marked as cancelled, with its PozId alone.
                o.Pole<BindingSource>("BS").Position = 1;
                o.Pole<CheckBox>("anulowanieCb").Checked = true;
                // Raising the number from 1 to 2 makes the correction save as v2 next to the v1
                // file.
                o.Pole<TextBox>("P1_4").Text = "2";
                o.PotemOk();
                o.Klik("bezPodpisuElektronicznegoToolStripMenuItem");
                xml.Load(Path.Combine(Okno.Folder, "Deklaracje", "202605d3v2_Imp.xml"));
                XmlNode towar = xml.SelectSingleNode("//ist:Towar", ns);
                Assert.Single(xml.SelectNodes("//ist:Towar", ns).Cast<XmlNode>());
                Assert.Equal("PozId=2", string.Join(" ", towar.Attributes.Cast<XmlAttribute>().Select(a => a.Name + "=" + a.Value)));
                Assert.Equal("P", xml.SelectSingleNode("/ist:IST/ist:Deklaracja", ns).Attributes["Rodzaj"].Value);
            });
        }

        [Fact]
        public void Deklaracja_podpisana_certyfikatem_przechodzi_weryfikacje()
        {
            // The same certificate object is used both for signing and for verification below.
            X509Certificate2 cert = new X509Certificate2(Path.Combine(Okno.Folder, "dane", "test.pfx"), "test", X509KeyStorageFlags.Exportable);
            Okno.Uruchom(new[] { Towary }, o =>
            {
                o.Pokaz();
                o.Naglowek();
                // Answering certForm with DialogResult.OK skips btOk_Click, so the dialog returns
                // OK with this preset certificate instead of one from the user store.
                certForm.cert = cert;
                o.Potem(f => f.DialogResult = DialogResult.OK);
                o.PotemOk();
                o.Klik("zPodpisemElektronicznymToolStripMenuItem");
                // An empty list means no message box appeared while signing and saving.
                Assert.Empty(o.Komunikaty);
            });
            // PreserveWhitespace keeps the text exactly as signed; reformatted whitespace would
            // change the digests.
            XmlDocument xml = new XmlDocument { PreserveWhitespace = true };
            xml.Load(Path.Combine(Okno.Folder, "Deklaracje", "202605d3v1_Imp.xml"));
            SignedXml podpis = new SignedXml(xml);
            podpis.LoadXml((XmlElement)xml.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            Assert.Equal("http://www.w3.org/2001/04/xmldsig-more#rsa-sha256", podpis.SignatureMethod);
            // The true argument checks only the signature value, not the certificate's chain.
            Assert.True(podpis.CheckSignature(cert, true));

            // Changing one attribute after signing must break verification, which shows that the
            // signature covers the Deklaracja element.
            xml.DocumentElement["Deklaracja", "http://www.mf.gov.pl/xsd/Intrastat/IST.xsd"].SetAttribute("Numer", "4");
            podpis = new SignedXml(xml);
            podpis.LoadXml((XmlElement)xml.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            Assert.False(podpis.CheckSignature(cert, true));
        }

        [Fact]
        public void Wyslanie_sprawdza_deklaracje_i_konczy_sie_bledem_polaczenia()
        {
            Okno.Uruchom(new[] { Towary }, o =>
            {
                o.Pokaz();
                o.Naglowek();
                o.PotemOk();
                o.Klik("wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem");
                // Polls for up to 100 × 100 ms until two messages have been collected.
                for (int i = 0; i < 100 && o.Komunikaty.Count < 2; i++)
                    Okno.Czekaj(100);
                Assert.Equal("Błąd połączenia z Podststemem Wymiany Komunikatów Administarcji Celnej", o.Komunikaty.Last());
                // No error window means the declaration passed its check before the connection was
                // tried.
                Assert.Empty(o.Otwarte<BledyF>());
            });
        }
    }
}
