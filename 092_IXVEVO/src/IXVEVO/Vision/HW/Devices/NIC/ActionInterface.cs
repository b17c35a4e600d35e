/*
 * Turns a command name plus an untyped payload into calls on one NIC device, and reports the
 * outcome as a log entry. RunAction compares the command against names from the string table and
 * runs the matching device operation. It then checks the device afterwards to decide success: a
 * boolean result, a cleared or filled DeviceID, or non-null returned data. The outcome is held in
 * three locals: the LogItem (severity, component, message), an ActionReturn (status, data, type)
 * and an error code. The closing step attaches the code and the ActionReturn only when the message
 * is not the default message.
 */
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Models.DNA;
using IXVEVO.Vision.Utils.Logging;
using System;
using System.Collections.Generic;

using static Localization.StringTable;

namespace IXVEVO.Vision.HW.Devices.NIC
{
    public class ActionInterface : IXVEVO.Vision.HW.Devices.ActionInterface
    {
        /// <summary>
        /// Returns a LogItem whose Severity, Component and, for reported outcomes, ReturnCode and
        /// Data describe the result. Most branches dereference inComingObj. Each cast of
        /// inComingData throws InvalidCastException when the payload has another type: INICItem for
        /// copy and overwrite, string for the registry lookups.
        /// </summary>
        public LogItem RunAction(INICItem inComingObj, string commandName, object inComingData)
        {
            LogItem returnedLogItems = new LogItem();
            ActionReturn returnObject = new ActionReturn();
            // Status starts as success; each branch switches it to FailureActionStatus only when
            // it detects a failure.
            returnObject.actionStatus = DefaultActionStatus();

            returnedLogItems.DataType = typeof(ActionReturn);
            returnedLogItems.TimeStamp = DateTime.Now.ToString();
            // INFORM stays for successful commands; failures raise it to CRITICAL, and
            // notification payloads of three or more elements set WARNING.
            returnedLogItems.Severity = LogSeverity.INFORM;
            

            // 800000 stands for success and every failure path replaces it with 910000; only the
            // final block copies the code into the LogItem.
            int errCode = 800000;

            // Each case uses a when guard that compares with a string-table name, so matching is
            // exact and case-sensitive and the first equal name wins; any other string falls to
            // default.
            switch (commandName)
            {
                case var _ when commandName == CopyCommand():
                    {

                        returnedLogItems.Component = CopyCommand();
                        // Copy reports its own outcome as a bool, and false is the only failure
                        // signal for this command; the empty true branch keeps the default success
                        // state.
                        if (inComingObj.Copy((INICItem)inComingData))
                        {
                        }
                        else
                        {
                            returnedLogItems.Severity = LogSeverity.CRITICAL;
                            errCode = 910000;
                            returnObject.actionStatus = FailureActionStatus();
                        }
                    }
                    break;

                case var _ when commandName == ClearCommand():
                    {
                        returnedLogItems.Component = ClearCommand();
                        inComingObj.Clear();

                        // Success after Clear is judged by the device ID having been emptied; a
                        // non-empty DeviceID counts as failure.
                        if (inComingObj.DeviceID != string.Empty)
                        {

                            returnedLogItems.Severity = LogSeverity.CRITICAL;
                            errCode = 910000;
                            returnObject.actionStatus = FailureActionStatus();
                        }
                    }
                    break;

                case var _ when commandName == OverwriteExcludingConnectionsCommand():
                    {
                        returnedLogItems.Component = OverwriteExcludingConnectionsCommand();
                        inComingObj.OverwriteExcludingConnections((INICItem)inComingData); 

                        // Both overwrite commands treat an empty DeviceID after the overwrite as
                        // failure.
                        if (inComingObj.DeviceID == string.Empty)
                        {

                            returnedLogItems.Severity = LogSeverity.CRITICAL;
                            errCode = 910000;
                            returnObject.actionStatus = FailureActionStatus();

                        }
                    }
                    break;

                case var _ when commandName == DataOverwriteCommand():
                    {
                        returnedLogItems.Component = DataOverwriteCommand();
                        inComingObj.DataOverwrite((INICItem)inComingData);

                        if (inComingObj.DeviceID == string.Empty)
                        {
                            returnedLogItems.Severity = LogSeverity.CRITICAL;
                            errCode = 910000;
                            returnObject.actionStatus = FailureActionStatus();
                        }
                    }
                    break;

                case var _ when commandName == HealthStatusCommand():
                    {
                        // Sets no Component and uses the default message, so the final block does
                        // not attach ReturnCode or Data for this command.
                        inComingObj.HealthStatus();
                        returnedLogItems.LogMessage = DefaultLogMessage();
                    }
                    break;

                case var _ when commandName == GetClassRegistryValueCommand():
                    {
                        returnedLogItems.Component = GetClassRegistryValueCommand();
                        // The three registry lookups and ReturnDataAsDictionary follow one rule: a
                        // null result marks failure, and the result travels back in ActionReturn
                        // together with its declared type.
                        returnObject.data = inComingObj.GetClassRegistryValue((string)inComingData);
                        returnObject.type = typeof(object);

                        if (returnObject.data == null)
                        {
                            returnedLogItems.Severity = LogSeverity.CRITICAL;
                            errCode = 910000;
                            returnObject.actionStatus = FailureActionStatus();
                        }
                    }
                    break;

                case var _ when commandName == GetDeviceInstanceIDPathRegistryValueCommand():
                    {
                        returnedLogItems.Component = GetDeviceInstanceIDPathRegistryValueCommand();
                        returnObject.data = inComingObj.GetDeviceInstanceIDPathRegistryValue((string)inComingData);
                        returnObject.type = typeof(object);

                        if (returnObject.data == null)
                        {
                            returnedLogItems.Severity = LogSeverity.CRITICAL;
                            errCode = 910000;
                            returnObject.actionStatus = FailureActionStatus();
                        }
                    }
                    break;

                case var _ when commandName == GetDeviceInstanceIDPathPropertyItemCommand():
                    {
                        returnedLogItems.Component = GetDeviceInstanceIDPathPropertyItemCommand();
                        returnObject.data = inComingObj.GetDeviceInstanceIDPathPropertyItemFromRegistry((string)inComingData);
                        returnObject.type = typeof(PropertyItem);

                        if (returnObject.data == null)
                        {
                            returnedLogItems.Severity = LogSeverity.CRITICAL;
                            errCode = 910000;
                            returnObject.actionStatus = FailureActionStatus();
                        }


                    }
                    break;

                case var _ when commandName == ReturnDataAsDictionaryCommand():
                    {
                        returnedLogItems.Component = ReturnDataAsDictionaryCommand();
                        returnObject.data = inComingObj.ReturnDataAsDictionary();
                        returnObject.type = typeof(IDictionary<string, string>);

                        if (returnObject.data == null)
                        {
                            returnedLogItems.Severity = LogSeverity.CRITICAL;
                            errCode = 910000;
                            returnObject.actionStatus = FailureActionStatus();
                        }
                    }
                    break;

                case var _ when commandName == SendNotificationCommand():
                    {
                        string deviceUUID = string.Empty;
                        string reason = string.Empty;

                        // The array stays empty when the payload is of any other type, so no
                        // notification is sent.
                        string[] inputArr = new string[] { };

                        // The type checks are exact, so a subclass of List<object> is not
                        // accepted; inComingData must be non-null because GetType is called on it.
                        // A single string is split on '|', so "a|b|c" gives three elements.
                        if (inComingData.GetType() == typeof(string[]))
                            inputArr = (string[])inComingData;

                        else if (inComingData.GetType() == typeof(List<object>))
                        {
                            // Each element becomes its ToString text and null elements become
                            // empty strings, so element positions are kept.
                            List<object> rawInputList = (List<object>)inComingData;
                            inputArr = new string[rawInputList.Count];
                            for (int i = 0; i < rawInputList.Count; i++)
                                inputArr[i] = rawInputList[i] == null ? String.Empty : rawInputList[i].ToString();
                        }
                        else if (inComingData.GetType() == typeof(string))
                            inputArr = ((string)inComingData).Split(new Char[] { '|' });

                        returnedLogItems.LogMessage = ParseInputLogMessage();
                        returnedLogItems.TimeStamp = DateTime.Now.ToString();
                        // CRITICAL applies unless the payload has three or more elements, which
                        // lowers it to WARNING.
                        returnedLogItems.Severity = LogSeverity.CRITICAL;

                        if (inputArr.Length > 0)
                        {
                            deviceUUID = inputArr[0];

                            if (inputArr.Length > 0)
                            {
                                deviceUUID = inputArr[0];

                                if (inputArr.Length > 1)
                                {
                                    reason = inputArr[1];
                                }

                                // The element count picks the call. One element sends the default
                                // header as the reason, two send the given reason, three add
                                // inputArr[2] as the message, and four or more also pass
                                // inputArr[3]; anything past the fourth element is ignored. For
                                // "dev|why|text" the call is SendNotification("dev", "why",
                                // "text", null).
                                switch (inputArr.Length)
                                {
                                    case 1:
                                        inComingObj.SendNotification(deviceUUID, DefaultNotificationHeader(), EmptyString(), null);
                                        break;
                                    case 2:
                                        inComingObj.SendNotification(deviceUUID, reason, EmptyString(), null);
                                        break;
                                    case 3:
                                        returnedLogItems.Severity = LogSeverity.WARNING;
                                        returnedLogItems.LogMessage = inputArr[2];
                                        inComingObj.SendNotification(deviceUUID, reason, inputArr[2], null);
                                        break;
                                    case 4:
                                    default:
                                        returnedLogItems.Severity = LogSeverity.WARNING;
                                        returnedLogItems.LogMessage = inputArr[2];
                                        inComingObj.SendNotification(deviceUUID, reason, inputArr[2], inputArr[3]);
                                        break;
                                }
                            }
                        }

                        // Overwrites any message set above with the default message, so the final
                        // block never attaches ReturnCode or Data for this command and the WARNING
                        // text from inputArr[2] is not kept.
                        returnedLogItems.LogMessage = DefaultLogMessage();
                    }
                    break;

                case var _ when commandName == GetDevicePropertiesCommand():
                    {
                        // Passing true makes NICItem.GetDeviceProperties refresh from the CIM
                        // table and update health even when Status is already set.
                        inComingObj.GetDeviceProperties(true);
                        returnedLogItems.LogMessage = DefaultLogMessage();
                    }
                    break;

                case var _ when commandName == SetDevicePropertyCommand():
                    // Payload parsing mirrors SendNotification: a string[] is used as is, a
                    // List<object> is converted via ToString with nulls as empty strings, and a
                    // string is split on '|'.
                    string[] setPropInputArr = new string[] { };

                    if (inComingData.GetType() == typeof(string[]))
                        setPropInputArr = (string[])inComingData;
                    else if (inComingData.GetType() == typeof(List<object>))
                    {
                        List<object> rawInputList = (List<object>)inComingData;
                        setPropInputArr = new string[rawInputList.Count];
                        for (int i = 0; i < rawInputList.Count; i++)
                            setPropInputArr[i] = rawInputList[i] == null ? String.Empty : rawInputList[i].ToString();
                    }
                    else if (inComingData.GetType() == typeof(string))
                        setPropInputArr = ((string)inComingData).Split(new Char[] { '|' });

                    string keyName = String.Empty;
                    // Failure is assumed up front; only a payload holding at least a key and a
                    // value reaches the success reset below.
                    returnedLogItems.LogMessage = InvalidArgumentsLogMessage();
                    returnedLogItems.Severity = LogSeverity.CRITICAL;
                    returnObject.actionStatus = FailureActionStatus();
                    errCode = 910000;

                    if (setPropInputArr.Length > 0)
                    {
                        // With exactly one element the message changes to the parse-input text,
                        // but the command still fails with 910000.
                        returnedLogItems.LogMessage = ParseInputLogMessage();
                        returnedLogItems.TimeStamp = DateTime.Now.ToString();
                        returnedLogItems.Severity = LogSeverity.CRITICAL;
                        errCode = 910000;

                        keyName = setPropInputArr[0];

                        // Element 0 is the key and element 1 the value, so "key|value" calls
                        // SetDeviceProperty("key", "value"), and extra elements are ignored.
                        // errCode remains 910000 but is not reported, because the message becomes
                        // the default one.
                        if (setPropInputArr.Length > 1)
                        {
                            inComingObj.SetDeviceProperty(keyName, setPropInputArr[1]);
                            returnedLogItems.Severity = LogSeverity.INFORM;

                            returnedLogItems.LogMessage = DefaultLogMessage();

                            returnObject.actionStatus = DefaultActionStatus();
                        }

                    }
                    break;
                // Unknown command: nothing is called on the device, and the ActionReturn type is
                // set to null alongside the failure status.
                default:
                    returnedLogItems.Component = UnknownComponentName();
                    returnedLogItems.Severity = LogSeverity.CRITICAL;
                    errCode = 910000;
                    returnObject.type = null;
                    returnObject.actionStatus = FailureActionStatus();
                    break;
            }

            // Only a message other than the default one triggers the formatted text, the return
            // code and the ActionReturn. The health-status, notification, get-properties and
            // successful set-property paths set the default message and so skip this block.
            if (returnedLogItems.LogMessage != DefaultLogMessage())
            {
                // Branches that never assign Component pass whatever value the LogItem holds for
                // it by default into the format.
                returnedLogItems.LogMessage = String.Format(LogMessageFormat(), returnedLogItems.Component);
                returnedLogItems.ReturnCode = errCode.ToString();
                returnedLogItems.Data = returnObject;
            }

            return returnedLogItems;
        }
    }
}
