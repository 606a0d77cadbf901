/*
 * Builds T-SQL text for the MTest table. The two GetList overloads run a SELECT through DBManager
 * and return a DataSet. _Add, _Update and _Delete override BaseDao members and only return
 * statement text built from WorkParameters values. The filtered queries add a clause only for each
 * key present in the parameters.
 */
using System;
using System.Data;
using System.Text;
using CommonData;

namespace SampleDao
{
    public class MTest : CommonData.BaseDao
    {
        /// <summary>
        /// Only these names may be spliced into ORDER BY; the check is an exact, case-sensitive
        /// match, so "username" is rejected.
        /// </summary>
        private static readonly string[] SortColumns = { "GUID", "UserName", "UserFullName", "Birthday", "Number" };

        /// <summary>
        /// This constructor assigns no DBManager, yet both GetList overloads dereference it.
        /// </summary>
        public MTest ()
		{
		}

		public MTest (string SqlConnectStr)
		{
			DBManager = new DataBaseManager (SqlConnectStr);
		}


		public string aaa()
		{
			return "aaa";
		}

		public DataSet GetList (string sql)
		{
			StringBuilder strSql = new StringBuilder ();

			strSql.AppendLine(" SELECT  ");
			strSql.AppendLine(" [GUID] ");
			strSql.AppendLine(" ,[UserName] ");
			strSql.AppendLine(" ,[UserFullName] ");
			strSql.AppendLine(" ,[Birthday] ");
			strSql.AppendLine(" ,[Number] ");
			strSql.AppendLine(" FROM [dbo].[MTest] ");
			// The caller's text is appended verbatim after FROM, so it must be a whole WHERE/ORDER
			// BY fragment or empty.
			strSql.AppendLine(sql);

			return DBManager.ExecuteDataSet (strSql.ToString ());
		}

		public DataSet GetList (WorkParameters Param)
		{
			StringBuilder strSql = new StringBuilder ();

			strSql.AppendLine(" SELECT  ");
			strSql.AppendLine(" [GUID] ");
			strSql.AppendLine(" ,[UserName] ");
			strSql.AppendLine(" ,[UserFullName] ");
			strSql.AppendLine(" ,[Birthday] ");
			strSql.AppendLine(" ,[Number] ");
			strSql.AppendLine(" FROM [dbo].[MTest] ");
			// "1=1" lets every optional filter begin with "and", whichever subset of keys is
			// present.
			strSql.AppendLine(" where 1=1 ");

			if (Param.Contains("GUID"))
				strSql.AppendLine(" and [GUID] = " + Param.GetSqlParam("GUID"));

			if (Param.Contains("LUserName"))
				strSql.AppendLine(" and [UserName] like N'" + CommonData.Function.Quote(Param.GetParam("LUserName")) + "%'");

			if (Param.Contains("LUserFullName"))
				strSql.AppendLine(" and [UserFullName] like N'" + CommonData.Function.Quote(Param.GetParam("LUserFullName")) + "%'");


			if (Param.Contains("SortColumn"))
			{
				string sortColumn = Convert.ToString(Param.GetParam("SortColumn"));
				string sortType = Convert.ToString(Param.GetParam("SortType"));
				// An unlisted column drops the ORDER BY entirely rather than failing.
				if (Array.IndexOf(SortColumns, sortColumn) >= 0)
				{
					// Trace: " DESC " gives "desc"; null or "up" gives "", leaving SQL Server's
					// default ascending order.
					string direction = string.Equals((sortType ?? "").Trim(), "desc", StringComparison.OrdinalIgnoreCase) ? "desc"
						: string.Equals((sortType ?? "").Trim(), "asc", StringComparison.OrdinalIgnoreCase) ? "asc" : "";
					strSql.Append(" order by [" + sortColumn + "] " + direction);
				}
			}

			return DBManager.ExecuteDataSet (strSql.ToString ());
		}

		public override string _Add (WorkParameters Param)
		{
			StringBuilder strSql = new StringBuilder ();

			// GUID is absent from the column list, so the insert sets no value for it.
			strSql.AppendLine(" INSERT INTO [MTest] ");
			strSql.AppendLine(" ( ");
			strSql.AppendLine(" [UserName] ");
			strSql.AppendLine(" ,[UserFullName] ");
			strSql.AppendLine(" ,[Birthday] ");
			strSql.AppendLine(" ,[Number] ");
			strSql.AppendLine(" ) ");
			strSql.AppendLine(" VALUES ");
			strSql.AppendLine(" ( ");
			strSql.AppendLine("  " + Param.GetSqlParam("UserName"));
			strSql.AppendLine(" , " + Param.GetNullSqlParam("UserFullName"));
			strSql.AppendLine(" , " + Param.GetSqlParam("Birthday"));
			strSql.AppendLine(" , " + Param.GetSqlParam("Number"));
			strSql.AppendLine(" ) ");

			// Returns the INSERT text without running it.
			return strSql.ToString();
		}


		public override string _Update (WorkParameters Param)
		{
			StringBuilder strSql = new StringBuilder ();

			strSql.AppendLine(" UPDATE [MTest] ");
			strSql.AppendLine(" SET  ");
			// This no-op assignment keeps SET valid when no optional column is given and lets each
			// later one start with a comma.
			strSql.AppendLine(" [GUID] =  [GUID] ");

			if (Param.Contains("UserName") )
				strSql.AppendLine(" ,[UserName] =  " + Param.GetSqlParam("UserName") );

			if (Param.Contains("UserFullName") )
				strSql.AppendLine(" ,[UserFullName] =  " + Param.GetSqlParam("UserFullName") );

			if (Param.Contains("Birthday") )
				strSql.AppendLine(" ,[Birthday] =  " + Param.GetSqlParam("Birthday") );

			if (Param.Contains("Number") )
				strSql.AppendLine(" ,[Number] =  " + Param.GetSqlParam("Number") );

			strSql.AppendLine(" WHERE  ");
			// GUID is compared as nvarchar(40) text against the parameter.
			strSql.AppendLine(" convert(nvarchar(40),[GUID]) =  " + Param.GetSqlParam("GUID"));

			return strSql.ToString();
		}

		/// <summary>
		/// Delete row by key
		/// </summary>
		public override string _Delete (WorkParameters Param)
		{
			// Removes each row whose GUID text matches; the statement is returned, not run.
			StringBuilder strSql = new StringBuilder ();
			strSql.AppendLine(" delete from [MTest] ");
			strSql.AppendLine(" where ");
			strSql.AppendLine(" convert(nvarchar(40),[GUID]) = " + Param.GetSqlParam("GUID"));

			return strSql.ToString();
		}

    }
}
