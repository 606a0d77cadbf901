// Stand-in for SQL Server: runs this project's T-SQL on SQLite.
using System;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

public class SqlServerStandIn : DbProviderFactory
{
	public override DbConnection CreateConnection ()
	{
		return new Connection ();
	}

	class Connection : SqliteConnection
	{
		public override void Open ()
		{
			base.Open ();
			CreateFunction ("newid", () => Guid.NewGuid ().ToString ());
			CreateFunction ("nvarchar", (object n) => n);
			CreateFunction ("convert", (object type, object value) => value);
		}

		public override SqliteCommand CreateCommand ()
		{
			return new Command { Connection = this };
		}
	}

	// Drops [dbo]. and the N of an N'...' literal
	class Command : SqliteCommand
	{
		public override string CommandText
		{
			get { return base.CommandText; }
			set { base.CommandText = Regex.Replace (value, @"N?('(?:[^']|'')*')|\[dbo\]\.", "$1"); }
		}
	}
}
