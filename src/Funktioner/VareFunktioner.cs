/*
 * Fills a catalog with sample goods and their purchase and sale movements, and prints catalog
 * contents to the console. Printing runs from UdskrivAlleVarer, through UdskrivEnVare for each
 * item, to UdskrivBevaegelser for that item's movements. No state is kept here; everything lives
 * in the passed catalog and its items.
 */
using System;
using System.Collections.Generic;
using ModelInterfaces;

namespace Funktioner
{
    public class VareFunktioner
    {
        public static void OpretTestVarer(IVarekatalog varekatalog)
        {
            IVare vare;
            vare = varekatalog.OpretVare(1001, "Søm", 0, 1.4f);
            vare.RegistrerVarerIndkøbt(101, 20111001, 0.51f);
            // Each sale passes the item's current SalgsEnhedsPris, so the sale records whatever
            // price is set at that moment.
            vare.RegistrerVarerSolgt(1, 20111001, vare.SalgsEnhedsPris);
            vare.RegistrerVarerSolgt(2, 20111002, vare.SalgsEnhedsPris);
            // From here the sale price is 1.43, so sale 3 records 1.43 while sales 1 and 2
            // recorded 1.4.
            vare.SalgsEnhedsPris = (float)1.43;
            vare.RegistrerVarerSolgt(3, 20111003, vare.SalgsEnhedsPris);
            vare.RegistrerVarerIndkøbt(102, 20111012, 0.52f);
            vare.RegistrerVarerIndkøbt(103, 20111023, 0.53f);

            // Item 1002 is created without any movements, so its printout lists none.
            vare = varekatalog.OpretVare(1002, "Skruer", 0, 2.4f);

            vare = varekatalog.OpretVare(1004, "A4 ternet", 0, 5.4f);
            vare.RegistrerVarerIndkøbt(101, 20111001, 0.91f);
            vare.RegistrerVarerSolgt(1, 20111001, vare.SalgsEnhedsPris);
            vare.RegistrerVarerSolgt(2, 20111002, vare.SalgsEnhedsPris);
            // Only the third sale records 1.01; the first two keep 5.4.
            vare.SalgsEnhedsPris = (float)1.01;
            vare.RegistrerVarerSolgt(3, 20111003, vare.SalgsEnhedsPris);
            vare.RegistrerVarerIndkøbt(102, 20111012, 0.52f);
            vare.RegistrerVarerIndkøbt(103, 20111023, 0.53f);
        }

        public static void UdskrivAlleVarer(IVarekatalog varekatalog)
        {
            List<IVare> vareliste;
            vareliste = varekatalog.GetAlleVarer();

            Console.WriteLine("Vare oversigt");

            foreach (IVare vare in vareliste)
            {
                UdskrivEnVare(vare);
            }
        }

        public static void UdskrivEnVare(IVare vare)
        {
            Console.WriteLine("--------------------------------------------------");
            Console.WriteLine("Varenr: " + vare.Varenr);
            Console.WriteLine("Betegnelse: " + vare.Betegnelse);

            Console.WriteLine("Antal enheder på lager: " + vare.AntalPåLager);
            Console.WriteLine("Salgsværdi: " + vare.Salgsværdi());

            Console.WriteLine("Bevægelser");
            // Each movement prints through its own ToString.
            UdskrivBevaegelser(vare.GetBevægelser());
        }

        public static void UdskrivBevaegelser(List<IVarebevaegelse> bevaegelser)
        {
            foreach (IVarebevaegelse b in bevaegelser)
            {
                Console.WriteLine(b.ToString());
            }
        }

    }

}
