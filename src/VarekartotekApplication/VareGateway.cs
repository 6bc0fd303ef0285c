/*
 * Maps rows of the Vare table to VareImplDb objects and writes changes back to the table. Each
 * method opens its own connection through DatabaseGateway, runs one SQL statement and closes the
 * connection. The setters and stock methods of VareImplDb call the three Ret methods. OpretVare
 * reads the new row back through FindVare.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;

namespace VarekartotekApplication
{
	public class VareGateway
	{
		/// <summary>
		/// Opens the connection before returning it, so callers can create commands at once. The
		/// using declarations in the callers dispose it.
		/// </summary>
		private static IDbConnection getConnection()
		{
			IDbConnection con = DatabaseGateway.getConnection();     
			con.Open();
			return con;
		}
		
		public static List<Vare> GetAlleVarer()
		{
			List<Vare> vareList = new List<Vare>();
			using IDbConnection con = getConnection();
			IDbCommand command = con.CreateCommand();
			command.CommandText = "SELECT * FROM Vare";
			using IDataReader reader = command.ExecuteReader();
			while (reader.Read())
			{
				// Every column is turned into text and parsed, so the values must parse with the
				// current culture's number format. A null ID, for example, makes int.Parse throw.
				Vare vare = new VareImplDb (int.Parse ((reader ["ID"]).ToString()),
					int.Parse (reader ["Varenr"].ToString()),
					reader ["Betegnelse"].ToString(),
					int.Parse (reader ["AntalPaaLager"].ToString()),
					float.Parse (reader ["SalgsEnhedsPris"].ToString()));
				vareList.Add(vare);
			}
			reader.Close();
			con.Close();
			return vareList;
		}

		public static Vare FindVare(int varenr)
		{
			Vare vare = null;
			using IDbConnection con = getConnection();
			IDbCommand command = con.CreateCommand();
			// Only the first matching row is read. If no row has this varenr, the method returns
			// null.
			command.CommandText = "SELECT * FROM Vare WHERE Varenr="+varenr;
			using IDataReader reader = command.ExecuteReader();
			if (reader.Read())
			{
				vare = new VareImplDb (int.Parse ((reader ["ID"]).ToString()),
					int.Parse (reader ["Varenr"].ToString()),
					reader ["Betegnelse"].ToString(),
					int.Parse (reader ["AntalPaaLager"].ToString()),
					float.Parse (reader ["SalgsEnhedsPris"].ToString()));
			}
			reader.Close();
			con.Close();

			return vare;
		}

		public static Vare OpretVare(int varenr, string betegnelse, int antalPåLager, float salgsEnhedsPris)
		{
			using IDbConnection con = getConnection();     
			IDbCommand command = con.CreateCommand();
			// Only betegnelse goes in as a parameter. The numbers are put straight into the SQL
			// text, and the price has its comma swapped for a dot so that SQL reads it as a
			// decimal. For example, 12,5 under a comma culture becomes 12.5.
			command.CommandText = "INSERT INTO Vare " +
				" (Varenr, Betegnelse, AntalPaaLager, SalgsEnhedsPris) VALUES ("+
				varenr + ",@betegnelse," +
				antalPåLager + "," +
				salgsEnhedsPris.ToString().Replace(',','.') + ")"; 
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = "@betegnelse";
			// A null betegnelse is stored as an empty string.
			parameter.Value = betegnelse ?? "";
			command.Parameters.Add(parameter);
			command.ExecuteNonQuery();
			con.Close();

			// The row is read back by varenr to get the ID the database assigned. If several rows
			// share that varenr, the first one read is returned.
			return FindVare(varenr);
		}

		public static void RetVareBetegnelse(int id, string betegnelse)
		{
			using IDbConnection con = getConnection();     
			IDbCommand command = con.CreateCommand();
			// The row is addressed by its ID, not by varenr.
			command.CommandText = "UPDATE Vare " +
				" SET Betegnelse=@betegnelse"+
				" WHERE ID=" + id;
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = "@betegnelse";
			parameter.Value = betegnelse ?? "";
			command.Parameters.Add(parameter);
			command.ExecuteNonQuery();
			con.Close();
		}

		public static void RetSalgsEnhedsPris(int id, float salgsEnhedsPris)
		{
			using IDbConnection con = getConnection();     
			IDbCommand command = con.CreateCommand();
			command.CommandText = "UPDATE Vare " +
				" SET SalgsEnhedsPris=" + salgsEnhedsPris.ToString().Replace(',','.') +
				" WHERE ID=" + id;
			command.ExecuteNonQuery();
			con.Close();
		}

		public static void RetAntalPåLager(int id, int antalPåLager)
		{
			using IDbConnection con = getConnection();     
			IDbCommand command = con.CreateCommand();
			command.CommandText = "UPDATE Vare " +
				" SET AntalPaaLager=" + antalPåLager +
				" WHERE ID=" + id;
			command.ExecuteNonQuery();
			con.Close();
		}
	}
}
