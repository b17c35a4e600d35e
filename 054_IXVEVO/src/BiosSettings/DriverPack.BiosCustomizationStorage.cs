/*
 * Holds the parsed forms of BIOS data. BiosSetting is the JSON shape of one Get-BiosSetting entry,
 * and BiosVersion is one line of version text split by regular expressions into Ver, Date and Bin.
 * BiosVersion orders by Date through CompareTo, while == and GetHashCode work on the dotted Ver
 * parts, so sorting and equality use different fields.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace BiosSettings
{
	internal class BiosVersion : BiosSetting.BiosRecord, IComparable<BiosVersion>
	{

		public string PropertyName => "SystemBIOSVersion";
		public string Ver { get; private set; } = "";
		public DateTime Date { get; private set; }
		public string DateAsString { get; private set; } = "";
		public string Bin { get; private set; } = "";

		private string rawValue = "";

		public BiosVersion() { }
		/// <summary>
		/// Null or empty input leaves every field at its default. A date that fits neither the
		/// three-token 12-hour form nor yyyy-MM-dd makes ParseExact throw.
		/// </summary>
		public BiosSetting.BiosRecord Parse(string biosSetting)
		{
			if (string.IsNullOrEmpty(biosSetting))
			{
				return this;
			}
			rawValue = biosSetting;
			// Each field is the first group of its match, without the Ver:/Date:/Bin: label.
			Ver = Regex.Match(biosSetting, @"Ver:(\S+(?:\s+\S+)*?)(?=\s+Date:)").Groups[1].Value.ToString();
			// Captures the three whitespace-separated tokens after Date:, that is the date, time
			// and AM/PM marker. With fewer tokens the match is empty, and the ISO form below is
			// tried instead.
			DateAsString = Regex.Match(biosSetting, @"Date:((?:\S+\s+){2}\S+)").Groups[1].Value.ToString();
			if (string.IsNullOrEmpty(DateAsString))
			{
				DateAsString = Regex.Match(biosSetting, @"Date:(\d{4}-\d{2}-\d{2})").Groups[1].Value.ToString();
				Date = DateTime.ParseExact(DateAsString, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
			}
			else
			{
				Date = DateTime.ParseExact(DateAsString, "MM/dd/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);
			}
			Bin = Regex.Match(biosSetting, @"Bin:(\w+.*)").Groups[1].Value.ToString();
			return this;
		}

		/// <summary>
		/// Both DateAsString values must be in MM/dd/yyyy hh:mm:ss tt form, or ParseExact throws.
		/// The &lt; operator simply swaps the operands.
		/// </summary>
		public static bool operator >(BiosVersion _this, BiosVersion? other)
		{
			var thisDatetime = DateTime.ParseExact(_this.DateAsString, "MM/dd/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);
			var otherDatetime = DateTime.ParseExact(other!.DateAsString, "MM/dd/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);
			return thisDatetime > otherDatetime;
		}

		public static bool operator <(BiosVersion _this, BiosVersion? other)
		{
			return other > _this;
		}

		/// <summary>
		/// Two versions are equal when Ver has the same number of dot-separated parts and each part
		/// has the same integer value, so "1.02" equals "1.2". A part that is not a number throws
		/// FormatException.
		/// </summary>
		public static bool operator ==(BiosVersion? _this, BiosVersion? other)
		{
			var thisVer = _this!.Ver.Split('.');
			var otherVer = other!.Ver.Split('.');
			if (thisVer.Count() != otherVer.Count())
			{
				return false;
			}
			for (int i = 0; i < thisVer.Count(); i++)
			{
				int thisVerDigit = Convert.ToInt32(thisVer[i]);
				int ortherVerDigit = Convert.ToInt32(otherVer[i]);
				if (thisVerDigit != ortherVerDigit)
				{
					return false;
				}
			}
			return true;
		}
		public static bool operator !=(BiosVersion? _this, BiosVersion? other)
		{
			return !(_this == other);
		}

		public override bool Equals(object? other)
		{
			return IsEqualTo(other as BiosVersion);
		}
		public bool IsEqualTo(BiosVersion? other)
		{
			if (other is null)
			{
				return false;
			}
			return this == other;
		}

		/// <summary>
		/// The D2 format has no effect on string parts, so each part is copied as written and
		/// missing parts up to four become "00". For example, Ver "1.2" gives "120000" and hash
		/// 120000. Text that does not fit in an int falls back to the base hash.
		/// </summary>
		public override int GetHashCode()
		{
			var verSplit = Ver.Split('.');
			string versionAsString = "";
			for (int i = 0; i < 4; i++)
			{
				if (i < verSplit.Count())
				{
					versionAsString += $"{verSplit[i],0:D2}";
					continue;
				}
				versionAsString += $"00";
			}
			if (int.TryParse(versionAsString, out var result))
			{
				return result;
			}
			return base.GetHashCode();
		}

		/// <summary>
		/// Compares Date only. A null other makes both lifted comparisons false, so the method
		/// returns -1.
		/// </summary>
		public int CompareTo(BiosVersion? other)
		{
			if (this.Date > other?.Date)
			{
				return 1;
			}
			if (this.Date == other?.Date)
			{
				return 0;
			}
			return -1;
		}

		public static implicit operator BiosVersion(string value)
		{
			var result = new BiosVersion();
			result.Parse(value);
			return result;
		}
		public override string ToString()
		{
			return rawValue;
		}
	}


	internal class BiosSetting
	{
		/// <summary>
		/// Implemented by types that ReadSetting can build: PropertyName names the setting to
		/// query, and Parse fills the object from the cmdlet output.
		/// </summary>
		internal interface BiosRecord
		{
			string PropertyName { get; }
			BiosRecord Parse(string value);
		}

		public string Class { get; init; } = "";
		public string InstanceName { get; set; } = "";
		public string Name { get; set; } = "";
		public string Path { get; set; } = "";
		public string Value { get; set; } = "";
		public int? DisplayInUI { get; set; }
		public int? IsReadOnly { get; set; }
		public int? RequiresPhysicalPresence { get; set; }
		public int? SecurityLevel { get; set; }
		public int? Sequence { get; set; }
		public IEnumerable<string> Elements { get; set; } = new List<string>();
		public IEnumerable<string>? PossibleValues { get; set; }
		/// <summary>
		/// A non-zero IsReadOnly is refused, and a missing IsReadOnly counts as writable. Only the
		/// Ordered List and Setting classes accept a value, which is passed through unchanged.
		/// </summary>
		public bool TryResolveValue(string originSetting, out string targetSetting)
		{
			targetSetting = "";
			if (IsReadOnly.HasValue)
			{
				if (IsReadOnly.Value != 0)
				{
					return false;
				}
			}
			if (Class == "Ordered List" || Class == "Setting")
			{
				targetSetting = originSetting;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unknown JSON members and nulls are skipped, and a null result becomes an empty list.
		/// Malformed JSON still throws.
		/// </summary>
		public static IEnumerable<BiosSetting> ParseSettingsJson(string json)
		{
			var jsonSetting = new JsonSerializerSettings
			{
				NullValueHandling = NullValueHandling.Ignore,
				MissingMemberHandling = MissingMemberHandling.Ignore
			};
			return JsonConvert.DeserializeObject<IEnumerable<BiosSetting>>(json, jsonSetting) ?? new List<BiosSetting>();

		}


	}

}
