/*
 * Read-only record of one stock movement: quantity, date as an int, unit price and kind, all set
 * once in the constructor.
 */
using ModelInterfaces;

namespace ModelImplementation
{
    public class Varebevaegelse : IVarebevaegelse
    {
        private int antal;
        private int dato;
        private float stykpris;
        /// <summary>
        /// Kind of movement: Vare passes 1 for a sale and 0 for a purchase.
        /// </summary>
        private int art;

        public Varebevaegelse(int antal, int dato, float stykpris, int art)
        {
            this.antal = antal;
            this.dato = dato;
            this.stykpris = stykpris;
            this.art = art;
        }

        public int Antal
        {
            get { return antal; }
        }

        public int Dato
        {
            get { return dato; }
        }

        public float Stykpris
        {
            get { return stykpris; }
        }

        public int Art
        {
            get { return art; }
        }

        public override string ToString()
        {
            return antal + ", " + dato + ", " + stykpris + ", " + art;
        }
    }
}
