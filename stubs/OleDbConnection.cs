// Stand-in for System.Data.OleDb.OleDbConnection: the Jet OLE DB provider exists only on
// Windows, so this connection hands on to SQLite (Microsoft.Data.Sqlite). The file that the
// connection string's Data Source names holds the data; Provider and the Jet password are not
// used. On opening it makes the tables Vare and Varebevaegelse when they are missing, as an
// Access file would come with them.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection : SqliteConnection
	{
		public OleDbConnection(string connectionString)
			: base("Data Source=" + new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"])
		{
		}

		public override void Open()
		{
			base.Open();
			IDbCommand command = CreateCommand();
			command.CommandText =
				"CREATE TABLE IF NOT EXISTS Vare (ID INTEGER PRIMARY KEY AUTOINCREMENT," +
				" Varenr INTEGER, Betegnelse TEXT, AntalPaaLager INTEGER, SalgsEnhedsPris REAL);" +
				"CREATE TABLE IF NOT EXISTS Varebevaegelse (ID INTEGER PRIMARY KEY AUTOINCREMENT," +
				" Antal INTEGER, Dato INTEGER, Stykpris REAL, Type INTEGER, VareID INTEGER)";
			command.ExecuteNonQuery();
		}
	}
}
