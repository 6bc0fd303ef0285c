/*
 * Reads and writes rows of the Varebevaegelse table, which record purchases and sales of a product
 * by its VareID. Each method opens its own connection through DatabaseGateway and closes it after
 * one statement. OpretVarebevaegelse inserts a row and then calls GetLastVarebevaegelse to return
 * it as an object.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace VarekartotekApplication
{
	public class VarebevaegelsesGateway
	{
		private static IDbConnection getConnection()
		{
			IDbConnection con = DatabaseGateway.getConnection();     
			con.Open();
			return con;
		}
		public static List<Varebevaegelse> GetVaresVarebevaegelser(int vareId)
		{
			List<Varebevaegelse> varebevaegelseList = new List<Varebevaegelse>();
			using IDbConnection con = getConnection();
			IDbCommand command = con.CreateCommand();
			// Returns an empty list when the product has no movements.
			command.CommandText = "SELECT * FROM Varebevaegelse WHERE VareID=" + vareId;
			using IDataReader reader = command.ExecuteReader();
			while (reader.Read())
			{
				// The Type column is stored as art in the object: 0 for a purchase and 1 for a
				// sale, as VareImplDb writes them.
				Varebevaegelse varebevaegelse = new VarebevaegelseImplDb (int.Parse ((reader ["ID"]).ToString()),
					int.Parse (reader ["Antal"].ToString()),
					int.Parse (reader ["Dato"].ToString()),
					float.Parse (reader ["Stykpris"].ToString()),
					int.Parse (reader ["Type"].ToString()),
					int.Parse (reader ["VareId"].ToString()));
				varebevaegelseList.Add(varebevaegelse);
			}
			reader.Close();
			con.Close();
			return varebevaegelseList;
		}
		public static Varebevaegelse GetLastVarebevaegelse()
		{
			Varebevaegelse varebevaegelse = null;
			using IDbConnection con = getConnection();
			IDbCommand command = con.CreateCommand();
			// Sorting by ID in descending order puts the highest ID first, and only that row is
			// read. On an empty table the method returns null.
			command.CommandText = "SELECT * FROM Varebevaegelse ORDER BY ID desc";
			using IDataReader reader = command.ExecuteReader();
			if (reader.Read())
			{
				varebevaegelse = new VarebevaegelseImplDb (int.Parse ((reader ["ID"]).ToString()),
					int.Parse (reader ["Antal"].ToString()),
					int.Parse (reader ["Dato"].ToString()),
					float.Parse (reader ["Stykpris"].ToString()),
					int.Parse (reader ["Type"].ToString()),
					int.Parse (reader ["VareId"].ToString()));
			}
			reader.Close();
			con.Close();
			return varebevaegelse;
		}

		public static Varebevaegelse OpretVarebevaegelse(int antal, int dato, float stykpris, int type, int vareId)
		{
			using IDbConnection con = getConnection();     
			IDbCommand command = con.CreateCommand();
			command.CommandText = "INSERT INTO Varebevaegelse " +
				" (Antal, Dato, Stykpris, Type, VareID) VALUES ("+
				antal + "," +
				dato + "," +
				stykpris.ToString().Replace(',','.') + "," +
				type + "," +
				vareId + ")"; 
			command.ExecuteNonQuery();
			con.Close();

			// Returns the row with the highest ID at the time of the call, taken to be the row
			// just inserted.
			return GetLastVarebevaegelse();
		}

	}
}
