using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Models.DNA;
using IXVEVO.Vision.Utils.Logging;

namespace IXVEVO.Vision.HW.Devices.Storage
{
    /// <summary>
    /// Storage-specific action dispatcher; it handles the health command and delegates every other
    /// command to the base class.
    /// </summary>
    public class ActionInterface : IXVEVO.Vision.HW.Devices.ActionInterface
    {
        /// <summary>
        /// Runs the specified action on the storage item.
        /// </summary>
        /// <param name="inComingObj">The incoming storage item on which the action will be performed.</param>
        /// <param name="commandName">The name of the command to be executed.</param>
        /// <param name="inComingData">The incoming data for the action.</param>
        /// <returns>The result of the action as a LogItem object.</returns>
        public LogItem RunAction(IStorageItem inComingObj, string commandName, object inComingData)
        {
            LogItem returnItem = new LogItem();
            ActionReturn extendedReturn = new ActionReturn();
            // The return status starts with the same value RunAction uses for success, and is sent
            // only when the command fails.
            extendedReturn.actionStatus = ac.ad.q();
            returnItem.DataType = typeof(ActionReturn);
            returnItem.TimeStamp = System.DateTime.Now.ToString();
            returnItem.Severity = LogSeverity.Warning;
            // Any result that is not the success marker is reported with code 800000 and warning
            // severity.
            int retCode = 800000;
            if (commandName == ac.ad.R())
            {
                inComingObj.HealthStatus();
                returnItem.LogMessage = ac.ad.r();
            }
            else
            {
                // The base result replaces the prepared item entirely, including its timestamp and
                // data type.
                returnItem = base.RunAction(inComingObj, commandName, inComingData);
            }

            if (returnItem.LogMessage != ac.ad.r())
            {
                // Failure messages name the component of the returned item, so the base result
                // must set Component.
                returnItem.LogMessage = string.Format(ac.ad.S(), returnItem.Component);
                returnItem.ReturnCode = retCode.ToString();
                returnItem.Data = extendedReturn;
            }
            return returnItem;
        }
    }
}
