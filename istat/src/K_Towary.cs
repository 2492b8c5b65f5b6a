using System.CodeDom;
using System.Windows.Forms;
using System.Collections.Generic;

namespace istat
{
	/// <summary>
	/// Klasa do przechowywania towarów
	/// 
	/// </summary>
	public class TowaryC : List<Towar>
	{
		public TowaryC()
		{
		}
	}

	/// <summary>
	/// Klasa towaru pomocnicza dla kodu
	/// </summary>
	public class Towar
	{
		private string _p10;//numer wiersza
		private string _p11;//kod TARIC
		private string _p12;//kraj poch.
		private string _p13;//masa netto kg
		private string _p14;//rodz. trans.
		private string _p15;//wartość
		private string _p16;//stat. wart.
		private string _p17;//udział dost. wew
		private string _p18;//dod. inf. do transakcji
		private string _p19;//uzgodn. miejsce
		private string _p20;//kraj pocz. wysyli
		private string _p22;//status towaru
		private string _scalanie;
		private string _notatki;
		private bool _korekta;
		private bool _anulowanie;
		private bool _nowa;
		private bool _scalona;

		/// <summary>
		/// Every text field starts empty rather than null, so callers can read or concatenate them
		/// without null checks.
		/// </summary>
		public Towar()
		{
			_p10="";
			_p11="";
			_p12="";
			_p13="";
			_p14="";
			_p15="";
			_p16="";
			_p17="";
			_p18="";
			_p19="";
			_p20="";
			_p22="";
			//czy jest korekta
			_korekta=false;
			//czy to wiersz do anulowania.
			_anulowanie=false;
			//Nowa wartość- true
			//Stara wartość - false
			_nowa=true;
			//czy scalona
			_scalona=false;
			_scalanie="";
			_notatki="";
		}

		/// <summary>
		/// Set alongside scalanie, which holds the number of the line this one was merged into.
		/// </summary>
		public bool scalona
		{
			get
			{
				return _scalona;
			}
			set
			{
				_scalona=value;
			}
		}
		/// <summary>
		/// Numer wiersza , który powoduje operacje anulowania /zmiany inforamcji
		/// </summary>
		public string p10
		{
			get
			{
				return _p10;
			}
			set
			{
				_p10=value;
			}
		}
		/// <summary>
		/// Numer wiersza powodujący usunięcie danego wiersza
		/// 
		/// </summary>
		public string scalanie
		{
			get
			{
				return _scalanie;
			}
			set
			{
				_scalanie=value;
			}
		}
		/// <summary>
		/// Nr pozycji wg. systemu zharmonizowanego
		/// </summary>
		public string p11
		{
			get
			{
				return _p11;
			}
			set
			{
				_p11=value;
			}
		}
		/// <summary>
		/// kod kraju pocz. - dostawy/pocz. skład.
		/// </summary>
		public string p12
		{
			get
			{
				return _p12;
			}
			set
			{
				_p12=value;
			}
		}
		/// <summary>
		/// Masa netto (kg)
		/// </summary>
		public string p13
		{
			get
			{
				return _p13;
			}
			set
			{
				_p13=value;
			}
		}
		/// <summary>
		/// rodzaj transakcji 
		/// </summary>
		public string p14
		{
			get
			{
				return _p14;
			}
			set
			{
				_p14=value;
			}
		}
		/// <summary>
		/// wartość statystyczna w PLN
		/// </summary>
		public string p15
		{
			get
			{
				return _p15;
			}
			set
			{
				_p15=value;
			}
		}
		/// <summary>
		/// Dodatkowa jednostka miary ws. pozycji SZ
		/// </summary>
		public string p16
		{
			get
			{
				return _p16;
			}
			set
			{
				_p16=value;
			}
		}
		/// <summary>
		/// Stat. wartość towaru - dodat. jedn. miary
		/// </summary>
		public string p17
		{
			get
			{
				return _p17;
			}
			set
			{
				_p17=value;
			}
		}
		/// <summary>
		/// udział dostawy wewnątrzwseplnotowej w wartości statystycznej
		/// </summary>
		public string p18
		{
			get
			{
				return _p18;
			}
			set
			{
				_p18=value;
			}
		}
		/// <summary>
		/// Dodatkowe informacje do transakcji
		/// </summary>
		public string p19
		{
			get
			{
				return _p19;
			}
			set
			{
				_p19=value;
			}
		}
		/// <summary>
		/// Uzgodnione miejsce dostawy
		/// </summary>
		public string p20
		{
			get
			{
				return _p20;
			}
			set
			{
				_p20=value;
			}
		}
		/// <summary>
		/// Status towaru - objaśnienia
		/// </summary>
		public string p22
		{
			get
			{
				return _p22;
			}
			set
			{
				_p22=value;
			}
		}
		/// <summary>
		/// czy dane zwiazane z korektą
		/// </summary>
		public bool korekta
		{
			get
			{
				return _korekta;
			}
			set
			{
				_korekta=value;
			}
		}
		/// <summary>
		/// notatki wypełniającego
		/// </summary>
		public string notatki
		{
			get
			{
				return _notatki;
			}
			set
			{
				_notatki=value;
			}
		}
		/// <summary>
		/// czy dane związane z Anulowaniem
		/// </summary>
		public bool anulowanie
		{
			get
			{
				return _anulowanie;
			}
			set
			{
				_anulowanie=value;
			}
		}
		/// <summary>
		/// 0 - Stara wartość
		/// 1 - nowa wartość
		/// </summary>
		public bool nowa
		{
			get
			{
				return _nowa;
			}
			set
			{
				_nowa=value;
			}
		}
	}
}
