/*
 * Hands out database connections for the gateways, choosing the provider from a static setting.
 * Set the type before the first call; the connection comes back unopened and the caller must open
 * and close it.
 */
using System.Data;
using System.Data.OleDb;
using MySql.Data.MySqlClient;

namespace VarekartotekApplication
{
	public class DatabaseGateway
	{
		public static void SetDatabaseType(int databasetype)
		{
			dbType = databasetype;
		}

		public static IDbConnection getConnection()
		 {      
			IDbConnection con = null;
			string connectionString;

			// A value of 0 gives a Jet OLE DB connection to the local Varesystem.mdb file, and 1
			// gives a MySQL connection on localhost. Any other value leaves con null, which is
			// returned as is.
			switch (dbType)
			{
				case 0 : //OleDbVariant
					connectionString =
						"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Varesystem.mdb;"
						+ "Jet OLEDB:Database Password=<password>;";
					con = new OleDbConnection(connectionString);
					break;
				case 1 : //MySqlVariant
					connectionString =
                        "Database=Varesystem;Data Source=localhost;User Id=root;Password=<password>";
					con = new MySqlConnection(connectionString);
					break;
			}
			
			return con;
		 }

		private static int dbType = 0;

	}
}
