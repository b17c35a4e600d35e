/*
 * Holds a logging severity as a plain public integer field.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL
{
    public class Config
    {
        public int LoggingSeverity;
        public Config()
        {
        }
    }
}
