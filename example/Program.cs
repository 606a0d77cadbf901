/*
 * Runs MTest against a new temporary database file: registers SqlServerStandIn under the provider
 * name DataBaseManager looks up, creates the tables from MTest.sql, adds two users, lists them as
 * XML, then updates and deletes by GUID.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using CommonData;
using SampleDao;

// A caller's part: MTest on the SQL Server stand-in, in a new database file
DbProviderFactories.RegisterFactory ("System.Data.SqlClient", new SqlServerStandIn ());
MTest dao = new MTest ("Data Source=" + Path.GetTempFileName ());
dao.DBManager.ExecuteNonQuery (File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "MTest.sql")));
dao.Add (new WorkParameters { { "UserName", "ann" }, { "UserFullName", "A O'Neil" }, { "Birthday", "1990-05-01" }, { "Number", 2 } });
dao.Add (new WorkParameters { { "UserName", "bob" }, { "Number", 1 } });
DataSet sorted = dao.GetList (new WorkParameters { { "SortColumn", "Number" }, { "SortType", "asc" } });
Console.WriteLine (dao.GetList (new WorkParameters { { "LUserName", "a" } }).GetXml () + sorted.GetXml ());
// Sorted by Number ascending, row 0 is bob (1) and row 1 is ann (2), so bob's Number becomes 5 and
// ann is deleted.
dao.Update (new WorkParameters { { "GUID", sorted.Tables[0].Rows[0]["GUID"] }, { "Number", 5 } });
dao.Delete (new WorkParameters { { "GUID", sorted.Tables[0].Rows[1]["GUID"] } });
Console.WriteLine (dao.GetList (" order by [UserName]").GetXml ());
