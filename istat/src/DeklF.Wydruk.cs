/*
 * Prints the INTRASTAT declaration form, one page per call from the print document. Each call
 * draws the header boxes 1 to 8, four item blocks and the preparer box 21, reading its values
 * straight from the form's controls. Two fields are shared across calls: poz_drk is the index into
 * T of the next item to print, and pierwsza_str says whether this is the first page. poz_drk moves
 * forward through T as blocks are drawn, and it is reset to 0 after the last page so the next
 * print starts again from the first item. In correction mode (korekta), items without the
 * anulowanie, korekta or nowa flag are skipped, so only changed positions are printed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;

namespace istat
{
    public partial class DeklF:Form
    {

        /// <summary>
        /// Runs once per printed page and relies on poz_drk carrying over from the previous call.
        /// Each call moves poz_drk forward by at least four, one step per item block, plus any
        /// items skipped in correction mode. With 9 items and no correction, page one prints
        /// indexes 0 to 3 and page two prints 4 to 7. Page three prints index 8 and leaves three
        /// empty blocks, after which poz_drk is 12, so printing stops.
        /// </summary>
        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // This flag decides whether the header values and the preparer data are printed. It is
            // set here on the first page, where poz_drk is still 0, and cleared at the end of a page
            // when more pages follow.
            pierwsza_str = poz_drk == 0;
            // These two values are the top-left origin of the whole form. Every rectangle, line
            // and string below is offset from them, so changing either one shifts the entire page
            // without changing the layout.
            int czY1 = 50;
            // The form is 720 units wide from this left edge. Boxes 4 and 5 are 360 wide each, and
            // the item blocks and box 21 use the full 720.
            int czX1 = 40;

            // First, get a reference to the Graphics object for this page.
            System.Drawing.Graphics g = e.Graphics;

            //Drawing defaults
            Font fontLabelMin = new Font("Arial", 6, FontStyle.Italic);
            Font fontLabelMinB = new Font("Arial", 6, FontStyle.Bold);
            // All the fonts and pens are created fresh on every page and disposed at the end of
            // the method. Any new font or pen added here also needs a matching Dispose call at the
            // bottom.
            Font fontLabelBez = new Font("Arial", 8);
            Font fontLabelBold = new Font("Arial", 8, FontStyle.Bold);
            Font fontLabel = new Font("Arial", 6);
            Font fontDane = new Font("Arial", 14);
            Font fontDane12 = new Font("Arial", 12);
            Font fontDane10 = new Font("Arial", 10);
            Font fontDaneB = new Font("Arial", 14, FontStyle.Bold);
            // The 2-wide pen is used for the outer frames of numbered boxes and for the check
            // crosses in box 2. The 1-wide pen below draws the inner value fields and the
            // crossed-out halves of box 16.
            Pen czarny = new Pen(Brushes.Black);
            czarny.Width = 2.0F;
            Pen czarny2 = new Pen(Brushes.Black);
            czarny2.Width = 1.0F;

            // Fixed heading text at the origin. The flow type label below goes 30 units lower, and
            // the image 50 units lower.
            g.DrawString("RZECZPOSPOLITA POLSKA", fontLabel, Brushes.Black, czX1, czY1);
            g.DrawString("DEKLARACJA INTRASTAT", fontLabelBold, Brushes.Black, czX1, czY1 + 15);

            // The flow type label depends on which of the two type controls is checked. If both
            // were checked the two words would overlap at the same spot, and if neither is checked
            // no label is printed.
            if (typDekl_P.Checked)
            {
                g.DrawString("PRZYWÓZ", fontDaneB, Brushes.Black, czX1 + 20, czY1 + 30);
            }
            if (typDekl_W.Checked)
            {
                g.DrawString("WYWÓZ", fontDaneB, Brushes.Black, czX1 + 20, czY1 + 30);
            }
            // The image is drawn at its own size without being fitted to a rectangle, so its size
            // on paper depends only on the image itself and not on the control's on-screen size.
            g.DrawImageUnscaled(pictureIST.Image, czX1 + 20, czY1 + 50);

            //1
            g.DrawRectangle(czarny, czX1 + 180, czY1, 180, 115);
            // Box 1 is 180 by 115 and holds four 25-high fields in two rows. Month and year sit on
            // the left; the declaration number and version sit on the right, 55 units further in.
            g.DrawString("1. Okres sprawozdawczy", fontLabelMin, Brushes.Black, czX1 + 185, czY1 + 1);
            g.DrawString("Miesiąc", fontLabel, Brushes.Black, czX1 + 190, czY1 + 20);
            g.DrawRectangle(czarny2, czX1 + 190, czY1 + 35, 42, 25);
            // The month is always shown with two digits: a value of 3 becomes "03", while 12 is
            // left unchanged.
            string miesiac = P1_1.Value.ToString();
            if (miesiac.Length == 1)
            {
                miesiac = "0" + miesiac;
            }
            g.DrawString(miesiac, fontDane12, Brushes.Black, czX1 + 190, czY1 + 20 + 17);
            // The declaration number within the period is printed exactly as typed, with no
            // padding or truncation.
            g.DrawString("Nr zgłoszenia w okresie spr.", fontLabel, Brushes.Black, czX1 + 190 + 55, czY1 + 20);
            g.DrawRectangle(czarny2, czX1 + 245, czY1 + 35, 100, 25);
            g.DrawString(P1_3.Text, fontDane12, Brushes.Black, czX1 + 190 + 55, czY1 + 20 + 17);
            g.DrawString("Rok", fontLabel, Brushes.Black, czX1 + 190, czY1 + 20 + 46);
            g.DrawRectangle(czarny2, czX1 + 190, czY1 + 80, 42, 25);
            // The year field keeps only the text after its first two characters, so a
            // four-character year prints as two digits. Substring(2) needs at least two
            // characters; shorter text throws ArgumentOutOfRangeException, which aborts the page.
            g.DrawString(P1_2.Text.Substring(2), fontDane12, Brushes.Black, czX1 + 190, czY1 + 20 + 17 + 46);
            g.DrawString("Nr wersji zgłoszenia", fontLabel, Brushes.Black, czX1 + 190 + 55, czY1 + 20 + 46);
            g.DrawRectangle(czarny2, czX1 + 190 + 55, czY1 + 80, 100, 25);
            // The version number goes in the lower right field of box 1, on the same row as the
            // year.
            g.DrawString(P1_4.Text, fontDane12, Brushes.Black, czX1 + 190 + 55, czY1 + 20 + 46 + 17);

            //2
            g.DrawRectangle(czarny, czX1 + 370, czY1, 175, 115);
            // Box 2 lists three declaration kinds as 25 by 25 check squares stacked at x+520, each
            // 25 units below the one before. The labels sit to the left of their squares.
            g.DrawString("2. Rodzaj deklaracji", fontLabelMin, Brushes.Black, czX1 + 375, czY1 + 1);
            g.DrawRectangle(czarny, czX1 + 370 + 150, czY1 + 30, 25, 25);
            g.DrawString("Zgłoszenie INTRASTAT", fontLabelMin, Brushes.Black, czX1 + 375, czY1 + 40);
            g.DrawRectangle(czarny, czX1 + 370 + 150, czY1 + 30 + 25, 25, 25);
            g.DrawString("Zamiana zgłoszenia INTRASTAT", fontLabelMin, Brushes.Black, czX1 + 375, czY1 + 40 + 25);
            g.DrawRectangle(czarny, czX1 + 370 + 150, czY1 + 30 + 50, 25, 25);
            g.DrawString("Korekta zgłoszenia INTRASTAT", fontLabelMin, Brushes.Black, czX1 + 375, czY1 + 40 + 50);

            // The kind crosses appear on the first page of any declaration, and on every page of a
            // correction. On later pages of a normal declaration the squares stay empty.
            if (pierwsza_str||korekta)
            {
                if (P2_1.Checked)
                {
                    // Each cross is two diagonals of an 11 by 11 square set 7 units in from the
                    // square's top-left corner. Inside a 25-wide square this leaves 7 units on one
                    // side and 7 on the other (7 + 11 + 7 = 25), so the cross is centred.
                    g.DrawLine(czarny, czX1 + 370 + 157, czY1 + 30 + 7, czX1 + 370 + 157 + 11, czY1 + 30 + 7 + 11);
                    g.DrawLine(czarny, czX1 + 370 + 157, czY1 + 30 + 7 + 11, czX1 + 370 + 157 + 11, czY1 + 30 + 7);
                }
                if (P2_2.Checked)
                {
                    // Same cross geometry, moved 25 units down to the second square.
                    g.DrawLine(czarny, czX1 + 370 + 157, czY1 + 25 + 30 + 7, czX1 + 370 + 157 + 11, czY1 + 25 + 30 + 7 + 11);
                    g.DrawLine(czarny, czX1 + 370 + 157, czY1 + 25 + 30 + 7 + 11, czX1 + 370 + 157 + 11, czY1 + 25 + 30 + 7);
                }
                if (P2_3.Checked)
                {
                    // Same cross geometry, moved 50 units down to the third square.
                    g.DrawLine(czarny, czX1 + 370 + 157, czY1 + 50 + 30 + 7, czX1 + 370 + 157 + 11, czY1 + 50 + 30 + 7 + 11);
                    g.DrawLine(czarny, czX1 + 370 + 157, czY1 + 50 + 30 + 7 + 11, czX1 + 370 + 157 + 11, czY1 + 50 + 30 + 7);
                }
            }

            //3
            g.DrawString("Miejsce na adnotacje urzędowe", fontLabelMin, Brushes.Black, czX1 + 560, czY1 + 1);
            // Box 3 is the lower part of the right column. The caption above it marks space left
            // blank for official notes.
            g.DrawRectangle(czarny, czX1 + 555, czY1 + 50, 165, 65);
            g.DrawString("3. Kod izby celnej, do której adresowana", fontLabelMin, Brushes.Black, czX1 + 560, czY1 + 51);
            g.DrawString("jest deklaracja INTRASTAT", fontLabelMin, Brushes.Black, czX1 + 560, czY1 + 51 + 15);
            g.DrawRectangle(czarny2, czX1 + 555, czY1 + 50 + 45 - 15, 165, 25);
            // Six spaces are appended so that Substring(0, 6) can never run past the end. A
            // two-character code prints as itself followed by blanks, and anything longer than six
            // characters is cut to its first six.
            string P3_2_s = p3.Text + "      ";

            if (pierwsza_str)
            {
                g.DrawString(P3_2_s.Substring(0, 6), fontDane12, Brushes.Black, czX1 + 560, czY1 + 51 + 15 + 17);
            }

            //4
            g.DrawRectangle(czarny, czX1 + 0, czY1 + 120, 360, 120); //4. Nadawca
            // The party in box 4 is labelled as receiver for the inbound type and as sender for
            // the outbound type. The frame itself is drawn the same way for both.
            if (typDekl_P.Checked)
            {
                g.DrawString("4. Odbiorca", fontLabelMin, Brushes.Black, czX1 + 5, czY1 + 121);
            }
            if (typDekl_W.Checked)
            {
                g.DrawString("4. Nadawca", fontLabelMin, Brushes.Black, czX1 + 5, czY1 + 121);
            }

            // The long run of appended spaces lets the fixed-length Substring calls below read
            // past the real text without throwing. Short names simply print trailing blanks.
            string P4_1_s = P4_1.Text + "                                                                                                                                                                                                                                                               ";
            // Names longer than 66 characters switch to four 45-character lines in the 6-point
            // font, covering up to 180 characters. Shorter names use two 10-point lines of 33 and
            // then 66 characters. A 40-character name prints characters 0 to 32 on line one, and
            // characters 33 to 39 followed by spaces on line two.
            if (P4_1.Text.Length > 66)
            {
                g.DrawString(P4_1_s.Substring(0, 45), fontLabel, Brushes.Black, czX1 + 5, czY1 + 121 + 10);
                g.DrawString(P4_1_s.Substring(45, 45), fontLabel, Brushes.Black, czX1 + 5, czY1 + 121 + 10 + 8);
                g.DrawString(P4_1_s.Substring(90, 45), fontLabel, Brushes.Black, czX1 + 5, czY1 + 121 + 10 + 16);
                g.DrawString(P4_1_s.Substring(135, 45), fontLabel, Brushes.Black, czX1 + 5, czY1 + 121 + 10 + 24);
                // In the small-font layout the three address lines follow at 8-unit steps. The
                // last two share one row, with the second of them placed 52 units to the right.
                g.DrawString(P4_2.Text, fontLabel, Brushes.Black, czX1 + 5, czY1 + 121 + 10 + 32);
                g.DrawString(P4_3.Text, fontLabel, Brushes.Black, czX1 + 5, czY1 + 121 + 10 + 40);
                g.DrawString(P4_4.Text, fontLabel, Brushes.Black, czX1 + 5 + 52, czY1 + 121 + 10 + 40);
            }
            else
            {
                // The larger layout uses 12-unit line spacing, and puts the two closing address
                // values on one row 60 units apart in the 8-point font.
                g.DrawString(P4_1_s.Substring(0, 33), fontDane10, Brushes.Black, czX1 + 5, czY1 + 121 + 10);
                g.DrawString(P4_1_s.Substring(33, 66), fontDane10, Brushes.Black, czX1 + 5, czY1 + 121 + 10 + 12);
                g.DrawString(P4_2.Text, fontDane10, Brushes.Black, czX1 + 5, czY1 + 121 + 10 + 24);
                g.DrawString(P4_3.Text, fontLabelBez, Brushes.Black, czX1 + 5, czY1 + 121 + 10 + 39);
                g.DrawString(P4_4.Text, fontLabelBez, Brushes.Black, czX1 + 5 + 60, czY1 + 121 + 10 + 39);
            }

            // The NIP value is always printed with "PL" in front of the entered text. If the text
            // already begins with those letters, they appear twice.
            g.DrawString("NIP", fontLabel, Brushes.Black, czX1 + 5, czY1 + 171 + 15 + 7);
            g.DrawRectangle(czarny2, czX1 + 40, czY1 + 170 + 15, 280, 25);
            g.DrawString("PL" + P4_5.Text, fontDane12, Brushes.Black, czX1 + 5 + 40, czY1 + 171 + 15 + 2);
            // REGON is printed as entered, in a field 320 wide, 40 units lower than the NIP field.
            g.DrawString("REGON", fontLabel, Brushes.Black, czX1 + 5, czY1 + 171 + 15 + 30 + 7);
            g.DrawRectangle(czarny2, czX1 + 40, czY1 + 170 + 45, 320, 25);
            g.DrawString(P4_6.Text, fontDane12, Brushes.Black, czX1 + 5 + 40, czY1 + 171 + 45 + 2);
            //5
            g.DrawRectangle(czarny, czX1 + 0 + 360, czY1 + 120, 360, 120); //Przedstawiciel
            // Box 5 mirrors box 4 shifted 360 to the right. Its frame and captions print on every
            // page, but its contents print only on the first page.
            g.DrawString("5. Przedstawiciel", fontLabelMin, Brushes.Black, czX1 + 5 + 360, czY1 + 121);
            // The representative data is printed only on the first page of a declaration.
            if (pierwsza_str)
            {
                // The padding and the 66-character switch work the same way as in box 4. In the
                // larger font here, the second name line sits only 8 units below the first.
                string P5_1_s = P5_1.Text + "                                                                                                                                                                                                                                                               ";
                if (P5_1.Text.Length > 66)
                {
                    g.DrawString(P5_1_s.Substring(0, 45), fontLabel, Brushes.Black, czX1 + 5 + 360, czY1 + 121 + 10);
                    g.DrawString(P5_1_s.Substring(45, 45), fontLabel, Brushes.Black, czX1 + 5 + 360, czY1 + 121 + 10 + 8);
                    g.DrawString(P5_1_s.Substring(90, 45), fontLabel, Brushes.Black, czX1 + 5 + 360, czY1 + 121 + 10 + 16);
                    g.DrawString(P5_1_s.Substring(135, 45), fontLabel, Brushes.Black, czX1 + 5 + 360, czY1 + 121 + 10 + 24);
                    g.DrawString(P5_2.Text, fontLabel, Brushes.Black, czX1 + 5 + 360, czY1 + 121 + 10 + 32);
                    g.DrawString(P5_3.Text, fontLabel, Brushes.Black, czX1 + 5 + 360, czY1 + 121 + 10 + 40);
                    g.DrawString(P5_4.Text, fontLabel, Brushes.Black, czX1 + 5 + 360 + 52, czY1 + 121 + 10 + 40);
                }
                else
                {
                    g.DrawString(P5_1_s.Substring(0, 33), fontDane10, Brushes.Black, czX1 + 5 + 360, czY1 + 121 + 10);
                    g.DrawString(P5_1_s.Substring(33, 66), fontDane10, Brushes.Black, czX1 + 5 + 360, czY1 + 121 + 10 + 8);
                    g.DrawString(P5_2.Text, fontDane10, Brushes.Black, czX1 + 5 + 360, czY1 + 121 + 10 + 24);
                    g.DrawString(P5_3.Text, fontLabelBez, Brushes.Black, czX1 + 5 + 360, czY1 + 121 + 10 + 39);
                    g.DrawString(P5_4.Text, fontLabelBez, Brushes.Black, czX1 + 5 + 360 + 60, czY1 + 121 + 10 + 39);
                }
            }
            // Unlike box 4, the representative's NIP is printed exactly as typed, without a "PL"
            // prefix.
            g.DrawString("NIP", fontLabel, Brushes.Black, czX1 + 5 + 360, czY1 + 171 + 15);
            g.DrawRectangle(czarny2, czX1 + 40 + 360, czY1 + 170 + 15, 250, 25);
            if (pierwsza_str)
            {
                g.DrawString(P5_5.Text, fontDane12, Brushes.Black, czX1 + 360 + 5 + 40, czY1 + 171 + 15 + 2);
            }
            g.DrawString("REGON", fontLabel, Brushes.Black, czX1 + 5 + 360, czY1 + 171 + 45 + 7);
            g.DrawRectangle(czarny2, czX1 + 40 + 360, czY1 + 170 + 45, 320, 25);
            // The REGON value is printed on the first page only, while its label and frame print
            // on every page.
            if (pierwsza_str)
            {
                g.DrawString(P5_6.Text, fontDane12, Brushes.Black, czX1 + 360 + 5 + 40, czY1 + 171 + 45 + 2);
            }
            //6
            g.DrawRectangle(czarny, czX1 + 0, czY1 + 245, 720, 40);
            // Boxes 6 to 8 share one 720-wide strip: invoice total at x 0, statistical total at x
            // 300, and item count at x 600.
            g.DrawString("6. Łączna wartość fakturowa w PLN", fontLabelMin, Brushes.Black, czX1 + 5, czY1 + 249);
            g.DrawRectangle(czarny2, czX1 + 0, czY1 + 245 + 15, 260, 25);
            // Totals are left blank on later pages, and on every page of a correction, because
            // only the first page of a normal declaration carries them.
            if (pierwsza_str&&!korekta)
            {
                g.DrawString(p6.Text, fontDane12, Brushes.Black, czX1 + 5, czY1 + 249 + 15);
            }
            g.DrawString("7. Łączna wartość statystyczna w PLN", fontLabelMin, Brushes.Black, czX1 + 5 + 300, czY1 + 249);
            g.DrawRectangle(czarny2, czX1 + 0 + 300, czY1 + 245 + 15, 260, 25);
            // The statistical total follows the same first-page, non-correction rule as the
            // invoice total.
            if (pierwsza_str && !korekta)
            {
                g.DrawString(p7.Text, fontDane12, Brushes.Black, czX1 + 5 + 300, czY1 + 249 + 15);
            }
            g.DrawString("8. Łączna liczba pozycji", fontLabelMin, Brushes.Black, czX1 + 5 + 600, czY1 + 249);
            g.DrawRectangle(czarny2, czX1 + 0 + 600, czY1 + 245 + 15, 120, 25);
            // The item count follows the same rule. It is printed from the form's text as shown,
            // not counted from T.
            if (pierwsza_str && !korekta)
            {
                g.DrawString(p8.Text, fontDane12, Brushes.Black, czX1 + 5 + 600, czY1 + 249 + 15);
            }


            //Pozycje
            g.DrawRectangle(czarny, czX1 + 0, czY1 + 290, 720, 160);
            // First of four identical item blocks on the page. Each block is 160 high, placed at y
            // 290, 450, 610 and 770 from the origin, and shows the item at the current poz_drk.
            g.DrawString("10. Opis towaru", fontLabelMin, Brushes.Black, czX1 + 5, czY1 + 291);
            // In correction mode the cursor first moves past items that carry none of the three
            // change flags, so each block lands on the next changed item or at the end of T.
            if (korekta & poz_drk < T.Count)
            {
                // The & operator evaluates both sides, so this condition would index T even when
                // poz_drk equals T.Count. The break inside the loop is what stops that from
                // happening. With 5 items and poz_drk at 3, where items 3 and 4 are unchanged, the
                // cursor goes to 4, then to 5, and the loop exits through the break.
                while (poz_drk < T.Count & !(T[poz_drk].anulowanie | T[poz_drk].korekta | T[poz_drk].nowa))
                {
                    poz_drk++;
                    if (poz_drk >= T.Count)
                    {
                        break;
                    }
                }
            }
            // If the cursor has run past the end of T, the block is left empty and only its frames
            // and captions are drawn further down.
            if (poz_drk < T.Count)
            {
                // The printed position number is the index plus one, so index 0 prints as 1.
                // Because skipped items still count, a correction page can show numbers with gaps,
                // such as 3 then 8.
                g.DrawString((poz_drk + 1).ToString(), fontDane12, Brushes.Black, czX1 + 255, czY1 + 294 + 15);
                // A cancelled item prints only its position number. All of its value fields stay
                // blank.
                if (!T[poz_drk].anulowanie)
                {
                    // The appended spaces make every Substring call below stay inside the string,
                    // whatever the description's length.
                    string t10 = T[poz_drk].p10 + "                                                                                                                                                                                                                                                                                                            ";
                    // Descriptions longer than 162 characters use nine 30-character lines in the
                    // 6-point font, up to 270 characters. Otherwise nine 18-character lines in the
                    // 10-point font cover exactly 162. A 100-character text fills five full lines
                    // plus 10 characters of a sixth, and the remaining lines are blank.
                    if (T[poz_drk].p10.Length > 162)
                    {
                        g.DrawString(t10.Substring(0, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 10);
                        g.DrawString(t10.Substring(30, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 20);
                        g.DrawString(t10.Substring(60, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 30);
                        g.DrawString(t10.Substring(90, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 40);
                        g.DrawString(t10.Substring(120, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 50);
                        g.DrawString(t10.Substring(150, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 60);
                        g.DrawString(t10.Substring(180, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 70);
                        g.DrawString(t10.Substring(210, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 80);
                        g.DrawString(t10.Substring(240, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 90);
                    }
                    else
                    {
                        g.DrawString(t10.Substring(0, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 14);
                        g.DrawString(t10.Substring(18, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 28);
                        g.DrawString(t10.Substring(36, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 42);
                        g.DrawString(t10.Substring(54, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 56);
                        g.DrawString(t10.Substring(72, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 70);
                        g.DrawString(t10.Substring(90, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 84);
                        g.DrawString(t10.Substring(108, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 98);
                        g.DrawString(t10.Substring(126, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 112);
                        g.DrawString(t10.Substring(144, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 126);
                    }

                    // The item values are laid out in four rows spaced 40 units apart inside the
                    // block: fields 11 to 13 on the first row, 14 to 16 on the second, 17 and 18
                    // on the third, and 19, 20 and 22 on the last.
                    g.DrawString(T[poz_drk].p11, fontDane12, Brushes.Black, czX1 + 250 + 100, czY1 + 294 + 15);
                    g.DrawString(T[poz_drk].p12, fontDane12, Brushes.Black, czX1 + 380 + 100, czY1 + 294 + 15);
                    g.DrawString(T[poz_drk].p13, fontDane12, Brushes.Black, czX1 + 500 + 100, czY1 + 294 + 15);
                    g.DrawString(T[poz_drk].p14, fontDane12, Brushes.Black, czX1 + 255, czY1 + 334 + 15);
                    g.DrawString(T[poz_drk].p15, fontDane12, Brushes.Black, czX1 + 380 + 100, czY1 + 334 + 15);
                    // The origin country, field 16, is printed only for the inbound type. For the
                    // outbound type its box is crossed out further below.
                    if (typDekl_P.Checked) g.DrawString(T[poz_drk].p16, fontDane12, Brushes.Black, czX1 + 500 + 100, czY1 + 334 + 15);
                    g.DrawString(T[poz_drk].p17, fontDane12, Brushes.Black, czX1 + 255, czY1 + 374 + 15);
                    // Only the exact text "0" is replaced by a dash. Any other spelling of zero,
                    // such as "0.00", is printed as stored.
                    if (T[poz_drk].p18 != "0")
                    {
                        g.DrawString(T[poz_drk].p18, fontDane12, Brushes.Black, czX1 + 480, czY1 + 374 + 15);
                    }
                    else
                    {
                        g.DrawString("-", fontDane12, Brushes.Black, czX1 + 480, czY1 + 374 + 15);
                    }
                    // The invoice and statistical values are printed as stored text, with no
                    // number formatting applied here.
                    g.DrawString(T[poz_drk].p19, fontDane12, Brushes.Black, czX1 + 255, czY1 + 414 + 15);
                    g.DrawString(T[poz_drk].p20, fontDane12, Brushes.Black, czX1 + 420, czY1 + 414 + 15);
                    // The partner VAT number, field 22, exists only for the outbound type and uses
                    // the 10-point font so that longer numbers fit in its 130-wide field.
                    if (typDekl_W.Checked) g.DrawString(T[poz_drk].p22, fontDane10, Brushes.Black, czX1 + 590, czY1 + 414 + 15);

                }
            }
            //Pozycja 1(col1)
            g.DrawRectangle(czarny, czX1 + 0, czY1 + 290, 250, 160);
            // The position field is 80 wide with a thicker 80 by 40 frame around it, so the
            // position number stands apart from the rest of the block.
            g.DrawString("9. Nr pozycji", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 294);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 290 + 15, 80, 25);
            g.DrawRectangle(czarny, czX1 + 250, czY1 + 290, 80, 40);

            // The caption of field 11 names the dispatch country for the inbound type and the
            // destination country for the outbound type.
            if (typDekl_P.Checked) g.DrawString("11. Kod kraju wysyłki", fontLabelMin, Brushes.Black, czX1 + 250 + 100, czY1 + 294);
            if (typDekl_W.Checked) g.DrawString("11. Kod kraju przeznaczenia", fontLabelMin, Brushes.Black, czX1 + 250 + 100, czY1 + 294);

            g.DrawRectangle(czarny2, czX1 + 250 + 100, czY1 + 290 + 15, 80, 25);
            g.DrawString("12. Kod warunków dostawy", fontLabelMin, Brushes.Black, czX1 + 380 + 100, czY1 + 294);
            g.DrawRectangle(czarny2, czX1 + 380 + 100, czY1 + 290 + 15, 105, 25);
            g.DrawString("13. Kod rodzaju transakcji", fontLabelMin, Brushes.Black, czX1 + 500 + 100, czY1 + 294);
            g.DrawRectangle(czarny2, czX1 + 500 + 100, czY1 + 290 + 15, 80, 25);
            g.DrawString("14. Kod towaru", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 334);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 290 + 40 + 15, 200, 25);
            g.DrawString("15. Kod rodzaju transportu", fontLabelMin, Brushes.Black, czX1 + 380 + 100, czY1 + 334);
            g.DrawRectangle(czarny2, czX1 + 380 + 100, czY1 + 290 + 40 + 15, 30, 25);
            g.DrawString("16. Kod kraju pochodzenia", fontLabelMin, Brushes.Black, czX1 + 500 + 100, czY1 + 334);
            g.DrawRectangle(czarny2, czX1 + 500 + 100, czY1 + 290 + 40 + 15, 80, 25);
            // For the outbound type, box 16 is voided with two crosses. Each cross fills one
            // 40-wide half of the 80 by 25 field.
            if (typDekl_W.Checked) {
                g.DrawLine(czarny2, czX1 + 500 + 100, czY1 + 290 + 40 + 15, czX1 + 500 + 100 + 40, czY1 + 290 + 40 + 15 + 25);
                g.DrawLine(czarny2, czX1 + 500 + 100, czY1 + 290 + 40 + 15 + 25, czX1 + 500 + 100 + 40, czY1 + 290 + 40 + 15);
                g.DrawLine(czarny2, czX1 + 500 + 100 + 40, czY1 + 290 + 40 + 15, czX1 + 500 + 100 + 80, czY1 + 290 + 40 + 15 + 25);
                g.DrawLine(czarny2, czX1 + 500 + 100 + 40, czY1 + 290 + 40 + 15 + 25, czX1 + 500 + 100 + 80, czY1 + 290 + 40 + 15);
            }
            g.DrawString("17. Masa netto (w kg)", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 334 + 40);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 290 + 40 + 40 + 15, 180, 25);
            g.DrawString("18. Ilość w uzupełniającej jednostce miary", fontLabelMin, Brushes.Black, czX1 + 480, czY1 + 334 + 40);
            g.DrawRectangle(czarny2, czX1 + 480, czY1 + 290 + 40 + 40 + 15, 240, 25);
            g.DrawString("19. Wartość fakturowa w PLN", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 334 + 80);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 290 + 40 + 40 + 40 + 15, 150, 25);
            g.DrawString("20. Wartość statystyczna w PLN", fontLabelMin, Brushes.Black, czX1 + 420, czY1 + 334 + 80);
            g.DrawRectangle(czarny2, czX1 + 420, czY1 + 290 + 40 + 40 + 40 + 15, 150, 25);
            // Field 22's caption and frame are drawn only for the outbound type, matching the
            // value printed above.
            if (typDekl_W.Checked)
            {
                g.DrawString("22. Nr VAT kontrahenta", fontLabelMin, Brushes.Black, czX1 + 590, czY1 + 334 + 80);
                g.DrawRectangle(czarny2, czX1 + 590, czY1 + 290 + 40 + 40 + 40 + 15, 130, 25);
            }

            // The cursor advances even when the block was left empty, which is why poz_drk can end
            // a page several steps past T.Count.
            poz_drk++;


            //Pozycja 2(col2)
            g.DrawRectangle(czarny, czX1 + 0, czY1 + 160 + 290, 720, 160);
            // Second item block: the same layout as the first, with every y coordinate raised by
            // 160.
            g.DrawString("10. Opis towaru", fontLabelMin, Brushes.Black, czX1 + 5, czY1 + 295 - 5 + 160 + 1);
            // tekst p10
            if (korekta & poz_drk < T.Count)
            {
                // Same correction skip as in the first block. The inner break again keeps the
                // non-short-circuit condition from reading T at index Count.
                while (poz_drk < T.Count & !(T[poz_drk].anulowanie | T[poz_drk].korekta | T[poz_drk].nowa))
                {
                    poz_drk++;
                    if (poz_drk >= T.Count)
                    {
                        break;
                    }
                }
            }
            // When the list is exhausted, the second block stays empty apart from its frames.
            if (poz_drk < T.Count)
            {
                // The position number is again the index plus one, whatever was skipped to reach
                // it.
                g.DrawString((poz_drk + 1).ToString(), fontDane12, Brushes.Black, czX1 + 255, czY1 + 294 + 160 + 15);
                // A cancelled item shows only its position number here as well.
                if (!T[poz_drk].anulowanie)
                {
                    string t10 = T[poz_drk].p10 + "                                                                                                                                                                                                                                                                                                            ";
                    // The same 162-character threshold picks between nine 30-character lines in
                    // the small font and nine 18-character lines in the larger one.
                    if (T[poz_drk].p10.Length > 162)
                    {
                        g.DrawString(t10.Substring(0, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 10);
                        g.DrawString(t10.Substring(30, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 20);
                        g.DrawString(t10.Substring(60, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 30);
                        g.DrawString(t10.Substring(90, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 40);
                        g.DrawString(t10.Substring(120, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 50);
                        g.DrawString(t10.Substring(150, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 60);
                        g.DrawString(t10.Substring(180, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 70);
                        g.DrawString(t10.Substring(210, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 80);
                        g.DrawString(t10.Substring(240, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 90);
                    }
                    else
                    {
                        g.DrawString(t10.Substring(0, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 14);
                        g.DrawString(t10.Substring(18, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 28);
                        g.DrawString(t10.Substring(36, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 42);
                        g.DrawString(t10.Substring(54, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 56);
                        g.DrawString(t10.Substring(72, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 70);
                        g.DrawString(t10.Substring(90, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 84);
                        g.DrawString(t10.Substring(108, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 98);
                        g.DrawString(t10.Substring(126, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 112);
                        g.DrawString(t10.Substring(144, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 160 + 126);
                    }
                    // The item fields sit in the same four-row grid as in the first block, 160
                    // units lower.
                    g.DrawString(T[poz_drk].p11, fontDane12, Brushes.Black, czX1 + 250 + 100, czY1 + 294 + 15 + 160);
                    g.DrawString(T[poz_drk].p12, fontDane12, Brushes.Black, czX1 + 380 + 100, czY1 + 294 + 15 + 160);
                    g.DrawString(T[poz_drk].p13, fontDane12, Brushes.Black, czX1 + 500 + 100, czY1 + 294 + 15 + 160);
                    g.DrawString(T[poz_drk].p14, fontDane12, Brushes.Black, czX1 + 255, czY1 + 334 + 15 + 160);
                    g.DrawString(T[poz_drk].p15, fontDane12, Brushes.Black, czX1 + 380 + 100, czY1 + 334 + 15 + 160);
                    if (typDekl_P.Checked) g.DrawString(T[poz_drk].p16, fontDane12, Brushes.Black, czX1 + 500 + 100, czY1 + 334 + 15 + 160);
                    g.DrawString(T[poz_drk].p17, fontDane12, Brushes.Black, czX1 + 255, czY1 + 374 + 15 + 160);
                    // A stored "0" in field 18 prints as a dash; any other value is printed as it
                    // is.
                    if (T[poz_drk].p18 != "0")
                    {
                        g.DrawString(T[poz_drk].p18, fontDane12, Brushes.Black, czX1 + 480, czY1 + 374 + 15 + 160);
                    }
                    else
                    {
                        g.DrawString("-", fontDane12, Brushes.Black, czX1 + 480, czY1 + 374 + 15 + 160);
                    }
                    g.DrawString(T[poz_drk].p19, fontDane12, Brushes.Black, czX1 + 255, czY1 + 414 + 15 + 160);
                    g.DrawString(T[poz_drk].p20, fontDane12, Brushes.Black, czX1 + 420, czY1 + 414 + 15 + 160);
                    // Field 22 is printed only for the outbound type.
                    if (typDekl_W.Checked) g.DrawString(T[poz_drk].p22, fontDane10, Brushes.Black, czX1 + 590, czY1 + 414 + 15 + 160);
                }
            }
            // Frames are drawn after the values here too, so they overlay any text that runs to a
            // border.
            g.DrawRectangle(czarny, czX1 + 0, czY1 + 160 + 290, 250, 160);
            g.DrawString("9. Nr pozycji", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 294 + 160);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 160 + 290 + 15, 80, 25);
            g.DrawRectangle(czarny, czX1 + 250, czY1 + 290 + 160, 80, 40);

            // Field 11's caption depends on the flow type, as in the first block.
            if (typDekl_P.Checked) g.DrawString("11. Kod kraju wysyłki", fontLabelMin, Brushes.Black, czX1 + 250 + 100, czY1 + 294 + 160);
            if (typDekl_W.Checked) g.DrawString("11. Kod kraju przeznaczenia", fontLabelMin, Brushes.Black, czX1 + 250 + 100, czY1 + 294 + 160);

            g.DrawRectangle(czarny2, czX1 + 250 + 100, czY1 + 160 + 290 + 15, 80, 25);
            g.DrawString("12. Kod warunków dostawy", fontLabelMin, Brushes.Black, czX1 + 380 + 100, czY1 + 294 + 160);
            g.DrawRectangle(czarny2, czX1 + 380 + 100, czY1 + 160 + 290 + 15, 105, 25);
            g.DrawString("13. Kod rodzaju transakcji", fontLabelMin, Brushes.Black, czX1 + 500 + 100, czY1 + 294 + 160);
            g.DrawRectangle(czarny2, czX1 + 500 + 100, czY1 + 160 + 290 + 15, 80, 25);
            g.DrawString("14. Kod towaru", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 334 + 160);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 160 + 290 + 40 + 15, 200, 25);
            g.DrawString("15. Kod rodzaju transportu", fontLabelMin, Brushes.Black, czX1 + 380 + 100, czY1 + 334 + 160);
            g.DrawRectangle(czarny2, czX1 + 380 + 100, czY1 + 160 + 290 + 40 + 15, 30, 25);
            g.DrawString("16. Kod kraju pochodzenia", fontLabelMin, Brushes.Black, czX1 + 500 + 100, czY1 + 334 + 160);
            g.DrawRectangle(czarny2, czX1 + 500 + 100, czY1 + 160 + 290 + 40 + 15, 80, 25);
            // The outbound type crosses out both halves of box 16, as in the first block.
            if (typDekl_W.Checked) {
                g.DrawLine(czarny2, czX1 + 500 + 100, czY1 + 160 + 290 + 40 + 15, czX1 + 500 + 100 + 40, czY1 + 160 + 290 + 40 + 15 + 25);
                g.DrawLine(czarny2, czX1 + 500 + 100, czY1 + 160 + 290 + 40 + 15 + 25, czX1 + 500 + 100 + 40, czY1 + 160 + 290 + 40 + 15);
                g.DrawLine(czarny2, czX1 + 500 + 100 + 40, czY1 + 160 + 290 + 40 + 15, czX1 + 500 + 100 + 80, czY1 + 160 + 290 + 40 + 15 + 25);
                g.DrawLine(czarny2, czX1 + 500 + 100 + 40, czY1 + 160 + 290 + 40 + 15 + 25, czX1 + 500 + 100 + 80, czY1 + 160 + 290 + 40 + 15);
            }
            g.DrawString("17. Masa netto (w kg)", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 334 + 40 + 160);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 160 + 290 + 40 + 40 + 15, 180, 25);
            g.DrawString("18. Ilość w uzupełniającej jednostce miary", fontLabelMin, Brushes.Black, czX1 + 480, czY1 + 334 + 40 + 160);
            g.DrawRectangle(czarny2, czX1 + 480, czY1 + 160 + 290 + 40 + 40 + 15, 240, 25);
            g.DrawString("19. Wartość fakturowa w PLN", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 334 + 80 + 160);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 160 + 290 + 40 + 40 + 40 + 15, 150, 25);
            g.DrawString("20. Wartość statystyczna w PLN", fontLabelMin, Brushes.Black, czX1 + 420, czY1 + 334 + 80 + 160);
            g.DrawRectangle(czarny2, czX1 + 420, czY1 + 160 + 290 + 40 + 40 + 40 + 15, 150, 25);
            if (typDekl_W.Checked)
            {
                g.DrawString("22. Nr VAT kontrahenta", fontLabelMin, Brushes.Black, czX1 + 590, czY1 + 334 + 80 + 160);
                g.DrawRectangle(czarny2, czX1 + 590, czY1 + 160 + 290 + 40 + 40 + 40 + 15, 130, 25);
            }

            // The cursor moves on even if this block stayed empty.
            poz_drk++;


            //Pozycja 3(col3)
            g.DrawRectangle(czarny, czX1 + 0, czY1 + 320 + 290, 720, 160);
            // Third item block: the same layout again, shifted 320 below the first.
            g.DrawString("10. Opis towaru", fontLabelMin, Brushes.Black, czX1 + 5, czY1 + 295 - 5 + 320 + 1);
            // tekst p10
            if (korekta & poz_drk < T.Count)
            {
                // The correction skip loop again depends on its inner break to stop at T.Count.
                while (poz_drk < T.Count & !(T[poz_drk].anulowanie | T[poz_drk].korekta | T[poz_drk].nowa))
                {
                    poz_drk++;
                    if (poz_drk >= T.Count)
                    {
                        break;
                    }
                }
            }
            // An exhausted list leaves the third block empty.
            if (poz_drk < T.Count)
            {
                // The position number is the zero-based index plus one.
                g.DrawString((poz_drk + 1).ToString(), fontDane12, Brushes.Black, czX1 + 255, czY1 + 294 + 320 + 15);
                // Cancelled items show only their number.
                if (!T[poz_drk].anulowanie)
                {
                    string t10 = T[poz_drk].p10 + "                                                                                                                                                                                                                                                                                                            ";
                    // The same line-wrapping rule applies: above 162 characters the small font is
                    // used with 30-character lines.
                    if (T[poz_drk].p10.Length > 162)
                    {
                        g.DrawString(t10.Substring(0, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 10);
                        g.DrawString(t10.Substring(30, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 20);
                        g.DrawString(t10.Substring(60, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 30);
                        g.DrawString(t10.Substring(90, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 40);
                        g.DrawString(t10.Substring(120, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 50);
                        g.DrawString(t10.Substring(150, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 60);
                        g.DrawString(t10.Substring(180, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 70);
                        g.DrawString(t10.Substring(210, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 80);
                        g.DrawString(t10.Substring(240, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 90);
                    }
                    else
                    {
                        g.DrawString(t10.Substring(0, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 14);
                        g.DrawString(t10.Substring(18, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 28);
                        g.DrawString(t10.Substring(36, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 42);
                        g.DrawString(t10.Substring(54, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 56);
                        g.DrawString(t10.Substring(72, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 70);
                        g.DrawString(t10.Substring(90, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 84);
                        g.DrawString(t10.Substring(108, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 98);
                        g.DrawString(t10.Substring(126, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 112);
                        g.DrawString(t10.Substring(144, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 320 + 126);
                    }
                    // The values go in the same four-row grid, 320 below the first block.
                    g.DrawString(T[poz_drk].p11, fontDane12, Brushes.Black, czX1 + 250 + 100, czY1 + 294 + 15 + 320);
                    g.DrawString(T[poz_drk].p12, fontDane12, Brushes.Black, czX1 + 380 + 100, czY1 + 294 + 15 + 320);
                    g.DrawString(T[poz_drk].p13, fontDane12, Brushes.Black, czX1 + 500 + 100, czY1 + 294 + 15 + 320);
                    g.DrawString(T[poz_drk].p14, fontDane12, Brushes.Black, czX1 + 255, czY1 + 334 + 15 + 320);
                    g.DrawString(T[poz_drk].p15, fontDane12, Brushes.Black, czX1 + 380 + 100, czY1 + 334 + 15 + 320);
                    if (typDekl_P.Checked) g.DrawString(T[poz_drk].p16, fontDane12, Brushes.Black, czX1 + 500 + 100, czY1 + 334 + 15 + 320);
                    g.DrawString(T[poz_drk].p17, fontDane12, Brushes.Black, czX1 + 255, czY1 + 374 + 15 + 320);
                    // The dash replaces only an exact "0" in field 18.
                    if (T[poz_drk].p18 != "0")
                    {
                        g.DrawString(T[poz_drk].p18, fontDane12, Brushes.Black, czX1 + 480, czY1 + 374 + 15 + 320);
                    }
                    else
                    {
                        g.DrawString("-", fontDane12, Brushes.Black, czX1 + 480, czY1 + 374 + 15 + 320);
                    }
                    g.DrawString(T[poz_drk].p19, fontDane12, Brushes.Black, czX1 + 255, czY1 + 414 + 15 + 320);
                    g.DrawString(T[poz_drk].p20, fontDane12, Brushes.Black, czX1 + 420, czY1 + 414 + 15 + 320);
                    // Field 22 is printed only for the outbound type.
                    if (typDekl_W.Checked) g.DrawString(T[poz_drk].p22, fontDane10, Brushes.Black, czX1 + 590, czY1 + 414 + 15 + 320);
                }
            }
            // The frames are drawn over the values already printed in this block.
            g.DrawRectangle(czarny, czX1 + 0, czY1 + 320 + 290, 250, 160);
            g.DrawString("9. Nr pozycji", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 294 + 320);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 320 + 290 + 15, 80, 25);
            g.DrawRectangle(czarny, czX1 + 250, czY1 + 290 + 320, 80, 40);

            if (typDekl_P.Checked) g.DrawString("11. Kod kraju wysyłki", fontLabelMin, Brushes.Black, czX1 + 250 + 100, czY1 + 294 + 320);
            if (typDekl_W.Checked) g.DrawString("11. Kod kraju przeznaczenia", fontLabelMin, Brushes.Black, czX1 + 250 + 100, czY1 + 294 + 320);

            g.DrawRectangle(czarny2, czX1 + 250 + 100, czY1 + 320 + 290 + 15, 80, 25);
            g.DrawString("12. Kod warunków dostawy", fontLabelMin, Brushes.Black, czX1 + 380 + 100, czY1 + 294 + 320);
            g.DrawRectangle(czarny2, czX1 + 380 + 100, czY1 + 320 + 290 + 15, 105, 25);
            g.DrawString("13. Kod rodzaju transakcji", fontLabelMin, Brushes.Black, czX1 + 500 + 100, czY1 + 294 + 320);
            g.DrawRectangle(czarny2, czX1 + 500 + 100, czY1 + 320 + 290 + 15, 80, 25);
            g.DrawString("14. Kod towaru", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 334 + 320);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 320 + 290 + 40 + 15, 200, 25);
            g.DrawString("15. Kod rodzaju transportu", fontLabelMin, Brushes.Black, czX1 + 380 + 100, czY1 + 334 + 320);
            g.DrawRectangle(czarny2, czX1 + 380 + 100, czY1 + 320 + 290 + 40 + 15, 30, 25);
            g.DrawString("16. Kod kraju pochodzenia", fontLabelMin, Brushes.Black, czX1 + 500 + 100, czY1 + 334 + 320);
            g.DrawRectangle(czarny2, czX1 + 500 + 100, czY1 + 320 + 290 + 40 + 15, 80, 25);
            // Box 16 is crossed out for the outbound type.
            if (typDekl_W.Checked) {
                g.DrawLine(czarny2, czX1 + 500 + 100, czY1 + 320 + 290 + 40 + 15, czX1 + 500 + 100 + 40, czY1 + 320 + 290 + 40 + 15 + 25);
                g.DrawLine(czarny2, czX1 + 500 + 100, czY1 + 320 + 290 + 40 + 15 + 25, czX1 + 500 + 100 + 40, czY1 + 320 + 290 + 40 + 15);
                g.DrawLine(czarny2, czX1 + 500 + 100 + 40, czY1 + 320 + 290 + 40 + 15, czX1 + 500 + 100 + 80, czY1 + 320 + 290 + 40 + 15 + 25);
                g.DrawLine(czarny2, czX1 + 500 + 100 + 40, czY1 + 320 + 290 + 40 + 15 + 25, czX1 + 500 + 100 + 80, czY1 + 320 + 290 + 40 + 15);
            }
            g.DrawString("17. Masa netto (w kg)", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 334 + 40 + 320);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 320 + 290 + 40 + 40 + 15, 180, 25);
            g.DrawString("18. Ilość w uzupełniającej jednostce miary", fontLabelMin, Brushes.Black, czX1 + 480, czY1 + 334 + 40 + 320);
            g.DrawRectangle(czarny2, czX1 + 480, czY1 + 320 + 290 + 40 + 40 + 15, 240, 25);
            g.DrawString("19. Wartość fakturowa w PLN", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 334 + 80 + 320);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 320 + 290 + 40 + 40 + 40 + 15, 150, 25);
            g.DrawString("20. Wartość statystyczna w PLN", fontLabelMin, Brushes.Black, czX1 + 420, czY1 + 334 + 80 + 320);
            g.DrawRectangle(czarny2, czX1 + 420, czY1 + 320 + 290 + 40 + 40 + 40 + 15, 150, 25);
            if (typDekl_W.Checked)
            {
                g.DrawString("22. Nr VAT kontrahenta", fontLabelMin, Brushes.Black, czX1 + 590, czY1 + 334 + 80 + 320);
                g.DrawRectangle(czarny2, czX1 + 590, czY1 + 320 + 290 + 40 + 40 + 40 + 15, 130, 25);
            }


            // The third advance of the page. The cursor moves on whether or not a row was drawn.
            poz_drk++;
            //Pozycja 4(col4)
            g.DrawRectangle(czarny, czX1 + 0, czY1 + 480 + 290, 720, 160);
            // Fourth and last item block, shifted 480 below the first. Its bottom edge at y 930
            // from the origin is where box 21 begins.
            g.DrawString("10. Opis towaru", fontLabelMin, Brushes.Black, czX1 + 5, czY1 + 295 - 5 + 480 + 1);
            // tekst p10
            if (korekta & poz_drk < T.Count)
            {
                // The same correction skip, protected by the inner break.
                while (poz_drk < T.Count & !(T[poz_drk].anulowanie | T[poz_drk].korekta | T[poz_drk].nowa))
                {
                    poz_drk++;
                    if (poz_drk >= T.Count)
                    {
                        break;
                    }
                }
            }
            // If T has run out, the fourth block prints empty.
            if (poz_drk < T.Count)
            {
                // The position number is the zero-based index plus one.
                g.DrawString((poz_drk + 1).ToString(), fontDane12, Brushes.Black, czX1 + 255, czY1 + 294 + 480 + 15);
                // A cancelled item prints only its number.
                if (!T[poz_drk].anulowanie)
                {
                    string t10 = T[poz_drk].p10 + "                                                                                                                                                                                                                                                                                                            ";
                    // Descriptions over 162 characters use the small font with 30-character lines;
                    // shorter ones use the larger font with 18-character lines.
                    if (T[poz_drk].p10.Length > 162)
                    {
                        g.DrawString(t10.Substring(0, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 10);
                        g.DrawString(t10.Substring(30, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 20);
                        g.DrawString(t10.Substring(60, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 30);
                        g.DrawString(t10.Substring(90, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 40);
                        g.DrawString(t10.Substring(120, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 50);
                        g.DrawString(t10.Substring(150, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 60);
                        g.DrawString(t10.Substring(180, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 70);
                        g.DrawString(t10.Substring(210, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 80);
                        g.DrawString(t10.Substring(240, 30), fontLabel, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 90);
                    }
                    else
                    {
                        g.DrawString(t10.Substring(0, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 14);
                        g.DrawString(t10.Substring(18, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 28);
                        g.DrawString(t10.Substring(36, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 42);
                        g.DrawString(t10.Substring(54, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 56);
                        g.DrawString(t10.Substring(72, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 70);
                        g.DrawString(t10.Substring(90, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 84);
                        g.DrawString(t10.Substring(108, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 98);
                        g.DrawString(t10.Substring(126, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 112);
                        g.DrawString(t10.Substring(144, 18), fontDane10, Brushes.Black, czX1 + 5, czY1 + 291 + 480 + 126);
                    }
                    // The same four-row grid, placed 480 below the first block.
                    g.DrawString(T[poz_drk].p11, fontDane12, Brushes.Black, czX1 + 250 + 100, czY1 + 294 + 15 + 480);
                    g.DrawString(T[poz_drk].p12, fontDane12, Brushes.Black, czX1 + 380 + 100, czY1 + 294 + 15 + 480);
                    g.DrawString(T[poz_drk].p13, fontDane12, Brushes.Black, czX1 + 500 + 100, czY1 + 294 + 15 + 480);
                    g.DrawString(T[poz_drk].p14, fontDane12, Brushes.Black, czX1 + 255, czY1 + 334 + 15 + 480);
                    g.DrawString(T[poz_drk].p15, fontDane12, Brushes.Black, czX1 + 380 + 100, czY1 + 334 + 15 + 480);
                    if (typDekl_P.Checked) g.DrawString(T[poz_drk].p16, fontDane12, Brushes.Black, czX1 + 500 + 100, czY1 + 334 + 15 + 480);
                    g.DrawString(T[poz_drk].p17, fontDane12, Brushes.Black, czX1 + 255, czY1 + 374 + 15 + 480);
                    // Only an exact "0" in field 18 becomes a dash.
                    if (T[poz_drk].p18 != "0")
                    {
                        g.DrawString(T[poz_drk].p18, fontDane12, Brushes.Black, czX1 + 480, czY1 + 374 + 15 + 480);
                    }
                    else
                    {
                        g.DrawString("-", fontDane12, Brushes.Black, czX1 + 480, czY1 + 374 + 15 + 480);
                    }
                    g.DrawString(T[poz_drk].p19, fontDane12, Brushes.Black, czX1 + 255, czY1 + 414 + 15 + 480);
                    g.DrawString(T[poz_drk].p20, fontDane12, Brushes.Black, czX1 + 420, czY1 + 414 + 15 + 480);
                    // Field 22 appears only for the outbound type.
                    if (typDekl_W.Checked) g.DrawString(T[poz_drk].p22, fontDane10, Brushes.Black, czX1 + 590, czY1 + 414 + 15 + 480);
                }
            }
            // The frames of the last block are drawn over its values.
            g.DrawRectangle(czarny, czX1 + 0, czY1 + 480 + 290, 250, 160);
            g.DrawString("9. Nr pozycji", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 294 + 480);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 480 + 290 + 15, 80, 25);
            g.DrawRectangle(czarny, czX1 + 250, czY1 + 290 + 480, 80, 40);

            if (typDekl_P.Checked) g.DrawString("11. Kod kraju wysyłki", fontLabelMin, Brushes.Black, czX1 + 250 + 100, czY1 + 294 + 480);
            if (typDekl_W.Checked) g.DrawString("11. Kod kraju przeznaczenia", fontLabelMin, Brushes.Black, czX1 + 250 + 100, czY1 + 294 + 480);

            g.DrawRectangle(czarny2, czX1 + 250 + 100, czY1 + 480 + 290 + 15, 80, 25);
            g.DrawString("12. Kod warunków dostawy", fontLabelMin, Brushes.Black, czX1 + 380 + 100, czY1 + 294 + 480);
            g.DrawRectangle(czarny2, czX1 + 380 + 100, czY1 + 480 + 290 + 15, 105, 25);
            g.DrawString("13. Kod rodzaju transakcji", fontLabelMin, Brushes.Black, czX1 + 500 + 100, czY1 + 294 + 480);
            g.DrawRectangle(czarny2, czX1 + 500 + 100, czY1 + 480 + 290 + 15, 80, 25);
            g.DrawString("14. Kod towaru", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 334 + 480);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 480 + 290 + 40 + 15, 200, 25);
            g.DrawString("15. Kod rodzaju transportu", fontLabelMin, Brushes.Black, czX1 + 380 + 100, czY1 + 334 + 480);
            g.DrawRectangle(czarny2, czX1 + 380 + 100, czY1 + 480 + 290 + 40 + 15, 30, 25);
            g.DrawString("16. Kod kraju pochodzenia", fontLabelMin, Brushes.Black, czX1 + 500 + 100, czY1 + 334 + 480);
            g.DrawRectangle(czarny2, czX1 + 500 + 100, czY1 + 480 + 290 + 40 + 15, 80, 25);
            // Box 16 is voided for the outbound type.
            if (typDekl_W.Checked) {
                g.DrawLine(czarny2, czX1 + 500 + 100, czY1 + 480 + 290 + 40 + 15, czX1 + 500 + 100 + 40, czY1 + 480 + 290 + 40 + 15 + 25);
                g.DrawLine(czarny2, czX1 + 500 + 100, czY1 + 480 + 290 + 40 + 15 + 25, czX1 + 500 + 100 + 40, czY1 + 480 + 290 + 40 + 15);
                g.DrawLine(czarny2, czX1 + 500 + 100 + 40, czY1 + 480 + 290 + 40 + 15, czX1 + 500 + 100 + 80, czY1 + 480 + 290 + 40 + 15 + 25);
                g.DrawLine(czarny2, czX1 + 500 + 100 + 40, czY1 + 480 + 290 + 40 + 15 + 25, czX1 + 500 + 100 + 80, czY1 + 480 + 290 + 40 + 15);
            }
            g.DrawString("17. Masa netto (w kg)", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 334 + 40 + 480);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 480 + 290 + 40 + 40 + 15, 180, 25);
            g.DrawString("18. Ilość w uzupełniającej jednostce miary", fontLabelMin, Brushes.Black, czX1 + 480, czY1 + 334 + 40 + 480);
            g.DrawRectangle(czarny2, czX1 + 480, czY1 + 480 + 290 + 40 + 40 + 15, 240, 25);
            g.DrawString("19. Wartość fakturowa w PLN", fontLabelMin, Brushes.Black, czX1 + 255, czY1 + 334 + 80 + 480);
            g.DrawRectangle(czarny2, czX1 + 250, czY1 + 480 + 290 + 40 + 40 + 40 + 15, 150, 25);
            g.DrawString("20. Wartość statystyczna w PLN", fontLabelMin, Brushes.Black, czX1 + 420, czY1 + 334 + 80 + 480);
            g.DrawRectangle(czarny2, czX1 + 420, czY1 + 480 + 290 + 40 + 40 + 40 + 15, 150, 25);
            if (typDekl_W.Checked)
            {
                g.DrawString("22. Nr VAT kontrahenta", fontLabelMin, Brushes.Black, czX1 + 590, czY1 + 334 + 80 + 480);
                g.DrawRectangle(czarny2, czX1 + 590, czY1 + 480 + 290 + 40 + 40 + 40 + 15, 130, 25);
            }

            // After this fourth advance, poz_drk points just past the last block's item, or
            // further past the end of T. The test at the bottom of the method relies on this
            // value.
            poz_drk++;

            //21.
            g.DrawRectangle(czarny, czX1 + 0, czY1 + 290 + 640 + 5, 720, 75);
            // Box 21 spans the full width below the item blocks. It holds a 25-high name row, then
            // phone and fax side by side, then e-mail, with the place, date and signature area on
            // the right.
            g.DrawString("21. Wypełniający", fontLabelMin, Brushes.Black, czX1 + 5, czY1 + 290 + 640 + 6);
            g.DrawString("Imię i nazwisko Wypełniającego:", fontLabel, Brushes.Black, czX1 + 5, czY1 + 290 + 640 + 18);
            g.DrawRectangle(czarny2, czX1 + 0, czY1 + 290 + 640 + 5, 720, 25);
            // The preparer's name is printed on the first page only.
            if (pierwsza_str)
            {
                g.DrawString(P21_1.Text, fontDane12, Brushes.Black, czX1 + 5 + 130, czY1 + 290 + 640 + 18-7);
            }

            g.DrawString("Telefon:", fontLabel, Brushes.Black, czX1 + 5, czY1 + 290 + 640 + 16 + 25);
            g.DrawRectangle(czarny2, czX1 + 0, czY1 + 290 + 640 + 5 + 25, 200, 25);
            // The 35 appended spaces let Substring(0, 20) run safely on short numbers. A number
            // over 12 characters prints its first 20 characters in the 6-point font. A shorter one
            // prints whole in the 10-point font, 4 units higher to line up with its caption.
            string P21_2_s = P21_2.Text + "                                   ";
            if (P21_2.Text.Length>12)
            {
                if (pierwsza_str)
                {
                    g.DrawString(P21_2_s.Substring(0, 20), fontLabel, Brushes.Black, czX1 + 5 + 35, czY1 + 290 + 640 + 16 + 25);
                }
            }
            else
            {
                if (pierwsza_str)
                {
                    g.DrawString(P21_2_s, fontDane10, Brushes.Black, czX1 + 5 + 35, czY1 + 290 + 640 + 16 + 21);
                }
            }

            g.DrawString("Fax:", fontLabel, Brushes.Black, czX1 + 5 + 200, czY1 + 290 + 640 + 16 + 25);
            g.DrawRectangle(czarny2, czX1 + 200, czY1 + 290 + 640 + 5 + 25, 200, 25);
            string P21_3_s = P21_3.Text + "                                   ";
            // The fax number follows the same rule as the phone number: over 12 characters it is
            // cut to 20 in the small font, otherwise it prints whole in the 10-point font.
            if (P21_3.Text.Length > 12)
            {
                if (pierwsza_str)
                {
                    g.DrawString(P21_3_s.Substring(0, 20), fontLabel, Brushes.Black, czX1 + 5 + 220, czY1 + 290 + 640 + 16 + 25);
                }
            }
            else
            {
                if (pierwsza_str)
                {
                    g.DrawString(P21_3_s, fontDane10, Brushes.Black, czX1 + 5 + 220, czY1 + 290 + 640 + 16 + 21);
                }
            }

            g.DrawString("E-mail:", fontLabel, Brushes.Black, czX1 + 5, czY1 + 290 + 640 + 16 + 50);
            g.DrawRectangle(czarny2, czX1 + 0, czY1 + 290 + 640 + 5 + 25, 400, 50);
            // The e-mail address is printed as entered, first page only, in the 8-point font. It
            // has no length switch.
            if (pierwsza_str)
            {
                g.DrawString(P21_4.Text, fontLabelBez, Brushes.Black, czX1 + 5 + 30, czY1 + 290 + 640 + 16 + 48);
            }

            g.DrawString("Miejscowość, data, podpis", fontLabel, Brushes.Black, czX1 + 405, czY1 + 290 + 640 + 16 + 53);
            // The switch uses the two lengths added together, without counting the joining space.
            // If the sum is over 30, the 6-point font is used 30 units above the caption;
            // otherwise the 10-point font is used 36 units above it.
            if ((Miejscowosc.Text.Length+Data.Text.Length)>30)
            {
                if (pierwsza_str)
                {
                    g.DrawString(Miejscowosc.Text+" "+Data.Text, fontLabel, Brushes.Black, czX1 + 405, czY1 + 290 + 640 + 16 + 53- 30);
                }
            }
            else
            {
                if (pierwsza_str)
                {
                    g.DrawString(Miejscowosc.Text + " " + Data.Text, fontDane10, Brushes.Black, czX1 + 405, czY1 + 290 + 640 + 16 + 53 - 30 - 6);
                }
            }

            // Footer in the bottom right corner: the program tag followed by the version string.
            g.DrawString("ist@t " + wersja, fontLabel, Brushes.Black, czX1 + 680, czY1 + 290 + 640 + 16 + 53 + 11);


            // Once the cursor has reached or passed the end of T, printing stops. poz_drk is reset
            // to 0 so that the next print starts at the first item and again counts as a first
            // page.
            if (poz_drk >= T.Count)
            {
                e.HasMorePages = false;
                poz_drk = 0;
            }
            else
            {
                // Asking for another page makes the print document call this handler again,
                // continuing from the current poz_drk.
                e.HasMorePages = true;
                pierwsza_str = false;
            }
            // The fonts and pens are made for this page only.
            fontLabelMin.Dispose(); fontLabelMinB.Dispose(); fontLabelBez.Dispose(); fontLabelBold.Dispose(); fontLabel.Dispose();
            // The fonts and pens are disposed only at this point, after everything on the page has
            // been drawn.
            fontDane.Dispose(); fontDane12.Dispose(); fontDane10.Dispose(); fontDaneB.Dispose(); czarny.Dispose(); czarny2.Dispose();
        }
    }
}
