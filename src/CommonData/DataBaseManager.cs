/*
 * Runs one SQL text per call on a new connection from the factory registered as
 * System.Data.SqlClient, which must be registered first; the using on cmd.Connection closes that
 * connection after each call.
 */
using System.Data;
using System.Data.Common;

namespace CommonData
{
	public class DataBaseManager
	{
		private readonly string ConnectStr;

		public DataBaseManager (string SqlConnectStr)
		{
			ConnectStr = SqlConnectStr;
		}

		public DataSet ExecuteDataSet (string sql)
		{
			DataSet ds = new DataSet ();
			// Adds the table that Load fills, so an empty result still gives Tables[0].
			ds.Tables.Add ();
			using (DbCommand cmd = Command (sql))
			using (cmd.Connection)
				ds.Tables[0].Load (cmd.ExecuteReader ());
			return ds;
		}

		public int ExecuteNonQuery (string sql)
		{
			using (DbCommand cmd = Command (sql))
			using (cmd.Connection)
				return cmd.ExecuteNonQuery ();
		}

		private DbCommand Command (string sql)
		{
			DbConnection conn = DbProviderFactories.GetFactory ("System.Data.SqlClient").CreateConnection ();
			conn.ConnectionString = ConnectStr;
			conn.Open ();
			DbCommand cmd = conn.CreateCommand ();
			cmd.CommandText = sql;
			return cmd;
		}
	}
}
