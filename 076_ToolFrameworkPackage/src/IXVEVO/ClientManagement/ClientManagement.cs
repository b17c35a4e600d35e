using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Management.Automation.Runspaces;

namespace IXVEVO.ClientManagement
{
    /// <summary>
    /// IXVEVO Client Management class for C# clients
    /// This is a wrapper to the IXVEVO PowerShell modules.
    /// </summary>
    class ClientManagement : ToolFrameworkPackage.PowerShellManagementObject
    {
        /// <summary>
        /// We need these names from PowerShell so we can load them. 
        /// </summary>
        protected override List<String> powerShellModules { get; set; } = new List<String>()
                                                                          {
                                                                              "IXVEVO.Private", "IXVEVO.Firmware.Defs", "IXVEVO.Firmware", "IXVEVO.Softpaq", "IXVEVO.Utility", "IXVEVO.ClientManagement"
                                                                          };

        /// <summary>
        /// You can drop used resources. For example PowerShell instance
        /// </summary>
        public override void Dispose()
        {
            // Only delegates, so disposal stays in the base class.
            base.Dispose();
        }

        /// <summary>
        /// BIOS Settings we know we need
        /// </summary>
        public enum CM_Name
        {
            BatteryHealthManager,
            AdaptiveBatteryOptimizer,
            BatteryCareFunction,
            CybeZoVersion,
            HPBatterySerialNumber
        }
        /// <summary>
        /// Options for each BIOS setting. We only use limited values for our purpose.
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
            FiftyPercent
        }

        /// <summary>
        /// Map a CM_Name to its BIOS setting name.
        /// </summary>
        private Dictionary<CM_Name, String> biosSettingsName = new Dictionary<CM_Name, string>()
        {
            {CM_Name.AdaptiveBatteryOptimizer, "Adaptive Battery Optimizer" },
            {CM_Name.BatteryCareFunction, "Battery Care Function" },
            {CM_Name.BatteryHealthManager, "Battery Health Manager" },
            {CM_Name.CybeZoVersion, "System BIOS Version" },
            {CM_Name.HPBatterySerialNumber, "Primary Battery Serial Number" },
        };

        /// <summary>
        /// Map a small set of BIOS setting values.
        /// </summary>
        private Dictionary<CM_Value, String> biosSettingsValue = new Dictionary<CM_Value, string>()
        {
            {CM_Value.Disable, "Disable" },
            {CM_Value.Enable, "Enable" },
            {CM_Value.MaximizeMyBatteryHealth, "Maximize my battery health" },
            {CM_Value.LetHPManageMyBatteryCharging, "Let IXVEVO manage my battery charging" },
            {CM_Value.MaximizeMyBatteryDuration, "Maximize my battery duration" },
            {CM_Value.OneHundredPercent, "100%" },
            {CM_Value.EightyPercent, "80%" },
            {CM_Value.FiftyPercent, "50%" },
        };


        /// <summary>
        /// Get BIOS settings in JSON format
        /// </summary>
        /// <param name="settingsSet">Settings to return, or null for all</param>
        /// <returns>List of CM_BiosSetting structure</returns>
        public List<CM_BiosSetting> GetCYBEZOSettingsList(List<CM_Name> settingsSet = null)
        {
            // Let's get all the SET values
            List<CM_BiosSetting> biosList;
            List<CM_BiosSetting> diff = new List<CM_BiosSetting>();
            
            // Every call reads the whole settings list as JSON; the filter below runs on the
            // client side.
            string result = RunPowerShellCommand("Get-CYBEZOSettingsList -format json -verbose");
            biosList = CM_BiosSetting.Map(result).ToList();

            // return all if (settingsSet == null)
            if (settingsSet == null)
                return biosList;

            foreach (var kv in settingsSet)
            {
                // Throws KeyNotFoundException for a CM_Name with no entry in biosSettingsName.
                var name = biosSettingsName[kv];
                var setting = biosList.Where(l => l.Name.Equals(name)).FirstOrDefault();
                // Settings the firmware does not report are skipped silently, so the result can be
                // shorter than settingsSet or empty.
                if (setting != null)
                    diff.Add(setting);
            }
            return diff;
        }

        /// <summary>
        /// Get Available BIOS packages
        /// </summary>
        /// <returns>List of available BIOS entries</returns>
        public IEnumerable<CM_BiosVersion> GetCYBEZOUpdates()
        {
            string result = RunPowerShellCommand("Get-CYBEZOUpdates -verbose");
            // Populate all BIOS
            List<CM_BiosVersion> tempList = new List<CM_BiosVersion>();
            // Each non-empty output line is one release; a line without a date makes Populate
            // throw and aborts the whole list.
            var lines = result.Split(new[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach(var line in lines)
            {
                CM_BiosVersion v = new CM_BiosVersion();
                v.Populate(line);
                tempList.Add(v);
            }
            // Orders by the version text, which is a string sort, not by date.
            return tempList.OrderByDescending(v => v.Ver);
        }

        /// <summary>
        /// Check if BIOS update is required
        /// </summary>
        /// <param name="latestBiosVersion">the latest available BIOS</param>
        /// <returns>true if needs update</returns>
        public bool NeedBiosUpdate(out CM_BiosVersion latestBiosVersion)
        {
            // Is there a newer BIOS package?
            List<CM_BiosVersion> availableBios = GetCYBEZOUpdates().ToList();
            // Max uses CompareTo, so the latest release date wins; on an empty list Max returns
            // null.
            latestBiosVersion = availableBios.Max();
            string result = RunPowerShellCommand("Get-CYBEZOUpdates -Check -verbose");
            // The -Check output is "True" when the installed BIOS is current, so the result is
            // inverted; any other text makes Convert.ToBoolean throw.
            return !Convert.ToBoolean(result);
        }

        /// <summary>
        /// Use Get-CYBEZOUpdates to update to latest BIOS
        /// </summary>
        public void FlashLatest()
        {
            // BitLocker is suspended and the prompt is skipped, so this runs without user input.
            string command = @"Get-hpbiosupdates -flash -bitlocker suspend -yes -verbose";
            RunPowerShellCommand(command);
        }

        /// <summary>
        /// Check if a BIOS setup password is set.
        /// </summary>
        public bool GetCYBEZOSetupPasswordIsSet()
        {
            string command = "Get-CYBEZOSetupPasswordIsSet -verbose";
            string result = RunPowerShellCommand(command);
            // Output that is not "True" or "False" makes this throw.
            return Convert.ToBoolean(result);
        }

        /// <summary>
        /// Get a BIOS setting (raw string value)
        /// </summary>
        /// <param name="name">BIOS setting name</param>
        /// <returns>raw setting value</returns>
        public string GetSetting(string name)
        {
            // Single quotes are doubled so the name stays one PowerShell single-quoted literal,
            // e.g. O'Neil becomes 'O''Neil'.
            string quotedName = (name ?? "").Replace("'", "''");
            try
            {
                return RunPowerShellCommand($@"Get-CYBEZOSettingValue '{quotedName}' -verbose");
            }
            catch (Exception ex) 
            { 
                throw new Exception($@"Get-CYBEZOSettingValue '{name}' -verbose failed with error: {ex.Message}");
            }
        }

        /// <summary>
        /// Get a BIOS setting from CM_Name
        /// </summary>
        /// <typeparam name="T">any IClientManagementSetting</typeparam>
        /// <param name="setting">BIOS setting</param>
        /// <returns>setting converted to T</returns>
        public T GetSetting<T>(ClientManagement.CM_Name setting) where T : IClientManagementSetting, new()
        {
            var result = "";
            try
            {
                T instance = new T();
                // The setting argument is only used in the error message; the name comes from
                // T.PropertyName.
                result = GetSetting(instance.PropertyName);
                return (T)instance.Populate(result);
            }
            catch (Exception ex)
            {
                // result stays empty if the PowerShell call itself failed, so the message then
                // names no value.
                throw new Exception("Failed to create " + setting.ToString() + " from " + result + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Set a BIOS setting via CM_Name and CM_Value. It does so by finding the matching value from
        /// passed BIOS setting list
        /// </summary>
        /// <param name="candidates">BIOS setting candidates</param>
        /// <param name="kv">Name and Value to set</param>
        public void SetSetting(List<CM_BiosSetting> candidates, KeyValuePair<CM_Name, ClientManagement.CM_Value> kv)
        {
            // Get the keys for name and value
            string name = biosSettingsName[kv.Key];
            // Throws KeyNotFoundException for a CM_Value with no entry in biosSettingsValue.
            string value = biosSettingsValue[kv.Value];

            // Find the setting
            var setting = candidates.Where(c => c.Name.Equals(name)).FirstOrDefault();
            if (setting == null)
                throw new Exception("Did not find " + name + " Bios setting");

            // Find the correct option to set .e.g. for AbO, ("Disable", "Enable") -> (*Disable, Enable)
            string option;
            // Fails for read-only settings and for values not among the possible values.
            if (!setting.TryMakeSetValueOption(value, out option))
                throw new Exception("Failed to update " + name + " to " + value);

            // Both parts are quote-escaped because each is placed inside single quotes in the
            // command.
            string quotedName = (setting.Name ?? "").Replace("'", "''");
            string quotedOption = (option ?? "").Replace("'", "''");

            // Use PowerShell Set-CYBEZOSettingValue to set the value
            try
            {
                RunPowerShellCommand($@"Set-CYBEZOSettingValue -Name '{quotedName}' -Value '{quotedOption}' -verbose");
            }
            catch (Exception ex)
            {
                throw new Exception($@"Failed to set {name} to {value}: {ex.Message}");
            }
        }
    }
    /// <summary>
    /// {
    ///	"Class": "CYBEZO_BIOSString",
    ///	"DisplayInUI": 1,
    ///	"InstanceName": "ACPI\\PNP0C14\\MBT_0",
    ///	"IsReadOnly": 1,
    ///	"Name": "System BIOS Version",
    ///	"Path": "C:\\Users\\...\\AppData\\Local\\Temp\\Microsoft\\Windows\\PowerShell\\ModuleAnalysisCache",
    ///	"RequiresPhysicalPresence": 0,
    ///	"SecurityLevel": 0,
    ///	"Sequence": 0,
    ///	"Value": "T75 Ver. 01.13.00",
    ///	"Elements": null,
    ///	"PossibleValues": null
    /// },
    /// </summary>
    class CM_BiosSetting
    {
        public String Class { get; set; }
        public int? DisplayInUI { get; set; }
        public String InstanceName { get; set; }
        public int? IsReadOnly { get; set; }
        public String Name { get; set; }
        public String Path { get; set; }
        public int? RequiresPhysicalPresence { get; set; }
        public int? SecurityLevel { get; set; }
        public int? Sequence { get; set; }
        public String Value { get; set; }
        public IEnumerable<String> Elements { get; set; }
        public IEnumerable<String> PossibleValues { get; set; }

        public bool TryMakeSetValueOption(string value, out string setValueOption)
        {
            // Stays empty on every false return.
            setValueOption = "";
            
            // Make sure it's not read only
            if (IsReadOnly.HasValue)
                if (IsReadOnly.Value != 0) return false;

            // Check if it's a BIOSString
            if (Class == "CYBEZO_BIOSString")
            {
                // BIOS string is as-is
                setValueOption = value;
                return true;
            }
            
            // Check if it's a BIOSEnum
            if (Class == "CYBEZO_BIOSEnumeration")
            {
                // There must be possible values
                if (PossibleValues == null) return false;
                
                // Now find the item we want
                setValueOption = String.Join(",", PossibleValues.Select(v => (v == value) ? "*" + value : v));
                // Exactly the matching entry gets a star, e.g. value "Enable" on [Disable, Enable]
                // gives "Disable,*Enable"; no match means no star and false.
                return setValueOption.Contains("*");
            }
            return false;
        }

        public static IEnumerable<CM_BiosSetting> Map(string cmResult)
        {
            JsonSerializerSettings ignoreNullValues = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            // Unknown JSON fields and nulls are ignored, so missing fields stay null on the
            // object.
            return JsonConvert.DeserializeObject<IEnumerable<CM_BiosSetting>>(cmResult, ignoreNullValues);
        }
    }

    /// <summary>
    /// Get-CYBEZOUpdates
    /// {
    /// SoftpaqNumber = "SP115187"
    /// Name = "T75 BIOS System Firmware (BIOS 01.13.00)"
    /// Version = "01.13.00"
    /// Date = "2023-09-01"
    /// AvailableVersion = "01.13.00 (Rev.A)"
    /// DownloadFile = "sp115187.exe"
    /// ReleaseNotesUrl = ""
    /// Message = "Critical - A BIOS Update should be made available as soon as possible. Many important customers call to hear about problems this BIOS revision solves."
    /// Category = "BIOS"
    /// Criticality = "critical"
    /// SSMCompliant = "False"
    /// DevManaged = "False"
    /// }
    /// </summary>
    class CM_BiosVersion : IClientManagementSetting, IComparable<CM_BiosVersion>
    {
        public string PropertyName => "System BIOS Version";

        /// <summary>
        /// &gt; operator checks for newer/more recent BIOS
        /// </summary>
        /// <param name="lh">left BIOS</param>
        /// <param name="rh">right BIOS</param>
        /// <returns>true if left BIOS is newer than right</returns>
        public static bool operator >(CM_BiosVersion lh, CM_BiosVersion rh)
        {
            // Compare the dates of two versions

            var date1 = lh.Date;
            var date2 = rh.Date;
            // Newer means a later release date, not a higher version number.
            return date1 > date2;
        }

        /// <summary>
        /// &lt; operator to compare if right BIOS is newer than left
        /// </summary>
        /// <param name="lh">left BIOS</param>
        /// <param name="rh">right BIOS</param>
        /// <returns>true if right BIOS is newer than left</returns>
        public static bool operator <(CM_BiosVersion lh, CM_BiosVersion rh)
        {
            return rh > lh;
        }

        /// <summary>
        /// == operator to compare if two BIOS are same
        /// </summary>
        /// <param name="lh">left BIOS</param>
        /// <param name="rh">right BIOS</param>
        /// <returns>true if rh and lh are same</returns>
        public static bool operator ==(CM_BiosVersion lh, CM_BiosVersion rh)
        {
            // Equality is by version number, while ordering is by date, so two entries can be
            // equal yet ordered.
            var lhParts = lh.Ver.Split('.');
            var rhParts = rh.Ver.Split('.');
            
            // We use < and > operator to check if greater and lower
            // so no need to check here.
            if (lhParts.Count() != rhParts.Count()) return false;

            for (int i = 0; i < lhParts.Count(); i++)
            {
                // Parts are compared as integers, so "01.13" equals "1.13"; a non-numeric part
                // throws FormatException.
                int lhPart = Convert.ToInt32(lhParts[i]);
                int rhPart = Convert.ToInt32(rhParts[i]);
                if (lhPart != rhPart) return false;
            }
            return true;
        }

        /// <summary>
        /// != operator to check if left and right BIOSes are NOT the same
        /// </summary>
        /// <param name="lh">left BIOS</param>
        /// <param name="rh">right BIOS</param>
        /// <returns>true if BIOS are NOT same</returns>
        public static bool operator !=(CM_BiosVersion lh, CM_BiosVersion rh)
        {
            return !(lh == rh);
        }

        // Handle BIOS equal check
        public override bool Equals(object obj)
        {
            // A null or non-CM_BiosVersion argument becomes null and returns false in the typed
            // overload.
            return Equals(obj as CM_BiosVersion);
        }

        // Handle Class version of BIOS equal check
        public bool Equals(CM_BiosVersion p)
        {
            // Check if reference is null
            if (System.Object.ReferenceEquals(p, null))
                return false;

            // Otherwise compare the versions
            return (this == p);
        }

        // Map BIOS version to int hash
        public override int GetHashCode()
        {
            // Pads to four two-digit groups, e.g. "01.13.00" gives "01130000"; missing groups
            // become "00".
            string[] parts = Ver.Split('.');
            string nVer = "";
            for (int i = 0; i < 4; i++)
            {
                if (i < parts.Count())
                {
                    nVer += String.Format("{0,0:2}", parts[i]);
                }
                else
                {
                    nVer += "00";
                }
            }
            int hash = 0;
            // Falls back to the reference hash when the padded text is not a valid int.
            if (int.TryParse(nVer, out hash)) 
                return hash;
            // Or default
            return base.GetHashCode();
        }

        // Implicitly convert to CM_BiosVersion
        public static implicit operator CM_BiosVersion(string cmValue)
        {
            CM_BiosVersion v = new CM_BiosVersion();
            
            v.Populate(cmValue);
            return v;
        }

        public string Ver { get; private set; }
        public string DateAsString { get; private set; }
        public DateTime Date { get; private set; }
        public string Bin { get; private set; }
        private string rawValue;

        /// <summary>
        /// Populate CM_BiosVersion
        /// </summary>
        /// <param name="cmValue">command line string</param>
        /// <returns>this instance</returns>
        public IClientManagementSetting Populate(string cmValue)
        {
            rawValue = cmValue;
            // Matches two or three dotted numbers; the first such run in the text wins.
            Ver = System.Text.RegularExpressions.Regex.Match(cmValue, @"(\d+(\.\d+){1,2})").Value.ToString();
            DateAsString = System.Text.RegularExpressions.Regex.Match(cmValue, @"(\d+-\d+-\d+)").Value.ToString();
            if (string.IsNullOrEmpty(DateAsString))
            {
                // If neither date form is present, ParseExact throws on the empty string.
                DateAsString = System.Text.RegularExpressions.Regex.Match(cmValue, @"(\d+/\d+/\d+)").Value.ToString();
                Date = DateTime.ParseExact(DateAsString, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                Date = DateTime.ParseExact(DateAsString, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Empty when the text has no "Bin=" marker.
            Bin = System.Text.RegularExpressions.Regex.Match(cmValue, @"(?<=Bin\=)\w+").Value.ToString();
            return this;
        }

        /// <summary>
        /// Compare BIOS by release date (ascending)
        /// </summary>
        /// <param name="other">BIOS to compare with</param>
        /// <returns>1 if newer, 0 if same date, -1 if older</returns>
        public int CompareTo(CM_BiosVersion other)
        {
            // Same date gives 0 even when the versions differ.
            if (this.Date > other.Date) return 1;
            if (this.Date == other.Date) return 0;
            return -1;
        }

        public override string ToString()
        {
            return rawValue;
        }
    }
}
