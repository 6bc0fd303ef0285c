/*
 * Implements the Varekatalog interface by passing each call straight to the matching static method
 * of VareGateway.
 */
using System.Collections.Generic;

namespace VarekartotekApplication
{
   public class VarekatalogImplDb : Varekatalog
	{
		public VarekatalogImplDb ()
		{
		}
		public Vare OpretVare(int varenr, string betegnelse, int antalPåLager, float salgsEnhedsPris)
		{
			return VareGateway.OpretVare(varenr, betegnelse, antalPåLager, salgsEnhedsPris);
		}

		public List<Vare> GetAlleVarer()
		{
			return VareGateway.GetAlleVarer();
	   }
		
      public Vare FindVare(int varenr)
      {
			return VareGateway.FindVare(varenr);
      }

	}
}
