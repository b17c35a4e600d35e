/*
 * Holds identity fields for a system: the ID, BIOS version, family ID, product name and family
 * type. The constructor sets FamilyType to the Invalid family type and gives all four strings the
 * same StringTable value.
 */
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL;
using Resources;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics
{
    public class BatterySystemInfo
    {
        public string SystemID;
        public string BiosVersion;
        public string FamilyID;
        public string ProductName;
        public int FamilyType;

        public BatterySystemInfo()
        {
            FamilyType = (int)Constants.FamilyType.Invalid;

            SystemID = StringTable.GetString136();
            BiosVersion = StringTable.GetString136();
            FamilyID = StringTable.GetString136();
            ProductName = StringTable.GetString136();
        }
    }
}
