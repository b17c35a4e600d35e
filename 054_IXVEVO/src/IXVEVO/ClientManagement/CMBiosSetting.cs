/*
 * Holds one BIOS setting record taken from a JSON array and decides whether a new value may be
 * written to it. Map turns raw command output into records, and TryMakeSetValueOption then checks
 * a write against the read-only flag and the setting class.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace IXVEVO.ClientManagement
{
    class CMBiosSetting
    {
        public string Class { get; init; } = string.Empty;
        public string InstanceName { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Path { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
        public int? DisplayInUI { get; set; }
        public int? IsReadOnly { get; set; }
        public int? RequiresPhysicalPresence { get; set; }
        public int? SecurityLevel { get; set; }
        public int? Sequence { get; set; }
        public IEnumerable<string> Elements { get; set; } = new List<string>();
        public IEnumerable<string> PossibleValues { get; set; }

        public bool TryMakeSetValueOption(string? value, out string setValueOption)
        {
            setValueOption = "";
            // A null IsReadOnly counts as writable, and any non-zero value blocks the write.
            if (this.IsReadOnly != null)
            {
                if (this.IsReadOnly != 0)
                {
                    return false;
                }
            }

            // Only these two classes accept a value, which is passed through unchanged, even when
            // it is null; every other class returns false.
            if (this.Class == "CYBEZO_BIOSString" || this.Class == "CYBEZO_BIOSEnumeration")
            {
                setValueOption = value;
                return true;
            }

            return false;
        }
        

        public static IEnumerable<CMBiosSetting> Map(string cmResult)
        {
            // Unknown JSON properties are skipped, and JSON nulls leave the property defaults in
            // place, such as empty strings.
            var options = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore,
            };
            var clientManagementSettings = JsonConvert.DeserializeObject<IEnumerable<CMBiosSetting>>(cmResult, options);
            // A JSON literal null produces no collection, so an empty list is returned instead.
            return clientManagementSettings ?? new List<CMBiosSetting>();
        }
    }
}
