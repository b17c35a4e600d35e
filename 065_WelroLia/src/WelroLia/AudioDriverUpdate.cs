/*
 * Offers for update only those discovered drivers whose class starts with the audio prefix from
 * the string table. The Id lookup and the localized dialog name are set up the same way as for all
 * drivers, and the base class supplies the discovered drivers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;
using StringTables;

namespace WelroLia
{
    /// <summary>
    /// Update Audio drivers
    /// </summary>
    public class AudioDriverUpdate : DriverTest
    {
        private readonly Guid id;

        public AudioDriverUpdate(IToolGuids guids,
                                 BackgroundInit<DriverDiscovery> backgroundInit) : 
            base(guids, backgroundInit)
        {
            // The key is the runtime type name, so a subclass would get the guid registered under
            // its own name.
            id = guids.GetGuid(GetType().Name);
        }

        public override Guid Id
        {
            get { return id; }
        }

        internal override IEnumerable<DriverInformation> GetDiscoveredDriverInfos()
        {
            // Where is lazy: the prefix is fetched and each class is tested only when the caller
            // enumerates the result. StartsWith with one string argument compares using the
            // current culture.
            return DiscoveredDrivers.Values.Where(d => d.DriverClass.StartsWith(StringTable.GetAudioClassPrefix()));
        }

        /// <summary>
        /// Name shown in dialogs
        /// </summary>
        public override string ToolName
        {
            get
            {
                return GetLocalizedString(StringTable.GetAudioDriverUpdateName());
            }
        }
    }
}
