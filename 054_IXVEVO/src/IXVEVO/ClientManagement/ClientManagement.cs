/*
 * Runs PowerShell BIOS commands through the base class's RunPowerShellCommand and turns their text
 * output into setting and version objects. Two maps translate the CM_Name and CM_Value enums into
 * the exact names and value text the commands use. SetSetting looks up its target in a candidate
 * list such as the one GetCYBEZOSettingsList returns. The update check pairs the parsed update
 * list with the check command's own result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;

namespace IXVEVO.ClientManagement
{
    internal class ClientManagement : PowerShellManagementObject
    {
        /// <summary>
        /// Module names supplied to the base class through this override.
        /// </summary>
        protected override List<string> PowerShellModules { get; } = new List<string>()
        {
            "HP.Private", "HP.Utility", "HP.Firmware.Defs", "HP.Firmware", "HP.ClientManagement"
        };

        /// <summary>
        /// Every CM_Name member has an entry. A member added to the enum without one makes the
        /// indexer lookups below throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<CM_Name, string> biosSettingsName = new Dictionary<CM_Name, string>
        {
            { CM_Name.AdaptiveBatteryOptimizer, "Adaptive Battery Optimizer" },
            { CM_Name.BatteryCareFunction, "Battery Care Function" },
            { CM_Name.BatteryHealthManager, "Battery Health Manager" },
            { CM_Name.CybeZoVersion, "System BIOS Version" },
            { CM_Name.HPBatterySerialNumber, "Primary Battery Serial Number" },
        };

        private readonly Dictionary<CM_Value, string> biosSettingsValue = new Dictionary<CM_Value, string>
        {
            { CM_Value.Disable, "Disable" },
            { CM_Value.Enable, "Enable" },

            { CM_Value.MaximizeMyBatteryHealth, "Maximize my battery health" },
            { CM_Value.LetHPManageMyBatteryCharging, "Let HP manage my battery charging" },
            { CM_Value.MaximizeMyBatteryDuration, "Maximize my battery duration" },
            
            { CM_Value.OneHundredPercent, "100%" },
            { CM_Value.EightyPercent, "80%" },
            { CM_Value.FiftyPercent, "50%" },
        };

        public ClientManagement(ITrace trace) : base(trace) { }

        public List<CMBiosSetting> GetCYBEZOSettingsList(List<CM_Name>? settingsSet = null)
        {
            List<CMBiosSetting> result = new List<CMBiosSetting>();
            var cm_result = RunPowerShellCommand("Get-CYBEZOSettingsList -format json -verbose");
            var settings = CMBiosSetting.Map(cm_result).ToList();
            // Without a filter, the full parsed list is returned unchanged.
            if (settingsSet == null)
            {
                return settings;
            }
            
            // Results follow the filter's order. Names match exactly and case-sensitively, a name
            // with no match is skipped, and a repeated filter entry adds the same object twice.
            foreach (var item in settingsSet)
            {
                string dictName = biosSettingsName[item];
                var biosSetting = settings.Where(l => l.Name.Equals(dictName)).FirstOrDefault();
                if(biosSetting != null)
                {
                    result.Add(biosSetting);
                }
            }

            return result;
        }

        public IEnumerable<CMBiosVersion> GetCYBEZOUpdates()
        {
            var cm_result = RunPowerShellCommand("Get-CYBEZOUpdates -verbose");
            List<CMBiosVersion> result = new List<CMBiosVersion>();
            // Each non-empty line becomes one version. A line with no recognizable date makes
            // Populate throw, which ends the whole call.
            var values = cm_result.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var value in values)
            {
                CMBiosVersion biosVersion = new CMBiosVersion();
                biosVersion.Populate(value);
                result.Add(biosVersion);
            }

            // Sorted by the Ver text as strings, not by Date.
            return result.OrderByDescending(v => v.Ver);
        }

        public bool NeedBiosUpdate(out CMBiosVersion latestBiosVersion)
        {
            var cm_result = GetCYBEZOUpdates().ToList();
            // Max uses CompareTo, so this picks the entry with the latest Date; an empty list
            // yields a blank version.
            latestBiosVersion = cm_result.Max() ?? new CMBiosVersion();
            string updateNeeded = RunPowerShellCommand("Get-CYBEZOUpdates -Check -verbose");
            
            // Convert.ToBoolean accepts only "True" or "False", ignoring case and surrounding
            // whitespace. The method returns the opposite of what the check command prints.
            return !Convert.ToBoolean(updateNeeded);
        }

        public void FlashLatest()
        {
            string command = "Get-hpbiosupdates -flash -bitlocker suspend -yes -verbose";
            RunPowerShellCommand(command);
            return;
        }

        public bool GetCYBEZOSetupPasswordIsSet()
        {
            string command = "Get-CYBEZOSetupPasswordIsSet -verbose";
            var result = RunPowerShellCommand(command);
            // Any output other than "True" or "False" throws FormatException here.
            return Convert.ToBoolean(result);
        }
         
        public string GetSetting(string name)
        {
            // Single quotes are doubled so the name stays inside one PowerShell single-quoted
            // literal; a null name becomes an empty literal.
            string command = $"Get-CYBEZOSettingValue '{name?.Replace("'", "''")}' -verbose";
            try
            {
                string result = RunPowerShellCommand(command);
                return result;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception whose message contains the full
                // command text.
                throw new Exception($"{command} failed with error: {ex.Message}");
            }
        }

        public T GetSetting<T>(CM_Name setting) where T : IClientManagementSetting,
            new()
        {
            string rawValue = "";
            try
            {
                // A new T is created only to supply PropertyName as the query and to receive the
                // parsed result; the setting argument appears only in the error message.
                T biosSetting = new T();

                rawValue = GetSetting(biosSetting.PropertyName);
                return (T)biosSetting.Populate(rawValue);
            }
            catch (Exception ex)
            {
                // rawValue is still empty here when the query itself failed.
                throw new Exception($"Failed to create {setting} from {rawValue}: {ex.Message}");
            }
        }

        /// <summary>
        /// candidates normally comes from GetCYBEZOSettingsList. The key and value must both be in
        /// the maps, or a KeyNotFoundException is thrown before any lookup.
        /// </summary>
        public void SetSetting(List<CMBiosSetting> candidates, KeyValuePair<CM_Name, CM_Value> kv)
        {
            string name = biosSettingsName[kv.Key];
            string settingValue = biosSettingsValue[kv.Value];
            // Matches by exact Name in the given candidates rather than querying the device again.
            var biosSetting = candidates.Where(c => c.Name.Equals(name)).FirstOrDefault();
            if (biosSetting == null)
            {
                throw new Exception($"Did not find {name} Bios setting");
            }

            string setValueOption;
            // Read-only settings and classes other than the two accepted ones stop here, before
            // any command runs.
            if(!biosSetting.TryMakeSetValueOption(settingValue, out setValueOption))
            {
                throw new Exception($"Failed to update {name} to {settingValue}");
            }

            try
            {
                // Name and value are both quoted by doubling single quotes, the same way as in
                // GetSetting.
                string command = $"Set-CYBEZOSettingValue -Name '{biosSetting.Name?.Replace("'", "''")}' -Value '{setValueOption?.Replace("'", "''")}' -verbose";
                var result = RunPowerShellCommand(command);
            }
            catch (Exception ex)
            {
                throw new Exception($"Failed to set {name} to {settingValue}: {ex.Message}");
            }
        }

        public enum CM_Name
        {
            BatteryHealthManager,
            AdaptiveBatteryOptimizer,
            BatteryCareFunction,
            CybeZoVersion,
            HPBatterySerialNumber
        }

        /// <summary>
        /// Each member has value text in biosSettingsValue.
        /// </summary>
        public enum CM_Value
        {
            Enable,
            Disable,

            MaximizeMyBatteryHealth,
            LetHPManageMyBatteryCharging,
            MaximizeMyBatteryDuration,

            OneHundredPercent,
            EightyPercent, 
            FiftyPercent, 
        }
    }
}
