/*
 * Starts the program with every command-line option and checks where each value lands. Two items
 * are imported from the CSV given by --towary. A second import with items already present must ask
 * before removing them.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace istat.Tests
{
    public class StartTests
    {
        [Fact]
        public void Wiersz_polecen_wypelnia_okno_i_importuje_towary()
        {
            string csv = Path.Combine(Okno.Folder, "dane", "towary.csv");
            Okno.Uruchom(new[] { "--okres_sprawozdawczy_rok=2026", "--okres_sprawozdawczy_miesiac=5", "--nr_wlasny=ABC1",
                "--nr_zgl_w_okresie_sprawozdawczym=3", "--typ_deklaracji=2", "--nr_wersji_deklaracji_korekty=1",
                "--wypelniajacy_data=2026-06-10", "--rodzaj_deklaracji=2", "--towary=" + csv }, o =>
            {
                o.Pokaz();
                Assert.Equal(2026m, o.Pole<NumericUpDown>("P1_2").Value);
                Assert.Equal(5m, o.Pole<NumericUpDown>("P1_1").Value);
                Assert.Equal("ABC1", o.Pole<TextBox>("nrWlasny2").Text);
                Assert.Equal("3", o.Pole<TextBox>("P1_3").Text);
                // typ_deklaracji=2 selects typDekl_W, and rodzaj_deklaracji=2 selects P2_2.
                Assert.True(o.Pole<RadioButton>("typDekl_W").Checked);
                Assert.Equal("1", o.Pole<TextBox>("P1_4").Text);
                Assert.Equal("2026-06-10", o.Pole<MaskedTextBox>("Data").Text);
                Assert.True(o.Pole<RadioButton>("P2_2").Checked);
                Assert.Equal("420000", o.Pole<ComboBox>("p3").Text);

                TowaryC towary = o.F.Towary;
                Assert.Equal(2, towary.Count);
                Assert.Equal("84713000", towary[0].p14);
                // The imported decimal is held with a comma.
                Assert.Equal("2,4", towary[0].p17);
                Assert.Equal("FR12345678901", towary[1].p22);
                Assert.Equal(1, o.Pole<TabControl>("Tab").SelectedIndex);
                Assert.Equal("Laptop przenośny", o.Pole<TextBox>("p10").Text);
                Assert.Empty(o.Komunikaty);

                o.Klik("importujDaneTowarówToolStripMenuItem");
                // With items present, the import click gives exactly one message, warning that the
                // current items will be removed.
                Assert.StartsWith("Import spowoduje usunięcie obecnych pozycji", Assert.Single(o.Komunikaty));
            });
        }
    }
}
