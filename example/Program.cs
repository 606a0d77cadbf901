using System;
using System.Data;
using System.Data.Common;
using System.IO;
using CommonData;
using SampleDao;

// A caller's part: MTest on the SQL Server stand-in
DbProviderFactories.RegisterFactory ("System.Data.SqlClient", new SqlServerStandIn ());
string file = Path.Combine (Path.GetTempPath (), "mtest.db");
File.Delete (file);
MTest dao = new MTest ("Data Source=" + file);
dao.DBManager.ExecuteNonQuery (File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "MTest.sql")));
dao.Add (new WorkParameters { { "UserName", "ann" }, { "UserFullName", "Ann O'Hara" }, { "Birthday", "1990-05-01" }, { "Number", 2 } });
dao.Add (new WorkParameters { { "UserName", "bob" }, { "Birthday", "1985-01-20" }, { "Number", 1 } });
DataRowCollection ann = Print ("LUserName a:", dao.GetList (new WorkParameters { { "LUserName", "a" } }));
DataRowCollection sorted = Print ("sorted by Number:", dao.GetList (new WorkParameters { { "SortColumn", "Number" }, { "SortType", "asc" } }));
dao.Update (new WorkParameters { { "GUID", sorted[0]["GUID"] }, { "Number", 5 } });
dao.Delete (new WorkParameters { { "GUID", ann[0]["GUID"] } });
Print ("bob updated, ann deleted:", dao.GetList (" order by [UserName]"));

DataRowCollection Print (string title, DataSet ds)
{
	Console.WriteLine (title);
	foreach (DataRow row in ds.Tables[0].Rows)
		Console.WriteLine ("  " + string.Join (" | ", row.ItemArray));
	return ds.Tables[0].Rows;
}
