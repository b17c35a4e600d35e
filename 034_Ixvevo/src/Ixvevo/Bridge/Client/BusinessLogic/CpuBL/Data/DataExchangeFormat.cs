/*
 * Result shapes for the CPU speed, CPU stress, extended CPU stress and NPU stress tasks. All four
 * share the same five properties: a success flag, a message, a numeric return code, a state string
 * and an integer progress value. Code that fills one of these results can fill any of the others
 * the same way.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data
{
    public class CPUSpeedTaskResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ReturnCode { get; set; }
        public string State { get; set; }
        public int Progress { get; set; }
    }

    public class NPUStressTaskResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ReturnCode { get; set; }
        public string State { get; set; }
        public int Progress { get; set; }
    }

    public class CPUStressTaskResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ReturnCode { get; set; }
        public string State { get; set; }
        public int Progress { get; set; }
    }

    public class CPUExtendedStressTaskResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ReturnCode { get; set; }
        public string State { get; set; }
        public int Progress { get; set; }
    }
}
