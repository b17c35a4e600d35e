/*
 * Offers every discovered driver for update, with no filtering. Its Id comes from the shared guid
 * lookup, and its display name is a localized string-table entry. Discovery itself is handled
 * through the base class and its background initializer.
 */
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;
using StringTables;

namespace WelroLia
{
    /// <summary>
    /// Update All drivers
    /// </summary>
    public class AllDriverUpdate : DriverTest
    {
        private readonly Guid id;

        public AllDriverUpdate(IToolGuids guids,
                               BackgroundInit<DriverDiscovery> backgroundInit) :
            base(guids, backgroundInit)
        {
            // The key is the runtime type name, so a subclass would look up the guid registered
            // under its own name.
            id = guids.GetGuid(GetType().Name);
        }

        public override Guid Id
        {
            get { return id; }
        }

        internal override IEnumerable<DriverInformation> GetDiscoveredDriverInfos()
        {
            // Every entry is returned. The audio variant keeps only matching driver classes.
            return DiscoveredDrivers.Values;
        }

        /// <summary>
        /// Name shown in dialogs
        /// </summary>
        public override string ToolName
        {
            get
            {
                return GetLocalizedString(StringTable.GetAllDriverUpdateName());
            }
        }
    }
}
