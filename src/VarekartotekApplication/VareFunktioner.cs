/*
 * Fills the catalog returned by Model.GetVarekatalog with three test items, then records one
 * purchase and three sales for items 1001 and 1002, and prints every item with its stock, sales
 * value and movements to the console. OpretTestVarer has to run before OpretTestBevægelser,
 * because the movements are added to items looked up by those numbers.
 */
using System;
using System.Collections.Generic;

namespace VarekartotekApplication
{
	public class VareFunktioner
	{
		public static void OpretTestVarer()
		{
			Varekatalog varekatalog = Model.GetVarekatalog();
			varekatalog.OpretVare(1001, "A4 blok ternet med huller", 10, 3.98F);
			varekatalog.OpretVare(1002, "A4 blok linieret med huller", 20, 3.88F);
			varekatalog.OpretVare(1003, "Blyant Viking 400x2", 110, 0.64F);
		}

		public static void OpretTestBevægelser()
		{
			Varekatalog varekatalog = Model.GetVarekatalog();

			// The item found here is the one OpretTestVarer created.
			Vare vare1001 = varekatalog.FindVare(1001);
			vare1001.RegistrerVarerIndkøbt(1000, 20050521, 3.87F);
			// The three sales together come to 12 + 13 + 40 = 65 units, against the 1000 units
			// purchased.
			vare1001.RegistrerVarerSolgt(12, 20050522, 3.97F);
			vare1001.RegistrerVarerSolgt(13, 20050523, 3.67F);
			vare1001.RegistrerVarerSolgt(40, 20050524, 3.57F);

			Vare vare1002 = varekatalog.FindVare(1002);
			vare1002.RegistrerVarerIndkøbt(2000, 20050421, 3.87F);
			vare1002.RegistrerVarerSolgt(12, 20050422, 3.97F);
			vare1002.RegistrerVarerSolgt(13, 20050423, 3.67F);
			vare1002.RegistrerVarerSolgt(40, 20050424, 3.57F);
		}

		// Udskriv alle varer:
		
		public static void UdskrivAlleVarer()
		{
			List<Vare> vareoversigt = Model.GetVarekatalog().GetAlleVarer();

			Console.WriteLine("Vare oversigt");
			foreach (Vare vare in vareoversigt)
			{
				UdskrivEnVare(vare);
			}
		}

		// Udskriv oplysninger om en enkelt vare:

		public static void UdskrivEnVare(Vare vare)
		{
			Console.WriteLine("--------------------------------------------------");
			Console.WriteLine("Varenr: " + vare.Varenr);
			Console.WriteLine("Betegnelse: " + vare.Betegnelse);
			Console.WriteLine("Antal enheder på lager: " + vare.AntalPåLager);
			Console.WriteLine("Salgsværdi: " + vare.Salgsværdi());
			Console.WriteLine("Bevægelser");

			// Each movement is printed through its ToString, in the order GetBevægelser returns
			// them.
			UdskrivBevaegelser(vare.GetBevægelser());
		}

		public static void UdskrivBevaegelser(List<Varebevaegelse> bevaegelser)
		{
			foreach (Varebevaegelse vareBevaegelse in bevaegelser)
			{
				Console.WriteLine(vareBevaegelse.ToString());
			}
		}
	} //-- class
} //-- namespace
