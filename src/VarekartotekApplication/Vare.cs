/*
 * Describes a stock item by number, name and stock count, records purchases and sales as
 * movements, and values the stock.
 */
using System.Collections.Generic;

namespace VarekartotekApplication
{
    public interface Vare
    {
        int Varenr { get; }
        string Betegnelse { get; set; }
        int AntalPåLager { get; }
        double Salgsværdi();
        Varebevaegelse RegistrerVarerSolgt(int antal, int dato, float stykpris);
        Varebevaegelse RegistrerVarerIndkøbt(int antal, int dato, float stykpris);
        List<Varebevaegelse> GetBevægelser();
    }
}
