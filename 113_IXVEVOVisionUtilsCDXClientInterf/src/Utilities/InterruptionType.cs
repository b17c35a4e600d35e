/*
 * Lists fourteen interruption kinds with no explicit values, so they are numbered from zero in
 * declaration order: Sleep is 0 and SleepInducedException is 13.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    /// <summary>
    /// Enumerates the possible value for interruption types.
    /// </summary>
    public enum InterruptionType
    {
        Sleep,
        Hibernate,
        LidClose,
        PowerOff,
        Restart,
        Standby,
        Wake,
        UnexpectedShutdown,
        ResumeFromHibernate,
        PowerButtonPress,
        SystemLogShutdown,
        NetPowerEvent,
        NetExecutionDurationDiscrepency,
        SleepInducedException
    }
}
