/*
 * Holds one stock movement row, read-only, as built by VarebevaegelsesGateway.
 */
namespace VarekartotekApplication
{
	public class VarebevaegelseImplDb : Varebevaegelse
	{
		private int id;
		private int antal;
		private int dato;
		private float stykpris;
		private int art;
		private int vareId;

		public VarebevaegelseImplDb( int id, int antal, int dato, float stykpris, int art, int vareId )
		{
			this.id = id;
			this.antal = antal;
			this.dato = dato;
			this.stykpris = stykpris;
			this.art = art;
			this.vareId = vareId;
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
			// Lists antal, dato, stykpris and art, separated by commas, for example "4, 7, 2.5,
			// 1". The price follows the current culture's format.
			return "" + antal + ", " + dato + ", " + stykpris + ", " + art;
		}
	}
}
