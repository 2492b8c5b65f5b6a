/*
 * Tests the rules inside the main window by calling its methods by name through Wywolaj. They
 * cover NIP, REGON and e-mail checks, lookup of CN codes by the period year, merging of items with
 * its sums, item checks and import errors. They also cover copying and deleting items with the
 * navigator, and ConsoleParams reading arguments together with an options file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace istat.Tests
{
    public class ZasadyTests
    {
        static readonly string Towary = "--towary=" + Path.Combine(Okno.Folder, "dane", "towary.csv");

        /// <summary>
        /// Builds an item with fixed p10, p15 and p16; the other fields come from the arguments,
        /// and p21 and p22 are left unset.
        /// </summary>
        static Towar Linia(string p11, string p12, string p13, string p14, string p17, string p18, string p19, string p20)
        {
            return new Towar { p10 = "opis", p11 = p11, p12 = p12, p13 = p13, p14 = p14, p15 = "3", p16 = "CN", p17 = p17, p18 = p18, p19 = p19, p20 = p20 };
        }

        [Fact]
        public void NIP_REGON_i_e_mail()
        {
            Okno.Uruchom(new string[0], o =>
            {
                // A change in the last digit turns a valid number invalid. Nine digits and a
                // dashed form are refused.
                Assert.True((bool)o.Wywolaj("CheckNip", "1234563218"));
                Assert.False((bool)o.Wywolaj("CheckNip", "1234563219"));
                Assert.False((bool)o.Wywolaj("CheckNip", "1000000160"));
                Assert.False((bool)o.Wywolaj("CheckNip", "123456321"));
                Assert.False((bool)o.Wywolaj("CheckNip", "123-456-32-18"));

                // Both the 9-digit and the 14-digit form are accepted; the 14-digit one starts
                // with the valid 9-digit number. Ten digits are refused.
                Assert.True((bool)o.Wywolaj("CheckRegon", "123456785"));
                Assert.False((bool)o.Wywolaj("CheckRegon", "123456786"));
                Assert.True((bool)o.Wywolaj("CheckRegon", "12345678512347"));
                Assert.False((bool)o.Wywolaj("CheckRegon", "12345678512346"));
                Assert.False((bool)o.Wywolaj("CheckRegon", "1234567851"));

                // A domain without a dot, a space, and an empty part before @ are all refused.
                Assert.True((bool)o.Wywolaj("isEmail", "jan.kowalski@firma.com.pl"));
                Assert.False((bool)o.Wywolaj("isEmail", "jan@firma"));
                Assert.False((bool)o.Wywolaj("isEmail", "jan kowalski@firma.pl"));
                Assert.False((bool)o.Wywolaj("isEmail", "@firma.pl"));
            });
        }

        [Fact]
        public void Kod_CN_jest_szukany_w_taryfie_roku_okresu_i_w_kodach_specjalnych()
        {
            Okno.Uruchom(new[] { "--okres_sprawozdawczy_rok=2025" }, o =>
            {
                // a is kept in a variable so that the unit written into a[1] can be read after the
                // call. A code with no supplementary unit leaves a[1] empty.
                object[] a = { "22083011", "", "" };
                Assert.True((bool)o.Wywolaj("sprawdz_cn", a));
                Assert.Equal("[l alc. 100% - litr czystego (100%) alkoholu]", a[1]);
                a = new object[] { "94033011", "", "" };
                Assert.True((bool)o.Wywolaj("sprawdz_cn", a));
                Assert.Equal("", a[1]);
                Assert.False((bool)o.Wywolaj("sprawdz_cn", "9403301", "", ""));

                // The lookup follows the year in P1_2: the same code fails for 2024, while the
                // special code 99500000 still passes.
                o.Pole<NumericUpDown>("P1_2").Value = 2024;
                Assert.False((bool)o.Wywolaj("sprawdz_cn", "94033011", "", ""));
                Assert.True((bool)o.Wywolaj("sprawdz_cn", "99500000", "", ""));
            });
        }

        [Fact]
        public void Scalanie_laczy_pozycje_o_tych_samych_polach_i_liczy_sumy()
        {
            Okno.Uruchom(new string[0], o =>
            {
                o.Pole<RadioButton>("typDekl_P").Checked = true;
                o.F.Towary.Add(Linia("DE", "EXW", "11", "84713000", "1,4", "1", "100,4", "110"));
                o.F.Towary.Add(Linia("FR", "EXW", "11", "94033011", "10", "", "50", "60"));
                o.F.Towary.Add(Linia("DE", "FCA", "11", "84713000", "1,4", "2", "100,4", "110"));

                // With the default threshold all three lines stay apart.
                o.Wywolaj("scalaj");
                Assert.Equal(3, o.F.DeklTow.Count);

                o.Pole<ToolStripMenuItem>("nieprzekroczony").Checked = true;
                o.Wywolaj("scalaj");
                Assert.Equal(2, o.F.DeklTow.Count);
                Towar t = o.F.DeklTow[0];
                Assert.Equal(new[] { "1 = 1 + 3", "-", "3", "3", "201", "-" }, new[] { t.scalanie, t.p12, t.p17, t.p18, t.p19, t.p20 });
                Assert.Equal("-", o.F.DeklTow[1].p18);
                Assert.Equal(new[] { "251", "-", "2" }, new[] { o.Pole<TextBox>("p6").Text, o.Pole<TextBox>("p7").Text, o.Pole<TextBox>("p8").Text });
            });
        }

        [Fact]
        public void Sprawdzenie_pozycji_stosuje_kody_specjalne_i_slowniki()
        {
            Okno.Uruchom(new[] { "--okres_sprawozdawczy_rok=2026" }, o =>
            {
                o.Pole<RadioButton>("typDekl_P").Checked = true;
                TowaryC towary = new TowaryC();
                towary.Add(Linia("DE", "", "11", "99500000", "5", "", "100", "100"));
                towary.Add(Linia("PL", "DDU", "41", "84713000", "5", "", "100", ""));
                // Clearing p16 on item 1 produces no error in the list below.
                towary[0].p16 = "";

                // Errors are compared as an ordered list of "item|field|text". The order follows
                // the checks, not the fields, so P11 appears twice for item 2. Two messages end
                // with a space, and the expected text keeps it.
                var bledy = ((Bledy)o.Wywolaj("sprawdzT", towary)).Select(b => b.pozycja + "|" + b.pole + "|" + b.opis).ToList();
                Assert.Equal(new[] {
                    "1|P10|W przypadku kodu towarowego 99500000 pole 10 powinno być puste",
                    "1|P13|W przypadku kodu towarowego 99500000 pole 13 powinno być puste",
                    "1|P17|Dla kodu towarowego 99500000 pole 17 powinno być puste",
                    "2|P11|Wartość \"PL\" nie jest dozwolona jako kraj przeznaczenia/wysyłki",
                    "2|P18|Dla kodu towarowego 84713000 należy podać uzup. jedn. miary",
                    "2|P20|W przypadku ustawienia progu statystycznego firmy na szczegółowy pole 20 nie może być puste ",
                    "2|P20|Dla rodzaju transakcji 41 wartość statyst.jest wymagana ",
                    "2|P11|Wartość spoza słownika",
                    "2|P12|Kodów DAF, DES, DEQ, DDF nie można używać dla deklaracji, których okres sprawozdawczy jest powyżej roku 2012" }, bledy);
            });
        }

        [Fact]
        public void Import_zglasza_bledy_odczytu_i_wartosci_spoza_slownikow()
        {
            string plik = Path.Combine(Okno.Tymczasowy, "istat_import_bledy.csv");
            // The file has an unknown country XX, a blank line and a line of only two fields.
            File.WriteAllText(plik, "Opis;XX;EXW;11;84713000;3;CN;1;1;100;100\n\ntylko;dwa\n");
            Okno.Uruchom(new[] { "--towary=" + plik }, o =>
            {
                o.Pokaz();
                // The blank line gives no item. XX is dropped from p11 and reported in lowercase.
                // For the short line, P11 through P18 (eight fields, from Enumerable.Range(11, 8))
                // report read errors, while "dwa" ends up in p19.
                Assert.Equal(2, o.F.Towary.Count);
                Assert.Equal("", o.F.Towary[0].p11);
                Assert.Equal("dwa", o.F.Towary[1].p19);
                var bledy = o.Bledy();
                Assert.Equal(new[] { "1|P11|wartość spoza słownika" }.Concat(Enumerable.Range(11, 8).Select(n => "2|P" + n + "|błąd wczytania pola")),
                    bledy.Select(b => string.Join("|", b)));
            });
        }

        [Fact]
        public void Nawigator_dodaje_kopie_biezacej_pozycji_a_usuniecia_odmawia()
        {
            Okno.Uruchom(new[] { Towary }, o =>
            {
                o.Pokaz();
                // The copy is added as item 3 at position 2. It takes p10 to p16 and p22 from the
                // current item but leaves p17, p19 and p20 empty.
                o.Klik("bindingNavigatorAddNewItemCopy");
                Assert.Equal(3, o.F.Towary.Count);
                Assert.Equal(2, o.Pole<BindingSource>("BS").Position);
                Towar kopia = o.F.Towary[2];
                Assert.Equal(new[] { "Laptop przenośny", "DE", "EXW", "11", "84713000", "3", "CN", "DE123456789", "", "", "" },
                    new[] { kopia.p10, kopia.p11, kopia.p12, kopia.p13, kopia.p14, kopia.p15, kopia.p16, kopia.p22, kopia.p17, kopia.p19, kopia.p20 });

                // The delete is refused with a message and the count stays 3.
                o.Klik("bindingNavigatorDeleteItem");
                Assert.Equal(3, o.F.Towary.Count);
                Assert.StartsWith("Pozycja towarowa nie może być usunięta z listy", o.Komunikaty.Single());

                // A plain add moves to position 3 and shows an empty p10.
                o.Klik("bindingNavigatorAddNewItem");
                Assert.Equal(3, o.Pole<BindingSource>("BS").Position);
                Assert.Equal("", o.Pole<TextBox>("p10").Text);
            });
        }

        [Fact]
        public void Plik_opcji_i_argumenty_bez_wartosci()
        {
            string ini = Path.Combine(Okno.Tymczasowy, "istat_opcje.ini");
            File.WriteAllText(ini, "[intrastat]\nokres_sprawozdawczy_rok=2025\nnr_wlasny=INI1\n");
            // The options file wins for nr_wlasny over the value given before --opcje, and its
            // year is used. The month comes from the command line. An empty value and a value
            // containing '=' both leave null. The quotes and dashes are stripped from the date.
            ConsoleParams p = ConsoleParams.Parse(new[] { "--nr_wlasny=CMD", "--opcje=" + ini, "--okres_sprawozdawczy_miesiac=7",
                "bez_myslnikow=1", "--typ_deklaracji=", "--towary=a=b", "--wypelniajacy_data=\"2026-06-10\"" });
            Assert.Equal(2025m, p.TYear);
            Assert.Equal(7m, p.TMonth);
            Assert.Equal("INI1", p.TMyNummber);
            Assert.Null(p.TDeclarationType);
            Assert.Null(p.Goods);
            Assert.Equal("20260610", p.TWriterDate);
        }
    }
}
