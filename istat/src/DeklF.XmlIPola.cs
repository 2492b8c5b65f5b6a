/*
 * Builds the two XML forms of a declaration from the form's fields and goods lines, and handles
 * edits to those fields. genXMList runs sprawdzN and sprawdzT first and returns null after showing
 * any errors. Otherwise it writes the ist:IST document with whole-number amounts and only the
 * lines flagged new, corrected or cancelled. genXMLfv writes every line with its raw text and
 * flags and runs no checks. The field handlers share one pattern: Validating refuses a value, and
 * Validated normalizes it and copies it into Towary at BS.Position, while korekta changes both the
 * rounding and which totals go into the XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
namespace istat
{
    public partial class DeklF : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the ist:IST declaration from the header controls and the goods lines in Z, or
        /// returns null when the checks report anything. Header values are taken as typed text.
        /// Goods amounts are rounded to whole numbers, and most optional attributes are dropped
        /// when their value is empty or "-", so the output holds only what was filled in.
        /// </summary>
        private System.Xml.XmlDocument genXMList(TowaryC Z)
        {
            // The goods-line errors are added to the header errors of sprawdzN.
            Bledy bledy = sprawdzN();
            // The goods check runs over Towary, while the Towar elements below are built from Z.
            bledy.AddRange(sprawdzT(Towary));
            // A non-empty list stops generation: BledyF is opened with Show rather than
            // ShowDialog, so it does not block, and null is returned. Callers must test for null
            // before using the result.
            if (bledy.Count>0)
            {
                BledyF bledyF = new BledyF(bledy);
                bledyF.Show();
                return null;
            }
            // Outside correction mode, scalaj runs first and the grid is rebound to a new
            // BindingSource over DeklTow before any XML is built; in correction mode the grid
            // binding is left as it was.
            if (!korekta)
            {
                scalaj();
                dgv.DataSource = new BindingSource(DeklTow, null);
            }
            System.Xml.XmlDocument xmlD = new System.Xml.XmlDocument();
            // Set before LoadXml so whitespace is kept as loaded; XmlDocument.Save then writes the
            // nodes without adding indentation.
            xmlD.PreserveWhitespace = true;
            // mail stays empty when no address is typed, so the root then has no Email attribute
            // at all.
            string mail="";
            if (email.Text!="")
                mail = "Email=\"" + System.Security.SecurityElement.Escape(email.Text) + "\"";
            // The e-mail address is spliced into the root element as text, escaped so that quotes
            // or other markup characters stay part of the value.
            xmlD.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><!-- ist@t " + wersja + "--><ist:IST xmlns:ist=\"http://www.mf.gov.pl/xsd/Intrastat/IST.xsd\" " + mail+"/>");
                // Each element is created with the root's namespace URI so it belongs to the ist
                // namespace, while every attribute below is created without a namespace.
                System.Xml.XmlElement dekl = xmlD.CreateElement("Deklaracja", xmlD.DocumentElement.NamespaceURI);
                xmlD.DocumentElement.AppendChild(dekl);
                    System.Xml.XmlAttribute p0 = xmlD.CreateAttribute("NrWlasny");
                    p0.Value = nrWlasny2.Text;
                    dekl.Attributes.Append(p0);

                    System.Xml.XmlAttribute uc = xmlD.CreateAttribute("UC");
                    uc.Value = p3.Text;
                    dekl.Attributes.Append(uc);

                    System.Xml.XmlAttribute p1_4 = xmlD.CreateAttribute("Typ");
                    // Typ is P or W from the two radio buttons, or an empty string if neither is
                    // checked; the attribute is written in every case.
                    if (typDekl_P.Checked)
                    {
                        p1_4.Value = "P";
                    }
                    else if (typDekl_W.Checked)
                    {
                        p1_4.Value = "W";
                    }
                    else
                        p1_4.Value = "";
                    dekl.Attributes.Append(p1_4);

                    System.Xml.XmlAttribute p2 = xmlD.CreateAttribute("Rodzaj");
                    // The three checks are separate ifs, not else-ifs, so if several were checked
                    // the last one wins: P over K over D.
                    if (P2_1.Checked)
                    {
                        p2.Value = "D";
                    }
                    if (P2_2.Checked)
                    {
                        p2.Value = "K";
                    }
                    if (P2_3.Checked)
                    {
                        p2.Value = "P";
                    }
                    dekl.Attributes.Append(p2);

                    System.Xml.XmlAttribute rok = xmlD.CreateAttribute("Rok");
                    // Rok is the numeric control's value converted to text with no padding.
                    rok.Value = P1_2.Value.ToString();
                    dekl.Attributes.Append(rok);
                    
                    System.Xml.XmlAttribute p4 = xmlD.CreateAttribute("Miesiac");
                    // The month is left-padded to two digits by prefixing "0" and keeping the last
                    // two characters: 3 gives "03", while 12 gives "012" and then "12".
                    p4.Value = ("0" + P1_1.Value.ToString()).Substring(("0" + P1_1.Value.ToString()).Length - 2, 2);
                    dekl.Attributes.Append(p4);

                    System.Xml.XmlAttribute p5 = xmlD.CreateAttribute("Numer");
                    p5.Value = P1_3.Text;
                    dekl.Attributes.Append(p5);

                    System.Xml.XmlAttribute wersjaDekl = xmlD.CreateAttribute("Wersja");
                    wersjaDekl.Value = P1_4.Text;
                    dekl.Attributes.Append(wersjaDekl);

                    // The total invoice value and the line count are written only outside
                    // correction mode; the attribute is created either way but left unattached.
                    System.Xml.XmlAttribute p6b = xmlD.CreateAttribute("LacznaWartoscFaktur");
                    p6b.Value =p6.Text;
                    if (!korekta)
                    dekl.Attributes.Append(p6b);

                    System.Xml.XmlAttribute lacznaStat = xmlD.CreateAttribute("LacznaWartoscStatystyczna");
                    lacznaStat.Value = p7.Text;
                    // The statistical total is written only when correction mode is off and its
                    // text is something other than "-".
                    if (lacznaStat.Value!="-" & !korekta)
                    dekl.Attributes.Append(lacznaStat);

                    System.Xml.XmlAttribute lacznaPoz = xmlD.CreateAttribute("LacznaLiczbaPozycji");
                    lacznaPoz.Value = p8.Text;
                    if (!korekta)
                    dekl.Attributes.Append(lacznaPoz);

                    System.Xml.XmlAttribute p11 = xmlD.CreateAttribute("Miejscowosc");
                    p11.Value = Miejscowosc.Text;
                    dekl.Attributes.Append(p11);

                    System.Xml.XmlAttribute p12 = xmlD.CreateAttribute("Data");
                    p12.Value = Data.Text;
                    dekl.Attributes.Append(p12);

                // The obligated party block is always written; only its Regon is optional.
                System.Xml.XmlElement p4_0 = xmlD.CreateElement("PodmiotZobowiazany", xmlD.DocumentElement.NamespaceURI);
                    System.Xml.XmlAttribute p4_1 = xmlD.CreateAttribute("Nazwa");
                    p4_1.Value = P4_1.Text;
                    p4_0.Attributes.Append(p4_1);

                    System.Xml.XmlAttribute p4_2 = xmlD.CreateAttribute("UlicaNumer");
                    p4_2.Value = P4_2.Text;
                    p4_0.Attributes.Append(p4_2);

                    System.Xml.XmlAttribute p4_3 = xmlD.CreateAttribute("KodPocztowy");
                    p4_3.Value = P4_3.Text;
                    p4_0.Attributes.Append(p4_3);

                    System.Xml.XmlAttribute p4_4 = xmlD.CreateAttribute("Miejscowosc");
                    p4_4.Value = P4_4.Text;
                    p4_0.Attributes.Append(p4_4);

                    System.Xml.XmlAttribute p4_5 = xmlD.CreateAttribute("Nip");
                    p4_5.Value = P4_5.Text;
                    p4_0.Attributes.Append(p4_5);

                    System.Xml.XmlAttribute p4_6 = xmlD.CreateAttribute("Regon");
                    p4_6.Value = P4_6.Text;
                    // An empty Regon is omitted rather than written as an empty attribute.
                    if (P4_6.Text != "")
                    p4_0.Attributes.Append(p4_6);

                dekl.AppendChild(p4_0);

                System.Xml.XmlElement p5_5 = xmlD.CreateElement("Zglaszajacy", xmlD.DocumentElement.NamespaceURI);
                    System.Xml.XmlAttribute p5_51 = xmlD.CreateAttribute("Nazwa");
                    p5_51.Value = P5_1.Text;
                    p5_5.Attributes.Append(p5_51);

                    System.Xml.XmlAttribute p5_52 = xmlD.CreateAttribute("UlicaNumer");
                    p5_52.Value = P5_2.Text;
                    p5_5.Attributes.Append(p5_52);

                    System.Xml.XmlAttribute p5_53 = xmlD.CreateAttribute("KodPocztowy");
                    p5_53.Value = P5_3.Text;
                    p5_5.Attributes.Append(p5_53);

                    System.Xml.XmlAttribute p5_54 = xmlD.CreateAttribute("Miejscowosc");
                    p5_54.Value = P5_4.Text;
                    p5_5.Attributes.Append(p5_54);

                    System.Xml.XmlAttribute p5_55 = xmlD.CreateAttribute("Nip");
                    p5_55.Value = P5_5.Text;
                    p5_5.Attributes.Append(p5_55);

                    System.Xml.XmlAttribute p5_56 = xmlD.CreateAttribute("Regon");
                    p5_56.Value = P5_6.Text;
                    if (P5_6.Text != "")
                    p5_5.Attributes.Append(p5_56);

                    // The declarant block depends only on its name: with P5_1 empty the whole
                    // element is left out, address and Nip included, even if those fields hold
                    // text.
                    if (P5_1.Text != "")
                    dekl.AppendChild(p5_5);

                // i counts every item of Z, including those not appended, so PozId is the line's
                // position in Z. With three lines where only the second and third are flagged, the
                // output holds PozId 2 and 3 and no 1.
                int i = 0;
                foreach (Towar W in Z)
                {
                    i++;
                    System.Xml.XmlElement towar = xmlD.CreateElement("Towar", xmlD.DocumentElement.NamespaceURI);
                        System.Xml.XmlAttribute pozID = xmlD.CreateAttribute("PozId");
                        pozID.Value = i.ToString();
                        towar.Attributes.Append(pozID);

                    // A cancelled line gets no data attributes, only its PozId.
                    if (!W.anulowanie)
                    {
                        System.Xml.XmlAttribute p2_11 = xmlD.CreateAttribute("OpisTowaru");
                        p2_11.Value = W.p10;
                        // An empty description is omitted, while destination country and commodity
                        // code below are written even when empty.
                        if (p2_11.Value != "")
                            towar.Attributes.Append(p2_11);

                        System.Xml.XmlAttribute p2_12 = xmlD.CreateAttribute("KrajPrzeznaczeniaWysylki");
                        p2_12.Value = W.p11;
                        towar.Attributes.Append(p2_12);

                        System.Xml.XmlAttribute p2_13 = xmlD.CreateAttribute("WarunkiDostawy");
                        p2_13.Value = W.p12;
                        // Both "-" and empty mean not given, and the attribute is dropped for
                        // either.
                        if (p2_13.Value != "-" & p2_13.Value != "")
                            towar.Attributes.Append(p2_13);

                        System.Xml.XmlAttribute p2_14 = xmlD.CreateAttribute("RodzajTransakcji");
                        p2_14.Value = W.p13;
                        if (p2_14.Value != "-" & p2_14.Value != "")
                            towar.Attributes.Append(p2_14);

                        System.Xml.XmlAttribute p2_15 = xmlD.CreateAttribute("KodTowarowy");
                        p2_15.Value = W.p14;
                        towar.Attributes.Append(p2_15);

                        System.Xml.XmlAttribute p2_16 = xmlD.CreateAttribute("RodzajTransportu");
                        p2_16.Value = W.p15;
                        if (p2_16.Value!="-" &p2_16.Value!="")
                        towar.Attributes.Append(p2_16);

                        System.Xml.XmlAttribute p2_17 = xmlD.CreateAttribute("KrajPochodzenia");
                        p2_17.Value = W.p16;
                        if (p2_17.Value != "-" & p2_17.Value != "")
                            towar.Attributes.Append(p2_17);

                        System.Xml.XmlAttribute p2_18 = xmlD.CreateAttribute("MasaNetto");
                        // Net mass goes through Convert.ToDecimal, which follows the current
                        // culture's number format and throws on non-numeric text. It is then
                        // rounded to 0 places with decimal.Round's default to-even rule: 12.5
                        // gives 12, 13.5 gives 14, and 12.6 gives 13.
                        if (W.p17 != "-" & W.p17 != "")
                        {
                            p2_18.Value= decimal.Round((System.Convert.ToDecimal(W.p17)), 0).ToString();
                            towar.Attributes.Append(p2_18);
                        }
                        

                        System.Xml.XmlAttribute p2_19 = xmlD.CreateAttribute("IloscUzupelniajacaJm");
                        string j1 = "";
                        string j2 = "";
                        // sprawdz_cn looks up the CN code in p14 and fills j1 and j2 by reference.
                        // Only when j1 comes back non-empty is the supplementary quantity written.
                        sprawdz_cn(W.p14, ref j1, ref j2);
                        if (j1 != "")
                        {
                            // The supplementary quantity from p18 is rounded to whole units like
                            // the mass, without the "-" or empty test the other amounts get.
                            p2_19.Value= decimal.Round((System.Convert.ToDecimal(W.p18)), 0).ToString();
                            towar.Attributes.Append(p2_19);
                        }

                        System.Xml.XmlAttribute p2_20 = xmlD.CreateAttribute("WartoscFaktury");
                        // The invoice and statistical values follow the same rule as the mass:
                        // skipped when "-" or empty, otherwise rounded to whole units.
                        if (W.p19 != "-" & W.p19 != "")
                        {
                            p2_20.Value= decimal.Round((System.Convert.ToDecimal(W.p19)), 0).ToString();
                            towar.Attributes.Append(p2_20);
                        }

                        System.Xml.XmlAttribute p2_18b = xmlD.CreateAttribute("WartoscStatystyczna");
                        if (W.p20 != "-" & W.p20 != "")
                        {
                            p2_18b.Value= decimal.Round((System.Convert.ToDecimal(W.p20)), 0).ToString();
                            towar.Attributes.Append(p2_18b);
                        }

                        System.Xml.XmlAttribute p2_22 = xmlD.CreateAttribute("IdKontrahenta");
                        p2_22.Value = W.p22;
                        // The contractor id is written only for a W declaration with a non-empty
                        // value; in a P declaration it is dropped even if filled.
                        if (typDekl_W.Checked & W.p22 != "")
                            towar.Attributes.Append(p2_22);
                    }
                    // Only lines flagged new, corrected or cancelled are emitted; an unflagged
                    // line has still used up its PozId number.
                    if (W.nowa | W.korekta | W.anulowanie)
                        dekl.AppendChild(towar);
                    
                }

                // The filler block is always appended. Its name is written unconditionally, and
                // each of the four contact attributes is dropped when empty.
                System.Xml.XmlElement p21_0 = xmlD.CreateElement("Wypelniajacy", xmlD.DocumentElement.NamespaceURI);
                    System.Xml.XmlAttribute p21_1 = xmlD.CreateAttribute("NazwiskoImie");
                    p21_1.Value = P21_1.Text;
                    p21_0.Attributes.Append(p21_1);

                    System.Xml.XmlAttribute p21_2 = xmlD.CreateAttribute("Telefon");
                    p21_2.Value = P21_2.Text;
                    if (P21_2.Text != "")
                    p21_0.Attributes.Append(p21_2);

                    System.Xml.XmlAttribute p21_3 = xmlD.CreateAttribute("Faks");
                    p21_3.Value = P21_3.Text;
                    if (P21_3.Text != "")
                    p21_0.Attributes.Append(p21_3);

                    System.Xml.XmlAttribute p21_4 = xmlD.CreateAttribute("Email");
                    p21_4.Value = P21_4.Text;
                    if (P21_4.Text != "")
                    p21_0.Attributes.Append(p21_4);

                    System.Xml.XmlAttribute p21_5 = xmlD.CreateAttribute("NrWpisu");
                    p21_5.Value = P21_5.Text;
                    if (P21_5.Text != "")
                    p21_0.Attributes.Append(p21_5);
                dekl.AppendChild(p21_0);

            // The document is returned without being saved; writing it out is left to the caller.
            return xmlD;
        }

        /// <summary>
        /// Writes the XST data document with the same header and parties as genXMList, but every
        /// attribute is written even when empty. Every line of Towary is included with its stored
        /// text, its Notatki, and its Nowa, Korekta and Anulowanie flags as T or N. No checks run
        /// and nothing is rounded, so values are kept exactly as stored in Towary.
        /// </summary>
        private System.Xml.XmlDocument genXMLfv()
        {
            System.Xml.XmlDocument xmlD = new System.Xml.XmlDocument();

            // Unlike genXMList, the Email attribute is always present, escaped, and empty when no
            // address is typed; the namespace here is a default namespace with no prefix.
            xmlD.LoadXml("<XST xmlns=\"http://www.e-clo.pl/Intrastat/FV-XML/xsd/FVw1r1.xsd\" Email=\"" + System.Security.SecurityElement.Escape(email.Text) + "\"/>");
            System.Xml.XmlElement dekl = xmlD.CreateElement("DaneZrodlowe", xmlD.DocumentElement.NamespaceURI);
            xmlD.DocumentElement.AppendChild(dekl);
            System.Xml.XmlAttribute p0 = xmlD.CreateAttribute("NrWlasny");
            p0.Value = nrWlasny2.Text;
            dekl.Attributes.Append(p0);

            System.Xml.XmlAttribute uc = xmlD.CreateAttribute("UC");
            uc.Value = p3.Text;
            dekl.Attributes.Append(uc);

            System.Xml.XmlAttribute p1_4 = xmlD.CreateAttribute("Typ");
            if (typDekl_P.Checked)
            {
                p1_4.Value = "P";
            }
            else if (typDekl_W.Checked)
            {
                p1_4.Value = "W";
            }
            else
                p1_4.Value = "";
            dekl.Attributes.Append(p1_4);

            System.Xml.XmlAttribute p2 = xmlD.CreateAttribute("Rodzaj");
            if (P2_1.Checked)
            {
                p2.Value = "D";
            }
            if (P2_2.Checked)
            {
                p2.Value = "K";
            }
            if (P2_3.Checked)
            {
                p2.Value = "P";
            }
            dekl.Attributes.Append(p2);

            System.Xml.XmlAttribute rok = xmlD.CreateAttribute("Rok");
            rok.Value = P1_2.Value.ToString();
            dekl.Attributes.Append(rok);

            System.Xml.XmlAttribute p4 = xmlD.CreateAttribute("Miesiac");
            // The month is written without padding here, so March gives "3" rather than "03".
            p4.Value = P1_1.Value.ToString();
            dekl.Attributes.Append(p4);

            System.Xml.XmlAttribute p5 = xmlD.CreateAttribute("Numer");
            p5.Value = P1_3.Text;
            dekl.Attributes.Append(p5);

            System.Xml.XmlAttribute p6 = xmlD.CreateAttribute("Wersja");
            p6.Value = P1_4.Text;
            dekl.Attributes.Append(p6);

            System.Xml.XmlAttribute p11 = xmlD.CreateAttribute("Miejscowosc");
            p11.Value = Miejscowosc.Text;
            dekl.Attributes.Append(p11);

            System.Xml.XmlAttribute p12 = xmlD.CreateAttribute("Data");
            p12.Value = Data.Text;
            dekl.Attributes.Append(p12);

            System.Xml.XmlElement p4_0 = xmlD.CreateElement("PodmiotZobowiazany", xmlD.DocumentElement.NamespaceURI);
            System.Xml.XmlAttribute p4_1 = xmlD.CreateAttribute("Nazwa");
            p4_1.Value = P4_1.Text;
            p4_0.Attributes.Append(p4_1);

            System.Xml.XmlAttribute p4_2 = xmlD.CreateAttribute("UlicaNumer");
            p4_2.Value = P4_2.Text;
            p4_0.Attributes.Append(p4_2);

            System.Xml.XmlAttribute p4_3 = xmlD.CreateAttribute("KodPocztowy");
            p4_3.Value = P4_3.Text;
            p4_0.Attributes.Append(p4_3);

            System.Xml.XmlAttribute p4_4 = xmlD.CreateAttribute("Miejscowosc");
            p4_4.Value = P4_4.Text;
            p4_0.Attributes.Append(p4_4);

            System.Xml.XmlAttribute p4_5 = xmlD.CreateAttribute("Nip");
            p4_5.Value = P4_5.Text;
            p4_0.Attributes.Append(p4_5);

            System.Xml.XmlAttribute p4_6 = xmlD.CreateAttribute("Regon");
            p4_6.Value = P4_6.Text;
            // Regon is written even when empty, as are the declarant block and the filler's
            // contact fields further down.
            p4_0.Attributes.Append(p4_6);

            dekl.AppendChild(p4_0);

            System.Xml.XmlElement p5_5 = xmlD.CreateElement("Zglaszajacy", xmlD.DocumentElement.NamespaceURI);
            System.Xml.XmlAttribute p5_51 = xmlD.CreateAttribute("Nazwa");
            p5_51.Value = P5_1.Text;
            p5_5.Attributes.Append(p5_51);

            System.Xml.XmlAttribute p5_52 = xmlD.CreateAttribute("UlicaNumer");
            p5_52.Value = P5_2.Text;
            p5_5.Attributes.Append(p5_52);

            System.Xml.XmlAttribute p5_53 = xmlD.CreateAttribute("KodPocztowy");
            p5_53.Value = P5_3.Text;
            p5_5.Attributes.Append(p5_53);

            System.Xml.XmlAttribute p5_54 = xmlD.CreateAttribute("Miejscowosc");
            p5_54.Value = P5_4.Text;
            p5_5.Attributes.Append(p5_54);

            System.Xml.XmlAttribute p5_55 = xmlD.CreateAttribute("Nip");
            p5_55.Value = P5_5.Text;
            p5_5.Attributes.Append(p5_55);

            System.Xml.XmlAttribute p5_56 = xmlD.CreateAttribute("Regon");
            p5_56.Value = P5_6.Text;
            p5_5.Attributes.Append(p5_56);

            dekl.AppendChild(p5_5);

            // Every line of Towary is written, whatever its flags and with no PozId, in list
            // order.
            foreach (Towar W in Towary)
            {
                System.Xml.XmlElement towar = xmlD.CreateElement("Towar", xmlD.DocumentElement.NamespaceURI);
                System.Xml.XmlAttribute p2_11 = xmlD.CreateAttribute("OpisTowaru");
                p2_11.Value = W.p10;
                towar.Attributes.Append(p2_11);

                System.Xml.XmlAttribute p2_12 = xmlD.CreateAttribute("KrajPrzeznaczeniaWysylki");
                p2_12.Value = W.p11;
                towar.Attributes.Append(p2_12);

                System.Xml.XmlAttribute p2_13 = xmlD.CreateAttribute("WarunkiDostawy");
                p2_13.Value = W.p12;
                towar.Attributes.Append(p2_13);

                System.Xml.XmlAttribute p2_14 = xmlD.CreateAttribute("RodzajTransakcji");
                p2_14.Value = W.p13;
                towar.Attributes.Append(p2_14);

                System.Xml.XmlAttribute p2_15 = xmlD.CreateAttribute("KodTowarowy");
                p2_15.Value = W.p14;
                towar.Attributes.Append(p2_15);

                System.Xml.XmlAttribute p2_16 = xmlD.CreateAttribute("RodzajTransportu");
                p2_16.Value = W.p15;
                towar.Attributes.Append(p2_16);

                System.Xml.XmlAttribute p2_17 = xmlD.CreateAttribute("KrajPochodzenia");
                p2_17.Value = W.p16;
                towar.Attributes.Append(p2_17);

                System.Xml.XmlAttribute p2_18 = xmlD.CreateAttribute("MasaNetto");
                // Values go out as the stored strings, so "-" or an unrounded amount such as
                // 12.3456 stays as it is.
                p2_18.Value = W.p17;
                towar.Attributes.Append(p2_18);

                System.Xml.XmlAttribute p2_18a = xmlD.CreateAttribute("Notatki");
                p2_18a.Value = W.notatki;
                towar.Attributes.Append(p2_18a);

                System.Xml.XmlAttribute p2_19 = xmlD.CreateAttribute("IloscUzupelniajacaJm");
                p2_19.Value = W.p18;
                towar.Attributes.Append(p2_19);

                System.Xml.XmlAttribute p2_20 = xmlD.CreateAttribute("WartoscFaktury");
                p2_20.Value = W.p19;
                towar.Attributes.Append(p2_20);

                System.Xml.XmlAttribute p2_18b = xmlD.CreateAttribute("WartoscStatystyczna");
                p2_18b.Value = W.p20;
                towar.Attributes.Append(p2_18b);

                System.Xml.XmlAttribute p2_22 = xmlD.CreateAttribute("IdKontrahenta");
                p2_22.Value = W.p22;
                towar.Attributes.Append(p2_22);

                // Each flag becomes T when set and N otherwise.
                System.Xml.XmlAttribute p2_23 = xmlD.CreateAttribute("Nowa");
                if (W.nowa)
                    p2_23.Value = "T";
                else
                    p2_23.Value = "N";
                towar.Attributes.Append(p2_23);

                System.Xml.XmlAttribute p2_24 = xmlD.CreateAttribute("Korekta");
                if (W.korekta)
                    p2_24.Value = "T";
                else
                    p2_24.Value = "N";
                towar.Attributes.Append(p2_24);

                System.Xml.XmlAttribute p2_25 = xmlD.CreateAttribute("Anulowanie");
                if (W.anulowanie)
                    p2_25.Value = "T";
                else
                    p2_25.Value = "N";
                towar.Attributes.Append(p2_25);

                dekl.AppendChild(towar);
            }

            System.Xml.XmlElement p21_0 = xmlD.CreateElement("Wypelniajacy", xmlD.DocumentElement.NamespaceURI);
            System.Xml.XmlAttribute p21_1 = xmlD.CreateAttribute("NazwiskoImie");
            p21_1.Value = P21_1.Text;
            p21_0.Attributes.Append(p21_1);

            System.Xml.XmlAttribute p21_2 = xmlD.CreateAttribute("Telefon");
            p21_2.Value = P21_2.Text;
            p21_0.Attributes.Append(p21_2);

            System.Xml.XmlAttribute p21_3 = xmlD.CreateAttribute("Faks");
            p21_3.Value = P21_3.Text;
            p21_0.Attributes.Append(p21_3);

            System.Xml.XmlAttribute p21_4 = xmlD.CreateAttribute("Email");
            p21_4.Value = P21_4.Text;
            p21_0.Attributes.Append(p21_4);

            System.Xml.XmlAttribute p21_5 = xmlD.CreateAttribute("NrWpisu");
            p21_5.Value = P21_5.Text;
            p21_0.Attributes.Append(p21_5);
            dekl.AppendChild(p21_0);

            return xmlD;
        }
        /// <summary>
        /// Runs the same checks as genXMList and always shows the result window, even for an empty
        /// list. Moving focus to Tab first takes it off the control being edited, so WinForms can
        /// raise that control's Validating and Validated events and store its value before the
        /// check.
        /// </summary>
        private void sprawdźToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tab.Focus();
            Bledy bledy = sprawdzN();
            bledy.AddRange(sprawdzT(Towary));
            BledyF bledyF = new BledyF(bledy);
            bledyF.Show();
        }

        private void P1_1_ValueChanged(object sender, EventArgs e)
        {
            // Any change of the month raises the minimum to 1, so from then on the control accepts
            // no value below 1; zmiana is set on every change.
            P1_1.Minimum = 1;
            zmiana = true;
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void DeklTab_Click(object sender, EventArgs e)
        {

        }

        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }

        private void label19_Click(object sender, EventArgs e)
        {

        }

        private void label31_Click(object sender, EventArgs e)
        {

        }

        private void P1_2_ValueChanged(object sender, EventArgs e)
        {

        }

        private void BS_AddingNew(object sender, AddingNewEventArgs e)
        {

        }

        private void typDekl_P_CheckedChanged(object sender, EventArgs e)
        {
            // All three settings follow one flag: with P checked, p16 and p7 are enabled and p22
            // is disabled; otherwise the reverse.
            if (typDekl_P.Checked)
            {
                p16.Enabled = true;
            }
            else
            {
                p16.Enabled = false;
            }
            if (typDekl_P.Checked)
            {
                p7.Enabled = true;
            }
            else
            {
                p7.Enabled = false;
            }
            if (typDekl_P.Checked)
            {
                p22.Enabled = false;
            }
            else
            {
                p22.Enabled = true;
            }
        }

        private void taryfaBtn_Click(object sender, EventArgs e)
        {
            // Refresh paints the label at once, so it shows before the load and dialog that follow
            // on the UI thread.
            lbLadowanie.Visible = true;
            lbLadowanie.Refresh();
            // The tariff is read from Tar only on the first click. zaladowana then keeps the
            // loaded TF for later clicks, and rezultat is set to false right after that first
            // load.
            if (!TF.zaladowana)
            {
                TF.plik2tar(Tar);
                TF.rezultat = false;
                TF.zaladowana = true;
            }
                TF.ShowDialog();
                // Mono enables the windows that a modal window disabled only when it closes, and
                // TaryfaF only hides itself.
                Enabled = true;
                lbLadowanie.Visible = false;
                lbLadowanie.Refresh();
                // The code and unit are copied from TF each time the dialog closes.
                p14.Text = TF.CN;

                jednostka.Text = TF.jednostka;
                // p18 is disabled and cleared when TF gives no unit; when a unit is given it is
                // re-enabled and keeps its text.
                if (jednostka.Text == "")
                {
                    p18.Enabled = false;
                    p18.Text = "";
                }
                else
                {
                    p18.Enabled = true;
                }
                // The code is stored in the current line only when at least one line exists, since
                // Towary[BS.Position] needs one.
                if (BS.Count != 0)
                {
                    Towary[BS.Position].p14 = p14.Text;
                }
                // When the code is in neither sl190 nor sl189, the tariff's description replaces
                // p10 and focus moves there. For codes in either list the typed description is
                // kept.
                if (!sl190.ContainsKey(p14.Text) & !sl189.ContainsKey(p14.Text))
                {
                    p10.Text = TF.opis;
                    p10.Focus();
                }

        }

        /// <summary>
        /// Prefixing "0" makes an empty box parse as 0, so an empty field passes, while "-5"
        /// becomes "0-5" and fails, so negative numbers are refused. Parsing follows the current
        /// culture. A failure cancels the focus change and shows the message in Polish or English
        /// according to pl.
        /// </summary>
        private void p18_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                decimal.Parse("0" + p18.Text);
            }
            catch (Exception)
            {
                e.Cancel = true;
                if (pl)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
            }
        }

        /// <summary>
        /// Runs only while the goods group is enabled. A non-empty value is rounded to four places,
        /// so 1.23456 gives 1.2346, and the box is rewritten with it.
        /// </summary>
        private void p18_Validated(object sender, EventArgs e)
        {
            if (!gbTowar.Enabled) return;
            if (p18.Text != "")
                p18.Text = decimal.Round(decimal.Parse(p18.Text), 4).ToString();
            // With no lines only the box is rounded and nothing is stored.
            if (BS.Count == 0) return;
            Towary[BS.Position].p18 = p18.Text;
        }

        /// <summary>
        /// Same check as p18: empty text passes, while non-numbers and negatives are refused.
        /// </summary>
        private void p17_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                decimal.Parse("0" + p17.Text);
            }
            catch (Exception)
            {
                e.Cancel = true;
                if (pl)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
            }
        }

        /// <summary>
        /// Same as p18: rounded to four places, then stored in the current line.
        /// </summary>
        private void p17_Validated(object sender, EventArgs e)
        {
            if (!gbTowar.Enabled) return;
            if (p17.Text != "")
                p17.Text = decimal.Round(decimal.Parse(p17.Text), 4).ToString();
            if (BS.Count == 0) return;
            Towary[BS.Position].p17 = p17.Text;
        }

        private void p19_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                decimal.Parse("0" + p19.Text);
            }
            catch (Exception)
            {
                e.Cancel = true;
                if (pl)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
            }
        }

        /// <summary>
        /// The invoice value is kept to four places normally. In correction mode it is rounded to a
        /// whole number with the to-even rule, so 10.5 becomes 10 and 11.5 becomes 12.
        /// </summary>
        private void p19_Validated(object sender, EventArgs e)
        {
            if (!gbTowar.Enabled) return;
            if (p19.Text != "" )
                if(!korekta)
                    p19.Text = decimal.Round(decimal.Parse(p19.Text), 4).ToString();
                else
                    p19.Text = decimal.Round(decimal.Parse(p19.Text), 0).ToString();
            if (BS.Count == 0) return;
            Towary[BS.Position].p19 = p19.Text;
        }

        private void p20_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                decimal.Parse("0" + p20.Text);
            }
            catch (Exception)
            {
                e.Cancel = true;
                if (pl)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
            }
        }

        /// <summary>
        /// Same rounding rule as p19, applied to the statistical value.
        /// </summary>
        private void p20_Validated(object sender, EventArgs e)
        {
            if (!gbTowar.Enabled) return;
            if (p20.Text != "" )
                if(!korekta)
                    p20.Text = decimal.Round(decimal.Parse(p20.Text), 4).ToString();
                else
                    p20.Text = decimal.Round(decimal.Parse(p20.Text), 0).ToString();

            if (BS.Count == 0) return;
            Towary[BS.Position].p20 = p20.Text;
        }

        /// <summary>
        /// The country needs at least two characters, and its first two, uppercased, must be a key
        /// of sl049; anything after them is ignored. A single character is refused, and an empty
        /// box passes.
        /// </summary>
        private void p11_Validating(object sender, CancelEventArgs e)
        {
            if (p11.Text != "")
            {
                if (p11.Text.Length > 1)
                    if (!sl049.ContainsKey(p11.Text.ToUpper().Substring(0, 2)))
                    {
                        e.Cancel = true;
                    }
                if (p11.Text.Length < 2)
                {
                    e.Cancel = true;
                }
            }
            if (e.Cancel)
                if (pl)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
        }

        private void p11_Validated(object sender, EventArgs e)
        {
            if (!gbTowar.Enabled) return;
            // Validated follows only a Validating that was not cancelled, so non-empty text here
            // begins with a known key. The box is replaced by the sl049 text, and the line stores
            // the first two characters of that looked-up text.
            if (p11.Text != "" )
                p11.Text = sl049[p11.Text.ToUpper().Substring(0, 2)];
            if (BS.Count == 0) return;
            if (p11.Text != "")
                Towary[BS.Position].p11 = p11.Text.Substring(0, 2);
            else
                Towary[BS.Position].p11 = "";
        }

        /// <summary>
        /// Delivery terms use the same scheme with a three-character key in sl002: fewer than three
        /// characters are refused, and extra characters are ignored.
        /// </summary>
        private void p12_Validating(object sender, CancelEventArgs e)
        {
            if (p12.Text != "")
            {
                if (p12.Text.Length > 2)
                    if (!sl002.ContainsKey(p12.Text.ToUpper().Substring(0, 3)))
                    {
                        e.Cancel = true;
                    }
                if (p12.Text.Length < 3)
                {
                    e.Cancel = true;
                }
            }
            if (e.Cancel)
                if (pl)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
        }

        /// <summary>
        /// The box shows the sl002 text, and the line stores its first three characters.
        /// </summary>
        private void p12_Validated(object sender, EventArgs e)
        {
            if (!gbTowar.Enabled) return;
            if (p12.Text != "" )
                p12.Text = sl002[p12.Text.ToUpper().Substring(0, 3)];
            if (BS.Count == 0) return;
            if (p12.Text != "")
                Towary[BS.Position].p12 = p12.Text.Substring(0, 3);
            else
                Towary[BS.Position].p12 = "";
        }

        /// <summary>
        /// Transaction codes may have one or two characters. A single character must itself be a
        /// key, while longer text passes if either its first two characters or its first one is a
        /// key of sl004. For example, "11x" passes when "11" or "1" is a key.
        /// </summary>
        private void p13_Validating(object sender, CancelEventArgs e)
        {
            if (p13.Text != "")
            {
                if (p13.Text.Length == 1)
                {
                    if (!sl004.ContainsKey(p13.Text.ToUpper()))
                    {
                        e.Cancel = true;
                    }
                }
                else
                    if (!sl004.ContainsKey(p13.Text.ToUpper().Substring(0, 2)) & !sl004.ContainsKey(p13.Text.ToUpper().Substring(0, 1)))
                    {
                        e.Cancel = true;
                    }
            }
            if (e.Cancel)
                if (pl)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
        }

        /// <summary>
        /// The lookup tries the two-character key first and falls back to the one-character key on
        /// any exception: with text "1", Substring(0, 2) throws and the catch then looks up "1". If
        /// both fail, as with empty text, the box and the stored code are cleared.
        /// </summary>
        private void p13_Validated(object sender, EventArgs e)
        {
            if (!gbTowar.Enabled) return;
            try
            {
                p13.Text = sl004[p13.Text.ToUpper().Substring(0, 2)];
                if (BS.Count != 0)
                    if (p13.Text != "")
                        Towary[BS.Position].p13 = p13.Text.Substring(0, 2);
                    else
                        Towary[BS.Position].p13 = "";
            }
            catch (Exception)
            {
                try
                {
                    p13.Text = sl004[p13.Text.ToUpper().Substring(0, 1)];
                    if (BS.Count != 0)
                        if (p13.Text != "")
                            Towary[BS.Position].p13 = p13.Text.Substring(0, 1);
                        else
                            Towary[BS.Position].p13 = "";
                }
                catch (Exception) 
                {
                    p13.Text = "";
                    if (BS.Count != 0)
                    Towary[BS.Position].p13 = "";
                }

            }
            // With no lines there is no Towary[BS.Position] to read below, as in the guarded
            // blocks above.
            if (BS.Count == 0) return;
            // p20 is enabled when the line's CN code is in sl190 or its transaction code is in
            // sl191. Otherwise nieprzekroczony decides: when checked, p20 is cleared and disabled,
            // and when unchecked, it is enabled.
            if (sl190.ContainsKey(Towary[BS.Position].p14)
                | sl191.ContainsKey(Towary[BS.Position].p13))
            {
                p20.Enabled = true;
            }
            else
                if (nieprzekroczony.Checked)
                {
                    p20.Text = "";
                    p20.Enabled = false;
                }
                else
                {
                    p20.Enabled = true;
                }
            // p20 then shows the current line's stored value, and wczytaj runs whenever the
            // transaction field is validated with at least one line present.
            p20.Text = Towary[BS.Position].p20;

            wczytaj();
        }

        /// <summary>
        /// Transport mode is a single character: the first character, uppercased, must be a key of
        /// sl005, and an empty box passes.
        /// </summary>
        private void p15_Validating(object sender, CancelEventArgs e)
        {
            if (p15.Text != "" )
            {
                if (p15.Text.Length > 0)
                    if (!sl005.ContainsKey(p15.Text.ToUpper().Substring(0, 1)))
                    {
                        e.Cancel = true;
                    }
                if (p15.Text.Length<1)
                {
                    e.Cancel = true;
                }
                
            }
            if (e.Cancel)
                if (pl)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
        }

        /// <summary>
        /// The box shows the sl005 text, and the line stores its first character.
        /// </summary>
        private void p15_Validated(object sender, EventArgs e)
        {
            if (!gbTowar.Enabled) return;
            if (p15.Text != "" )
                p15.Text = sl005[p15.Text.ToUpper().Substring(0, 1)];
            if (BS.Count == 0) return;
            if (p15.Text != "")
                Towary[BS.Position].p15 = p15.Text.Substring(0, 1);
            else
                Towary[BS.Position].p15 = "";
        }

        /// <summary>
        /// Country of origin uses sl007 with a two-character key, and a single character is
        /// refused.
        /// </summary>
        private void p16_Validating(object sender, CancelEventArgs e)
        {
            if (p16.Text != "" )
            {
                if (p16.Text.Length > 1)
                    if (!sl007.ContainsKey(p16.Text.ToUpper().Substring(0, 2)))
                    {
                        e.Cancel = true;
                    }
                if (p16.Text.Length < 2)
                {
                    e.Cancel = true;
                }

            }
            if (e.Cancel)
                if (pl)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");
        }

        /// <summary>
        /// The box shows the sl007 text, and the line stores its first two characters.
        /// </summary>
        private void p16_Validated(object sender, EventArgs e)
        {
            if (!gbTowar.Enabled) return;
            if (p16.Text != "")
                p16.Text=sl007[p16.Text.ToUpper().Substring(0, 2)];
            if (BS.Count == 0) return;
            if (p16.Text!="")
                Towary[BS.Position].p16 = p16.Text.Substring(0, 2);
            else
                Towary[BS.Position].p16="";
        }

        /// <summary>
        /// The office code needs at least six characters, with its first six, uppercased, a key of
        /// sl067.
        /// </summary>
        private void p3_Validating(object sender, CancelEventArgs e)
        {
            if (p3.Text != "")
            {
                if (p3.Text.Length > 5)
                    if (!sl067.ContainsKey(p3.Text.ToUpper().Substring(0, 6)))
                    {
                        e.Cancel = true;
                    }
                if (p3.Text.Length < 6)
                {
                    e.Cancel = true;
                }
            }
            if (e.Cancel)
                if (pl)
                    MessageBox.Show("Nieprawidłowa wartość");
                else
                    MessageBox.Show("Invalid value");

        }

        /// <summary>
        /// Only cuts the text to its first six characters, keeping the typed case. This header
        /// field is not stored in Towary; both XML builders read it directly as UC.
        /// </summary>
        private void p3_Validated(object sender, EventArgs e)
        {
            if (p3.Text != "")
            {
                p3.Text = p3.Text.Substring(0,6);
            }
        }
    }
}
