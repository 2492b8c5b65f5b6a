using System;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Timers;

namespace istat
{
    public partial class DeklF : Form
    {
		public Bledy sprawdzN()
		{
			Bledy bledy = new Bledy();

			// A non-empty invalid address gives this message and an empty one gives the next, so
			// the field yields at most one of the two; the single & evaluates both operands, so
			// isEmail also runs on empty text.
			if (!(isEmail(email.Text))&(email.Text != "")) 
			{
				if (pl) { bledy.Dodaj(0, "-", "Niepoprawny adres E-mail dla przesyłania informacji zwrotnych"); }
				else { bledy.Dodaj(0, "-", "Bad return e-mail address"); }

			}
			if (email.Text == "")
			{
				if (pl) { bledy.Dodaj(0, "-", "Adres E-mail dla przesyłania informacji zwrotnych nie może byc pusty"); }
				else { bledy.Dodaj(0, "-", "Return e-mail address can not be empty"); }
			}
			if (nrWlasny2.Text == "")
			{
				if (pl) { bledy.Dodaj(0, "-", "Pole \"Nr własny\" nie może być puste"); }
				else { bledy.Dodaj(0, "-", "The field \"Own identification number\" can not be empty"); }
			}
			if (P1_1.Value == 0)
			{
				if (pl) { bledy.Dodaj(0, "P1", "Nie wybrany miesiąc, za który składana jest deklaracja"); }
				else { bledy.Dodaj(0, "P1", "Month for reporting period is not selected"); }
			}
			// This rule and the next make version "1" equivalent to the "Declaration" option:
			// checked requires "1", unchecked forbids it.
			if (P2_1.Checked && P1_4.Text != "1")
			{
				if (pl) { bledy.Dodaj(0, "P1", "Jeżeli w polu 2 podano \"Deklaracja\" to numer wersji deklaracji musi być 1"); }
				else { bledy.Dodaj(0, "P1", "If field 2 is \"Declaration\" , the version number of the declaration must be 1"); }
			}
			if (!P2_1.Checked && P1_4.Text == "1")
			{
				if (pl) { bledy.Dodaj(0, "P1", "Jeżeli w polu 2 nie podano \"Deklaracja\" to numer wersji deklaracji musi być różny od 1"); }
				else { bledy.Dodaj(0, "P1", "If in field 2 is not entered \"Declaration\", the version number of the declaration must not be '1'"); }
			}
			if (P1_3.Text == "")
			{
				if (pl) { bledy.Dodaj(0, "P1", "Nr zgłoszenia nie może byc pusty"); }
				else { bledy.Dodaj(0, "P1", "The declaration number can not be empty"); }
			}
			if (p3.Text == "")
			{
				if (pl) { bledy.Dodaj(0, "P3", "Kod izby celnej nie może byc pusty"); }
				else { bledy.Dodaj(0, "P3", "Customs Chamber code can not be empty"); }
			}
			if (P4_1.Text == "")
			{
				if (pl) { bledy.Dodaj(0, "P4", "Nazwa nie może być pusta"); }
				else { bledy.Dodaj(0, "P4", "Name can not be empty"); }
			}
			if (P4_2.Text == "")
			{
				if (pl) { bledy.Dodaj(0, "P4", "Pole \"Ulica, nr domu\" nie może byc puste"); }
				else { bledy.Dodaj(0, "P4", "The field \"Street, building number\" can not be empty"); }
			}
			if (P4_5.Text == "")
			{
				if (pl) { bledy.Dodaj(0, "P4", "NIP nie może byc pusty"); }
				else { bledy.Dodaj(0, "P4", "NIP (VAT) number can not be empty"); }
			}
			// Validated only when non-empty, because an empty NIP is already reported just above
			// and would otherwise be reported twice.
			if ((!CheckNip(P4_5.Text))&(P4_5.Text!=""))
			{
				if (pl) { bledy.Dodaj(0, "P4", "Nieprawidłowy NIP"); }
				else { bledy.Dodaj(0, "P4", "Invalid NIP (VAT) number"); }
			}
			// REGON has no emptiness check, so it is optional and validated only when something
			// was entered.
			if ((!CheckRegon(P4_6.Text))&(P4_6.Text!=""))
			{
				if (pl) { bledy.Dodaj(0, "P4", "Nieprawidłowy REGON"); }
				else { bledy.Dodaj(0, "P4", "Invalid REGON number"); }
			}
			if (P4_4.Text == "")
			{
				if (pl) { bledy.Dodaj(0, "P4", "Pole \"Miejscowość\" nie może być puste"); }
				else { bledy.Dodaj(0, "P4", "The field \"Place\" can not be empty"); }
			}
			if (P21_1.Text == "")
			{
				if (pl) { bledy.Dodaj(0, "P21", "Imię i nazwisko wypełniającego nie może być puste"); }
				else { bledy.Dodaj(0, "P21", "Name can not be empty"); }
			}
			if (Miejscowosc.Text == "")
			{
				if (pl) { bledy.Dodaj(0, "-", "Pole \"Miejscowość\" nie może byc puste"); }
				else { bledy.Dodaj(0, "-", "The field \"Place\" can not be empty"); }
			}
			if ((!isEmail(P21_4.Text))&(P21_4.Text!="")) 
			{
				if (pl) { bledy.Dodaj(0, "P21", "Pole \"E-mail\" jest niepoprawne"); }
				else { bledy.Dodaj(0, "P21", "The field \"E-mail\" is not a valid e-mail address"); }
			}
			// A bad Data value is reported once here; the block below parses it again and stays
			// silent on failure so the same problem is not reported twice.
			try { DateTime.Parse(Data.Text); } 
			catch (Exception) 
			{
				if (pl) { bledy.Dodaj(0, "-", "Pole \"Data\" jest błędne lub ma niewłasciwy format"); }
				else { bledy.Dodaj(0, "-", "The field \"Date\" is invalid or has invalid format"); }
			}
			try
			{
				DateTime d1 = DateTime.Parse(Data.Text);
				// Builds the first day of the reporting month, e.g. year 2017 and month 3 give
				// "2017-3-01"; with month 0 the text "2017-0-01" fails to parse and the catch
				// skips the rule, since the missing month was already reported.
				DateTime d2 = DateTime.Parse(P1_2.Value.ToString()+"-"+P1_1.Value.ToString()+"-"+"01");
				// Fires when the filling date falls before the first day of the reporting month.
				if (d1 < d2)
				{
					if (pl) { bledy.Dodaj(0, "P1", "Okres sprawozdawczy nie może być późniejszy niż data wypełnienia deklaracji"); }
					else { bledy.Dodaj(0, "P1", "The reporting period can not be later then filling date"); }
				}
			}
			catch (Exception) { }

			if (!(typDekl_P.Checked || typDekl_W.Checked))
			{
				if (pl) { bledy.Dodaj(0, "-", "Nie wybrano typu deklaracji (Przywóz/Wywóz)"); }
				else { bledy.Dodaj(0, "-", "Not selected a type of declaration (Import/Export)"); }
			}
			if (P4_3.Text.Length == 0)
			{
				if (pl) { bledy.Dodaj(0, "P4", "Kod pocztowy nie może być pusty"); }
				else { bledy.Dodaj(0, "P4", "The postal code must not be empty");}
			}
			// The text "  -" is treated as a blank postal code and skipped; otherwise it needs
			// exactly 6 characters that are all digits once the dash is removed, so "12-345"
			// passes and "12345" or "12-34a" fails.
			if (((P5_3.Text.Length != 6) || (!jest_numerem(P5_3.Text.Replace("-",""))))&(P5_3.Text!="  -"))
			{
				if (pl) { bledy.Dodaj(0, "P5", "Kod pocztowy musi składać się z pięciu cyfr"); }
				else { bledy.Dodaj(0, "P5", "The postal code must cointain five digits");}
			}
			// Box 5 is optional as a whole: only when any of its fields has content (with a blank
			// "  -" postal code counting as nothing) do the checks below require the rest of it.
			if ((P5_1.Text+P5_2.Text+P5_3.Text.Replace("  -","")+P5_4.Text+P5_5.Text+P5_6.Text)!="")
			{
				if (P5_1.Text == "")
				{
					if (pl) { bledy.Dodaj(0, "P5", "Pole \"Nazwa\" nie może być puste"); }
					else { bledy.Dodaj(0, "P5", "The field \"Name\" can not be empty"); }
				}
				if (P5_2.Text == "")
				{
					if (pl) { bledy.Dodaj(0, "P5", "Pole \"Ulica...\" nie może być puste"); }
					else { bledy.Dodaj(0, "P5", "The field \"Street...\" can not be empty"); }
				}
				if (P5_3.Text == "")
				{
					if (pl) { bledy.Dodaj(0, "P5", "Pole \"Kod pocztowy\" nie może być puste"); }
					else { bledy.Dodaj(0, "P5", "The field \"Postal code\" can not be empty"); }
				}
				if (P5_4.Text == "")
				{
					if (pl) { bledy.Dodaj(0, "P5", "Pole \"Miejscowość\" nie może być puste"); }
					else { bledy.Dodaj(0, "P5", "The field \"Place\" can not be empty"); }
				}
				if (P5_5.Text == "")
				{
					if (pl) { bledy.Dodaj(0, "P5", "Pole \"NIP\" nie może być puste"); }
					else { bledy.Dodaj(0, "P5", "The field \"NIP\" can not be empty"); }
				}
				if ((!CheckNip(P5_5.Text))&(P5_5.Text != ""))
				{
					if (pl) { bledy.Dodaj(0, "P5", "Nieprawidłowy NIP"); }
					else { bledy.Dodaj(0, "P5", "Invalid NIP (VAT) number"); }
				}
				if ((!CheckRegon(P5_6.Text))&(P5_6.Text != ""))
				{
					if (pl) { bledy.Dodaj(0, "P5", "Nieprawidłowy REGON"); }
					else { bledy.Dodaj(0, "P5", "Invalid REGON number"); }
				}
			}
			// && binds tighter than ||, so this reads as (same non-empty NIP) or (same non-empty
			// REGON); either match means box 5 duplicates box 4 and must stay empty.
			if ((P4_5.Text == P5_5.Text) && (P4_5.Text != "") || (P4_6.Text == P5_6.Text) && (P4_6.Text != ""))
			{
				if (pl) { bledy.Dodaj(0, "P5", "W przypadku, gdy podmiot zobowiązany jest tym samym podmiotem, co zgłaszający - pola 5 się nie wypełnia"); }
				else { bledy.Dodaj(0, "P5", "If the trader is the same entity as the applicant - box 5 must not be filled"); }
			}
			return bledy;
		}
		/// <summary>
		/// Checks each goods line; line numbers are i + 1, so the first line is 1 and never
		/// collides with the header's 0. A line is checked only if it is new or a correction, or if
		/// P2_1 or P2_2 is checked; otherwise it is skipped, though the bar still advances.
		/// </summary>
		public Bledy sprawdzT(TowaryC towary)
		{
			Bledy bledy = new Bledy();
			Towar towar;

            // The bar's maximum equals the line count and it steps once per line, reaching the end
            // as the loop finishes; it is hidden again after the loop.
            pb.Maximum = towary.Count;
            pb.Value = 0;
            pb.Visible = true;
			for (int i = 0; i < towary.Count; i++)
			{
                pb.PerformStep();
				towar = towary[i];
				if (towar.nowa || towar.korekta || P2_1.Checked || P2_2.Checked)
				{
					// A tariff code present in sl187 flips several rules: fields 10, 13 and 17
					// must then be empty, and 12, 15 and 16 must be empty under their extra
					// conditions. For codes not in sl187 the same fields are required, with 12 and
					// 15 required only when przekroczony is checked.
					if (sl187.ContainsKey(towar.p14) && towar.p10.Length > 0)
					{
						if (pl) { bledy.Dodaj(i + 1, "P10", "W przypadku kodu towarowego " + towar.p14 + " pole 10 powinno być puste"); }
						else { bledy.Dodaj(i + 1, "P10", "If tarfff code is "+towar.p14+" the field number 10 must be empty"); }
					}
					if (towar.p10 == "" && !sl187.ContainsKey(towar.p14))
					{
						if (pl) { bledy.Dodaj(i + 1, "P10", "Pole 10 nie może być puste"); }
						else { bledy.Dodaj(i + 1, "P10", "The field number 10 can not be empty"); }
					}
					// The Length guard keeps Substring from throwing on a one-character value;
					// this comparison is case-sensitive, unlike the dictionary lookup further
					// down, which uppercases.
					if (towar.p11.Length > 1 && towar.p11.Substring(0,2) == "PL")
					{
						if (pl) { bledy.Dodaj(i + 1, "P11", "Wartość \"PL\" nie jest dozwolona jako kraj przeznaczenia/wysyłki"); }
						else { bledy.Dodaj(i + 1, "P11", "The Value \"PL\" is not allowed as a country of destignation / consignment");}
					}
					if (towar.p11 == "")
					{
						if (pl) { bledy.Dodaj(i + 1, "P11", "Pole 11 nie może być puste"); }
						else { bledy.Dodaj(i + 1, "P11", "The field number 11 can not be empty"); }
					}
					// Because of the else, the "must be filled" rule for field 12 is tested only
					// when the "must be empty" rule did not fire; field 15 and field 16 below
					// follow the same pattern.
					if (sl187.ContainsKey(towar.p14) && towar.p12.Length > 0 && nieprzekroczony.Checked)
					{
						if (pl) { bledy.Dodaj(i + 1, "P12", "W przypadku kodu towarowego " + towar.p14 + " pole 12 powinno być puste"); }
						else { bledy.Dodaj(i + 1, "P12", "If tariff code is "+towar.p14+", the field number 12 must be empty"); }
					}
					else if (przekroczony.Checked && towar.p12 == "" && !sl187.ContainsKey(towar.p14))
					{
						if (pl) { bledy.Dodaj(i + 1, "P12", "W przypadku ustawienia progu statystycznego firmy na szczegółowy pole 12 nie może być puste "); }
						else { bledy.Dodaj(i + 1, "P12", "If the statistical threshold is set as 'Detailed' the field number 12 can not be empty"); }
					}
					if (sl187.ContainsKey(towar.p14) && towar.p13.Length > 0)
					{
						if (pl) { bledy.Dodaj(i + 1, "P13", "W przypadku kodu towarowego " + towar.p14 + " pole 13 powinno być puste"); }
						else { bledy.Dodaj(i + 1, "P13", "If tariff code is " + towar.p14 + ", the field number 13 must be empty"); }
					}
					if (!sl187.ContainsKey(towar.p14) && towar.p13.Length == 0)
					{
						if (pl) { bledy.Dodaj(i + 1, "P13", "Pole 13 nie może być puste"); }
						else { bledy.Dodaj(i + 1, "P13", "The field number 13 must not be empty");}
					}
					if (towar.p14 == "")
					{
						if (pl) { bledy.Dodaj(i + 1, "P14", "Pole 14 nie może być puste"); }
						else { bledy.Dodaj(i + 1, "P14", "The field number 14 can not be empty");}
					}
					if (sl187.ContainsKey(towar.p14) && towar.p15.Length > 0 && nieprzekroczony.Checked)
					{
						if (pl) { bledy.Dodaj(i + 1, "P15", "W przypadku kodu towarowego " + towar.p14 + " pole 15 powinno być puste"); }
						else { bledy.Dodaj(i + 1, "P15", "If tariff code is " + towar.p14 + ", the field number 15 must be empty"); }
					}
					else if (przekroczony.Checked && towar.p15 == "" && !sl187.ContainsKey(towar.p14))
					{
						if (pl) { bledy.Dodaj(i + 1, "P15", "W przypadku ustawienia progu statystycznego firmy na szczegółowy pole 15 nie może być puste"); }
						else { bledy.Dodaj(i + 1, "P15", "If the statistical threshold is set as 'Detailed', the field number 15 can not be empty"); }
					}
					// Field 16 rules apply only to import declarations (typDekl_P); for exports
					// the field is neither required nor forced empty here.
					if (typDekl_P.Checked && sl187.ContainsKey(towar.p14) && towar.p16 != "")
					{
						if (pl) { bledy.Dodaj(i + 1, "P16", "W przypadku kodu towarowego " + towar.p14 + " pole 16 powinno być puste"); }
						else { bledy.Dodaj(i + 1, "P16", "If tariff code is " + towar.p14 + " the field number 16 must be empty"); }
					}
					else if (typDekl_P.Checked && towar.p16 == "" && !sl187.ContainsKey(towar.p14))
					{
						if (pl) { bledy.Dodaj(i + 1, "P16", "Pole 16 w deklaracji przywozowej nie może być puste"); }
						else { bledy.Dodaj(i + 1, "P16", "In case if import decraration, the field number 16 can not be empty"); }
					}
					if (towar.p17 == "" && !sl187.ContainsKey(towar.p14))
					{
						if (pl) { bledy.Dodaj(i + 1, "P17", "Pole 17 nie może być puste"); }
						else { bledy.Dodaj(i + 1, "P17", "The field number 17 can not be empty"); }
					}
					if (towar.p17 != "" && sl187.ContainsKey(towar.p14))
					{
						if (pl) { bledy.Dodaj(i + 1, "P17", "Dla kodu towarowego " + towar.p14 + " pole 17 powinno być puste"); }
						else { bledy.Dodaj(i + 1, "P17", "If tariff code is " + towar.p14 + ", the field number 17 must be empty");}
					}
					string s_UM = "";
					string s_opis = "";
					// sprawdz_cn also returns the supplementary unit and description through the
					// ref arguments; a non-empty s_UM is what makes field 18 mandatory in the next
					// rule.
					if (!sprawdz_cn(towar.p14, ref s_UM, ref s_opis))
					{
						if (pl) { bledy.Dodaj(i + 1, "P14", "Kod CN spoza drzewa taryfy (w danym roku sprawozdawczym)"); }
						else { bledy.Dodaj(i + 1, "P14", "The CN code is out of tariff tree (in the specified reporting year)"); }
					}
					if (s_UM != "" && towar.p18 == "")
					{
						if (pl) { bledy.Dodaj(i + 1, "P18", "Dla kodu towarowego " + towar.p14 + " należy podać uzup. jedn. miary"); }
						else { bledy.Dodaj(i + 1, "P18", "If tariff code is " + towar.p14 + ", the supplementary unit measure must be filled"); }
					}
					// sl188 lists tariff codes that take no invoice value, sl189 codes that take
					// no statistical value, and sl190 codes that must have one; sl191 is keyed by
					// transaction type (p13), not by tariff code.
					if (sl188.ContainsKey(towar.p14) && towar.p19 != "")
					{
						if (pl) { bledy.Dodaj(i + 1, "P19", "Dla kodu towarowego " + towar.p14 + " nie podaje się wartości faktury"); }
						else { bledy.Dodaj(i + 1, "P19", "If tariff code is " + towar.p14 + ", the value of invoice must be empty"); }
					}
					if (towar.p19 == "" && !sl188.ContainsKey(towar.p14))
					{
						if (pl) { bledy.Dodaj(i + 1, "P19", "Pole 19 nie może być puste"); }
						else { bledy.Dodaj(i + 1, "P19", "The field number 19 can not be empty"); }
					}
					if (sl189.ContainsKey(towar.p14) && towar.p20 != "")
					{
						if (pl) { bledy.Dodaj(i + 1, "P20", "Dla kodu towarowego " + towar.p14 + " nie podaje się wartosci statyst."); }
						else { bledy.Dodaj(i + 1, "P20", "If tariff code is " + towar.p14 + ", the statistical value must be empty"); }
					}
					else if (przekroczony.Checked && towar.p20 == "" && !sl189.ContainsKey(towar.p14))
					{
						if (pl) { bledy.Dodaj(i + 1, "P20", "W przypadku ustawienia progu statystycznego firmy na szczegółowy pole 20 nie może być puste "); }
						else { bledy.Dodaj(i + 1, "P20", "If the statistical threshold is set as 'Detailed', the field number 20 can not be empty"); }
					}
					if (sl190.ContainsKey(towar.p14) && towar.p20 == "")
					{
						if (pl) { bledy.Dodaj(i + 1, "P20", "Dla kodu towarowego " + towar.p14 + " wartosć statyst. jest wymagana"); }
						else { bledy.Dodaj(i + 1, "P20", "If tariff code is " + towar.p14 + ", the statistical value must be filled"); }
					}
					if (sl191.ContainsKey(towar.p13) && towar.p20 == "")
					{
						if (pl) { bledy.Dodaj(i + 1, "P20", "Dla rodzaju transakcji " + towar.p13 + " wartość statyst.jest wymagana "); }
						else { bledy.Dodaj(i + 1, "P20", "If type of transaction is " + towar.p13 + ", the statistical value must be filled"); }
					}
					// Prefixing "0" lets an empty field parse as 0 and pass, while "12.5" becomes
					// "012.5"; decimal.Parse follows the current culture, so the accepted decimal
					// separator depends on system settings.
					try { decimal.Parse("0" + towar.p18); }
					catch (Exception) 
                    {
						if (pl) { bledy.Dodaj(i + 1, "P18", "Nieprawidłowa wartość numeryczna"); }
						else { bledy.Dodaj(i + 1, "P18", "Invalid numeric value");}
					}
					try { decimal.Parse("0" + towar.p17); }
					catch (Exception) 
                    {
						if (pl) { bledy.Dodaj(i + 1, "P17", "Nieprawidłowa wartość numeryczna"); }
						else { bledy.Dodaj(i + 1, "P17", "Invalid numeric value");}
					}
					try { decimal.Parse("0" + towar.p19); }
					catch (Exception) 
                    {
						if (pl) { bledy.Dodaj(i + 1, "P19", "Nieprawidłowa wartość numeryczna"); }
						else { bledy.Dodaj(i + 1, "P19", "Invalid numeric value");}
					}
					try { decimal.Parse("0" + towar.p20); }
					catch (Exception) 
                    {
						if (pl) { bledy.Dodaj(i + 1, "P20", "Nieprawidłowa wartość numeryczna"); }
						else { bledy.Dodaj(i + 1, "P20", "Invalid numeric value");}
					}
					// For exports with a period of 07.2017 or later, that is year above 2017 or
					// 2017 with month above 6, each line's p22 must be filled.
					if (typDekl_W.Checked && towar.p22 == "" && ((P1_2.Value > 2017) || (P1_2.Value == 2017 && P1_1.Value > 6)))
					{
						if (pl) { bledy.Dodaj(i + 1, "P22", "Dla deklaracji wywozowej, dla okresu sprawozdawczego od 07.2017 nr VAT kontrahenta nie może być pusty"); }
						else { bledy.Dodaj(i + 1, "P22", "For an export declaration, for the reporting greater than 06.2017 the VAT number of contractor can not be empty");}
					}
					bool kod_niepoprawny = false;
					if (towar.p11!="")
                    {
						// Only the first two characters, uppercased, are looked up in sl049, so
						// "de" or "DEX" pass when "DE" is a key; a single character can never
						// match and is flagged.
						if ((towar.p11.Length > 1)&&(!sl049.ContainsKey(towar.p11.ToUpper().Substring(0, 2))))
						{ kod_niepoprawny = true; }
						if (towar.p11.Length<2)
						{ kod_niepoprawny = true; }
					}
					if (kod_niepoprawny) 
					{
						if (pl) { bledy.Dodaj(i+1, "P11", "Wartość spoza słownika"); }
						else { bledy.Dodaj(i+1, "P11", "Value out of the dictionary");}
					}
					// Exact, case-sensitive match on "HR": flagged when the period is any year
					// before 2013 or a month before July in 2013.
					if ((towar.p11=="HR")&&((P1_2.Value<2013)||((P1_2.Value==2013)&&(P1_1.Value<7))))
					{
						if (pl) { bledy.Dodaj(i+1, "P11", "Kraj przeznaczenia/wysyłki nie jest krajem UE w podanym okresie sprawozdawczym"); }
						else { bledy.Dodaj(i + 1, "P11", "The country od destignation / delivery is not UE country in specified reporting period"); }
					}
					kod_niepoprawny = false;
					if (towar.p12 != "")
					{
						// Same scheme as field 11, but with the first three characters checked
						// against sl002, so values shorter than three characters are flagged.
						if ((towar.p12.Length > 2)&&(!sl002.ContainsKey(towar.p12.ToUpper().Substring(0, 3))))
						{ kod_niepoprawny = true; }
						if (towar.p12.Length<3) 
						{ kod_niepoprawny = true; }
					}
					if (kod_niepoprawny) 
					{
						if (pl) { bledy.Dodaj(i+1, "P12", "Wartość spoza słownika");}
						else { bledy.Dodaj(i+1, "P12", "Value out of the dictionary"); }
					}
					// Exact-case comparison on the whole value, applied to any reporting year from
					// 2013 on regardless of month.
					if (((towar.p12 == "DAF")||(towar.p12 == "DES")||(towar.p12 == "DEQ")||(towar.p12 == "DDU"))&&(P1_2.Value > 2012))
					{
						if (pl) { bledy.Dodaj(i+1, "P12", "Kodów DAF, DES, DEQ, DDF nie można używać dla deklaracji, których okres sprawozdawczy jest powyżej roku 2012"); }
						else { bledy.Dodaj(i + 1, "P12", "The codes: DAF, DES, DEQ, DDF are prohibited for decralations, which reporting period is after year 2012"); }
					}
					kod_niepoprawny=false;
					if (towar.p13 != "")
					{
						// A one-character value must be a key as it stands. A longer value passes
						// if either its first two or its first character is a key, e.g. "11" is
						// accepted when sl004 holds "11" or "1".
						if (towar.p13.Length == 1)
						{ 
							if (!sl004.ContainsKey(towar.p13.ToUpper())) kod_niepoprawny=true; 
						}
						else
						{ 
							if ((!sl004.ContainsKey(towar.p13.ToUpper().Substring(0, 2)))&&(!sl004.ContainsKey(towar.p13.ToUpper().Substring(0, 1)))) kod_niepoprawny = true; 
						}
					}
					if (kod_niepoprawny) 
					{
						if (pl) { bledy.Dodaj(i + 1, "P13", "Wartość spoza słownika"); }
						else { bledy.Dodaj(i + 1, "P13", "Value out of the dictionary"); }
					}
					kod_niepoprawny = false;
					if (towar.p15 != "")
					{
						// Only the first character, uppercased, is looked up in sl005.
						if ((towar.p15.Length > 0)&&(!sl005.ContainsKey(towar.p15.ToUpper().Substring(0, 1)))) { kod_niepoprawny = true; }
						if (towar.p15.Length < 1) { kod_niepoprawny = true; }
					}
					if (kod_niepoprawny) 
					{
						if (pl) { bledy.Dodaj(i + 1, "P15", "Wartość spoza słownika"); }
						else { bledy.Dodaj(i + 1, "P15", "Value out of the dictionary"); }
					}
					kod_niepoprawny = false;
					if (towar.p16 != "")
					{
						// Only the first two characters, uppercased, are looked up in sl007; a
						// one-character value is always flagged.
						if ((towar.p16.Length > 1)&&(!sl007.ContainsKey(towar.p16.ToUpper().Substring(0, 2)))) { kod_niepoprawny = true; }
						if (towar.p16.Length < 2) { kod_niepoprawny = true; }
					}
					if (kod_niepoprawny) 
					{
						if (pl) { bledy.Dodaj(i + 1, "P16", "Wartość spoza słownika"); }
						else { bledy.Dodaj(i + 1, "P16", "Value out of the dictionary"); }
					}
					
				}
			}
            pb.Visible = false;

			return bledy;
		}

		/// <summary>
		/// Closes whichever form is active at the time of the click.
		/// </summary>
		private void koniecToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form.ActiveForm.Close();
		}


		/// <summary>
		/// Reads inidir\slowniki\slownik{plik}.xml; each child element's first attribute becomes
		/// the key. The value is "key - description" from Opis or OpisEN according to pl, except
		/// for lists 063 and 187–191, where the value is the key itself. sl is cleared only after
		/// Load succeeds, so a missing file leaves the earlier contents. A duplicate key or missing
		/// attribute lands in the same catch, shows the same message and leaves the entries read so
		/// far.
		/// </summary>
		private void sl_plik2sl(string plik, Dictionary<string, string> sl)
		{
			XmlDocument dokumentXML = new XmlDocument();
			// With no resolver, external resources referenced from the XML file are not fetched
			// while it loads.
			dokumentXML.XmlResolver = null;
			try
			{
				dokumentXML.Load(inidir + "\\slowniki\\slownik" + plik + ".xml");
				sl.Clear();
				foreach (XmlNode wezel in dokumentXML.DocumentElement.ChildNodes)
				{
					if (plik != "063" && plik != "187" && plik != "188" && plik != "189" && plik != "190" && plik!= "191")
					{
						if (pl) { sl.Add(wezel.Attributes[0].Value, wezel.Attributes[0].Value + " - " + wezel.Attributes["Opis"].Value); }
						else { sl.Add(wezel.Attributes[0].Value, wezel.Attributes[0].Value + " - " + wezel.Attributes["OpisEN"].Value); }
					}
					else
					{
						sl.Add(wezel.Attributes[0].Value, wezel.Attributes[0].Value); // slowniki bez opisu
					}
				}
			}
			catch (Exception) 
			{
				if (pl) { MessageBox.Show("Brak słownika " + inidir + "\\slowniki\\slownik" + plik + ".xml"); }
				else { MessageBox.Show("Can not find the dictionary file " + inidir + "\\slowniki\\slownik" + plik + ".xml"); }
			}
		}
		/// <summary>
		/// Adds the KeyValuePair objects themselves, so DisplayMember "Value" shows the description
		/// text and ValueMember "Key" makes SelectedValue return the code. Clearing first means
		/// repeated calls replace the items rather than append duplicates.
		/// </summary>
		private void sl_sl2cb(Dictionary<string, string> sl, ComboBox cb)
		{
			try
			{
				cb.Items.Clear();
				foreach (KeyValuePair<string, string> o in sl)
				{
					cb.Items.Add(o);
				}
				cb.DisplayMember = "Value";
				cb.ValueMember = "Key";
			}
			catch (Exception) 
			{
				if (pl) { MessageBox.Show("Błąd w danych słownikowych!"); }
				else { MessageBox.Show("Error in dictionary files!"); }
			}
		}
		/// <summary>
		/// Reloads through wczytaj only when Towary is empty; when it has items, position changes
		/// cause no reload here.
		/// </summary>
		private void BS_PositionChanged(object sender, EventArgs e)
		{
			if (Towary.Count != 0) return;
			wczytaj();
		}

		private void DeklF_Shown(object sender, EventArgs e)
		{
			// A goods file given on the command line is imported once, as soon as the window shows;
			// later imports ask and open the file dialog.
			if (Program.ConsoleParams.Goods != null)
				importujDaneTowarówToolStripMenuItem_Click(sender, e);
			Program.ConsoleParams.Goods = null;
		}

		/// <summary>
		/// Disables both goods panels when the binding source is empty. Otherwise it enables the
		/// goods panel and, only in correction mode, the correction panel, leaving that panel's
		/// state unchanged outside correction mode; wczytaj then runs in every case.
		/// </summary>
		private void BS_CurrentChanged(object sender, EventArgs e)
		{
			if (BS.Count == 0)
			{
				gbTowar.Enabled = false;
				gbKorekta.Enabled = false;
			}
			else 
			{ 
				gbTowar.Enabled = true;
				if (korekta) gbKorekta.Enabled = true;
			}
			wczytaj();
		}
    }
}
