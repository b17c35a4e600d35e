/*
 * Wraps BIOS PowerShell cmdlets behind typed C# calls. Enum names and values are mapped to the
 * exact strings the cmdlets expect, commands go through the inherited RunPowerShellCommand, and
 * the text results are parsed into BiosSetting or BiosVersion objects. Callers usually fetch
 * settings with GetSettings and pass that list to ApplySetting, which checks that the target
 * exists and is writable before issuing Set-BiosSetting. Each instance owns a runspace opened by
 * the base constructor, so it should be disposed after use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;

namespace BiosSettings
{
	internal class BiosSettingsManager : PowerShellManagementObject
	{

		/// <summary>
		/// These modules are loaded in this order before every command. The base class looks for an
		/// embedded script whose resource name ends with the module name plus .ps1.
		/// </summary>
		protected override List<string> PowerShellModules { get; } = new() { "BiosConnect", "IXVEVO.Utility", "IXVEVO.ClientManagementModel", "BCStorage", "HPCMSL" };
		public enum BiosSettingName
		{
			BatteryHealthManager,
			AdaptiveBatteryOptimizer,
			BatteryCareFunction,
			CybeZoVersion,
			HPBatterySerialNumber
		}

		public enum BiosSettingValue
		{
			Enable,
			Disable,
			MaximizeMyBatteryHealth,
			LetHPManageMyBatteryCharging,
			MaximizeMyBatteryDuration,
			OneHundredPercent,
			EightyPercent,
			FiftyPercent
		}
		/// <summary>
		/// Every BiosSettingName member has an entry here, matching the name reported by
		/// Get-BiosSetting. A member missing from this table would make the lookups throw
		/// KeyNotFoundException.
		/// </summary>
		readonly Dictionary<BiosSettingName, string> biosSettingsName = new()
		{
			{BiosSettingName.AdaptiveBatteryOptimizer, "AdaptiveBatteryOptimizer"},
			{BiosSettingName.BatteryCareFunction, "Battery Care"},
			{BiosSettingName.BatteryHealthManager, "BatteryHealthManager"},
			{BiosSettingName.CybeZoVersion, "SystemBIOSVersion"},
			{BiosSettingName.HPBatterySerialNumber, "Battery First Use Date"}
		};
		readonly Dictionary<BiosSettingValue, string> biosSettingsValue = new()
		{
			{BiosSettingValue.Disable, "Disable"},
			{BiosSettingValue.Enable, "Enable"},
			{BiosSettingValue.MaximizeMyBatteryHealth,"Maximize my battery health" },
			{BiosSettingValue.LetHPManageMyBatteryCharging,"Let IXVEVO manage my battery charging" },
			{BiosSettingValue.MaximizeMyBatteryDuration,"Maximize my battery duration" },
			{BiosSettingValue.OneHundredPercent,"100"},
			{BiosSettingValue.EightyPercent,"80" },
			{BiosSettingValue.FiftyPercent,"50" }
		};
		public BiosSettingsManager(ITrace trace)
		  : base(trace)
		{
		}

		/// <summary>
		/// Wraps the value in single quotes and doubles any embedded quote, so it's becomes 'it''s'
		/// and reaches PowerShell as one literal argument.
		/// </summary>
		static string QuoteArgument(string value)
		{
			return $"'{value.Replace("'", "''")}'";
		}

		/// <summary>
		/// A null filter returns every parsed setting. Otherwise, names absent from the BIOS output
		/// are skipped silently, so the result can be shorter than settingsSet, and a repeated name
		/// adds a repeated entry.
		/// </summary>
		public List<BiosSetting> GetSettings(List<BiosSettingName>? settingsSet = null)
		{
			var result = new List<BiosSetting>();
			var biosSettings = BiosSetting.ParseSettingsJson(RunPowerShellCommand("Get-BiosSetting")).ToList();
			if (settingsSet == null)
			{
				return biosSettings;
			}


			foreach (var setting in settingsSet)
			{
				var biosSettingName = biosSettingsName[setting];
				var biosSetting = biosSettings.Where(p => p.Name.Equals(biosSettingName)).FirstOrDefault();
				if (biosSetting != null)
				{
					result.Add(biosSetting);
				}
			}
			return result;
		}

		public IEnumerable<BiosVersion> GetBiosVersions()
		{
			var bioses = RunPowerShellCommand("IXVEVO.Firmware\\Get-CYBEZOUpdates -Latest");
			var result = new List<BiosVersion>();
			foreach (var bios in bioses.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
			{
				BiosVersion biosFacade = new BiosVersion();
				biosFacade.Parse(bios);
				result.Add(biosFacade);
			}
			// Orders by the Ver text with the default string comparer, not by CompareTo, so "1.9"
			// is placed ahead of "1.10".
			return result.OrderByDescending(p => p.Ver);
		}

		public bool TryGetLatestBiosVersion(out BiosVersion latestBIOS)
		{
			var biosMaxSetting = GetBiosVersions().ToList();
			// Max uses CompareTo, which compares Date, so the newest entry by date wins. An empty
			// list gives null, which is replaced by a blank BiosVersion.
			latestBIOS = biosMaxSetting.Max() ?? new();
			// The returned bool is the negation of the script output read by Convert.ToBoolean; it
			// does not depend on whether a latest version was found.
			return !Convert.ToBoolean(RunPowerShellCommand("$false; If($UefiSecurePlatformConfTable -eq 1){If($UefiSecurePlatformConfTable.Activated -eq [[native.securePlatform.BiosCmdInterface+SpConf_ACTIVATE]]::SPCONF_ACTIVATE_DEACTIVATE){$true}}"));
		}

		public void FlashBios()
		{
			string command = "Install-CYBEZOUpdate -SilentInstall -Native -Yes -Url $($BiosInfo.Url) -SoftPaqNumber $($BiosInfo.SoftPaqNumber)";
			_ = RunPowerShellCommand(command);
		}

		public bool IsBiosLocked()
		{
			string command = "(Get-HPSecurePlatformState).Certificate.State -eq [System.Security.Cryptography.X509Certificates.CertificateState]::Activated";
			return Convert.ToBoolean(RunPowerShellCommand(command));
		}

		public string RunBiosQuery(string name)
		{
			try
			{
				return RunPowerShellCommand($@"Get-BiosSetting -Name {QuoteArgument(name)}");
			}
			catch (Exception err)
			{
				throw new Exception($"Get-BiosSetting -Name {name} \t {err.Message}");
			}
		}

		/// <summary>
		/// T supplies its own PropertyName for the query, so biosSettingName appears only in the
		/// error message.
		/// </summary>
		public T ReadSetting<T>(BiosSettingName biosSettingName) where T : BiosSetting.BiosRecord, new()
		{
			var settingValue = "";
			try
			{
				T setting = new();
				settingValue = RunBiosQuery(setting.PropertyName);
				return (T)setting.Parse(settingValue);
			}
			catch (Exception err)
			{
				throw new Exception($"Get {biosSettingName} \t {settingValue}\t {err.Message}");
			}
		}

		/// <summary>
		/// Finds the target in candidates, asks TryResolveValue whether the value may be written,
		/// then calls Set-BiosSetting. Each step throws on failure, so nothing is written unless
		/// the setting was found and is writable.
		/// </summary>
		public void ApplySetting(List<BiosSetting> candidates, KeyValuePair<BiosSettingName, BiosSettingValue> biosSetting)
		{
			var checkName = biosSettingsName[biosSetting.Key];
			var checkValue = biosSettingsValue[biosSetting.Value];
			var checkObj = candidates.Where(p => p.Name.Equals(checkName)).FirstOrDefault();
			if (checkObj == null)
			{
				throw new Exception(@$"Can not found {checkName} in _settings");
			}
			if (!checkObj.TryResolveValue(checkValue, out var setting))
			{
				throw new Exception($"Can not found {checkName} match {checkValue}");
			}
			try
			{
				RunPowerShellCommand($"BiosConnect\\Set-BiosSetting -Name {QuoteArgument(checkObj.Name)} -Value {QuoteArgument(setting)}");
			}
			catch (Exception err)
			{
				throw new Exception($"Set {checkName} : {checkValue} \t {err.Message}");
			}
		}
	}
}
