/*
 * Models one stock item: it holds the item number, name, stock count and unit price, and appends
 * each purchase or sale to an internal movement history. RegistrerVarerSolgt and
 * RegistrerVarerIndkøbt are the only code that changes the stock count, and each also records a
 * movement, so the count and the history change together.
 */
using System.Collections.Generic;
using ModelInterfaces;

namespace ModelImplementation
{
    public class Vare : IVare
    {
        private int varenr;
        private string betegnelse;
        private int antalPåLager;
        private float salgsEnhedsPris;
        /// <summary>
        /// Movements in the order they were registered; callers only ever receive a copy of this
        /// list.
        /// </summary>
        private List<IVarebevaegelse> varebevaegelser = new List<IVarebevaegelse>();

        public Vare(int varenr, string betegnelse, int antalPåLager, float salgsEnhedsPris)
        {
            this.varenr = varenr;
            this.betegnelse = betegnelse;
            this.antalPåLager = antalPåLager;
            this.salgsEnhedsPris = salgsEnhedsPris;
        }

        public int Varenr
        {
            get { return varenr; }
        }

        public string Betegnelse
        {
            get { return betegnelse; }
            set { betegnelse = value; }
        }

        public int AntalPåLager
        {
            get { return antalPåLager; }
        }

        public float SalgsEnhedsPris
        {
            get { return salgsEnhedsPris; }
            set { salgsEnhedsPris = value; }
        }

        /// <summary>
        /// Multiplies stock count by unit price in float precision, then widens the result to
        /// double; for example, 4 units at 2.5 give 10.0.
        /// </summary>
        public double Salgsværdi()
        {
            double salgsværdi = antalPåLager * salgsEnhedsPris;
            return salgsværdi;
        }

        public IVarebevaegelse RegistrerVarerSolgt(int antal, int dato, float stykpris)
        {
            antalPåLager -= antal;
            // Kind 1 marks a sale; RegistrerVarerIndkøbt passes 0 for a purchase.
            IVarebevaegelse varebevaegelse = new Varebevaegelse(antal, dato, stykpris, 1);
            varebevaegelser.Add(varebevaegelse);
            return varebevaegelse;
        }

        public IVarebevaegelse RegistrerVarerIndkøbt(int antal, int dato, float stykpris)
        {
            antalPåLager += antal;
            IVarebevaegelse varebevaegelse = new Varebevaegelse(antal, dato, stykpris, 0);
            varebevaegelser.Add(varebevaegelse);
            return varebevaegelse;
        }

        public List<IVarebevaegelse> GetBevægelser()
        {
            // Callers can add to or remove from this copy without changing the history, but the
            // movement objects are shared.
            return new List<IVarebevaegelse>(varebevaegelser);
        }

        public override string ToString()
        {
            return varenr + ", " + betegnelse + ", " + salgsEnhedsPris + ", " + antalPåLager;
        }
    }
}
