
/*
 * Input shapes for the CPU speed, CPU stress and NPU stress tests. The NPU input defaults to sixty
 * seconds and an empty dependency path.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data
{
    public class CPUSpeedTestInput
    {
        public int coreCount { get; set; }
    }
    public class NPUStressTestInput
    {
        public int DurationInSeconds { get; set; } = 60;
        public string DependencyPath { get; set; } = string.Empty;
    }
    public class CPUStressTestInput
    {
        public int coreCount { get; set; }
        public int stressSeconds { get; set; }
    }
}
