/*
 * Looks up an 8-digit tariff code in the text lines of Tar and returns a unit label, and uses that
 * lookup to enable the p18 quantity field only for codes that carry a unit. Validating and
 * Validated handlers write each edited control back into the Towary entry at BS.Position, while
 * zmiana marks unsaved edits until zapisz writes the XML built by genXMLfv. Opening the third tab
 * runs sprawdzT on Towary. If no errors come back, scalaj merges equal rows into DeklTow with
 * rounded sums and fills the totals p6, p7 and p8. A static helper reopens an RSA key container
 * under provider type 24.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mime;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Xml;

namespace istat
{
    public partial class DeklF : Form
    {
        /// <summary>
        /// Returns true when cn is found in the Tar section for the year in P1_2 or in a
        /// special-codes section, and puts the matching unit label in jednostka. Returns false for
        /// any other input, including a code whose length isn't 8. The first matching line ends the
        /// scan, so if a code appears in more than one active section, the one earlier in Tar
        /// decides the result.
        /// </summary>
        private bool sprawdz_cn(string cn, ref string jednostka, ref string opis)
        {
            // Both outputs are reset before any early return, so a rejected code or one without a
            // known unit leaves callers with empty strings.
            jednostka = "";
            opis = "";

            // Only exact 8-character input is searched. For example, "0101210" and the spaced form
            // "0101 21 00" both return false at once.
            if (cn.Length!=8) return false;

            // Reformats the code into the tariff-line layout of 4, 2 and 2 digits separated by
            // spaces. "01012100" becomes "0101 21 00", the 10 characters compared with the start
            // of each line.
            string kod = cn.Substring(0,4) + " " + cn.Substring(4, 2) + " " + cn.Substring(6, 2);
            // Code point 9 is the tab character. Tabs are stripped into tt before codes are
            // compared and the unit is extracted, but section headers are still compared on the
            // raw line t.
            string tab = char.ConvertFromUtf32(9);

            // Section state for the scan. It is true while the lines being read follow a header
            // for the selected year or a special-codes header. It is false before the first header
            // and after a header for another year.
            bool jest_taryfa=false;

            foreach (string t in Tar)
            {
                string tt = t.Replace(tab, "");
                // A header is a line longer than seven characters that starts with "TARYFA " or
                // "TARIFF " or equals one of the two special-codes titles. The length test
                // short-circuits before the Substring calls, so shorter lines are never headers.
                // Each header first closes the section that was open.
                if (t.Length > 7 && t.Substring(0, 7) == "TARYFA " | t.Substring(0, 7) == "TARIFF " | t == "KODY SPECJALNE" | t == "SPECIAL CODES")
                {
                    jest_taryfa = false;
                    // A year header opens its section only when its text is exactly the prefix
                    // followed by P1_2.Value.ToString(). The special-codes titles open a section
                    // whatever the year.
                    if (t == "TARYFA " + P1_2.Value.ToString() || t == "TARIFF " + P1_2.Value.ToString() || t == "KODY SPECJALNE" || t == "SPECIAL CODES")
                    {
                        jest_taryfa = true;
                        // Skips the header itself so it is never compared as a code line.
                        continue;
                    }
                }
                // Lines before the first header, and lines under a header for another year, are
                // passed over here.
                if (jest_taryfa)
                {
                    // A line must be longer than 10 characters after tab removal, so a line
                    // holding only the 10-character code with nothing after it never matches.
                    if (tt.Length > 10)
                    {
                        // Compares only the leading code part, so descriptive text and the
                        // bracketed unit that follow on the line don't affect the match.
                        if (kod == tt.Substring(0, 10))
                        {
                            // Default key for a line without a bracket. Neither switch below has a
                            // "[]" case, so for such a line jednostka stays empty.
                            string j= "[]";
                            if (tt.Contains("["))
                            {
                                // Takes everything from the first '[' to the end of the line. A
                                // line "0101 21 00 Horses [p/st]" yields "[p/st]". Any text after
                                // the closing bracket stays part of the key and then matches no
                                // case.
                                j = tt.Substring(tt.IndexOf('['), tt.Length- tt.IndexOf('['));
                            }
                            // Only keys accepted by TF.tab_jedn.Contains are mapped to a label.
                            // Any other key takes the else branch and leaves jednostka empty,
                            // which callers read as a code without a supplementary unit.
                            if (TF.tab_jedn.Contains(j))
                            {
                                // Both switches have the same keys. pl selects the label set, and
                                // the second set gives different text for some keys, such as "[%
                                // vol]" and "[1000 kg]".
                                if (pl)
                                {
                                    // A key that passes TF.tab_jedn but has no case here leaves
                                    // jednostka as the empty string set on entry. p14_Validating
                                    // and scalaj treat that the same as a code with no unit.
                                    switch (j)
                                    {
                                        case "[% sacchar./100 kg]":
                                            jednostka = "[% sacchar./100 kg - za 1 % masy sacharozy/100 kg]";
                                            break;
                                        case "[% sacchar./1000 kg]":
                                            jednostka = "[% sacchar./1000 kg - za 1 % masy sacharozy/1000 kg]";
                                            break;
                                        case "[% sacchar.]":
                                            jednostka = "[% sacchar. - za 1 % masy sacharozy]";
                                            break;
                                        case "[% vol/hl]":
                                            jednostka = "[% vol/hl - % objętości / hektolitr]";
                                            break;
                                        case "[% vol]":
                                            jednostka = "[% vol - % objętości]";
                                            break;
                                        case "[% za/rok]":
                                            jednostka = "[% za/rok - % za wiek samochodu w latach]";
                                            break;
                                        case "[100 kg cuk]":
                                            jednostka = "[100 kg cuk - sto kilogramów cukru białego]";
                                            break;
                                        case "[100 kg poids vif]":
                                            jednostka = "[100 kg poids vif - sto kilogramów wagi żywca]";
                                            break;
                                        case "[100 kg psz]":
                                            jednostka = "[100 kg psz - sto kilogramów pszenicy zwyczajnej]";
                                            break;
                                        case "[100 kg/br]":
                                            jednostka = "[100 kg/br - sto kilogramów brutto]";
                                            break;
                                        case "[100 kg/net eda]":
                                            jednostka = "[100 kg/net eda - sto kilogramów suchej masy netto]";
                                            break;
                                        case "[100 kg/net mas]":
                                            jednostka = "[100 kg/net mas - sto kilogramów suchej substancji netto]";
                                            break;
                                        case "[100 kg/std qual]":
                                            jednostka = "[100 kg/std qual - sto kilogramów cukru surowego o wydajności cukru białego 92\u00A0%]";
                                            break;
                                        case "[100 kg]":
                                            jednostka = "[100 kg - sto kilogramów]";
                                            break;
                                        case "[100 m]":
                                            jednostka = "[100 m - sto metrów]";
                                            break;
                                        case "[100 p/st]":
                                            jednostka = "[100 p/st - sto sztuk]";
                                            break;
                                        case "[1000 kWh]":
                                            jednostka = "[1000 kWh - tysiąc kilowatogodzin]";
                                            break;
                                        case "[1000 kg/biodiesel]":
                                            jednostka = "[1000 kg/biodiesel - tona zawartości biodiesla]";
                                            break;
                                        case "[1000 kg/br]":
                                            jednostka = "[1000 kg/br - tona brutto]";
                                            break;
                                        case "[1000 kg/net eda]":
                                            jednostka = "[1000 kg/net eda - tona suchej masy netto]";
                                            break;
                                        case "[1000 kg/net mas]":
                                            jednostka = "[1000 kg/net mas - tona suchej substancji netto]";
                                            break;
                                        case "[1000 kg/std qual]":
                                            jednostka = "[1000 kg/std qual - tona cukru surowego o wydajności cukru białego 92\u00A0%]";
                                            break;
                                        case "[1000 kg/zawartość paliwa]":
                                            jednostka = "[1000 kg/zawartość paliwa - tona zawartości paliwa (w postaci łoju, stearyny, parafiny lub innych wosków, włącznie z knotem)]";
                                            break;
                                        case "[1000 kg]":
                                            jednostka = "[1000 kg - tona]";
                                            break;
                                        case "[1000 l]":
                                            jednostka = "[1000 l - tysiąc litrów]";
                                            break;
                                        case "[1000 m3]":
                                            jednostka = "[1000 m3 - tysiąc metrów sześciennych]";
                                            break;
                                        case "[1000 p/st]":
                                            jednostka = "[1000 p/st - tysiąc sztuk]";
                                            break;
                                        case "[1000 pa]":
                                            jednostka = "[1000 pa - tysiąc par]";
                                            break;
                                        case "[EUR]":
                                            jednostka = "[EUR - Euro]";
                                            break;
                                        case "[GJ]":
                                            jednostka = "[GJ - gigadżul]";
                                            break;
                                        case "[GT]":
                                            jednostka = "[GT - tonaż brutto]";
                                            break;
                                        case "[TJ]":
                                            jednostka = "[TJ - teradżul (wartość opałowa górna)]";
                                            break;
                                        case "[Watt]":
                                            // Unlike the other cases, this label has no brackets
                                            // and does not repeat the key.
                                            jednostka = "Waty";
                                            break;
                                        case "[c/k]":
                                            jednostka = "[c/k - karat (1 karat metryczny = 2 x 10-4 kg)]";
                                            break;
                                        case "[ce/el]":
                                            jednostka = "[ce/el - ilość ogniw]";
                                            break;
                                        case "[ct/l]":
                                            jednostka = "[ct/l - ładowność w tonach]";
                                            break;
                                        case "[detal]":
                                            jednostka = "[detal - wartość wg max ceny detalicznej]";
                                            break;
                                        case "[g]":
                                            jednostka = "[g - gram]";
                                            break;
                                        case "[gi F/S]":
                                            jednostka = "[gi F/S - gram rozszczepialnych izotopów]";
                                            break;
                                        case "[hl alc. 100%]":
                                            jednostka = "[hl alc. 100% - hektolitr 100% vol. alkoholu etylowego]";
                                            break;
                                        case "[hl*Plato]":
                                            jednostka = "[hl*Plato - hektolitr * Plato]";
                                            break;
                                        case "[hl]":
                                            jednostka = "[hl - hektolitr]";
                                            break;
                                        case "[kWh]":
                                            jednostka = "[kWh - kilowatogodzina]";
                                            break;
                                        case "[kg 90% sdt]":
                                            jednostka = "[kg 90% sdt - kilogram substancji w 90% suchej]";
                                            break;
                                        case "[kg C5H14CINO]":
                                            jednostka = "[kg C5H14CINO - kilogram chlorku choliny]";
                                            break;
                                        case "[kg DHS]":
                                            jednostka = "[kg DHS - kilogram dihydrostreptomycyny]";
                                            break;
                                        case "[kg H2O2]":
                                            jednostka = "[kg H2O2 - kilogram nadtlenku wodoru]";
                                            break;
                                        // "[kg K20]" and "[kg K2O]" give the same label, so either
                                        // spelling in a tariff line produces identical output.
                                        case "[kg K20]":
                                            jednostka = "[kg K2O - kilogram tlenku potasu]";
                                            break;
                                        case "[kg K2O]":
                                            jednostka = "[kg K2O - kilogram tlenku potasu]";
                                            break;
                                        case "[kg KOH]":
                                            jednostka = "[kg KOH - kilogram wodorotlenku potasu (potas żrący)]";
                                            break;
                                        case "[kg N]":
                                            jednostka = "[kg N - kilogram azotu]";
                                            break;
                                        case "[kg NaOH]":
                                            jednostka = "[kg NaOH - kilogram wodorotlenku sodu (soda kaustyczna)]";
                                            break;
                                        case "[kg P2O5]":
                                            jednostka = "[kg P2O5 - kilogram pentatlenku difosforu]";
                                            break;
                                        case "[kg U]":
                                            jednostka = "[kg U - kilogram uranu]";
                                            break;
                                        case "[kg met.am.]":
                                            jednostka = "[kg met.am. - kilogram metyloaminy]";
                                            break;
                                        case "[kg methylamines]":
                                            jednostka = "[kg metyloamin]";
                                            break;
                                        case "[kg/br]":
                                            jednostka = "[kg/br - kilogram brutto]";
                                            break;
                                        case "[kg/dry lactic matter]":
                                            jednostka = "[kg/dry lactic matter - kilogram suchej masy mlecznej]";
                                            break;
                                        case "[kg/lactic matter]":
                                            jednostka = "[kg/lactic matter - kilogram masy mlecznej]";
                                            break;
                                        case "[kg/net eda]":
                                            jednostka = "[kg/net eda - kilogram suchej masy netto]";
                                            break;
                                        case "[kg/std qual]":
                                            jednostka = "[kg/std qual - kilogram cukru surowego o wydajności cukru białego 92\u00A0%]";
                                            break;
                                        case "[kg/tot/alc]":
                                            jednostka = "[kg/tot/alc - kilogram całkowitego alkoholu]";
                                            break;
                                        case "[kg]":
                                            jednostka = "[kg - kilogram]";
                                            break;
                                        case "[km]":
                                            jednostka = "[km - kilometr]";
                                            break;
                                        case "[l alc. 100%]":
                                            jednostka = "[l alc. 100% - litr czystego (100%) alkoholu]";
                                            break;
                                        case "[l alc.]":
                                            jednostka = "[l alc. - litr alkoholu 100%]";
                                            break;
                                        case "[l]":
                                            jednostka = "[l - litr]";
                                            break;
                                        case "[m2]":
                                            jednostka = "[m2 - metr kwadratowy]";
                                            break;
                                        case "[m3]":
                                            jednostka = "[m3 - metr sześcienny]";
                                            break;
                                        case "[m]":
                                            jednostka = "[m - metr]";
                                            break;
                                        case "[p/st]":
                                            jednostka = "[p/st - ilość sztuk]";
                                            break;
                                        case "[pa]":
                                            jednostka = "[pa - ilość par]";
                                            break;
                                        case "[rok]":
                                            jednostka = "[rok - wiek samochodu w latach]";
                                            break;
                                        case "[tonne KCl]":
                                            jednostka = "[tona KCl - tona chlorku potasu]";
                                            break;
                                    }
                                }
                                else
                                {
                                    // Same key list as the first switch. A key missing here also
                                    // leaves jednostka empty.
                                    switch (j)
                                    {
                                        case "[% sacchar./100 kg]":
                                            jednostka = "[% sacchar./100 kg - za 1 % masy sacharozy/100 kg]";
                                            break;
                                        case "[% sacchar./1000 kg]":
                                            jednostka = "[% sacchar./1000 kg - za 1 % masy sacharozy/1000 kg]";
                                            break;
                                        case "[% sacchar.]":
                                            jednostka = "[% sacchar. - za 1 % masy sacharozy]";
                                            break;
                                        case "[% vol/hl]":
                                            jednostka = "[% vol/hl - % objętości / hektolitr]";
                                            break;
                                        case "[% vol]":
                                            jednostka = "[% volume]";
                                            break;
                                        case "[% za/rok]":
                                            jednostka = "[% za/rok - % za wiek samochodu w latach]";
                                            break;
                                        case "[100 kg cuk]":
                                            jednostka = "[100 kg cuk - sto kilogramów cukru białego]";
                                            break;
                                        case "[100 kg poids vif]":
                                            jednostka = "[100 kg poids vif - sto kilogramów wagi żywca]";
                                            break;
                                        case "[100 kg psz]":
                                            jednostka = "[100 kg psz - sto kilogramów pszenicy zwyczajnej]";
                                            break;
                                        case "[100 kg/br]":
                                            jednostka = "[100 kg/br - sto kilogramów brutto]";
                                            break;
                                        case "[100 kg/net eda]":
                                            jednostka = "[100 kg/net eda - 100 kg of dry net weight]";
                                            break;
                                        case "[100 kg/net mas]":
                                            jednostka = "[100 kg/net mas - sto kilogramów suchej substancji netto]";
                                            break;
                                        case "[100 kg/std qual]":
                                            jednostka = "[100 kg/std qual - sto kilogramów cukru surowego o wydajności cukru białego 92\u00A0%]";
                                            break;
                                        case "[100 kg]":
                                            jednostka = "[100 kg]";
                                            break;
                                        case "[100 m]":
                                            jednostka = "[100 m - 100 meters]";
                                            break;
                                        case "[100 p/st]":
                                            jednostka = "[100 p/st - 100 items]";
                                            break;
                                        case "[1000 kWh]":
                                            jednostka = "[1000 kWh - 1000 kilowatt-hour]";
                                            break;
                                        case "[1000 kg/biodiesel]":
                                            jednostka = "[1000 kg/biodiesel - tona zawartości biodiesla]";
                                            break;
                                        case "[1000 kg/br]":
                                            jednostka = "[1000 kg/br - tona brutto]";
                                            break;
                                        case "[1000 kg/net eda]":
                                            jednostka = "[1000 kg/net eda - tona suchej masy netto]";
                                            break;
                                        case "[1000 kg/net mas]":
                                            jednostka = "[1000 kg/net mas - tona suchej substancji netto]";
                                            break;
                                        case "[1000 kg/std qual]":
                                            jednostka = "[1000 kg/std qual - tona cukru surowego o wydajności cukru białego 92\u00A0%]";
                                            break;
                                        case "[1000 kg/zawartość paliwa]":
                                            jednostka = "[1000 kg/zawartość paliwa - tona zawartości paliwa (w postaci łoju, stearyny, parafiny lub innych wosków, włącznie z knotem)]";
                                            break;
                                        case "[1000 kg]":
                                            jednostka = "[1000 kg - tonne]";
                                            break;
                                        case "[1000 l]":
                                            jednostka = "[1000 l - 1000 liters]";
                                            break;
                                        case "[1000 m3]":
                                            jednostka = "[1000 m3 - 1000 qubic meter]";
                                            break;
                                        case "[1000 p/st]":
                                            jednostka = "[1000 p/st - 1000 items]";
                                            break;
                                        case "[1000 pa]":
                                            jednostka = "[1000 pa - 1000 pairs]";
                                            break;
                                        case "[EUR]":
                                            jednostka = "[EUR - Euro]";
                                            break;
                                        case "[GJ]":
                                            jednostka = "[GJ - gigajoule]";
                                            break;
                                        case "[GT]":
                                            jednostka = "[GT - gross tonage]";
                                            break;
                                        case "[TJ]":
                                            jednostka = "[TJ - therajoulle (upper calorific value)]";
                                            break;
                                        case "[Watt]":
                                            jednostka = "Watts";
                                            break;
                                        case "[c/k]":
                                            jednostka = "[c/k - carat (1 metric carat = 2 x 10-4 kg)]";
                                            break;
                                        case "[ce/el]":
                                            jednostka = "[ce/el - number of cells]";
                                            break;
                                        case "[ct/l]":
                                            jednostka = "[ct/l - capacity in tons]";
                                            break;
                                        case "[detal]":
                                            jednostka = "[detal - wartość wg max ceny detalicznej]";
                                            break;
                                        case "[g]":
                                            jednostka = "[g - gram]";
                                            break;
                                        case "[gi F/S]":
                                            jednostka = "[gi F/S - gram of fissile isotopes]";
                                            break;
                                        case "[hl alc. 100%]":
                                            jednostka = "[hl alc. 100% - hektoliters of pure (100%) alcohol]";
                                            break;
                                        case "[hl*Plato]":
                                            jednostka = "[hl*Plato - hektoliter * Plato]";
                                            break;
                                        case "[hl]":
                                            jednostka = "[hl - hectoliters]";
                                            break;
                                        case "[kWh]":
                                            jednostka = "[kWh - kilowatt-hour]";
                                            break;
                                        case "[kg 90% sdt]":
                                            jednostka = "[kg 90% sdt - kilogram of substance in dry of 90%]";
                                            break;
                                        case "[kg C5H14CINO]":
                                            jednostka = "[kg C5H14CINO - kg of choline chloride]";
                                            break;
                                        case "[kg DHS]":
                                            jednostka = "[kg DHS - kg of dihydrostreptomycin]";
                                            break;
                                        case "[kg H2O2]":
                                            jednostka = "[kg H2O2 - kilogram of hydrogen peroxide]";
                                            break;
                                        case "[kg K20]":
                                            jednostka = "[kg K2O - kilogram of potassium oxide]";
                                            break;
                                        case "[kg K2O]":
                                            jednostka = "[kg K2O - kilogram of potassium oxide]";
                                            break;
                                        case "[kg KOH]":
                                            jednostka = "[kg KOH - kilogram of potassium hydroxide]";
                                            break;
                                        case "[kg N]":
                                            jednostka = "[kg N - kilogram of nitrogen]";
                                            break;
                                        case "[kg NaOH]":
                                            jednostka = "[kg NaOH - kilogram of sodium hydroxide (caustic soda)]";
                                            break;
                                        case "[kg P2O5]":
                                            jednostka = "[kg P2O5 - kilogram of phosphorus pentaoxide]";
                                            break;
                                        case "[kg U]":
                                            jednostka = "[kg U - kilogram of uranium]";
                                            break;
                                        case "[kg met.am.]":
                                            jednostka = "[kg met.am. - kilogram of methylamines]";
                                            break;
                                        case "[kg methylamines]":
                                            jednostka = "[kg methyloamines]";
                                            break;
                                        case "[kg/br]":
                                            jednostka = "[kg/br - kilogram brutto]";
                                            break;
                                        case "[kg/dry lactic matter]":
                                            jednostka = "[kg/dry lactic matter - kilogram suchej masy mlecznej]";
                                            break;
                                        case "[kg/lactic matter]":
                                            jednostka = "[kg/lactic matter - kilogram masy mlecznej]";
                                            break;
                                        case "[kg/net eda]":
                                            jednostka = "[kg/net eda - kilogram of dry net weight]";
                                            break;
                                        case "[kg/std qual]":
                                            jednostka = "[kg/std qual - kilogram of raw sugar with a yield 92% of white sugar]";
                                            break;
                                        case "[kg/tot/alc]":
                                            jednostka = "[kg/tot/alc - kilogram of total alcohol]";
                                            break;
                                        case "[kg]":
                                            jednostka = "[kg - kilogram]";
                                            break;
                                        case "[km]":
                                            jednostka = "[km - kilometer]";
                                            break;
                                        case "[l alc. 100%]":
                                            jednostka = "[l alc. 100% - liters of pure (100%) alcohol]";
                                            break;
                                        case "[l alc.]":
                                            jednostka = "[l alc. - litre of alcohol 100%]";
                                            break;
                                        case "[l]":
                                            jednostka = "[l - liter]";
                                            break;
                                        case "[m2]":
                                            jednostka = "[m2 - square meter]";
                                            break;
                                        case "[m3]":
                                            jednostka = "[m3 - qubic meter]";
                                            break;
                                        case "[m]":
                                            jednostka = "[m - meter]";
                                            break;
                                        case "[p/st]":
                                            jednostka = "[p/st - items]";
                                            break;
                                        case "[pa]":
                                            jednostka = "[pa - number of pairs]";
                                            break;
                                        case "[rok]":
                                            jednostka = "[rok - wiek samochodu w latach]";
                                            break;
                                        case "[tonne KCl]":
                                            jednostka = "[tonne KCl - tonnes of potassium chloride]";
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                jednostka = "";
                            }
                            if (opis.Length > 255)
                            {
                                opis = opis.Substring(0, 255);
                            }
                            // A found code returns true even when jednostka is empty. The unit
                            // only decides whether p18 applies, not whether the code is valid.
                            return true;
                        }
                    }
                }
            }
            // Reached when no line in an open section matched, which includes the case where Tar
            // has no header for the selected year.
            return false;
        }

        /// <summary>
        /// Runs only for non-empty p14. For a known code, p18 is either enabled or cleared and
        /// disabled, depending on whether a unit label came back. this.jednostka is the form's
        /// label control, not the local string with the same name. An unknown code shows a message
        /// and clears p14, but e.Cancel stays false, so focus still moves on and p14_Validated
        /// stores the empty text.
        /// </summary>
        private void p14_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (p14.Text != "")
            {
                string jednostka = "";
                string opis="";
                if (sprawdz_cn(p14.Text, ref jednostka, ref opis))
                {
                    // An empty label means the code has no supplementary unit, so any quantity
                    // typed earlier in p18 is discarded.
                    if (jednostka == "")
                    {
                        p18.Text = "";
                        p18.Enabled = false;
                        this.jednostka.Text = "";
                        // Writes the cleared p18 into the current item straight away, while the
                        // user can no longer edit the disabled field. The BS.Count test skips the
                        // write when Towary has no entry to index.
                        if (BS.Count > 0)
                            Towary[BS.Position].p18 = p18.Text;
                    }
                    else
                    {
                        // Re-enables p18 in case an earlier code without a unit disabled it, and
                        // shows the label for the new code.
                        p18.Enabled = true;
                        this.jednostka.Text = jednostka;
                    }
                }
                else
                {
                    if (pl)
                        MessageBox.Show("Brak takiego kodu w drzewie taryfy (w danym roku sprawozdawczym)");
                    else
                        MessageBox.Show("The tariff code out of tariff tree (in the specified reporting period)");
                    // Clearing the text before focus leaves means p14_Validated commits an empty
                    // code rather than the rejected one.
                    p14.Text = "";
                }
            }
        }

        /// <summary>
        /// Commits p14 to the current item only while gbTowar is enabled and an entry exists, then
        /// calls wczytaj. It runs after p14_Validating, so a rejected code arrives here already
        /// cleared.
        /// </summary>
        private void p14_Validated(object sender, EventArgs e)
        {
            if (gbTowar.Enabled)
            {
                if (BS.Count > 0)
                    Towary[BS.Position].p14 = p14.Text;
                wczytaj();
            }
        }

        private void email_TextChanged(object sender, EventArgs e)
        {
            // zmiana is set by edits and reset by zapisz after a successful save.
            zmiana = true;
        }

        private void p10_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Like p14_Validated, writes p10 into Towary at BS.Position only while gbTowar is enabled
        /// and the list is not empty, because BS.Position is used directly as the index.
        /// </summary>
        private void p10_Validated(object sender, EventArgs e)
        {
            if (gbTowar.Enabled)
            {
                if (BS.Count > 0)
                    Towary[BS.Position].p10 = p10.Text;
            }
        }

        /// <summary>
        /// Keeps the two check boxes opposite. Setting Checked raises CheckedChanged only when the
        /// value actually changes, so the pair settles after one round instead of looping. p12, p15
        /// and p20 follow przekroczony. Clicking nieprzekroczony flips przekroczony, so they follow
        /// that box too.
        /// </summary>
        private void przekroczony_CheckedChanged(object sender, EventArgs e)
        {
            nieprzekroczony.Checked = !przekroczony.Checked;
            p12.Enabled = przekroczony.Checked;
            p15.Enabled = przekroczony.Checked;
            p20.Enabled = przekroczony.Checked;
        }

        private void nieprzekroczony_CheckedChanged(object sender, EventArgs e)
        {
            // Only flips the partner box. Enabling the fields is left to
            // przekroczony_CheckedChanged, which runs when this assignment changes przekroczony.
            przekroczony.Checked = !nieprzekroczony.Checked;
        }

        private void P4_5_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

    /// <summary>
    /// Rebuilds DeklTow from Towary by merging rows that agree on the comparison fields. Each group
    /// gets a number nt, and its scalanie text lists the 1-based positions of the rows it absorbed.
    /// Sums stay exact decimals until the group is complete and are rounded once per group.
    /// </summary>
    private void scalaj()
        {
            // DeklTow is emptied first, so repeated calls never append onto a previous merge.
            DeklTow.Clear();
            // nt numbers groups from 1 and ends as the group count. ms and mse collect the totals
            // written to p6 and p7.
            int nt = 0;
            decimal ms = 0;
            decimal mse = 0;
            bool jest191spc=false;
            bool jest190spc=false;

            // Clears flags left by a previous run. scalaj runs again each time the merged tab
            // opens, and a stale flag would silently drop a row.
            for(int i=0; i<Towary.Count;i++) Towary[i].scalona=false;

            for (int i = 0; i < Towary.Count; i++)
            {
                // A row already merged into an earlier group never starts a group of its own.
                if (!Towary[i].scalona)
                {
                    nt++;
                    // The "0" prefix turns an empty field into "0", so blank values add nothing,
                    // and "12.5" parses as "012.5", which is the same value. Parsing follows the
                    // current culture, and non-numeric text makes decimal.Parse throw.
                    decimal c17 = decimal.Parse("0" + Towary[i].p17);
                    decimal c18 = decimal.Parse("0" + Towary[i].p18);
                    decimal c19 = decimal.Parse("0" + Towary[i].p19);
                    decimal c20 = decimal.Parse("0" + Towary[i].p20);
                    // The merge trace starts with the group number and this row's position, for
                    // example "2 = 3".
                    string sc = nt.ToString() + " = " + (i + 1).ToString();
                    for (int j = i + 1; j < Towary.Count; j++)
                    {
                        // With typDekl_P checked, rows must agree on p11, p13, p14 and p16. With
                        // typDekl_W checked, they must agree on p11, p13, p14 and p22, and p16 is
                        // ignored. For both types, p12 and p15 must also match unless
                        // nieprzekroczony is checked, in which case those two fields are not
                        // compared. The single & and | evaluate every operand but give the same
                        // truth value as && and ||.
                        if ((typDekl_P.Checked & 
                            Towary[i].p11 == Towary[j].p11 & (Towary[i].p12 == Towary[j].p12 | nieprzekroczony.Checked) & 
                            Towary[i].p13 == Towary[j].p13 & Towary[i].p14 == Towary[j].p14 & 
                            (Towary[i].p15 == Towary[j].p15 | nieprzekroczony.Checked) & Towary[i].p16 == Towary[j].p16) | 
                            (typDekl_W.Checked & 
                            Towary[i].p11 == Towary[j].p11 & (Towary[i].p12 == Towary[j].p12 | nieprzekroczony.Checked) & 
                            Towary[i].p13 == Towary[j].p13 & Towary[i].p14 == Towary[j].p14 & Towary[i].p22 == Towary[j].p22 & 
                            (Towary[i].p15 == Towary[j].p15 | nieprzekroczony.Checked)))
                        {
                            c17 += decimal.Parse("0" + Towary[j].p17);
                            c18 += decimal.Parse("0" + Towary[j].p18);
                            c19 += decimal.Parse("0" + Towary[j].p19);
                            c20 += decimal.Parse("0" + Towary[j].p20);
                            // If rows 3 and 5 join row 1 as group 1, sc ends as "1 = 1 + 3 + 5".
                            sc += " + " + (j + 1).ToString();
                            // The flag stops the outer loop from starting a new group at this row
                            // later.
                            Towary[j].scalona = true;
                        }
                    }
                    // Builds the output row from the group's first row. Fields that don't apply
                    // get "-". A code that is a key of sl187 blanks p10 and puts "-" in p12, p13,
                    // p15, p16 and p17. Otherwise p12 and p15 are kept only when przekroczony is
                    // checked, p16 only for typDekl_P and p22 only for typDekl_W. Math.Round uses
                    // round-half-to-even by default, so a sum of 2.5 gives "2" and 3.5 gives "4".
                    Towar t =
                    new Towar
                    {
                        p14 = Towary[i].p14,
                        p10 = sl187.ContainsKey(Towary[i].p14) ? "" : Towary[i].p10,
                        p22 = typDekl_W.Checked ? Towary[i].p22 : "",
                        p11 = Towary[i].p11,
                        p12 = przekroczony.Checked && !sl187.ContainsKey(Towary[i].p14) ? Towary[i].p12 : "-",
                        p13 = sl187.ContainsKey(Towary[i].p14) ? "-" : Towary[i].p13,
                        p15 = przekroczony.Checked && !sl187.ContainsKey(Towary[i].p14) ? Towary[i].p15 : "-",
                        p16 = typDekl_P.Checked && !sl187.ContainsKey(Towary[i].p14) ? Towary[i].p16 : "-",
                        p17 = sl187.ContainsKey(Towary[i].p14) ? "-" : Math.Round(c17, 0).ToString()
                    };

                    string kod = "";
                    string desc = "";
                    // Looks the code up again only to learn whether it carries a unit. Any
                    // non-empty label keeps the rounded p18 sum, while an unknown code or one
                    // without a unit gets "-".
                    sprawdz_cn(t.p14, ref kod, ref desc);
                    t.p18 = kod!="" ? Math.Round(c18, 0).ToString() : "-";

                    // p19 becomes "-" for codes that are keys of sl188; all other groups show
                    // their rounded sum.
                    t.p19 = sl188.ContainsKey(Towary[i].p14) ? "-" : Math.Round(c19, 0).ToString();
                    // p20 is shown when przekroczony is checked, or the row's p13 is a key of
                    // sl191, or its code is a key of sl190. It is never shown when the code is a
                    // key of sl189.
                    t.p20 = (przekroczony.Checked | sl191.ContainsKey(t.p13) | sl190.ContainsKey(Towary[i].p14)) && !sl189.ContainsKey(Towary[i].p14) ? Math.Round(c20, 0).ToString() : "-";
                    t.scalanie = sc;
                    // The merged row stores its trace, so the grid can show which original rows
                    // formed it.
                    DeklTow.Add(t);
                    // Each group's c19 is rounded before it is added, for example 10.4 and 2.6 add
                    // as 10 + 3 = 13.
                    ms += decimal.Round(c19, 0);
                    // The same condition as for the item's p20, so mse adds only values that the
                    // item shows.
                    if ((przekroczony.Checked | sl191.ContainsKey(t.p13) | sl190.ContainsKey(t.p14)) && !sl189.ContainsKey(t.p14))
                    {
                        mse += decimal.Round(c20, 0);
                    }
                    // These flags record whether any group showed p20 through sl191 or sl190. With
                    // either flag set, p7 gets a number even when przekroczony is unchecked.
                    if (sl191.ContainsKey(t.p13))
                    {
                        jest191spc = true;
                    }
                    if (sl190.ContainsKey(t.p14))
                    {
                        jest190spc = true;
                    }
                }
            }
            p6.Text = ms.ToString();
            // p7 carries a total only when at least one group could show p20; otherwise the
            // declaration-level value is "-" too.
            if (przekroczony.Checked | jest191spc | jest190spc)
            {
                   p7.Text = mse.ToString();
            }
            else p7.Text = "-";
            // p8 is the number of groups, which equals the number of rows added to DeklTow.
            p8.Text = nt.ToString();
        }

        /// <summary>
        /// Tab index 2 shows the merged rows. When korekta is set, that tab can't be opened and the
        /// selection goes back to 1. Assigning SelectedIndex raises this handler again, but with
        /// index 0 or 1 it does nothing more.
        /// </summary>
        private void Tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (korekta && Tab.SelectedIndex == 2)
            {
                Tab.SelectedIndex = 1;
                return;
            }
            if (Tab.SelectedIndex == 2)
            {
                Bledy lst;
                // A declaration type must be chosen first, because scalaj's grouping and field
                // rules depend on typDekl_P or typDekl_W.
                if (typDekl_P.Checked | typDekl_W.Checked)
                {
                    // sprawdzT checks the unmerged rows. If it returns any entries, BledyF lists
                    // them and the tab returns to 1, so DeklTow and dgv keep their previous
                    // content.
                    lst = sprawdzT(Towary);
                    
                    if (lst.Count > 0)
                    {
                        (new BledyF(lst)).Show();
                        Tab.SelectedIndex = 1;
                    }
                    else
                    {
                        DeklTow.Clear();
                        scalaj();
                        // Binds a new BindingSource over the rebuilt DeklTow each time, so the
                        // grid shows this merge's rows.
                        dgv.DataSource = new BindingSource(DeklTow, null);
                        dgv.Refresh();
                    }

                }
                else
                {
                    if (pl)
                        MessageBox.Show("Nie wybrano typu deklaracji w zakładce \"Dane identyfikacyjne\"");
                    else
                        MessageBox.Show("A type of declaration is not selected in the tab \"Identification data\"");
                    // Sends the user to the first tab, where the declaration type is chosen.
                    Tab.SelectedIndex = 0;
                }
            }
        }

        private void p14_Leave(object sender, EventArgs e)
        {
        }

        private void gbTowar_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// p14_Validating ignores empty text, so clearing the code here is what re-enables p18
        /// after a code without a unit disabled it. Any edit also sets zmiana.
        /// </summary>
        private void p14_TextChanged(object sender, EventArgs e)
        {
            if (p14.Text == "") p18.Enabled = true;
            zmiana = true;
        }

        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Normalises P1_3 to a positive short, so "007" becomes "7". The "0" prefix lets leading
        /// zeros parse but makes a sign fail: "-5" becomes "0-5", throws and cancels, as does any
        /// value above 32767. "0" and "000" parse to 0 and are rejected by the next check. Empty
        /// text is allowed. On failure the text is left as typed and one message is shown.
        /// </summary>
        private void P1_3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (P1_3.Text != "")
            {
                try
                {
                    P1_3.Text = short.Parse("0" + P1_3.Text).ToString();
                }
                catch (Exception ex)
                {
                    e.Cancel = true;
                }
                // After a failed parse, P1_3 still holds the typed text. After a successful parse
                // it holds the plain number, so "0" here always comes from an all-zero entry.
                if (P1_3.Text == "0") e.Cancel = true;
                if (e.Cancel)
                {
                    if (pl)
                        MessageBox.Show("Nieprawidłowa wartość");
                    else
                        MessageBox.Show("Invalid value");
                }
            }

        }

        /// <summary>
        /// Same rules as P1_3_Validating, applied to P1_4. For example, "012" becomes "12", and "0"
        /// or "40000" cancel with a message.
        /// </summary>
        private void P1_4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (P1_4.Text != "")
            {
                try
                {
                    P1_4.Text = short.Parse("0" + P1_4.Text).ToString();
                }
                catch (Exception ex)
                {
                    e.Cancel = true;
                }
                if (P1_4.Text == "0") e.Cancel = true;
                if (e.Cancel)
                {
                    if (pl)
                        MessageBox.Show("Nieprawidłowa wartość");
                    else
                        MessageBox.Show("Invalid value");
                }
            }
        }

        /// <summary>
        /// Only that exact literal is exempt from the check. Any other text must parse with
        /// DateTime.Parse under the current culture, or e.Cancel keeps focus in Data and a message
        /// is shown.
        /// </summary>
        private void Data_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Data.Text != "    -  -")
            {
                try
                {
                    DateTime.Parse(Data.Text);
                }
                catch (Exception ex)
                {
                    e.Cancel = true;
                    if (pl)
                        MessageBox.Show("Nieprawidłowa wartość");
                    else
                        MessageBox.Show("Invalid value");
                }
            }
        }

        /// <summary>
        /// jako forces the save dialog; otherwise the dialog appears only while nazwa_pliku is
        /// empty, and a known name is reused without asking. Returns true after writing the file,
        /// recording nazwa_pliku and clearing zmiana. Returns false when the dialog is cancelled,
        /// leaving both unchanged.
        /// </summary>
        private bool zapisz(bool jako)
        {
            // Moving focus to Tab makes the control being edited run its Validating and Validated
            // handlers, so pending edits are committed before genXMLfv builds the XML. The XML is
            // built before the dialog opens, so it reflects the form at the moment of the click.
            Tab.Focus();
            XmlDocument xf = genXMLfv();

            // Zero-pads P1_1 to two digits by taking the last two characters of "0" plus the
            // value. 3 gives "03", and 12 gives "012", which becomes "12".
            string z = "0" + P1_1.Value.ToString();
            // The dialog starts in the Roboczy folder under inidir.
            zapiszFvDlg.InitialDirectory = inidir + "\\Roboczy";
            DialogResult okNo = DialogResult.OK;
            if (nazwa_pliku == "" | jako)
            {
                string i = "";
                if (typDekl_P.Checked) i = "_Imp";
                if (typDekl_W.Checked) i = "_Exp";
                // The suggested name joins the P1_2 text, the padded P1_1, "f", P1_3, "v", P1_4
                // and a suffix from the declaration type. With P1_1 at 3, P1_3 "5", P1_4 "1" and
                // typDekl_P checked, it ends "03f5v1_Imp". If both boxes were checked, the later
                // assignment would win, giving "_Exp".
                zapiszFvDlg.FileName = P1_2.Text + z.Substring(z.Length - 2, 2) + "f" + P1_3.Text + "v" + P1_4.Text + i;
                okNo = zapiszFvDlg.ShowDialog();
            }
            else zapiszFvDlg.FileName = nazwa_pliku;
            if (okNo == System.Windows.Forms.DialogResult.OK)
            {
                // Writes the XML that was built before the dialog opened to the chosen path.
                xf.Save(zapiszFvDlg.FileName);
                nazwa_pliku = zapiszFvDlg.FileName;
                zmiana = false;
                return true;
            }
            return false;
        }

        private void zapiszJakoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Always opens the dialog, so the user can pick a new name even after an earlier save.
            zapisz(true);
        }

        private void zapiszFV_Click(object sender, EventArgs e)
        {
            // Saves under the remembered name when there is one, and asks only the first time.
            zapisz(false);
        }

        /// <summary>
        /// Returns a new RSACryptoServiceProvider opened on currentKey's key container but with
        /// provider type 24. The container name, key number and machine-store flag are copied, and
        /// UseExistingKey asks for the stored key pair rather than a new one. The provider name is
        /// copied only when currentKey already uses type 24; otherwise it stays unset and the
        /// default provider for that type is used. currentKey itself is neither changed nor
        /// disposed.
        /// </summary>
        private static RSACryptoServiceProvider UpgradeCsp(RSACryptoServiceProvider currentKey)
        {
            // Get the current key container object.
            CspKeyContainerInfo keyInfo = currentKey.CspKeyContainerInfo;

            // Create the CspParameters object and set the key container
            // name used to store the RSA key pair.
            CspParameters cp = new CspParameters(24);
            cp.KeyContainerName = keyInfo.KeyContainerName;
            cp.KeyNumber = (int)keyInfo.KeyNumber;
            cp.Flags = CspProviderFlags.UseExistingKey;
            if (keyInfo.MachineKeyStore)
                cp.Flags |= CspProviderFlags.UseMachineKeyStore;

            if (keyInfo.ProviderType == 24)
            {
                cp.ProviderName = keyInfo.ProviderName;
            }

            return new RSACryptoServiceProvider(cp);
        }
    }
}
