/*
 * Stands in for a thermal profile manager without touching hardware. It uses the same policy table
 * as the command-based manager but produces random outcomes. The version given to the constructor
 * picks which table rows GetProfiles and GetProfile expose. SetThermalMode draws one random number
 * that decides both whether the manager counts as valid and, if it does, whether the change passes
 * or fails. It updates and returns the same profile object it was given.
 */
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;
using ToolFrameworkPackage.AlneTo;

namespace WelroLia
{
    public class FakeThermalProfileManager : IThermalProfileManager
    {
        private const int THERMAL_POLICY_VERSION_0 = 0x00;
        private const int THERMAL_POLICY_VERSION_1 = 0x01;
        /// <summary>
        /// Version 0 offers balanced, turbo and cooler, while version 1 offers balanced, turbo and
        /// quiet, so asking for quiet under version 0 finds no row. Rows are matched on version and
        /// mode together, and FirstOrDefault takes the first row when a pair appears twice.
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

        public bool IsValid { get; set; }

        private System.Random random = new System.Random();

        public ThermalProfile SetThermalMode(ThermalProfile profile)
        {
            // Next(1, 10000) yields 1 to 9999, and values up to 9900 keep IsValid true, so about
            // 99 percent of calls go on. IsValid is overwritten on every call, so one failed draw
            // marks the manager invalid until the next call.
            var result = random.Next(1, 10000);
            IsValid = result <= 9900;
            profile.Status = ThermalProfileChangeStateEnumerator.Unknown;

            if (IsValid is false)
            {
                return profile;
            }

            var policy = policyMap
                .Where(b => b.Version == ThermalPolicy && b.ThermalMode == profile.ThermalMode)
                .FirstOrDefault();

            // A mode with no row for this version leaves Status at Unknown, the same result as a
            // failed draw.
            if (policy == null)
            {
                return profile;
            }

            try
            {
                // The parity of the same draw picks the outcome: 4242 passes and 4243 fails, while
                // 9950 never reaches this point because it set IsValid to false.
                if (result % 2 == 0)
                {
                    profile.Status = ThermalProfileChangeStateEnumerator.Pass;
                    profile.Log = Resources.Strings.thermalProfilePassingLogMessage;
                }
                else
                {
                    profile.Status = ThermalProfileChangeStateEnumerator.Fail;
                    profile.Log = Resources.Strings.thermalProfileFailingLogMessage;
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
            // Each matching row becomes a new profile, so either version yields three entries.
            var commands = policyMap.Where(this.IsVersionCompatible);
            foreach (var command in commands)
            {
                var profile = new ThermalProfile
                {
                    IsValid = true,
                    ThermalMode = command.ThermalMode,
                    Status = ThermalProfileChangeStateEnumerator.Unknown,
                    Description = $"{Resources.Strings.action}: V:{command.Version} {command.Command.Dump()}",
                    Log = Resources.Strings.actionNotTrigered,
                    Name = command.Name
                };

                profileList.Add(profile);
            }

            return profileList;
        }

        public ThermalProfile GetProfile(ThermalProfileEnumerator thermalMode)
        {
            // When no row matches, the default profile is returned: IsValid false, with its
            // placeholder texts.
            var thermalProfile = new ThermalProfile();
            var command = policyMap
                .Where(b => b.Version == ThermalPolicy && b.ThermalMode == thermalMode)
                .FirstOrDefault();

            if (command != null)
            {
                thermalProfile.IsValid = true;
                thermalProfile.ThermalMode = command.ThermalMode;
                thermalProfile.Status = ThermalProfileChangeStateEnumerator.Unknown;
                thermalProfile.Description = $"{Resources.Strings.action}: V:{command.Version} {command.Command.Dump()}";
                thermalProfile.Log = Resources.Strings.actionNotTrigered;
                thermalProfile.Name = command.Name;
            }

            return thermalProfile;
        }

        private bool IsVersionCompatible(ThermalPolicyEntry b)
        {
            return b.Version == ThermalPolicy;
        }

        /// <summary>
        /// The -1 start value is always replaced in the constructor by 0 or 1.
        /// </summary>
        public int ThermalPolicy { get; } = -1;

        public FakeThermalProfileManager(int policyVersion)
        {
            // For example, 1 selects version 1, while 0, 2 or -5 all fall back to version 0.
            ThermalPolicy = policyVersion == 1 ? THERMAL_POLICY_VERSION_1 : THERMAL_POLICY_VERSION_0;
            IsValid = true;
        }
    }
}
