/*
 * Holds a system's ID, BIOS version, family ID, product name and family type as public fields. The
 * constructor sets FamilyType to 0 and gives every string field the same string table entry.
 */
using Resources;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask
{
    public class BatterySystemInfo
    {
        public string SystemID;
        public string BiosVersion;
        public string FamilyID;
        public string ProductName;
        public int FamilyType;

        /// <summary>
        /// Constructor to set data members to their default values.
        /// </summary>
        public BatterySystemInfo()
        {
            FamilyType = 0;
            SystemID = StringTable.GetString136();
            BiosVersion = StringTable.GetString136();
            FamilyID = StringTable.GetString136();
            ProductName = StringTable.GetString136();
        }
    }
}
