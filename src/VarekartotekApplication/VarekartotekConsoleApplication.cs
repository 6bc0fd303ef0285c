/*
 * Runs a console demo: the user picks serialization (1) or database (2) storage, then test goods
 * and movements are created, all goods listed, goods 1001 renamed, and all listed again.
 */
using System;

namespace VarekartotekApplication
{
    public class VarekartotekConsoleApplication
    {
        
        public VarekartotekConsoleApplication()
        {
            Console.WriteLine("Vælg 1: for serialiserings model og 2: for database model");
            String model = Console.ReadLine();

            if (model == "1")
            {
                Model.CreateEmptySerializableVarekatalog();
                Console.WriteLine("Test af serialiserings model");
            }
            else if (model == "2")
            {
                Model.CreateDatabaseVarekatalog();
                Console.WriteLine("Test af database model");
            }
            else
            {
                Console.WriteLine("Forkert valg der afbrydes");
                // Any other input, including an empty line, ends the session before test data is
                // created.
                return;
            }


            VareFunktioner.OpretTestVarer();
            VareFunktioner.OpretTestBevægelser();
            VareFunktioner.UdskrivAlleVarer();
            Vare v = Model.GetVarekatalog().FindVare(1001);
            v.Betegnelse = "Rettet";
            // Lists all goods again after the rename of goods 1001.
            VareFunktioner.UdskrivAlleVarer();
            // Waits for Enter so the output stays visible before exiting.
            Console.ReadLine();
            
        }
    }
}
