namespace CommonData
{
	/// <summary>
	/// Base of a table's DAO: runs the SQL that _Add, _Update and _Delete build
	/// </summary>
	public abstract class BaseDao
	{
		public DataBaseManager DBManager { get; set; }

		public abstract string _Add (WorkParameters Param);

		public abstract string _Update (WorkParameters Param);

		public abstract string _Delete (WorkParameters Param);

		public int Add (WorkParameters Param)
		{
			return DBManager.ExecuteNonQuery (_Add (Param));
		}

		public int Update (WorkParameters Param)
		{
			return DBManager.ExecuteNonQuery (_Update (Param));
		}

		public int Delete (WorkParameters Param)
		{
			return DBManager.ExecuteNonQuery (_Delete (Param));
		}
	}
}
