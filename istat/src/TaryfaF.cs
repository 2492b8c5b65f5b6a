/*
 * Shows a tariff list as a tree and returns the chosen entry through public fields. A caller fills
 * the tree with plik2tar, whose input lines nest by their count of tab characters, and then shows
 * the form. Picking a leaf by double-click or with the OK button runs ok, which splits the node
 * text into CN, opis and jednostka and hides the window. The bracketed unit becomes jednostka only
 * if it is listed in tab_jedn, and its long label comes from one of two switches chosen by
 * DeklF.pl. Closing the window only hides it, so the instance, its tree and its last results stay
 * available for the next use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace istat
{
    public class TaryfaF : Form
    {
        /// <summary>
        /// Set to true at the start of every ok call, before any check, so it is true even when the
        /// selection was a branch or reading the text failed.
        /// </summary>
        public bool zaladowana;
        public bool rezultat;
        IContainer components;
        public TreeView taryfaTree;
        Panel panel1;
        /// <summary>
        /// opis, CN and jednostka are the results read by the caller after the window hides; they
        /// start as "" so reading them before any selection gives empty strings.
        /// </summary>
        public string opis = "";
        public string CN = "";
        public string jednostka = "";
        /// <summary>
        /// Holds the unit strings that ok accepts; a bracketed unit missing from this list gives
        /// jednostka "" even if a switch below has a case for it.
        /// </summary>
        public List<string> tab_jedn = new List<string>();
        Button button1;
        Panel panel2;
        /// <summary>
        /// Counts tab characters anywhere in the first 11 characters (indices 0 to 10), not only
        /// leading ones, so the result is 0 to 11. For example, "\t\t0101" gives 2 and a string
        /// shorter than 11 characters is checked up to its end.
        /// </summary>
        int tabow(string s)
        {
            int rr = 0;
            for (int i = 0; i < s.Length & i < 11; i++)
                if (s[i] == '\t')
                    rr++;

            return rr;
        }
        /// <summary>
        /// Only membership matters for tab_jedn, since ok tests it with Contains; a match must be
        /// exact, including the brackets, spaces and letter case.
        /// </summary>
        public TaryfaF()
        {
            InitializeComponent();
            tab_jedn.AddRange(new string[] {"[% vol]",  "[ct/l]",   "[100 p/st]",   "[c/k]",    "[kg DHS]", "[100 kg]",
                "[EUR]",    "[gi F/S]",	"[GJ]" , "[g]", "[GT]", "[hl]",	"[100 m]",	"[kg C5H14CINO]"
            , "[tonne KCl]",  "[kg]", "[1000 l]", "[kg met.am.]", "[km]", "[kg N]",    "[kg H2O2]",	"[kg KOH]", "[kg K2O]",	"[kg K20]",	"[kg P2O5]",	"[kg 90% sdt]",	"[kg NaOH]",	"[kg U]",   "[kWh]",    "[l alc. 100%]",	"[hl alc. 100%]",	"[detal]"
            , "[hl*Plato]",   "[l]",  "[1000 p/st]",  "[1000 pa]",    "[m2]",	"[m3]",	"[m]",	"[1000 kWh]",   "[p/st]",  "[ce/el]",  "[pa]"
            , "[TJ]",	"[1000 kg]",	"[rok]",	"[kg/tot/alc]",	"[l alc.]",	"[1000 m3]",	"[100 kg/net eda]",	"[kg/net eda]","[1000 kg/net eda]"
            , "[100 kg psz]",	"[100 kg/br]",	"[kg/br]",	"[1000 kg/br]",	"[1000 kg/biodiesel]",	"[1000 kg/zawartość paliwa]",	"[100 kg poids vif]"
            , "[100 kg/net mas]",	"[1000 kg/net mas]",	"[kg/lactic matter]",	"[100 kg/std qual]",	"[1000 kg/std qual]",	"[100 kg cuk]",
            "[kg/dry lactic matter]", "[% za/rok]", "[% vol/hl]", "[% sacchar./100 kg]", "[% sacchar./1000 kg]", "[% sacchar.]", "[Watt]", "[kg/std qual]" });
        }

        /// <summary>
        /// Rebuilds the whole tree from the lines, one node per line, with depth given by tabow and
        /// text with every tab removed. Lines must come in depth-first order, each at most one
        /// level deeper than the line before. For "A", "\tB", "\t\tC", "\tD", A gets children B and
        /// D, and C goes under B.
        /// </summary>
        public void plik2tar(System.Collections.Generic.List<string> L)
        {
            taryfaTree.Nodes.Clear();
            // tr and t1 to t10 remember the last node added at each depth, and each new line
            // attaches to the one a level above it. They start as nodes that are not in the tree,
            // so a line whose parent level has not appeared yet ends up under a node that is never
            // shown.
            TreeNode tr = new TreeNode();
            TreeNode t1 = new TreeNode();
            TreeNode t2 = new TreeNode();
            TreeNode t3 = new TreeNode();
            TreeNode t4 = new TreeNode();
            TreeNode t5 = new TreeNode();
            TreeNode t6 = new TreeNode();
            TreeNode t7 = new TreeNode();
            TreeNode t8 = new TreeNode();
            TreeNode t9 = new TreeNode();
            TreeNode t10 = new TreeNode();
            TreeNode t11 = new TreeNode();

            foreach (string s1 in L)
            {
                string tab = "" + '\t';
                // Replace strips every tab, also any inside the text, so the visible text never
                // contains tabs.
                TreeNode tn = new TreeNode(s1.Replace(tab, ""));
                // No default case is needed, because tabow never returns more than 11.
                switch (tabow(s1))
                {
                    // A depth-0 line becomes a root, and later depth-1 lines go under it until the
                    // next root replaces tr.
                    case 0:
                        taryfaTree.Nodes.Add(tn);
                        tr = tn;
                        break;
                    case 1:
                        // Overwriting t1 here means that from now on, depth-2 lines go under this
                        // newest depth-1 node instead of the earlier ones.
                        tr.Nodes.Add(tn);
                        t1 = tn;
                        break;
                    case 2:
                        t1.Nodes.Add(tn);
                        t2 = tn;
                        break;
                    case 3:
                        t2.Nodes.Add(tn);
                        t3 = tn;
                        break;
                    case 4:
                        t3.Nodes.Add(tn);
                        t4 = tn;
                        break;
                    case 5:
                        t4.Nodes.Add(tn);
                        t5 = tn;
                        break;
                    case 6:
                        t5.Nodes.Add(tn);
                        t6 = tn;
                        break;
                    case 7:
                        t6.Nodes.Add(tn);
                        t7 = tn;
                        break;
                    case 8:
                        t7.Nodes.Add(tn);
                        t8 = tn;
                        break;
                    case 9:
                        t8.Nodes.Add(tn);
                        t9 = tn;
                        break;
                    case 10:
                        t9.Nodes.Add(tn);
                        t10 = tn;
                        break;
                    // The depth-11 node is not stored anywhere, so it can only be a leaf.
                    case 11:
                        t10.Nodes.Add(tn);
                        break;

                }


            }

        }

        /// <summary>
        /// Wired to panel1.Paint in InitializeComponent but does nothing, so the panel draws with
        /// default painting only.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }



        /// <summary>
        /// Reads the code, unit and description from the selected leaf, then hides the window. If
        /// the selected node has children, CN, jednostka and opis keep their previous values.
        /// </summary>
        void ok()
        {
            zaladowana = true;
            try
            {
                // Only a leaf is read. With no selected node, SelectedNode is null, and the
                // resulting exception goes to the catch, which clears jednostka.
                if (taryfaTree.SelectedNode.Nodes.Count == 0)
                {

                    // The text is expected to be the code in its first 10 characters, then the
                    // description, then the unit in square brackets.
                    string a = taryfaTree.SelectedNode.Text;

                    // For "0101 21 00 - Konie ..." the first 10 characters are "0101 21 00", and
                    // removing the spaces gives CN "01012100". A text shorter than 10 characters
                    // throws here, before CN changes.
                    CN = a.Substring(0, 10).Replace(" ", "");

                    // "[]" is the value when the text has no bracket. It is not in tab_jedn, so it
                    // leads to jednostka "".
                    string jedno = "[]";

                    // Takes everything from the first '[' to the end of the text, so any text
                    // after the closing bracket is kept. "... [kg] x" gives "[kg] x", which does
                    // not match any unit.
                    if (a.Contains("["))
                        jedno = a.Substring(a.IndexOf('['), a.Length - a.IndexOf('['));

                    // The first else belongs to the inner if (DeklF.pl) and the second to this
                    // outer if. So a listed unit is looked up in one of the two switches, and an
                    // unlisted one sets jednostka to "".
                    if (tab_jedn.Contains(jedno))

                        if (DeklF.pl)
                            switch (jedno)
                            {

                                // Maps each short unit to a bracketed label with a Polish
                                // description. A listed unit with no case here leaves jednostka at
                                // its previous value.
                                case "[kg]": jednostka = "[kg - kilogram]"; break;
                                case "[GJ]": jednostka = "[GJ - gigadżul]"; break;
                                case "[GT]": jednostka = "[GT - tonaż brutto]"; break;
                                case "[1000 kWh]": jednostka = "[1000 kWh - tysiąc kilowatogodzin]"; break;
                                case "[c/k]": jednostka = "[c/k - karat (1 karat metryczny = 2 x 10-4 kg)]"; break;
                                case "[ce/el]": jednostka = "[ce/el - ilość ogniw]"; break;
                                case "[ct/l]": jednostka = "[ct/l - ładowność w tonach]"; break;
                                case "[detal]": jednostka = "[detal - wartość wg max ceny detalicznej]"; break;
                                case "[EUR]": jednostka = "[EUR - Euro]"; break;
                                case "[g]": jednostka = "[g - gram]"; break;
                                case "[gi F/S]": jednostka = "[gi F/S - gram rozszczepialnych izotopów]"; break;
                                case "[hl alc. 100%]": jednostka = "[hl alc. 100% - hektolitr 100% vol. alkoholu etylowego]"; break;
                                case "[hl]": jednostka = "[hl - hektolitr]"; break;
                                case "[hl*Plato]": jednostka = "[hl*Plato - hektolitr * Plato]"; break;
                                case "[kg C5H14CINO]": jednostka = "[kg C5H14CINO - kilogram chlorku choliny]"; break;
                                case "[kg DHS]": jednostka = "[kg DHS - kilogram dihydrostreptomycyny]"; break;
                                case "[kg H2O2]": jednostka = "[kg H2O2 - kilogram nadtlenku wodoru]"; break;
                                case "[kg K20]": jednostka = "[kg K2O - kilogram tlenku potasu]"; break;
                                case "[kg K2O]": jednostka = "[kg K2O - kilogram tlenku potasu]"; break;
                                case "[kg KOH]": jednostka = "[kg KOH - kilogram wodorotlenku potasu (potas żrący)]"; break;
                                case "[kg N]": jednostka = "[kg N - kilogram azotu]"; break;
                                case "[kg NaOH]": jednostka = "[kg NaOH - kilogram wodorotlenku sodu (soda kaustyczna)]"; break;
                                case "[kg P2O5]": jednostka = "[kg P2O5 - kilogram pentatlenku difosforu]"; break;
                                case "[kg U]": jednostka = "[kg U - kilogram uranu]"; break;
                                case "[kg met.am.]": jednostka = "[kg met.am. - kilogram metyloaminy]"; break;
                                case "[kWh]": jednostka = "[kWh - kilowatogodzina]"; break;
                                case "[kg 90% sdt]": jednostka = "[kg 90% sdt - kilogram substancji w 90% suchej]"; break;
                                case "[kg/lactic matter]": jednostka = "[kg/lactic matter - kilogram masy mlecznej]"; break;
                                case "[kg/dry lactic matter]": jednostka = "[kg/dry lactic matter - kilogram suchej masy mlecznej]"; break;

                                case "[km]": jednostka = "[km - kilometr]"; break;
                                case "[l alc. 100%]": jednostka = "[l alc. 100% - litr czystego (100%) alkoholu]"; break;
                                case "[l alc.]": jednostka = "[l alc. - litr alkoholu 100%]"; break;
                                case "[l]": jednostka = "[l - litr]"; break;
                                case "[m2]": jednostka = "[m2 - metr kwadratowy]"; break;
                                case "[m3]": jednostka = "[m3 - metr sześcienny]"; break;
                                case "[m]": jednostka = "[m - metr]"; break;
                                case "[p/st]": jednostka = "[p/st - ilość sztuk]"; break;
                                case "[pa]": jednostka = "[pa - ilość par]"; break;
                                case "[rok]": jednostka = "[rok - wiek samochodu w latach]"; break;
                                case "[100 kg]": jednostka = "[100 kg - sto kilogramów]"; break;
                                case "[1000 l]": jednostka = "[1000 l - tysiąc litrów]"; break;
                                case "[100 m]": jednostka = "[100 m - sto metrów]"; break;
                                case "[1000 p/st]": jednostka = "[1000 p/st - tysiąc sztuk]"; break;
                                case "[1000 pa]": jednostka = "[1000 pa - tysiąc par]"; break;
                                case "[TJ]": jednostka = "[TJ - teradżul (wartość opałowa górna)]"; break;
                                case "[100 p/st]": jednostka = "[100 p/st - sto sztuk]"; break;
                                case "[1000 kg]": jednostka = "[1000 kg - tona]"; break;
                                // Unlike the other cases, this label has no square brackets.
                                case "[Watt]": jednostka = "Waty"; break;
                                case "[100 kg cuk]": jednostka = "[100 kg cuk - sto kilogramów cukru białego]"; break;
                                case "[100 kg poids vif]": jednostka = "[100 kg poids vif - sto kilogramów wagi żywca]"; break;
                                case "[100 kg psz]": jednostka = "[100 kg psz - sto kilogramów pszenicy zwyczajnej]"; break;
                                case "[100 kg/br]": jednostka = "[100 kg/br - sto kilogramów brutto]"; break;
                                case "[100 kg/net eda]": jednostka = "[100 kg/net eda - sto kilogramów suchej masy netto]"; break;
                                case "[100 kg/net mas]": jednostka = "[100 kg/net mas - sto kilogramów suchej substancji netto]"; break;
                                case "[1000 kg/biodiesel]": jednostka = "[1000 kg/biodiesel - tona zawartości biodiesla]"; break;
                                case "[1000 kg/br]": jednostka = "[1000 kg/br - tona brutto]"; break;
                                case "[1000 kg/net eda]": jednostka = "[1000 kg/net eda - tona suchej masy netto]"; break;
                                case "[1000 kg/net mas]": jednostka = "[1000 kg/net mas - tona suchej substancji netto]"; break;
                                case "[1000 kg/zawartość paliwa]": jednostka = "[1000 kg/zawartość paliwa - tona zawartości paliwa (w postaci łoju, stearyny, parafiny lub innych wosków, włącznie z knotem)]"; break;
                                case "[kg/br]": jednostka = "[kg/br - kilogram brutto]"; break;
                                case "[kg/net eda]": jednostka = "[kg/net eda - kilogram suchej masy netto]"; break;
                                case "[kg/tot/alc]": jednostka = "[kg/tot/alc - kilogram całkowitego alkoholu]"; break;
                                case "[100 kg/std qual]": jednostka = "[100 kg/std qual - sto kilogramów cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
                                case "[1000 kg/std qual]": jednostka = "[1000 kg/std qual - tona cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
                                case "[kg/std qual]": jednostka = "[kg/std qual - kilogram cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
                                case "[1000 m3]": jednostka = "[1000 m3 - tysiąc metrów sześciennych]"; break;
                                case "[% za/rok]": jednostka = "[% za/rok - % za wiek samochodu w latach]"; break;
                                // The key "[tonne KCl]" is given a label that begins "[tona KCl",
                                // so the short form in the result differs from the key.
                                case "[tonne KCl]": jednostka = "[tona KCl - tona chlorku potasu]"; break;
                                case "[% vol]": jednostka = "[% vol - % objętości]"; break;
                                case "[% vol/hl]": jednostka = "[% vol/hl - % objętości / hektolitr]"; break;
                                case "[% sacchar./100 kg]": jednostka = "[% sacchar./100 kg - za 1 % masy sacharozy/100 kg]"; break;
                                case "[% sacchar./1000 kg]": jednostka = "[% sacchar./1000 kg - za 1 % masy sacharozy/1000 kg]"; break;
                                case "[% sacchar.]": jednostka = "[% sacchar. - za 1 % masy sacharozy]"; break;

                            }
                        else
                            switch (jedno)
                            {

                                // Has the same keys as the switch above, with descriptions that
                                // are partly English and partly the same Polish text.
                                case "[kg]": jednostka = "[kg - kilogram]"; break;
                                case "[GJ]": jednostka = "[GJ - gigajoule]"; break;
                                case "[GT]": jednostka = "[GT - tonaż brutto]"; break;
                                case "[1000 kWh]": jednostka = "[1000 kWh - 1000 kilowatt-hour]"; break;
                                case "[c/k]": jednostka = "[c/k - carat (1 metric carat = 2 x 10-4 kg)]"; break;
                                case "[ce/el]": jednostka = "[ce/el - number of cells]"; break;
                                case "[ct/l]": jednostka = "[ct/l - capacity in tons]"; break;
                                case "[detal]": jednostka = "[detal - wartość wg max ceny detalicznej]"; break;
                                case "[EUR]": jednostka = "[EUR - Euro]"; break;
                                case "[g]": jednostka = "[g - gram]"; break;
                                case "[gi F/S]": jednostka = "[gi F/S - gram of fissile isotopes]"; break;
                                case "[hl alc. 100%]": jednostka = "[hl alc. 100% - hektolitr 100% vol. alkoholu etylowego]"; break;
                                case "[hl]": jednostka = "[hl - hektolitr]"; break;
                                case "[hl*Plato]": jednostka = "[hl*Plato - hektolitr * Plato]"; break;
                                case "[kg C5H14CINO]": jednostka = "[kg C5H14CINO - kilogram chlorku choliny]"; break;
                                case "[kg DHS]": jednostka = "[kg DHS - kilogram dihydrostreptomycyny]"; break;
                                case "[kg H2O2]": jednostka = "[kg H2O2 - kilogram of hydrogen peroxide]"; break;
                                // Both spellings of the unit, "[kg K20]" and "[kg K2O]", give the
                                // same label.
                                case "[kg K20]": jednostka = "[kg K2O - kilogram of potassium oxide]"; break;
                                case "[kg K2O]": jednostka = "[kg K2O - kilogram of potassium oxide]"; break;
                                case "[kg KOH]": jednostka = "[kg KOH - kilogram of potassium hydroxide]"; break;
                                case "[kg N]": jednostka = "[kg N - kilogram of nitrogen]"; break;
                                case "[kg NaOH]": jednostka = "[kg NaOH - kilogram of sodium hydroxide (caustic soda)]"; break;
                                case "[kg P2O5]": jednostka = "[kg P2O5 - kilogram of phosphorus pentaoxide]"; break;
                                case "[kg U]": jednostka = "[kg U - kilogram of uranium]"; break;
                                case "[kg met.am.]": jednostka = "[kg met.am. - kilogram of methylamine]"; break;
                                case "[kWh]": jednostka = "[kWh - kilowatt-hour]"; break;
                                case "[kg 90% sdt]": jednostka = "[kg 90% sdt - kilogram of substance in dry of 90%]"; break;
                                case "[km]": jednostka = "[km - kilometr]"; break;
                                case "[kg/dry lactic matter]": jednostka = "[kg/dry lactic matter - kilogram suchej masy mlecznej]"; break;
                                case "[l alc. 100%]": jednostka = "[l alc. 100% - litr czystego (100%) alkoholu]"; break;
                                case "[l alc.]": jednostka = "[l alc. - litre of alcohol 100%]"; break;
                                case "[l]": jednostka = "[l - litre]"; break;
                                case "[m2]": jednostka = "[m2 - square meter]"; break;
                                case "[m3]": jednostka = "[m3 - qubic meter]"; break;
                                case "[m]": jednostka = "[m - metre]"; break;
                                case "[p/st]": jednostka = "[p/st - items]"; break;
                                case "[pa]": jednostka = "[pa - number of pairs]"; break;
                                case "[rok]": jednostka = "[rok - wiek samochodu w latach]"; break;
                                case "[100 kg]": jednostka = "[100 kg - sto kilogramów]"; break;
                                case "[1000 l]": jednostka = "[1000 l - 1000 liter]"; break;
                                case "[100 m]": jednostka = "[100 m - sto metrów]"; break;
                                case "[1000 p/st]": jednostka = "[1000 p/st - 1000 items]"; break;
                                case "[1000 pa]": jednostka = "[1000 pa - 1000 pairs]"; break;
                                case "[TJ]": jednostka = "[TJ - teradżul (wartość opałowa górna)]"; break;
                                case "[1000 kg]": jednostka = "[1000 kg - tona]"; break;
                                case "[100 p/st]": jednostka = "[100 p/st - 100 items]"; break;
                                case "[Watt]": jednostka = "Watts"; break;
                                case "[100 kg cuk]": jednostka = "[100 kg cuk - sto kilogramów cukru białego]"; break;
                                case "[100 kg poids vif]": jednostka = "[100 kg poids vif - sto kilogramów wagi żywca]"; break;
                                case "[100 kg psz]": jednostka = "[100 kg psz - sto kilogramów pszenicy zwyczajnej]"; break;
                                case "[100 kg/br]": jednostka = "[100 kg/br - sto kilogramów brutto]"; break;
                                case "[100 kg/net eda]": jednostka = "[100 kg/net eda - sto kilogramów suchej masy netto]"; break;
                                case "[100 kg/net mas]": jednostka = "[100 kg/net mas - sto kilogramów suchej substancji netto]"; break;
                                case "[1000 kg/biodiesel]": jednostka = "[1000 kg/biodiesel - tona zawartości biodiesla]"; break;
                                case "[1000 kg/br]": jednostka = "[1000 kg/br - tona brutto]"; break;
                                case "[1000 kg/net eda]": jednostka = "[1000 kg/net eda - tona suchej masy netto]"; break;
                                case "[1000 kg/net mas]": jednostka = "[1000 kg/net mas - tona suchej substancji netto]"; break;
                                case "[1000 kg/zawartość paliwa]": jednostka = "[1000 kg/zawartość paliwa - tona zawartości paliwa (w postaci łoju, stearyny, parafiny lub innych wosków, włącznie z knotem)]"; break;
                                case "[kg/br]": jednostka = "[kg/br - kilogram brutto]"; break;
                                case "[kg/net eda]": jednostka = "[kg/net eda - kilogram of dry net weight]"; break;
                                case "[kg/tot/alc]": jednostka = "[kg/tot/alc - kilogram of total alcohol]"; break;
                                case "[100 kg/std qual]": jednostka = "[100 kg/std qual - sto kilogramów cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
                                case "[1000 kg/std qual]": jednostka = "[1000 kg/std qual - tona cukru surowego o wydajności cukru białego 92\u00A0%]"; break;
                                case "[kg/lactic matter]": jednostka = "[kg/lactic matter - kilogram masy mlecznej]"; break;
                                case "[kg/std qual]": jednostka = "[kg/std qual - kilogram of raw sugar with a yield 92% of white sugar]"; break;
                                case "[1000 m3]": jednostka = "[1000 m3 - 1000 qubic meter]"; break;
                                case "[% za/rok]": jednostka = "[% za/rok - % za wiek samochodu w latach]"; break;
                                case "[tonne KCl]": jednostka = "[tonne KCl - tona chlorku potasu]"; break;
                                case "[% vol]": jednostka = "[% vol - % objętości]"; break;
                                case "[% vol/hl]": jednostka = "[% vol/hl - % objętości / hektolitr]"; break;
                                case "[% sacchar./100 kg]": jednostka = "[% sacchar./100 kg - za 1 % masy sacharozy/100 kg]"; break;
                                case "[% sacchar./1000 kg]": jednostka = "[% sacchar./1000 kg - za 1 % masy sacharozy/1000 kg]"; break;
                                case "[% sacchar.]": jednostka = "[% sacchar. - za 1 % masy sacharozy]"; break;

                            }
                    else
                        jednostka = "";
                    // opis is the text between the code and the unit, e.g. "Konie hodowlane
                    // czystej krwi" from "0101 21 00 - Konie hodowlane czystej krwi [p/st]".
                    opis = a.Substring(10, (a.Contains("[") ? a.IndexOf('[') : a.Length) - 10).TrimStart(' ', '-').TrimEnd();
                }
            }
            catch (Exception)
            { jednostka = ""; }


            // Runs after the try and catch alike, so the window hides even when reading the node
            // failed. By then a failure may have left the fields partly updated. For example, if
            // '[' sits before index 10, CN and jednostka are set, the opis Substring throws,
            // jednostka is cleared and opis keeps its old value.
            Hide();
        }

        /// <summary>
        /// Unlike a double-click, the OK button calls ok for a branch node too, and that also hides
        /// the window.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        { ok(); }



        /// <summary>
        /// Cancelling the close keeps the form from being closed, so the filled tree and the result
        /// fields survive for the next showing. Closing this way never runs ok, so the results stay
        /// as they were.
        /// </summary>
        private void TaryfaF_FormClosing(object sender, FormClosingEventArgs e)
        {
            Hide();
            e.Cancel = true;


        }

        /// <summary>
        /// Double-clicking a branch does nothing here, and the window stays open. Any exception,
        /// such as having no selected node, is swallowed so that a stray double-click has no
        /// effect.
        /// </summary>
        private void taryfaTree_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Returning early does not block the TreeView's own expand and collapse on
                // double-click, so branches still open and close.
                if (taryfaTree.SelectedNode.Nodes.Count != 0)
                    return;


                ok();

            }
            catch (Exception)
            {
            }


        }

        /// <summary>
        /// Overwrites the title set in InitializeComponent, picking one of the two strings by
        /// DeklF.pl each time the form loads.
        /// </summary>
        private void TaryfaF_Load(object sender, EventArgs e)
        {
            if (DeklF.pl)
                Text = "ist@t  -  Taryfa";
            else
                Text = "ist@t  -  Tariff";
        }

        /// <summary>
        /// Releases the components container when there is one, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the tree in panel2, which fills the form, and the OK button in panel1, which is
        /// docked at the bottom. panel2 is added first, so it is docked last and its Fill takes
        /// only the space that panel1 leaves. TopMost keeps the window above the others, and the
        /// icon comes from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaryfaF));
            this.taryfaTree = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // taryfaTree
            // 
            this.taryfaTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taryfaTree.Location = new System.Drawing.Point(0, 0);
            this.taryfaTree.Name = "taryfaTree";
            this.taryfaTree.Size = new System.Drawing.Size(680, 456);
            this.taryfaTree.TabIndex = 1;
            this.taryfaTree.DoubleClick += new System.EventHandler(this.taryfaTree_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 456);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(680, 60);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(95, 21);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.taryfaTree);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(680, 456);
            this.panel2.TabIndex = 3;
            // 
            // TaryfaF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 516);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TaryfaF";
            this.Text = "ist@t  -  Taryfa";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TaryfaF_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TaryfaF_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
