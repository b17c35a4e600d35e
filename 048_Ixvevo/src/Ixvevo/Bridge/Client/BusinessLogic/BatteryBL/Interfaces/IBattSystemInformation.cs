/*
 * Exposes read-only system identity strings: system ID, BiosVerison, product name and family ID.
 */
using System;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces
{
    public interface IBattSystemInformation
    {
        String SystemID { get; }
        String BiosVerison { get; }
        String ProductName { get; }
        String FamilyID { get; }
    }
}
