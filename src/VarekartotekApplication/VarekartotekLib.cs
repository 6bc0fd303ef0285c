/*
 * An in-memory product catalogue: VarekatalogImplSer creates and holds VareImplSer products, and
 * each product tracks its stock count and sale price and keeps a log of stock movements. Selling
 * or buying goods changes the stock and appends a VarebevaegelseImplSer record whose Art marks the
 * kind of movement. All three classes are marked Serializable, so a catalogue can be serialized
 * together with its products and their movement logs.
 */
using VarekartotekApplication;
using System;
using System.Collections.Generic;

namespace VarekartotekApplication
{
    [Serializable]
    public class VareImplSer : Vare
    {
        private int varenr;
        private string betegnelse;
        private int antalPåLager;
        private float salgsEnhedsPris;
        /// <summary>
        /// Movements are appended in the order they are registered and are never removed.
        /// </summary>
        private List<Varebevaegelse> varebevaegelser = new List<Varebevaegelse>();

        public VareImplSer(int varenr, string betegnelse, int antalPåLager, float salgsEnhedsPris) 
        {
            this.varenr = varenr;
            this.betegnelse = betegnelse;
            this.antalPåLager = antalPåLager;
            this.salgsEnhedsPris = salgsEnhedsPris;
        }

        public int Varenr
        {
            get{
                return varenr;
            }
        }

        public string Betegnelse
        {
            get
            {
                return betegnelse;
            }
            set
            {
                betegnelse = value;
            }
        }

        public int AntalPåLager
        {
            get{ 
                return antalPåLager;
            }
        }

        public float SalgsEnhedsPris
        {
            get
            {
                return salgsEnhedsPris;
            }
            set
            {
                salgsEnhedsPris = value;
            }
        }

        /// <summary>
        /// Stock times unit price, widened to double; for example 4 units at 2.5 give 10.0.
        /// </summary>
        public double Salgsværdi()
        {
            return antalPåLager * salgsEnhedsPris;
        }

        /// <summary>
        /// Only the stock count changes; SalgsEnhedsPris is left as it is, and stykpris is stored
        /// only on the movement record, with Art 1 marking a sale.
        /// </summary>
        public Varebevaegelse RegistrerVarerSolgt(int antal, int dato, float stykpris)
        {
            antalPåLager -= antal;
            Varebevaegelse salg = new VarebevaegelseImplSer(antal, dato, stykpris, 1);
            varebevaegelser.Add(salg);
            return salg;
        }

        /// <summary>
        /// Mirrors RegistrerVarerSolgt, but adds to the stock and records Art 0 for a purchase.
        /// </summary>
        public Varebevaegelse RegistrerVarerIndkøbt(int antal, int dato, float stykpris)
        {
            antalPåLager += antal;
            Varebevaegelse indkob = new VarebevaegelseImplSer(antal, dato, stykpris, 0);
            varebevaegelser.Add(indkob);
            return indkob;
        }

        public List<Varebevaegelse> GetBevægelser()
        {
            // Returns a new list, so callers can add or remove entries without changing the log,
            // although the movement objects in it are shared.
            return new List<Varebevaegelse>(varebevaegelser);
        }

        public override string ToString()
        {
            return varenr + ", " + betegnelse + ", " + salgsEnhedsPris + ", " + antalPåLager;
        }
    }

    [Serializable]
    public class VarebevaegelseImplSer : Varebevaegelse
    {
        private int antal;
        private int dato;
        private float stykpris;
        /// <summary>
        /// Set by VareImplSer: 1 for a sale, 0 for a purchase.
        /// </summary>
        private int art;

        public VarebevaegelseImplSer(int antal, int dato, float stykpris, int art)
        {
            this.antal = antal;
            this.dato = dato;
            this.stykpris = stykpris;
            this.art = art;
        }

        public int Antal
        {
            get
            {
                return antal;
            }
        }

        public int Dato
        {
            get
            {
                return dato;
            }
        }

        public float Stykpris
        {
            get
            {
                return stykpris;
            }
        }

        public int Art
        {
            get
            {
                return art;
            }
        }

        public override string ToString()
        {
            return antal + ", " + dato + ", " + stykpris + ", " + art;
        }

    }

    [Serializable]
    public class VarekatalogImplSer : Varekatalog
    {
        private List<Vare> varer = new List<Vare>();

        public VarekatalogImplSer()
        {

        }

        /// <summary>
        /// Duplicate numbers are accepted, and FindVare then returns the product added first.
        /// </summary>
        public Vare OpretVare(int varenr, string betegnelse, int antalPåLager, float salgsEnhedsPris)
        {
            Vare vare = new VareImplSer(varenr, betegnelse, antalPåLager, salgsEnhedsPris);
            varer.Add(vare);
            return vare;
        }

        public List<Vare> GetAlleVarer()
        {
            // A copy, so callers cannot add or remove products through it.
            return new List<Vare>(varer);
        }

        /// <summary>
        /// Linear scan in insertion order; returns null when no product has that number.
        /// </summary>
        public Vare FindVare(int varenr)
        {
            foreach(Vare vare in varer)
            {
                if(vare.Varenr == varenr)
                {
                    return vare;
                }
            }
            return null;
        }
    }
}
