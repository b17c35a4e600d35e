using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace IXVEVO.ClientManagement
{
    /// <summary>
    /// Class that handles all Battery Health Manager related functions
    /// </summary>
    public static class BatteryHealthUpdater
    {
        /// <summary>
        /// Battery Health Manager options
        /// </summary>
        public enum Options
        {
            /// <summary>
            /// Each member is a key into biosOptions; a member with no entry there makes SetOption
            /// throw KeyNotFoundException before any setting is written.
            /// </summary>
            EnableAdaptiveBatteryOptimizer,
            SetBatteryCareFunctionTo80,
            LetHPManageMyBatteryCharging,
            MaximizeMyBatteryHealth
        }
        
        /// <summary>
        /// Convenience function that sets Battery Health Manager option (Bios Options)
        /// </summary>
        /// <param name="option">See Options enum</param>
        public static void SetOption(Options option)
        {
            // The client owns the PowerShell instance, so every call below must finish before the
            // using block disposes it.
            using (var client = new ClientManagement())
            {
                // Get current BIOS settings
                List<CM_BiosSetting> candidates = new List<CM_BiosSetting>();
                // Only these three settings are fetched; a new Options entry that targets any
                // other CM_Name will not be found by SetSetting and will throw.
                List<ClientManagement.CM_Name> settingsList = new List<ClientManagement.CM_Name>() { ClientManagement.CM_Name.AdaptiveBatteryOptimizer, ClientManagement.CM_Name.BatteryCareFunction, ClientManagement.CM_Name.BatteryHealthManager };
                candidates = client.GetCYBEZOSettingsList(settingsList);

                // Update each option
                foreach (var kv in biosOptions[option])
                {
                    // Settings are applied one at a time; if a later one throws, the earlier ones
                    // stay written and no restart is scheduled.
                    client.SetSetting(candidates, kv);
                }

                // Restart to have new settings take effect
                System.Diagnostics.Process.Start("shutdown.exe", "-r -t 5");
            }
        }
        /// <summary>
        /// We uses this Struct to hold custom settings and the values we would like to set.
        /// Since PowerShell commands, only accepts the values exactly as is, we need to prepare
        /// a set values for each setting option.
        /// 
        /// Since (Enum) values are unlikely to change, we just hardcoded it here statically. An alternative is to take the latest
        /// list of settings from PowerShell (Get-CYBEZOSettingsList) and fill this struct out dynamically.
        /// </summary>
        static private Dictionary<Options, Dictionary<ClientManagement.CM_Name, ClientManagement.CM_Value>> biosOptions = new Dictionary<Options, Dictionary<ClientManagement.CM_Name, ClientManagement.CM_Value>>
        {
            { Options.EnableAdaptiveBatteryOptimizer, new Dictionary<ClientManagement.CM_Name, ClientManagement.CM_Value>()
            { { ClientManagement.CM_Name.AdaptiveBatteryOptimizer, ClientManagement.CM_Value.Enable } }
            },

            { Options.LetHPManageMyBatteryCharging, new Dictionary<ClientManagement.CM_Name, ClientManagement.CM_Value>()
            { { ClientManagement.CM_Name.BatteryHealthManager, ClientManagement.CM_Value.LetHPManageMyBatteryCharging } }
            },

            { Options.MaximizeMyBatteryHealth, new Dictionary<ClientManagement.CM_Name, ClientManagement.CM_Value>()
            { { ClientManagement.CM_Name.BatteryHealthManager, ClientManagement.CM_Value.MaximizeMyBatteryDuration } }
            },

            { Options.SetBatteryCareFunctionTo80, new Dictionary<ClientManagement.CM_Name, ClientManagement.CM_Value>()
            { { ClientManagement.CM_Name.BatteryCareFunction, ClientManagement.CM_Value.EightyPercent } }
            },
        };
    }
}
