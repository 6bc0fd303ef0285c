/*
 * Runs the console program with scripted console input and checks what it prints. It checks that
 * the serialization model and the database model each print the same two item listings, and that a
 * saved catalogue loads back unchanged. It also checks that loading refuses a file holding another
 * type without building that object, and that a price set on a database item reaches the
 * catalogue.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using VarekartotekApplication;
using Xunit;

// Console input and output are process-wide and Model holds static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Varekartotek.Tests
{
    public class VarekartotekTests
    {
        // Answers the start prompt as a user would and returns what the program printed.
        private static string Run(string input)
        {
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            new VarekartotekConsoleApplication();
            return output.ToString();
        }

        private static void InEmptyFolder()
        {
            // A random name gives every call a folder of its own, so a database test starts with
            // no files left from earlier runs.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
        }

        private static void AssertBothLists(string output)
        {
            // Both listings start with this heading, so the split gives three parts: text before
            // the first listing, the first listing, and the listing printed after the change.
            string[] lists = output.Split("Vare oversigt");
            Assert.Equal(3, lists.Length);
            // 1000 bought, then 12, 13 and 40 sold, leaves 945. The last field is 0 on the
            // purchase and 1 on each sale.
            Assert.Contains("Varenr: 1001\nBetegnelse: A4 blok ternet med huller\nAntal enheder på lager: 945\n"
                + "Salgsværdi: 3761.10009765625\nBevægelser\n1000, 20050521, 3.87, 0\n12, 20050522, 3.97, 1\n"
                + "13, 20050523, 3.67, 1\n40, 20050524, 3.57, 1\n", lists[1]);
            Assert.Contains("Varenr: 1002\nBetegnelse: A4 blok linieret med huller\nAntal enheder på lager: 1955\n", lists[1]);
            Assert.Contains("Varenr: 1003\nBetegnelse: Blyant Viking 400x2\nAntal enheder på lager: 110\n", lists[1]);
            // The second listing has the renamed item with its stock unchanged, and the old name
            // is gone.
            Assert.Contains("Varenr: 1001\nBetegnelse: Rettet\nAntal enheder på lager: 945\n", lists[2]);
            Assert.DoesNotContain("ternet", lists[2]);
        }

        [Fact]
        public void StartAnsweredOneRunsTheSerializationModel()
        {
            string output = Run("1\n\n");
            Assert.Contains("Test af serialiserings model", output);
            AssertBothLists(output);
        }

        [Fact]
        public void StartWithAWrongAnswerStops()
        {
            // The leading space makes the answer wrong, so the choice is compared as typed and not
            // trimmed.
            string output = Run(" 1\n");
            Assert.Contains("Forkert valg der afbrydes", output);
            Assert.DoesNotContain("Vare oversigt", output);
        }

        [Fact]
        public void SaveThenLoadGivesBackTheCatalogue()
        {
            string file = Path.GetTempFileName();
            Model.CreateEmptySerializableVarekatalog();
            VareFunktioner.OpretTestVarer();
            VareFunktioner.OpretTestBevægelser();
            string saved = Print();
            Model.SaveSerializableVarekatalog(file);
            // The catalogue is emptied before loading, so a matching print can only come from the
            // file.
            Model.CreateEmptySerializableVarekatalog();
            Model.LoadSerializableVarekatalog(file);
            Assert.Equal(saved, Print());
            // This guards against both prints matching because both lack the test data.
            Assert.Contains("Antal enheder på lager: 945", saved);
        }

        [Serializable]
        public class Fremmed
        {
            /// <summary>
            /// Set by the deserialization callback, so it turns true only if a loader fully builds
            /// this object.
            /// </summary>
            public static bool Bygget;

            [OnDeserialized]
            private void Deserialized(StreamingContext context) { Bygget = true; }
        }

        [Fact]
        public void LoadRefusesAFileHoldingAnotherType()
        {
            string file = Path.GetTempFileName();
            using (FileStream stream = new FileStream(file, FileMode.Create))
            {
#pragma warning disable SYSLIB0011
                new BinaryFormatter().Serialize(stream, new Fremmed());
#pragma warning restore SYSLIB0011
            }
            // Loading must fail on the foreign type before its callback runs.
            Assert.Throws<SerializationException>(() => Model.LoadSerializableVarekatalog(file));
            Assert.False(Fremmed.Bygget);
        }

        private static string Print()
        {
            StringWriter output = new StringWriter();
            // The output stays redirected after this returns.
            Console.SetOut(output);
            VareFunktioner.UdskrivAlleVarer();
            return output.ToString();
        }

        [Fact]
        public void StartAnsweredTwoRunsTheDatabaseModelOnJet()
        {
            InEmptyFolder();
            string output = Run("2\n\n");
            Assert.Contains("Test af database model", output);
            AssertBothLists(output);
        }

        [Fact]
        public void StartAnsweredTwoRunsTheDatabaseModelOnMySql()
        {
            // Type 1 selects the other database, and the finally block restores type 0 so later
            // tests use the default even when this one fails.
            DatabaseGateway.SetDatabaseType(1);
            try
            {
                using (System.Data.IDbConnection con = DatabaseGateway.getConnection())
                {
                    con.Open();
                    System.Data.IDbCommand command = con.CreateCommand();
                    // Both tables are emptied first so the listings hold only the rows this run
                    // creates.
                    command.CommandText = "DELETE FROM Varebevaegelse; DELETE FROM Vare";
                    command.ExecuteNonQuery();
                }
                AssertBothLists(Run("2\n\n"));
            }
            finally
            {
                DatabaseGateway.SetDatabaseType(0);
            }
        }

        [Fact]
        public void PriceSetOnADatabaseItemIsWrittenThrough()
        {
            InEmptyFolder();
            Model.CreateDatabaseVarekatalog();
            VareImplDb vare = (VareImplDb)Model.GetVarekatalog().OpretVare(1, "Søm", 2, 1F);
            vare.SalgsEnhedsPris = 2.5F;
            // FindVare looks the item up again, so 2 on stock times 2.5 gives 5.0 only if the new
            // price reached what the catalogue reads.
            Assert.Equal(5.0, Model.GetVarekatalog().FindVare(1).Salgsværdi());
        }
    }
}
