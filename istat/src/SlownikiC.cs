/*
 * Defines a list type whose items each hold a klucz string and a wartosc string.
 */
using System.Collections.Generic;

namespace istat
{
    public class SlownikiC:List<PozSl>
    {
        public SlownikiC()
            : base()
        { }

    }

    public class PozSl
    {
        public string klucz;
        public string wartosc;
        public PozSl() { }
    }
}
