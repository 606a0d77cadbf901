/*
 * Tests MTest through xUnit; each test gets a fresh instance, so the constructor builds a new
 * temporary database with two users, ann's (Number 2) and bob (Number 1), and checks the rows
 * GetList returns as UserName plus Number.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using CommonData;
using SampleDao;
using Xunit;

public class MTestTests
{
	MTest Dao = new MTest ("Data Source=" + Path.GetTempFileName ());

	public MTestTests ()
	{
		DbProviderFactories.RegisterFactory ("System.Data.SqlClient", new SqlServerStandIn ());
		Dao.DBManager.ExecuteNonQuery (File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "MTest.sql")));
		Dao.Add (P ("UserName", "ann's", "UserFullName", "Ann", "Number", 2));
		Dao.Add (P ("UserName", "bob", "UserFullName", "", "Number", 1));
	}

	WorkParameters P (params object[] kv)
	{
		WorkParameters p = new WorkParameters ();
		// Reads alternating keys and values; an odd count throws on kv[i + 1].
		for (int i = 0; i < kv.Length; i += 2)
			p[kv[i]] = kv[i + 1];
		return p;
	}

	/// <summary>
	/// Joins each row as UserName and Number with no separator, as bob1.
	/// </summary>
	string Rows (DataSet ds) => string.Join (",", ds.Tables[0].Rows.Cast<DataRow> ().Select (r => r["UserName"] + "" + r["Number"]));

	string Rows (params object[] kv) => Rows (Dao.GetList (P (kv)));

	object Bob () => Dao.GetList ("where [UserName] = 'bob'").Tables[0].Rows[0]["GUID"];

	[Fact]
	public void GetListTakesTail () => Assert.Equal ("bob1,ann's2", Rows (Dao.GetList (" order by [Number]")));

	[Fact]
	public void GetListFilters ()
	{
		Assert.Equal ("bob1", Rows ("LUserName", "B"));
		Assert.Equal ("ann's2", Rows ("LUserFullName", "Ann"));
	}

	[Fact]
	public void Add () => Assert.Equal (1, Dao.Add (P ("UserName", "cy")));

	[Fact]
	public void UpdateChangesOnlyGivenFields ()
	{
		// The empty UserName counts as absent, so only Number changes and bob stays bob.
		Assert.Equal (1, Dao.Update (P ("GUID", Bob (), "Number", 5, "UserName", "")));
		Assert.Equal ("ann's2,bob5", Rows ());
	}

	[Fact]
	public void Delete ()
	{
		Assert.Equal (1, Dao.Delete (P ("GUID", Bob ())));
		Assert.Equal ("ann's2", Rows ());
	}

	[Fact]
	public void EmptyIsNotGivenAndQuoteRoundTrips ()
	{
		// An empty filter counts as not given and lists both users.
		Assert.Equal ("ann's2,bob1", Rows ("LUserName", ""));
		Assert.Equal ("bob1", Rows (Dao.GetList ("where [UserFullName] is null")));
	}

	[Fact]
	public void SortsByListedColumnOnly ()
	{
		Assert.Equal ("bob1,ann's2", Rows ("SortColumn", "Number", "SortType", "asc"));
		Assert.Equal ("bob1,ann's2", Rows ("SortColumn", "UserName", "SortType", "DESC"));
		// Bad is not a sortable column, so the sort is ignored.
		Assert.Equal ("ann's2,bob1", Rows ("SortColumn", "Bad", "SortType", "desc"));
	}
}
