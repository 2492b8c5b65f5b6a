/*
 * UI tests of the help window in both languages, the about box and printing. The help handlers
 * close each form so that each Klik call can return. Printing is checked twice: the page count of
 * the preview, and a new file appearing in the PDF folder under HOME.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace istat.Tests
{
    public class PomocTests
    {
        [Fact]
        public void Pomoc_otwiera_sie_w_obu_jezykach_a_O_programie_pokazuje_wersje()
        {
            Okno.Uruchom(new string[0], o =>
            {
                string pomoc = null, help = null, wersja = null;
                o.Potem(f => { pomoc = ((RichTextBox)Okno.Pole(f, "rtb")).Text; f.Close(); });
                o.Klik("pomocToolStripMenuItem1");
                // The language is switched between the two help clicks, so the second help text is
                // the English one.
                o.Klik("changeToolStripMenuItem");
                o.Potem(f => { help = ((RichTextBox)Okno.Pole(f, "rtb")).Text; f.Close(); });
                o.Klik("pomocToolStripMenuItem1");
                o.Potem(f => { wersja = ((Label)Okno.Pole(f, "lbWersja")).Text; f.Close(); });
                o.Klik("oProgramieToolStripMenuItem");

                Assert.StartsWith("ist@t 2 - Deklaracja Intrastat", pomoc);
                Assert.Contains("Importuj dane towarów", pomoc);
                Assert.StartsWith("ist@t 2 - Intrastat Declaration", help);
                Assert.Equal("Version 2.0", wersja);
                Assert.Empty(o.Komunikaty);
            });
        }

        [Fact]
        public void Podglad_wydruku_i_wydruk_deklaracji()
        {
            string pdf = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Files already present are counted, so the final check looks only for the new one.
            int przed = Directory.Exists(pdf) ? Directory.GetFiles(pdf).Length : 0;
            Okno.Uruchom(new[] { "--towary=" + Path.Combine(Okno.Folder, "dane", "towary.csv") }, o =>
            {
                o.Pokaz();
                o.Naglowek();
                Array strony = null;
                o.Potem(f =>
                {
                    Okno.Czekaj(1000);
                    // The page count is taken from a non-public field of PrintPreviewControl, read
                    // after a one-second wait.
                    strony = (Array)Okno.Pole(((PrintPreviewDialog)f).PrintPreviewControl, "page_infos");
                    f.Close();
                });
                o.Klik("podglądWydrukuToolStripMenuItem");
                Assert.Equal(1, strony.Length);

                o.Klik("drukujToolStripMenuItem");
                Assert.Empty(o.Komunikaty);
            });
            // The CUPS PDF printer writes the page in the background.
            for (int i = 0; i < 100 && (!Directory.Exists(pdf) || Directory.GetFiles(pdf).Length == przed); i++)
                System.Threading.Thread.Sleep(100);
            // The loop above waits at most 100 × 100 ms, about ten seconds. Exactly one new file
            // must appear.
            Assert.Equal(przed + 1, Directory.GetFiles(pdf).Length);
        }
    }
}
