namespace ZALRIRA.CommercialSkin.Models.Enums;

/// <summary>
/// The system test buttons whose clicks are tracked.
/// </summary>
public enum SelectedComputerTest
{
    TestStartButton,
    StartCpuStressTest,
}
