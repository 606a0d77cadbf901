using System;

namespace CommonData
{
	public static class Function
	{
		/// <summary>
		/// The value as a string, each ' doubled
		/// </summary>
		public static string Quote (object value)
		{
			return Convert.ToString (value).Replace ("'", "''");
		}
	}
}
