using System.Collections.Generic;

namespace istat
{
    /// <summary>
    /// Lista błędów znalezionych przy sprawdzaniu lub imporcie deklaracji, w kolejności dodawania.
    /// </summary>
    public class Bledy : List<Blad>
    {
        public Bledy()
            : base()
        { }

        /// <summary>
        /// pozycja 0 to nagłówek deklaracji, 1, 2, ... to kolejne pozycje towarowe.
        /// </summary>
        public void Dodaj(int pozycja, string pole, string opis)
        {
            Add(new Blad() { pozycja = pozycja, pole = pole, opis = opis });
        }
    }

    public class Blad
    {
        public int pozycja;
        public string pole;
        public string opis;
        public Blad() { }
    }
}
