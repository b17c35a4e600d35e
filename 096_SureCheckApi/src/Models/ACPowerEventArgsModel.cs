/*
 * Plain holder for AC power state: two attempt counters plus connected and cancelled flags, each
 * zero or false until set.
 */
namespace SureCheckApi.Models
{
    public class ACPowerEventArgsModel
    {
        public int MaximumAttempts { get; set; }
        public int TriedAttempts { get; set; }
        public bool IsConnected { get; set; }
        public bool IsCancelled { get; set; }
    }
}
