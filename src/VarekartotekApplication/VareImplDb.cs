/*
 * Holds one product row and keeps it in step with the database. The betegnelse and price setters
 * and the stock-changing methods write the new value at once through VareGateway, using the stored
 * id. Each purchase or sale also records a movement through VarebevaegelsesGateway.
 */
using System.Collections.Generic;

namespace VarekartotekApplication
{
	public class VareImplDb : Vare
	{
		private int id;
		private int varenr;
		private string betegnelse;
		private int antalPåLager;
		private float salgsEnhedsPris;

		public VareImplDb(int id, int varenr, string betegnelse, int antalPåLager, float salgsEnhedsPris)
		{
			this.id = id;
			this.varenr = varenr;
			this.betegnelse = betegnelse;
			this.antalPåLager = antalPåLager;
			this.salgsEnhedsPris = salgsEnhedsPris;
		}

		public int Varenr
		{
			get {return varenr;}		
		}

		public string Betegnelse
		{
			get {return betegnelse;}
			// The field is changed before the database write. If the UPDATE throws, the object
			// keeps the new value.
			set 
			{
				betegnelse = value;
				VareGateway.RetVareBetegnelse (id, betegnelse);
			}
		}

		public int AntalPåLager
		{
			get {return antalPåLager;}
		}

		public float SalgsEnhedsPris
		{
			get {return salgsEnhedsPris;}
			set 
			{
				salgsEnhedsPris = value;
				VareGateway.RetSalgsEnhedsPris (id, salgsEnhedsPris);
			}
		}

		public double Salgsværdi()
		{
			 // The int count times the float price is widened to double. For example, 4 × 2.5
			 // gives 10.0.
			 return antalPåLager * salgsEnhedsPris;
		}

		/// <summary>
		/// A sale lowers the stock by antal, saves the new total and records a movement of type 1.
		/// A purchase does the same with type 0.
		/// </summary>
		public Varebevaegelse RegistrerVarerSolgt(int antal, int dato, float stykpris)
		{
			antalPåLager -= antal;
			VareGateway.RetAntalPåLager (id, antalPåLager);
			return VarebevaegelsesGateway.OpretVarebevaegelse (antal, dato, stykpris, 1, id);
		}

		public Varebevaegelse RegistrerVarerIndkøbt(int antal, int dato, float stykpris)
		{
			antalPåLager += antal;
			VareGateway.RetAntalPåLager (id, antalPåLager);
			return VarebevaegelsesGateway.OpretVarebevaegelse (antal, dato, stykpris, 0, id);
		}

		public List<Varebevaegelse> GetBevægelser()
		{
			return VarebevaegelsesGateway.GetVaresVarebevaegelser (id);
		}

		public override string ToString()
		{
			return betegnelse;
		}

     }
}
