using static CDXCore.BaseClasses.DiagnosticID;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;

public class NICConsts
{
    public const int WinDiagsNICTestID = 25;

    /// <summary>WinDiags codes of a false positive (non-physical adapter) and of a failed ROM test.</summary>
    public const string WinDiagsFalsePositiveCode = "0";
    public const string WinDiagsNICRomFail = "2502";
    /// <summary>
    /// These values are cast to int into TestType, so changing any of them changes the reported
    /// test type.
    /// </summary>
    public enum WinDiagsNICTestType
    {
        Ping = 0,
        IRQ = 1,
        ROM = 2,
        WirelessNIC = 3
    }

    public static WinDiagsVersionInfo CreateWinDiagsVersionInfo(WinDiagsNICTestType testType)
    {
        return new WinDiagsVersionInfo { TestId = WinDiagsNICTestID, TestType = (int)testType };
    }
}
