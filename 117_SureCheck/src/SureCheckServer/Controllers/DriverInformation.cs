/*
 * Holds one driver's descriptive text fields and state flags, filled from a string-to-string
 * dictionary keyed by field name. The dictionary constructor reads each text field through
 * GetValue and each flag through GetBoolValue, so absent or malformed entries become defaults
 * instead of exceptions. ToString renders every field as a "Name = value" line.
 */
using System.Collections.Generic;
using System;
using System.Text;

namespace SureCheckServer.Controllers
{
	public class DriverInformation
	{
		public string Title;
		public string Description;
		public string DriverModel;
		public string DriverClass;
		public string DriverManufacturer;
		public string Type;
		public string UninstallationNotes;
		public string SupportUrl;
		public bool IsPresent;
		public bool IsDownloaded;
		public bool IsInstalled;
		public bool RebootRequired;

		public DriverInformation()
		{
		}

		/// <summary>
		/// Keys must match the field names exactly. A missing text key gives an empty string, and a
		/// missing or unparseable flag gives false.
		/// </summary>
		public DriverInformation(IDictionary<string, string> dictionnary)
		{
			Title = GetValue(dictionnary, "Title");
			Description = GetValue(dictionnary, "Description");
			DriverModel = GetValue(dictionnary, "DriverModel");
			DriverClass = GetValue(dictionnary, "DriverClass");
			DriverManufacturer = GetValue(dictionnary, "DriverManufacturer");
			Type = GetValue(dictionnary, "Type");
			UninstallationNotes = GetValue(dictionnary, "UninstallationNotes");
			SupportUrl = GetValue(dictionnary, "SupportUrl");
			IsPresent = GetBoolValue(dictionnary, "IsPresent");
			IsDownloaded = GetBoolValue(dictionnary, "IsDownloaded");
			IsInstalled = GetBoolValue(dictionnary, "IsInstalled");
			RebootRequired = GetBoolValue(dictionnary, "RebootRequired");
		}

		/// <summary>
		/// Emits one line per field, in the same order the constructor reads them. Each line ends
		/// with Environment.NewLine, and flags print as "True" or "False".
		/// </summary>
		public override string ToString()
		{
			StringBuilder results = new StringBuilder();
			results.AppendLine("Title = " + Title);
			results.AppendLine("Description = " + Description);
			results.AppendLine("DriverModel = " + DriverModel);
			results.AppendLine("DriverClass = " + DriverClass);
			results.AppendLine("DriverManufacturer = " + DriverManufacturer);
			results.AppendLine("Type = " + Type);
			results.AppendLine("UninstallationNotes = " + UninstallationNotes);
			results.AppendLine("SupportUrl = " + SupportUrl);
			results.AppendLine("IsPresent = " + IsPresent.ToString());
			results.AppendLine("IsDownloaded = " + IsDownloaded.ToString());
			results.AppendLine("IsInstalled = " + IsInstalled.ToString());
			results.AppendLine("RebootRequired = " + RebootRequired.ToString());
			return results.ToString();
		}

		/// <summary>
		/// Checks ContainsKey before indexing so that a missing key yields an empty string rather
		/// than KeyNotFoundException. A key that is present with a null value still returns null.
		/// </summary>
		private static string GetValue(IDictionary<string, string> dict, string key)
		{
			if (!dict.ContainsKey(key))
				return string.Empty;
			return dict[key];
		}

		/// <summary>
		/// Boolean.TryParse accepts "true" or "false" in any case, with surrounding whitespace.
		/// Values such as "1" or "yes" therefore fall through to false.
		/// </summary>
		private static Boolean GetBoolValue(IDictionary<string, string> dict, string key)
		{
			var val = GetValue(dict, key);
			if (String.IsNullOrEmpty(val))
			{
				return false;
			}
			Boolean intVal;
			if (Boolean.TryParse(val, out intVal))
			{
				return intVal;
			}
			return false;
		}

		/// <summary>
		/// Uses -1 as the fallback, so "42" gives 42, while "abc", an empty value or a missing key
		/// gives -1. A stored "-1" cannot be told apart from these failures.
		/// </summary>
		private static int GetIntValue(IDictionary<string, string> dict, string key)
		{
			var val = GetValue(dict, key);
			if (String.IsNullOrEmpty(val))
				return -1;
			int intVal;
			if (int.TryParse(val, out intVal))
			{
				return intVal;
			}
			return -1;
		}
	}
}
