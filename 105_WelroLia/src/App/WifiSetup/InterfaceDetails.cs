/*
 * Holds one network interface's alias, index, metric, connection state, DHCP setting and address
 * family, read from a string-keyed dictionary whose keys come from resource-string accessors. It
 * also renders them as labelled text lines. Missing text entries become empty strings, and the two
 * integer fields fall back to -1.
 */
using System.Collections.Generic;
using System.Text;

namespace App.WifiSetup
{
	internal class InterfaceDetails
	{
		public string InterfaceAlias;

		public int InterfaceIndex;

		public int InterfaceMetric;

		public string ConnectionState;

		public string Dhcp;

		public string AddressFamily;

		public InterfaceDetails()
		{
		}

		/// <summary>
		/// Each field is looked up by its own resource-provided key, so an absent key leaves an
		/// empty string rather than null.
		/// </summary>
		public InterfaceDetails(IDictionary<string, string> values)
		{
			InterfaceAlias = GetValue(values, global::Resources2.ResourceStrings.BD());
			InterfaceIndex = GetIntValue(values, global::Resources2.ResourceStrings.Bd());
			InterfaceMetric = GetIntValue(values, global::Resources2.ResourceStrings.BE());
			Dhcp = GetValue(values, global::Resources2.ResourceStrings.Be());
			ConnectionState = GetValue(values, global::Resources2.ResourceStrings.BF());
			AddressFamily = GetValue(values, global::Resources2.ResourceStrings.Bf());
		}

		/// <summary>
		/// Emits one line per field in a fixed order, each prefixed by its resource label; the
		/// integers print as -1 when they were missing.
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine(global::Resources2.ResourceStrings.BG() + InterfaceAlias);
			builder.AppendLine(global::Resources2.ResourceStrings.Bg() + InterfaceIndex.ToString());
			builder.AppendLine(global::Resources2.ResourceStrings.BH() + InterfaceMetric.ToString());
			builder.AppendLine(global::Resources2.ResourceStrings.Bh() + ConnectionState);
			builder.AppendLine(global::Resources2.ResourceStrings.BI() + Dhcp);
			builder.AppendLine(global::Resources2.ResourceStrings.Bi() + AddressFamily);
			return builder.ToString();
		}

		private static string GetValue(IDictionary<string, string> values, string key)
		{
			if (!values.ContainsKey(key))
			{
				return string.Empty;
			}

			return values[key];
		}

		/// <summary>
		/// Returns -1 when the key is absent, the value is empty, or int.TryParse fails. For
		/// example "25" gives 25 and "abc" gives -1, so a stored "-1" cannot be told apart from a
		/// missing value.
		/// </summary>
		private static int GetIntValue(IDictionary<string, string> values, string key)
		{
			string value = GetValue(values, key);
			if (string.IsNullOrEmpty(value))
			{
				return -1;
			}

			int number;
			if (int.TryParse(value, out number))
			{
				return number;
			}

			return -1;
		}
	}
}
