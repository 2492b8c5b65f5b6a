/*
 * Event handlers for the DeklF form. They switch between the two threshold modes kept in the Prog
 * attribute of ustawienia.xml, copy control edits into the Towar at the current position of BS,
 * save the declaration with or without the podpis flag, store the default folder in ini.xml, and
 * relabel the whole form between Polish and English, keeping that choice in the Jezyk attribute.
 * Each settings edit follows the same order: load the file under inidir, check the root namespace,
 * change one attribute, then save. Many handlers first move focus to Tab, so that pending control
 * edits are pushed into Towary before they act.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.IO;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using IniParser;
using IniParser.Model;
using System.Xml.Schema;
using System.Xml.Xsl;

namespace istat
{
    public partial class DeklF : Form
    {

        /// <summary>
        /// Stores the basic threshold mode, "Podstawowy", in the settings file, then blanks the
        /// item fields that only the detailed mode needs. The menu labels say the detailed mode
        /// requires fields 12, 15 and 20, and this handler clears p12, p15 and p20 to match.
        /// Nothing is changed unless the file loads and passes the namespace check.
        /// </summary>
        private void nieprzekroczony_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                // A missing file or malformed XML makes Load throw. The catch below shows a
                // message in the current language and returns before anything is modified.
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
                  // The root must carry the expected settings namespace; any other value is
                  // treated as a bad file. Reading Attributes["xmlns"] on a root without that
                  // attribute throws, and the outer catch handles that case the same way.
                  if (doc.DocumentElement.Attributes["xmlns"].Value == "http://www.e-clo.pl/Intrastat/ustawienia/xsd/ustawienia.xsd")
                  {
                      // Prog lives on the first child of the root's first child. If either node or
                      // the attribute is missing, the chained access throws and the catch below
                      // reports a bad settings file.
                      doc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Prog"].Value = "Podstawowy";
                  }
                  else
                  {
                      if (pl) MessageBox.Show("Zły plik ustawień");
                      else MessageBox.Show("Bad settings file");
                      return;
                  }
              }
              catch (Exception)
              {
                  if (pl) MessageBox.Show("Zły plik ustawień");
                  else MessageBox.Show("Bad settings file");
                  return;
              }
             // The file is saved before the items are touched, so the stored mode and the item
             // fields change together only when both steps complete.
             doc.Save(inidir + "\\ustawienia.xml");
             // Every item loses p12 and p15. p20 is kept only when the item's p14 is a key in
             // sl190. For example, an item whose p14 is not in sl190 ends with p12, p15 and p20
             // all empty.
             foreach (Towar towar in Towary)
             {
                 towar.p12 = "";
                 towar.p15 = "";
                 if (!sl190.ContainsKey(towar.p14))
                     towar.p20 = "";
             }
             // wczytaj runs last, after both the settings file and the items have been updated.
             wczytaj();
        }

        /// <summary>
        /// Mirrors nieprzekroczony_Click with the value "Szczegółowy". The item fields are left as
        /// they are, because the detailed mode needs fields 12, 15 and 20 to be filled rather than
        /// cleared.
        /// </summary>
        private void przekroczony_Click(object sender, EventArgs e)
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
                if (doc.DocumentElement.Attributes["xmlns"].Value == "http://www.e-clo.pl/Intrastat/ustawienia/xsd/ustawienia.xsd")
                {
                    doc.DocumentElement.ChildNodes[0].ChildNodes[0].Attributes["Prog"].Value = "Szczegółowy";
                }
                else
                {
                    if (pl) MessageBox.Show("Zły plik ustawień");
                    else MessageBox.Show("Bad settings file");
                    return;
                }
            }
            catch (Exception)
            {
                if (pl) MessageBox.Show("Zły plik ustawień");
                else MessageBox.Show("Bad settings file");
                return;
            }
            doc.Save(inidir + "\\ustawienia.xml");
            wczytaj();
        }

        /// <summary>
        /// Fires whenever this radio button's checked state changes, whether it becomes checked or
        /// unchecked. So switching the declaration type in either direction clears p16 on every
        /// item.
        /// </summary>
        private void typDekl_W_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Towar towar in Towary)
                towar.p16 = "";
        }

        /// <summary>
        /// Any exception from starting the browser is swallowed, so a machine without a URL handler
        /// simply does nothing.
        /// </summary>
        private void stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://puesc.gov.pl");
            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// Filters keystrokes in the own-number box to ASCII digits, ASCII letters and backspace
        /// (char 8). Lowercase letters are turned into uppercase: typing 'a' enters 'A'. Any other
        /// key, such as '-' or a Polish diacritic letter, has its KeyChar set to char 0, which
        /// suppresses the character.
        /// </summary>
        private void nrWlasny2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || e.KeyChar == (char)8)
            {
               if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
               {
                   e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
               }
            }
            else
                e.KeyChar = (char)0;
        }

        /// <summary>
        /// Appends a new item whose fields p10 to p16 and p22 are copied from the item at the
        /// current position of BS. Fields that are not listed, such as notatki and p17 to p20, keep
        /// the defaults of a new Towar.
        /// </summary>
        private void bindingNavigatorAddNewItemCopy_Click(object sender, EventArgs e)
        {
            // With no items there is nothing to copy, and indexing Towary at BS.Position would
            // fail.
            if (Towary.Count == 0)
                return;
            // Moving focus off the edit controls raises their Validated handlers, such as
            // p22_Validated, so the current item holds the latest typed values before they are
            // copied.
            Tab.Focus();
            BN.Focus();            
            Towar towar = new Towar() { p10 = Towary[BS.Position].p10,p11 = Towary[BS.Position].p11,p12 = Towary[BS.Position].p12,p13 = Towary[BS.Position].p13,
                                        p14 = Towary[BS.Position].p14,p15 = Towary[BS.Position].p15,p16 = Towary[BS.Position].p16,p22 = Towary[BS.Position].p22
            };
            // Towary is changed directly, so ResetBindings is needed for the bound controls and
            // navigator to see the new count. MoveLast then selects the copy, which Add placed at
            // the end.
            Towary.Add(towar);
            this.BS.ResetBindings(false);
            this.BS.MoveLast();
        }

        /// <summary>
        /// Runs on every change of the text box. Each change rewrites the FolderPlikow attribute of
        /// ini.xml in startdir.
        /// </summary>
        private void ebInidir_TextChanged(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                // When ini.xml does not exist yet, a minimal document with an empty FolderPlikow
                // attribute is used, so the attribute assignment below always has a target on
                // first run.
                if (File.Exists(startdir + "\\ini.xml"))
                    doc.Load(startdir + "\\ini.xml");
                else
                  doc.LoadXml(@"<?xml version=""1.0"" encoding=""UTF-8"" ?><IST xmlns=""http://www.e-clo.pl/Intrastat/ustawienia/xsd/ini.xsd"" FolderPlikow=""""/>");
                doc.DocumentElement.Attributes["FolderPlikow"].Value = ebInidir.Text;
                // inidir changes only when the typed path names an existing directory. A
                // half-typed path is still written to ini.xml but does not move inidir. Exceptions
                // are ignored, so a file lacking FolderPlikow is left unsaved.
                if (Directory.Exists(ebInidir.Text))
                    inidir = ebInidir.Text;
                doc.Save(startdir + "\\ini.xml");   
            }
            catch (Exception)
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            gbTowar.Enabled = !gbTowar.Enabled;
        }

        /// <summary>
        /// The guard skips writing while gbTowar is disabled and avoids indexing Towary when BS
        /// holds no items.
        /// </summary>
        private void rbNotatki_TextChanged(object sender, EventArgs e)
        {
            if (!gbTowar.Enabled || BS.Count == 0)
                return;
            Towary[BS.Position].notatki = rbNotatki.Text;
        }

        /// <summary>
        /// podpis is a form field, so it must be set before zapisz_IST is called. This handler and
        /// the one below differ only in the value they set. Focusing Tab first pushes pending
        /// control edits.
        /// </summary>
        private void zapiszDeklaracjeZPodpisemElektronicznymClick(object sender, EventArgs e)
        {
            Tab.Focus();
            podpis = true;
            zapisz_IST();
        }

        private void zapiszDeklaracjeBezPodpisuElektronicznegoClick(object sender, EventArgs e)
        {
            Tab.Focus();
            podpis = false;
            zapisz_IST();
        }

        /// <summary>
        /// Toggles pl and relabels every menu, tab, label, navigator item and file filter in the
        /// new language. It then reloads the lookup dictionaries and rebinds the combo boxes, and
        /// finally records the language in ustawienia.xml.
        /// </summary>
        private void changeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pl = !pl;
            // TF.zaladowana is reset after zaladuj_taryfe is called.
            zaladuj_taryfe();     
            TF.zaladowana = false;
            if (pl)
            {
                this.Text = "Deklaracja Intrastat " + wersja;
                plikToolStripMenuItem.Text = "Plik - dane źródłowe";
                nowyToolStripMenuItem.Text = "Nowy";
                otworzFV.Text = "Otwórz";
                zapiszFV.Text = "Zapisz";
                zapiszJako.Text = "Zapisz jako ...";
                importujDaneTowarówToolStripMenuItem.Text = "-> Importuj dane towarów";
                eksportujDaneTowarówToolStripMenuItem.Text = "Eksportuj dane towarów ->";
                ustawToolStripMenuItem.Text = "Ustaw domyślne dane";
                ustawPrógStatystycznyFirmyToolStripMenuItem.Text = "Ustaw próg statystyczny firmy";
                przekroczony.Text = "Szczegółowy (oznacza konieczność wypełniania pól 12, 15, 20 pozycji towarowych)";
                nieprzekroczony.Text = "Podstawowy";
                toolStripMenuItem6.Text = "Ustaw folder domyślny";
                ebInidir.ToolTipText = "Tu wpisz ściezkę folderu domyślnego. Zmiana wymaga ponownego uruchomienia programu ist@t2";
                koniecToolStripMenuItem.Text = "Koniec";

                xMLToolStripMenuItem.Text = "Deklaracja Intrastat";
                sprawdźToolStripMenuItem.Text = "Sprawdź";
                otwórzDoKorektyToolStripMenuItem.Text = "Korekta deklaracji";
                wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem.Text = "Wyślij deklarację do Administracji Celnej";
                zapiszIST.Text = "Zapisz deklarację XML do wysłania";
                zPodpisemElektronicznymToolStripMenuItem.Text = "Z podpisem elektronicznym";
                bezPodpisuElektronicznegoToolStripMenuItem.Text = "Bez podpisu elektronicznego";
                stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem.Text = "Strona internetowa Służby Celnej dla obsługi deklaracji";
    
                drukujToolStripMenuItem.Text = "Drukuj";
                podglądWydrukuToolStripMenuItem.Text = "Podgląd wydruku";

                pomocToolStripMenuItem.Text = "Pomoc";
                pomocToolStripMenuItem1.Text = "Pomoc";
                oProgramieToolStripMenuItem.Text = "O programie";

                flagaUE.ToolTipText = "Ten program jest finansowany ze środków Unii Europejskiej";
                tenProgramJestFinansowanyZeŚrodkówUniiEuropejskiejToolStripMenuItem.Text = "Ten program jest finansowany ze środków Unii Europejskiej";
               
                changeToolStripMenuItem.Text = "Change language";
                changeToolStripMenuItem.Image = Properties.Resources.flagUS_UK3;

                
                DeklTab.Text = "Dane identyfikacyjne";
               
                label36.Text = "Data";
                label35.Text = "Miejscowość";
       
                groupBox7.Text = "5. Zgłaszający / Przedstawiciel";
                label24.Text = "REGON";
                label25.Text = "NIP";
                label26.Text = "Miejscowość";
                label27.Text = "Kod pocztowy";
                label28.Text = "Ulica, nr domu [/nr lokalu]";
                label29.Text = "Nazwa";

               
                groupBox6.Text = "4. Podmiot zobowiązany"; ;
                label23.Text = "REGON";
                label22.Text = "NIP";
                label21.Text = "Miejscowość";
                label20.Text = "Kod pocztowy";
                label19.Text = "Ulica, nr domu [/nr lokalu]";
                label18.Text = "Nazwa";

                groupBox5.Text = "21. Wypełniajacy";
                label34.Text = "Nr wpisu na listę agentów";
                label33.Text = "E-mail";
                label32.Text = "Faks";
                label31.Text = "Telefon";
                label30.Text = "Imię i nazwisko";
     
                
                groupBox4.Text = "Typ deklaracji";
                typDekl_W.Text = "Wywóz";
                typDekl_P.Text = "Przywóz";

                groupBox3.Text = "3. Kod Izby Celnej, do której adresowana jest deklaracja";
                label40.Text = "(od 01.02.2011 zawsze 420000)";

               
                groupBox2.Text = "2. Rodzaj deklaracji";
                P2_3.Text = "Korekta zgłoszenia";
                P2_2.Text = "Zamiana zgłoszenia";
                P2_1.Text = "Deklaracja";
 
                label13.Text = "E-mail dla przesyłania informacji zwrotnych";
                label12.Text = "Nr wlasny";

                groupBox1.Text = "1. Okres sprawozdawczy";
                label15.Text = "Rok";
                label17.Text = "Nr wersji dekl./ Nr korekty";
                label16.Text = "Nr zgł. w okresie sprawozd.";
                label14.Text = "Miesiąc";

                TowarTab.Text = "Towary - dane źródłowe";
                lbLadowanie.Text = "wyświetlanie drzewa taryfy ...";
                label6.Text = "15. Rodzaj transportu";
                label11.Text = "20. Wartość statystyczna (w zł)";
                label5.Text = "14. Kod towaru";
                label1.Text = "10. Opis towaru";
                label10.Text = "19. Wartość faktury (w zł)";
                label7.Text = "16. Kraj pochodzenia";
                lbNotatki.Text = "99. Notatki";
                label9.Text = "18. Ilość w uzupełniajacej jedn. miary";
                label2.Text = "12. Warunki dostawy";
                label4.Text = "13.  Rodzaj transakcji";
                label8.Text = "17. Masa netto (w  kg)";
                label3.Text = "11. Kraj przeznaczenia / wysyłki";
                lbP22.Text = "22. Nr VAT kontrahenta";

               
                // CountItemFormat keeps the {0} placeholder, which the navigator fills with the
                // item count. The count text is also set at once from Towary.Count, so it shows
                // before the next binding refresh.
                BN.CountItemFormat = "z {0}";
                bindingNavigatorAddNewItem.Text = "Dodaj nową";
                bindingNavigatorCountItem.Text = "z "+Towary.Count.ToString();
                bindingNavigatorCountItem.ToolTipText = "Całkowita ilość pozycji";
                bindingNavigatorDeleteItem.Text = "Usuń";
                bindingNavigatorMoveFirstItem.Text = "Pierwsza";
                bindingNavigatorMovePreviousItem.Text = "Poprzednia";
                bindingNavigatorPositionItem.ToolTipText = "Bieżąca pozycja";
                bindingNavigatorMoveNextItem.Text = "Następna";
                bindingNavigatorMoveLastItem.Text = "Ostatnia";
                bindingNavigatorAddNewItemCopy.Text = "Dodaj pozycję jako kopię bieżącej";
          
            
                anulowanieCb.Text = "Anulowanie tej pozycji";
                korektaCb.Text = "Korekta tej pozycji";
            
                DeklaracjaTab.Text = "Towary - deklaracja Intrastat";
               
                // The DataPropertyName is set only in this branch; the English branch changes just
                // the header text.
                cp9.DataPropertyName = "scalanie";
                cp9.HeaderText = "Nr (wynik scalania pozycji)";
                
                label39.Text = "8. Łączna liczba pozycji";
                label38.Text = "7. Łączna wartość statystyczna";
                label37.Text = "6. Łączna wartość faktur";
          
                zapiszFvDlg.Filter = "pliki XST|*.xst";
                zapiszIstDlg.Filter = "pliki XML|*.xml";
                otworzFvDlg.Filter = "pliki XML i XST|*.xml;*.xst";
                otworzIstDlg.Filter = "pliki XML|*.xml";
                saveCSVDlg.Filter = "plik csv | *.csv";
                openCSVDlg.Filter = "pliki csv|*.csv|wszystkie pliki|*.*";
            }
            else
            {
                this.Text = "Intrastat Declaration " + wersja;
                plikToolStripMenuItem.Text = "File - source data";
                nowyToolStripMenuItem.Text = "New";
                otworzFV.Text = "Open";
                zapiszFV.Text = "Save";
                zapiszJako.Text = "Save as ...";
                importujDaneTowarówToolStripMenuItem.Text = "-> Import goods data";
                eksportujDaneTowarówToolStripMenuItem.Text = "-> Export goods data";
                ustawToolStripMenuItem.Text = "Set default data";
                ustawPrógStatystycznyFirmyToolStripMenuItem.Text = "Set the statistical threshold";
                przekroczony.Text = "Detailed (declaration fields: 12, 15, 20 must be filled)";
                nieprzekroczony.Text = "Basic";
                toolStripMenuItem6.Text = "Set default folder";
                ebInidir.ToolTipText = "Here type path of default folder. This requires restart program ist@t2";
                koniecToolStripMenuItem.Text = "Exit";

                xMLToolStripMenuItem.Text = "Intrastat declaration";
                sprawdźToolStripMenuItem.Text = "Check";
                otwórzDoKorektyToolStripMenuItem.Text = "Correction of decralation";
                wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem.Text = "Send decraration to Polish Customs";
                zapiszIST.Text = "Save declaration in XML format to be sent";
                zPodpisemElektronicznymToolStripMenuItem.Text = "With electronic signature";
                bezPodpisuElektronicznegoToolStripMenuItem.Text = "Without electronic signature";
                stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem.Text = "Polish Customs web site handling declarations";
               
                drukujToolStripMenuItem.Text = "Print";
                podglądWydrukuToolStripMenuItem.Text = "Print preview";

                pomocToolStripMenuItem.Text = "Help";
                pomocToolStripMenuItem1.Text = "Help";
                oProgramieToolStripMenuItem.Text = "About";

                flagaUE.ToolTipText = "The program was made with participation of EU funds";
                tenProgramJestFinansowanyZeŚrodkówUniiEuropejskiejToolStripMenuItem.Text = "The program was made with participation of EU funds";

                changeToolStripMenuItem.Text = "Zmień język";
                changeToolStripMenuItem.Image = Properties.Resources.flagPL3;

                
                DeklTab.Text = "Identification data";
               
                label36.Text = "Date";
                label35.Text = "Place";
          
                groupBox7.Text = "5. Declaring third party / Representative";
                label24.Text = "REGON number";
                label25.Text = "NIP (VAT) number";
                label26.Text = "Place";
                label27.Text = "Postal code";
                label28.Text = "Street, building number [/flat number]";
                label29.Text = "Name";
              
                groupBox6.Text = "4. Obliged trader";
                label23.Text = "REGON number";
                label22.Text = "NIP (VAT) number";
                label21.Text = "Place";
                label20.Text = "Postal code";
                label19.Text = "Street, building number [/flat number]";
                label18.Text = "Name";

                groupBox5.Text = "21. Person filling in the declaration";
                label34.Text = "Agent's licence number";
                label33.Text = "E-mail";
                label32.Text = "Fax";
                label31.Text = "Phone";
                label30.Text = "Name";
    
                groupBox4.Text = "Declaration type";


                typDekl_W.Text = "Export";
                typDekl_P.Text = "Import";

                groupBox3.Text = "3. Customs Chamber code, to which the declaration is addressed";
                label40.Text = "(from 01.02.2011 allways 420000)";
              
                groupBox2.Text = "2. Type of decralation";
                P2_3.Text = "Correction";
                P2_2.Text = "Replacement";
                P2_1.Text = "Declaration";

                label13.Text = "Return e-mail address";
                label12.Text = "Own identification number";

                groupBox1.Text = "1. Reporting (reference) period";
                label15.Text = "Year";
                label17.Text = "Version/Correction number";
                label16.Text = "Number of decl. in the period";
                label14.Text = "Month";
        
                TowarTab.Text = "Goods - source data";
                lbLadowanie.Text = "displaying tariff tree ...";
                label6.Text = "15. Transport type";
                label11.Text = "20. Statistical value (in Polish zloty)";
                label5.Text = "14. Commodity code";
                label1.Text = "10. Description of commodities";
                label10.Text = "19. Invoice value (in whole Polish zloty)";
                label7.Text = "16. Country of origin";
                lbNotatki.Text = "99. Note";
                label9.Text = "18. Quantity in supplementary unit of measurement";
                label2.Text = "12. Terms of delivery";
                label4.Text = "13.  Transaction type";
                label8.Text = "17. Net weight (in kg)";
                label3.Text = "11. Country of destination / dispatch";
                lbP22.Text = "22. VAT number of the contractor";

        
                BN.CountItemFormat = "from {0}";
                bindingNavigatorAddNewItem.Text = "Add new";
                bindingNavigatorCountItem.Text = "from " + Towary.Count.ToString();
                bindingNavigatorCountItem.ToolTipText = "Total number of items";
                bindingNavigatorDeleteItem.Text = "Delete";
                bindingNavigatorMoveFirstItem.Text = "First";
                bindingNavigatorMovePreviousItem.Text = "Previous";
                bindingNavigatorPositionItem.ToolTipText = "Current item";
                bindingNavigatorMoveNextItem.Text = "Next";
                bindingNavigatorMoveLastItem.Text = "Last";
                bindingNavigatorAddNewItemCopy.Text = "Add item as copy of current";
  
              
                anulowanieCb.Text = "Cancellation of this item";
                korektaCb.Text = "Correction of this item";
              
                DeklaracjaTab.Text = "Goods - Intrastat Declaration";
          
                cp9.HeaderText = "Position (merging result)";

                label39.Text = "8. Total number of items";
                label38.Text = "7. Total statistical value";
                label37.Text = "6. Total amount of invoices";
              
                zapiszFvDlg.Filter = "files: XST|*.xst";
                zapiszIstDlg.Filter = "files: XML|*.xml";
                otworzFvDlg.Filter = "files: XML and XST|*.xml;*.xst";
                otworzIstDlg.Filter = "files: XML|*.xml";
                saveCSVDlg.Filter = "files: csv | *.csv";
                openCSVDlg.Filter = "files: csv|*.csv|all files|*.*";
            }
            // The dictionaries are reloaded after the switch; each sl_plik2sl call takes a code
            // and its target dictionary. sl067 gets an entry with empty key and value ahead of its
            // loaded entries.
            sl_plik2sl("002", sl002);
            sl_plik2sl("049", sl049);
            sl_plik2sl("004", sl004);
            sl_plik2sl("007", sl007);
            sl_plik2sl("005", sl005);
            sl067.Add("","");
            sl_plik2sl("067", sl067);
            sl_plik2sl("187", sl187);
            sl_plik2sl("188", sl188);
            sl_plik2sl("189", sl189);
            sl_plik2sl("190", sl190);
            sl_plik2sl("191", sl191);

            // Only five dictionaries feed combo boxes here: sl002 to p12, sl049 to p11, sl004 to
            // p13, sl007 to p16 and sl005 to p15. sl067 and sl187 to sl191 are loaded but not
            // bound in this handler.
            sl_sl2cb(sl002, p12);
            sl_sl2cb(sl049, p11);
            sl_sl2cb(sl004, p13);
            sl_sl2cb(sl007, p16);
            sl_sl2cb(sl005, p15);
            // The Polish tooltip for P1_3 is set in both languages. The English branch below then
            // replaces it.
            hint.SetToolTip(P1_3, "Kolejny nr w danym miesiącu sprawozdawczym.\n\nJeżeli złożona zostanie tylko 1 deklaracja za cały miesiąc, należy wpisać tam 1.\nJeżeli jednak będą składane deklaracje częściowe w trakcie jednego miesiąca sprawozdawczego, to zgłoszenia te odpowiednio będą numerowane: 1, 2, 3.");
            String hint_str = "";
            if (pl)
            {
                hint_str = "Nr kolejnych wersji zgłoszenia w danym okresie sprawozdawczym np.: 1, 2, 3.\n\nPodpole 'Nr zgłoszenia w okresie sprawozdawczym' ściśle łączy się z podpolem 'Nr wersji zgłoszenia'. Jeżeli za dany okres sprawozdawczy zostanie dokonane jedno zgłoszenie INTRASTAT, wówczas nr zgłoszenia oznaczony zostanie jako 1 i nr wersji zgłoszenia jako 1.\nJeżeli za dany okres sprawozdawczy dokonane zostaną 3 częściowe zgłoszenia INTRASTAT, to odpowiednio ich numeracja będzie wyglądała:\n    - pierwsze zgłoszenie częściowe - nr zgłoszenia 1 wersja 1,\n    - drugie zgłoszenie częściowe - nr zgłoszenia 2 wersja 1,\n    - trzecie zgłoszenie częściowe - nr zgłoszenia 3 wersja 1.\n\nNr wersji zgłoszenia zmieni się tylko wówczas, gdy nastąpi zamiana zgłoszenia INTRASTAT lub dokonana zostanie korekta, np.: do zgłoszenia częściowego INTRASTAT o nr zgłoszenia 2 wersja 1 została złożona korekta. Wówczas zgłoszenie korygujące będzie miało nr 2 (odwołanie się do nr pierwotnego zgłoszenia, którego korekta dotyczy) a nr wersji tego zgłoszenia będzie 2 (w pierwotnym zgłoszeniu 1).\nJeżeli okaże się, że do tego samego zgłoszenia należy złożyć drugą korektę, wówczas nr zgłoszenia korygującego będzie następujący: nr zgłoszenia =(odwołanie się do nr pierwotnego zgłoszenia, którego korekta dotyczy) a nr wersji=3.\n\nZ powyższego wynika, iż złożenie korekty wiąże się wyłącznie ze zmianą nr wersji zgłoszenia (1 - nr wersji pierwotnej, 2 - nr wersji pierwszej korekty, 3 - nr wersji drugiej korekty dotyczącej).";
            }
            else
            {
                hint.SetToolTip(P1_3, "The following number in the reporting month\n\nIf if is only one declaration for the entire month, there value '1' must be entered\nHowever, if the partial decrarations will be submitted in the reporting month, every consecutive declaration have the successive number: 1, 2, 3...");

                hint_str = "Following numbers of declarations in the reporting period, e.g.: 1, 2, 3.\n\nSub-field 'Number of decl. in the period' is strictly connected whith sub-field 'Version/Correction number'. If for a specific reporting period, only one declaration will be made, then declaration number must be '1' and decraration version number must be '1'\nIf for the given reporting period will be made three part of Intrastat declaration, respectively, the numbering will look like:\n    - the first partial declaration - declaration number=1, version=1,\n    - the secound partial declaration - declaration number=2, version=1,\n    - the third partial declaration - declaration number=3, version=1.\n\nVersion/Correction number must be changed (e.g. from 1 to 2) only if declarat is going to: submit a correction or submit a replacement of declaration.\nIf a second correction will be made, then the number of correction declaration refers to the number of the original declaration and the version has value '3' (1-the original, 2-the first correction, 3-the second correction)";
            }        
            hint.SetToolTip(P1_4, hint_str);
            // AutomaticDelay must be set first, because setting it also resets the other delays.
            // With 100 it would make AutoPopDelay 1000 ms. The two lines after it override that,
            // so the long hints stay visible for 32000 ms and appear after 100 ms.
            hint.AutomaticDelay=100;
            hint.AutoPopDelay = 32000;
            hint.InitialDelay = 100;

            // Unlike the threshold handlers, a failure to load or a wrong namespace here returns
            // silently. The labels have already switched, and only the saved language is skipped.
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(inidir + "\\ustawienia.xml");
            }
            catch (Exception)
            {
              return;
            }
            
            try
            {
                if (doc.DocumentElement.Attributes["xmlns"].Value == "http://www.e-clo.pl/Intrastat/ustawienia/xsd/ustawienia.xsd")
                {
                  try
                  {
                    // The Jezyk attribute is appended with the new code, and any error while
                    // adding it is ignored. The assignment after the try then sets PL or ENG on
                    // whatever Jezyk attribute the root holds.
                    XmlAttribute attr = doc.CreateAttribute("Jezyk");
                    if (pl) attr.Value = "PL";
                    else attr.Value = "ENG";
                    doc.DocumentElement.Attributes.Append(attr);
                  }
                  catch (Exception)
                  {
                  }
                  doc.DocumentElement.Attributes["Jezyk"].Value = pl ? "PL" : "ENG";
                }
                else
                  return;
            }
            catch (Exception)
            {
                return;
            }
            doc.Save(inidir + "\\ustawienia.xml");
        }

        /// <summary>
        /// zmiana is a form-level flag raised on any edit of the p22 box.
        /// </summary>
        private void p22_TextChanged(object sender, EventArgs e)
        {
            zmiana = true;
        }

        /// <summary>
        /// Called when focus leaves p22, including the focus moves to Tab that other handlers make.
        /// It uses the same guard as rbNotatki_TextChanged before writing into the current item.
        /// </summary>
        private void p22_Validated(object sender, EventArgs e)
        {
            if (!gbTowar.Enabled || BS.Count == 0)
                return;
            Towary[BS.Position].p22 = p22.Text;
        }

        private void p22_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Clicking the navigator moves focus to Tab, so pending edits in the item controls are
        /// validated and stored.
        /// </summary>
        private void BN_Click(object sender, EventArgs e)
        {
            Tab.Focus();
        }

        private void bindingNavigatorAddNewItem_Click_1(object sender, EventArgs e)
        {
            // Focus moves through Tab and then BN, so the item controls give up focus and validate
            // before the selection changes.
            Tab.Focus();
            BN.Focus();
            // Mono's BindingSource.AddNew does not move to the new item, so it is selected here.
            BS.MoveLast();
        }

        /// <summary>
        /// On load, compares the runtime version against a fixed number. If it is lower, the user
        /// is offered a download page, and answering Yes also closes the form.
        /// </summary>
        private void DeklF_Load(object sender, EventArgs e)
        {
            if (long.Parse(System.Environment.Version.ToString().Replace(".", "")) < 403031942000L)
            {
                string str = "W systemie operacyjnym Windows stwierdzono zbyt niską wersję bibliotek Microsoft .Net framework. Wymagana wersja do działania ist@t to 4.6 lub nowsza. W przypadku kontynuowania działania programu podpis elektroniczny może generować błędy aplikacji. Czy zamknąć program i przejść do strony pobierania wersji .Net framework 4.6?";
                if (!pl) str = "In the Windows operating system, the version of Microsoft .Net framework libraries is too low. The required version for ist@t is 4.6 or newer. If the program breaks, the electronic signature can generate application errors. Close the program and go to the .Net framework 4.6 download page?";
                // Answering No keeps the program running despite the warning.
                if (MessageBox.Show(str, "ist@t " + wersja, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    Process.Start("https://www.microsoft.com/net/download/thank-you/net46");
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then defers to
        /// the Form base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
