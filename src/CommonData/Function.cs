/*
 * Doubles single quotes for a SQL literal: A O'Neil becomes A O''Neil.
 */
using System;

namespace CommonData
{
	public static class Function
	{
		public static string Quote (object value)
		{
			return Convert.ToString (value).Replace ("'", "''");
		}
	}
}
