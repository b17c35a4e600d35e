/*
 * Works out the machine's policy version once, then lists and applies modes from a table keyed by
 * version and mode. The constructor runs a query command; on success it reads the version from
 * byte 3 of the reply and marks the manager valid. If the query fails or throws, ThermalPolicy
 * stays -1 and IsValid stays false. GetProfiles and GetProfile read only the table, while
 * SetThermalMode runs the matching command and records Pass or Fail on the same profile object it
 * returns.
 */
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;
using ToolFrameworkPackage.AlneTo;

namespace WelroLia
{
    /// <summary>
    /// Lists and switches thermal modes through ALNETO commands chosen by the machine's policy
    /// version.
    /// </summary>
    public class HpWmiThermalProfileManager : IThermalProfileManager
    {
        private const int THERMAL_POLICY_VERSION_0 = 0x00;
        private const int THERMAL_POLICY_VERSION_1 = 0x01;
        /// <summary>
        /// Sent once from the constructor; its reply supplies the policy version.
        /// </summary>
        private static readonly CommandSet getSystemDesignedCharacateristicCommand = new CommandSet(131080, 0, [])
        {
            Description = Resources.Strings.getSystemDesignedCharacteristcDescription
        };
        /// <summary>
        /// Version 0 offers cooler where version 1 offers quiet. Any other version matches no row,
        /// so nothing can be listed or switched.
        /// </summary>
        private static readonly List<ThermalPolicyEntry> policyMap =
        [
            new ThermalPolicyEntry(THERMAL_POLICY_VERSION_0, ThermalProfileEnumerator.balanced, new CommandSet(131080, 4, [0xFF, 0x00, 0x00, 0x00])),
            new ThermalPolicyEntry(THERMAL_POLICY_VERSION_0, ThermalProfileEnumerator.turbo, new CommandSet(131080, 4, [0xFF, 0x01, 0x00, 0x00])),
            new ThermalPolicyEntry(THERMAL_POLICY_VERSION_0, ThermalProfileEnumerator.cooler, new CommandSet(131080, 4, [0xFF, 0x02, 0x00, 0x00])),
            new ThermalPolicyEntry(THERMAL_POLICY_VERSION_1, ThermalProfileEnumerator.balanced, new CommandSet(131080, 4, [0xFF, 0x10, 0x00, 0x00])),
            new ThermalPolicyEntry(THERMAL_POLICY_VERSION_1, ThermalProfileEnumerator.turbo, new CommandSet(131080, 4, [0xFF, 0x20, 0x00, 0x00])),
            new ThermalPolicyEntry(THERMAL_POLICY_VERSION_1, ThermalProfileEnumerator.quiet, new CommandSet(131080, 4, [0xFF, 0x30, 0x00, 0x00]))
        ];

        public bool IsValid { get; }
        private IAlneTo hpWmi;

        public ThermalProfile SetThermalMode(ThermalProfile profile)
        {
            profile.Status = ThermalProfileChangeStateEnumerator.Unknown;
            // IsValid is set only in the constructor, so a manager whose query failed never sends
            // a mode command.
            if (IsValid is false)
            {
                return profile;
            }

            var policy = policyMap
                .Where(b => b.Version == ThermalPolicy && b.ThermalMode == profile.ThermalMode)
                .FirstOrDefault();
            if (policy == null)
            {
                return profile;
            }

            // An exception from the command is swallowed and leaves Status at Unknown, so callers
            // see Unknown for an invalid manager, a missing row and a thrown command alike.
            try
            {
                var result = hpWmi.RunHpWmiCmd(policy.Command);
                if (result.IsSuccess)
                {
                    profile.Status = ThermalProfileChangeStateEnumerator.Pass;
                    profile.Log = Resources.Strings.thermalProfilePassingLogMessage;
                }
                else
                {
                    profile.Status = ThermalProfileChangeStateEnumerator.Fail;
                    // The reply's return code caption is appended so the log carries the reason
                    // for the failure.
                    profile.Log = Resources.Strings.hpWmiExecutionFailed + result.ReturnCodeCaption!;
                }
            }
            catch (Exception)
            {
            }

            return profile;
        }

        public List<ThermalProfile> GetProfiles()
        {
            var profileList = new List<ThermalProfile>();
            var commands = policyMap.Where(this.IsVersionCompatible);
            foreach (var command in commands)
            {
                // These profiles keep IsValid false and the default placeholder Name, so only
                // ThermalMode tells them apart.
                var profile = new ThermalProfile
                {
                    ThermalMode = command.ThermalMode,
                    Status = ThermalProfileChangeStateEnumerator.Unknown,
                    Description = $"{Resources.Strings.action}: V:{command.Version} {command.Command.Dump()}",
                    Log = Resources.Strings.actionNotTrigered
                };

                profileList.Add(profile);
            }

            return profileList;
        }

        public ThermalProfile GetProfile(ThermalProfileEnumerator thermalMode)
        {
            // When no row matches, the default profile is returned unchanged.
            var thermalProfile = new ThermalProfile();
            var command = policyMap
                .Where(b => b.Version == ThermalPolicy && b.ThermalMode == thermalMode)
                .FirstOrDefault();

            if (command != null)
            {
                thermalProfile.ThermalMode = command.ThermalMode;
                thermalProfile.Status = ThermalProfileChangeStateEnumerator.Unknown;
                thermalProfile.Description = $"{Resources.Strings.action}: V:{command.Version} {command.Command.Dump()}";
                thermalProfile.Log = Resources.Strings.actionNotTrigered;
            }

            return thermalProfile;
        }

        private bool IsVersionCompatible(ThermalPolicyEntry b)
        {
            return b.Version == ThermalPolicy;
        }

        /// <summary>
        /// -1 remains when the constructor's query fails, and no row has that version, so
        /// GetProfiles then returns an empty list.
        /// </summary>
        public int ThermalPolicy { get; } = -1;

        public HpWmiThermalProfileManager(IAlneTo alneTo)
        {
            hpWmi = alneTo;
            try
            {
                var result = hpWmi.RunHpWmiCmd(getSystemDesignedCharacateristicCommand);
                if (result.IsSuccess)
                {
                    // Byte 3 of the reply becomes the policy version; for example, a reply with 1
                    // there selects the version 1 rows.
                    ThermalPolicy = result.Data[0x03];
                    IsValid = true;
                }
            }
            catch
            {
            }
        }
    }
}
