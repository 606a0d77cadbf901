using System.Data;
using System.Data.Common;

namespace CommonData
{
	/// <summary>
	/// Runs SQL through the provider registered as "System.Data.SqlClient"
	/// </summary>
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
			using (DbConnection conn = Open ())
			using (DbCommand cmd = conn.CreateCommand ())
			{
				cmd.CommandText = sql;
				DataTable table = new DataTable ();
				table.Load (cmd.ExecuteReader ());
				ds.Tables.Add (table);
			}
			return ds;
		}

		public int ExecuteNonQuery (string sql)
		{
			using (DbConnection conn = Open ())
			using (DbCommand cmd = conn.CreateCommand ())
			{
				cmd.CommandText = sql;
				return cmd.ExecuteNonQuery ();
			}
		}

		private DbConnection Open ()
		{
			DbConnection conn = DbProviderFactories.GetFactory ("System.Data.SqlClient").CreateConnection ();
			conn.ConnectionString = ConnectStr;
			conn.Open ();
			return conn;
		}
	}
}
