/*
 * Keeps the catalogue of items, creating each one through OpretVare and offering a copy of the
 * list and lookup by item number.
 */
using System.Collections.Generic;
using ModelInterfaces;

namespace ModelImplementation
{
    public class Varekatalog : IVarekatalog
    {
        private List<IVare> varer = new List<IVare>();

        public Varekatalog()
        {
        }

        public IVare OpretVare(int varenr, string betegnelse, int antalPåLager, float salgsEnhedsPris)
        {
            IVare vare = new Vare(varenr, betegnelse, antalPåLager, salgsEnhedsPris);
            varer.Add(vare);
            return vare;
        }

        public List<IVare> GetAlleVarer()
        {
            return new List<IVare>(varer);
        }

        public IVare FindVare(int varenr)
        {
            foreach (IVare vare in varer)
            {
                // Linear search that returns the first match, or null if none. OpretVare accepts
                // duplicate numbers, so later duplicates are never found here.
                if (vare.Varenr == varenr) return vare;
            }
            return null;
        }
    }
}
