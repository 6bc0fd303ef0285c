/*
 * Creates items and returns them all or finds one by item number.
 */
using System.Collections.Generic;

namespace VarekartotekApplication
{
    public interface Varekatalog
    {
        Vare OpretVare(int varenr, string betegnelse, int antalPåLager, float salgsEnhedsPris);
        List<Vare> GetAlleVarer();
        Vare FindVare(int varenr);
    }
}
