/*
 * Hashtable of named inputs that builds N'...' literals; a missing, null or empty value counts as
 * absent, so GetNullSqlParam gives NULL rather than N''.
 */
using System;
using System.Collections;

namespace CommonData
{
	public class WorkParameters : Hashtable
	{
		/// <summary>
		/// True when the key holds a non-empty value
		/// </summary>
		public override bool Contains (object key)
		{
			return Convert.ToString (this[key]) != "";
		}

		public object GetParam (string key)
		{
			return this[key];
		}

		public string GetSqlParam (string key)
		{
			return "N'" + Function.Quote (this[key]) + "'";
		}

		public string GetNullSqlParam (string key)
		{
			return Contains (key) ? GetSqlParam (key) : "NULL";
		}
	}
}
