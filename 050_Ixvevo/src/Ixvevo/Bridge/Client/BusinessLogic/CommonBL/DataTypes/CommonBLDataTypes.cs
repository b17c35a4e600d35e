/*
 * Builds the result objects that carry the outcome of diagnostic and solution tasks for a device.
 * BaseDiagnosticResult keys each task response to its list of solutions, while BaseSolutionResult
 * keeps a flat list of responses; otherwise the two classes share the same constructors and status
 * logic. Each can be built from supplied responses, from another result of its own type, or from a
 * CDXDataContract, which supplies the device fields and one summary TaskResponse whose status
 * comes from GetStatusId. Most constructors call Init first so every member is non-null before
 * AddTaskResponses copies entries in. TaskResponse is the record both classes store, and
 * NullTaskResponse is a filled-in empty instance of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Resources;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;


using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes
{
    /// <summary>
    /// Holds a device, a map from each task response to the solutions offered for it, a single
    /// summary DiagnosticResponse and an EventClass. Every constructor except the one taking a
    /// DeviceItem, a TaskResponse and an EventClass calls Init before anything else.
    /// </summary>
    public class BaseDiagnosticResult 
    {
        #region Constructers

        /// <summary>
        /// TaskResponse overrides neither Equals nor GetHashCode, so keys are matched by reference;
        /// since AddTaskResponses stores a fresh copy of each key, two entries with identical field
        /// values never collide.
        /// </summary>
        private Dictionary<TaskResponse, List<ISolution>> internalTaskResponses;
        private IDeviceItem internalDevice;

        /// <summary>
        /// Returns the internal dictionary itself rather than a copy, so changes a caller makes to
        /// it show up in this result.
        /// </summary>
        public Dictionary<TaskResponse, List<ISolution>> TaskResponses
        {
            get
            {
                return internalTaskResponses;
            }
        }

        public IDeviceItem Device
        {
            get
            {
                return internalDevice;
            }
        }

        public EventClass EventClass { get; set; }

        public TaskResponse DiagnosticResponse { get; set; }

        /// <summary>
        /// No constructor here assigns OverallResult; it keeps the type's default value until a
        /// caller sets it.
        /// </summary>
        public OverallResult OverallResult { get; set; }

        /// <summary>
        /// Copies the supplied map, then picks the summary response from it and builds the
        /// EventClass from that choice.
        /// </summary>
        public BaseDiagnosticResult(Dictionary<TaskResponse, List<ISolution>> taskResponses, IDeviceItem device)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText355(), 0);
            Init();
            AddTaskResponses(taskResponses);

            internalDevice = new DeviceItem(device, StringTable.LocalText058());

            // With a null or empty map, DiagnosticResponse stays as the blank TaskResponse that
            // Init created.
            if (taskResponses != null && taskResponses.Keys != null && taskResponses.Keys.Count > 0)
            {
                // Takes the last key in the dictionary's enumeration order. This is the caller's
                // own key object, not the copy that AddTaskResponses stored in TaskResponses.
                DiagnosticResponse = taskResponses.Keys.Last();
            }

            // This has to run after DiagnosticResponse is chosen, because the EventClass is built
            // from whichever response ended up there.
            this.EventClass = new EventClass(DiagnosticResponse);
        }

        /// <summary>
        /// Same as the constructor above, but the EventClass comes from the supplied eventClass
        /// argument instead of being derived from the summary response.
        /// </summary>
        public BaseDiagnosticResult(Dictionary<TaskResponse, List<ISolution>> taskResponses, IDeviceItem device, EventClass eventClass)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText356(), 0);
            Init();
            AddTaskResponses(taskResponses);

            internalDevice = new DeviceItem(device, StringTable.LocalText058());
            if (taskResponses != null && taskResponses.Keys.Count > 0)
            {
                DiagnosticResponse = taskResponses.Keys.Last();
            }

            this.EventClass = new EventClass(eventClass);
        }

        /// <summary>
        /// Here the caller names the summary response explicitly instead of it being taken from the
        /// map.
        /// </summary>
        public BaseDiagnosticResult(Dictionary<TaskResponse, List<ISolution>> taskResponses, IDeviceItem device, TaskResponse diagnosticResponse)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText357(), 0);
            Init();
            AddTaskResponses(taskResponses);

            internalDevice = new DeviceItem(device, StringTable.LocalText058());
            // The TaskResponse copy constructor accepts null, so a null diagnosticResponse yields
            // a blank response with default field values here. The EventClass on the next
            // statement, however, is built from the original argument.
            DiagnosticResponse = new TaskResponse(diagnosticResponse);

            this.EventClass = new EventClass(diagnosticResponse);
        }

        /// <summary>
        /// Init is not called in this constructor, so TaskResponses stays null. DiagnosticResponse
        /// is also the caller's instance, stored directly rather than copied.
        /// </summary>
        public BaseDiagnosticResult(DeviceItem device, TaskResponse diagnosticResponse, EventClass eventClass)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText358(), 0);
            internalDevice = new DeviceItem(device, StringTable.LocalText058());
            DiagnosticResponse = diagnosticResponse;

            this.EventClass = new EventClass(eventClass);
        }

        /// <summary>
        /// Builds a result from another one by copying its map, device, EventClass and summary
        /// response. When inComing is null, every member keeps the blank value that Init gave it.
        /// </summary>
        public BaseDiagnosticResult(BaseDiagnosticResult inComing)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText359(), 0);
            Init();

            if (inComing != null)
            {
                AddTaskResponses(inComing.TaskResponses);
                internalDevice = new DeviceItem(inComing.Device, StringTable.LocalText058());
                this.EventClass = new EventClass(inComing.EventClass);
                DiagnosticResponse = new TaskResponse(inComing.DiagnosticResponse);
            }
        }

        /// <summary>
        /// Builds a result from a CDX data contract. TaskResponses stays empty; only the device,
        /// the EventClass and one summary response are filled from CoreData.
        /// </summary>
        public BaseDiagnosticResult(CDXDataContract inComing)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText360(), 0);
            Init();

            if (inComing != null)
            {
                // When DeviceInfo is null, Device stays as the blank DeviceItem that Init created.
                // Otherwise its five identifying fields are copied one by one.
                if (inComing.CoreData.DeviceInfo != null)
                {
                    internalDevice = new DeviceItem();
                    internalDevice.DeviceID = inComing.CoreData.DeviceInfo.DeviceID;
                    internalDevice.DeviceInstanceID = inComing.CoreData.DeviceInfo.DeviceInstanceID;
                    internalDevice.DUID = inComing.CoreData.DeviceInfo.DUID;
                    internalDevice.Name = inComing.CoreData.DeviceInfo.Name;
                    internalDevice.Type = inComing.CoreData.DeviceInfo.Type;
                }

                this.EventClass = new EventClass(inComing);



                // Guid.TryParse writes Guid.Empty to its out parameter when parsing fails, so a
                // missing or malformed TestID gives Guid.Empty instead of throwing.
                Guid testId = new Guid();
                Guid.TryParse(inComing.CoreData.TestID, out testId);
                
                // The description defaults to an empty string and only takes the UI rendering
                // message when UIRendering is present.
                string uiMsg = string.Empty;

                if (inComing.CoreData.UIRendering != null)
                {
                    uiMsg = inComing.CoreData.UIRendering.Message;
                }

                // Maps the arguments as follows: TaskName becomes the name, the UI message the
                // description, ReturnMessage the error description, and TaskVersion the version.
                // GetStatusId supplies the status, and ReturnCode the result code. The duid and
                // taskVersion slots both receive StringTable.LocalText058(), and the service code
                // is 0.
                DiagnosticResponse = new TaskResponse(inComing.CoreData.TaskName, uiMsg, inComing.CoreData.ReturnMessage, UtilitiesHelper.ParseUTCNowTimeString(inComing.CoreData.StateInfo.StartTime), UtilitiesHelper.ParseUTCNowTimeString(inComing.CoreData.TimeStamp), testId, inComing.CoreData.TaskVersion, GetStatusId(inComing), inComing.CoreData.ReturnCode, SolutionType.Undefined, StringTable.LocalText058(), 0, StringTable.LocalText058());
            }
        }

        /// <summary>
        /// Same as the constructor above, except that a supplied ReturnCode takes priority for the
        /// description shown in the summary response.
        /// </summary>
        public BaseDiagnosticResult(CDXDataContract inComing, ReturnCode inCode)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText360(), 0);
            Init();

            if (inComing != null)
            {
                if (inComing.CoreData.DeviceInfo != null)
                {
                    internalDevice = new DeviceItem();
                    internalDevice.DeviceID = inComing.CoreData.DeviceInfo.DeviceID;
                    internalDevice.DeviceInstanceID = inComing.CoreData.DeviceInfo.DeviceInstanceID;
                    internalDevice.DUID = inComing.CoreData.DeviceInfo.DUID;
                    internalDevice.Name = inComing.CoreData.DeviceInfo.Name;
                    internalDevice.Type = inComing.CoreData.DeviceInfo.Type;
                }

                this.EventClass = new EventClass(inComing);



                Guid testId = new Guid();
                Guid.TryParse(inComing.CoreData.TestID, out testId);

                string uiMsg = string.Empty;

                // If inCode is non-null, its ErrorDescription is used even when UIRendering also
                // carries a message. The UIRendering message is the fallback, and the empty string
                // is the last resort.
                if (inCode != null)
                {
                    uiMsg = inCode.ErrorDescription;
                }
                else if (inComing.CoreData.UIRendering != null)
                {
                    uiMsg = inComing.CoreData.UIRendering.Message;
                }

                DiagnosticResponse = new TaskResponse(inComing.CoreData.TaskName, uiMsg, inComing.CoreData.ReturnMessage, UtilitiesHelper.ParseUTCNowTimeString(inComing.CoreData.StateInfo.StartTime), UtilitiesHelper.ParseUTCNowTimeString(inComing.CoreData.TimeStamp), testId, inComing.CoreData.TaskVersion, GetStatusId(inComing), inComing.CoreData.ReturnCode, SolutionType.Undefined, StringTable.LocalText058(), 0, StringTable.LocalText058());
            }
        }

        /// <summary>
        /// Derives a status from the contract in two stages. A positive ReturnCode is mapped
        /// through its logging severity, and that result is final. Otherwise a non-empty Result
        /// string is compared against entries in the string table.
        /// </summary>
        private int GetStatusId(CDXDataContract coreData)
        {
            #region Check assigned return code first
            int returnValue = -1;

            int iSeverityCode = -1;
            bool bSeverityCodeFound = false;

            // A ReturnCode of 0 or below skips the severity lookup entirely, so only the Result
            // string can decide the status.
            if (coreData.CoreData.ReturnCode > 0)
            {
                iSeverityCode = CDXCmnData.GetInstance().LogOut.GetSeverityFromReturnCode(coreData.CoreData.ReturnCode);
                bSeverityCodeFound = true;

                // Any severity up to and including Warning or Success counts as Pass, Failure and
                // Error count as Fail, and Abort counts as Cancel. An unrecognised severity gives
                // Undefined, and because bSeverityCodeFound is already true, that Undefined is not
                // revisited by the Result check below.
                switch (iSeverityCode)
                {
                    case LogLevel.Debug:
                    case LogLevel.Information:
                    case LogLevel.Notify:
                    case LogLevel.Notice:
                    case LogLevel.Warning:
                    case LogLevel.Success:
                        returnValue = (int)StatusId.Pass;
                        break;
                    case LogLevel.Failure:
                    case LogLevel.Error:
                        returnValue = (int)StatusId.Fail;
                        break;
                    case LogLevel.Abort:
                        returnValue = (int)StatusId.Cancel;
                        break;
                    default:
                        returnValue = (int)StatusId.Undefined;
                        break;
                }
            }
            #endregion
            #region If the assigned return code isn't help continue
            // For example, ReturnCode 0 with an empty Result skips both stages and returns -1. A
            // null Result passes this test, but the typed case patterns never match null, so it
            // falls to default and returns Undefined.
            if (!bSeverityCodeFound && coreData.CoreData.Result != string.Empty)
            {
             
                // Cases are tested top to bottom against the text returned by each StringTable
                // entry, and the first equal string wins. Several entries share an outcome:
                // Cancel, Fail and Error each have two matching strings.
                switch (coreData.CoreData.Result)
                {
                    case string result when result == StringTable.LocalText303():
                        returnValue = (int)StatusId.Pass;
                        break;
                    case string result when result == StringTable.LocalText304():
                        returnValue = (int)StatusId.Fail;
                        break;
                    case string result when result == StringTable.LocalText305():
                        returnValue = (int)StatusId.Cancel;
                        break;
                    case string result when result == StringTable.LocalText306():
                        returnValue = (int)StatusId.Cancel;
                        break;
                    case string result when result == StringTable.LocalText307():
                        returnValue = (int)StatusId.Information;
                        break;
                    case string result when result == StringTable.LocalText308():
                        returnValue = (int)StatusId.Fail;
                        break;
                    case string result when result == StringTable.LocalText309():
                        returnValue = (int)StatusId.Warning;
                        break;
                    case string result when result == StringTable.LocalText310():
                        returnValue = (int)StatusId.Error;
                        break;
                    case string result when result == StringTable.LocalText311():
                        returnValue = (int)StatusId.Error;
                        break;
                    default:
                        returnValue = (int)StatusId.Undefined;
                        break;
                }
            }

            #endregion

            // The possible results are a StatusId value cast to int, or -1 when neither stage ran.
            return returnValue;
        }

        /// <summary>
        /// Resets every member to a fresh, empty instance so that later steps can add to the
        /// collection and overwrite members without null checks.
        /// </summary>
        private void Init()
        {
            internalTaskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            internalDevice = new DeviceItem();
            this.EventClass = new EventClass();
            DiagnosticResponse = new TaskResponse();
        }

        /// <summary>
        /// Skips a null map. Each key is stored as a TaskResponse copy, and each solutions list is
        /// rebuilt as a new list that holds the same ISolution objects, so later changes to the
        /// caller's lists do not reach this result.
        /// </summary>
        private void AddTaskResponses(Dictionary<TaskResponse, List<ISolution>> inComing)
        {
            if (inComing != null)
            {
                List<ISolution> solutions;
                foreach (KeyValuePair<TaskResponse, List<ISolution>> kvp in inComing)
                {
                    solutions = new List<ISolution>();
                    foreach (ISolution solution in kvp.Value)
                    {
                        solutions.Add(solution);
                    }
                    // Because every key is a newly created object and keys compare by reference,
                    // this Add cannot fail on a duplicate key.
                    internalTaskResponses.Add(new TaskResponse(kvp.Key), solutions);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Same structure and behaviour as BaseDiagnosticResult, except that task responses are kept as
    /// a plain list with no solutions attached to them.
    /// </summary>
    public class BaseSolutionResult
    {
        #region Constructers

        /// <summary>
        /// Filled by AddTaskResponses with copies, in the same order as the caller's list. Its
        /// property returns this list itself, not a copy.
        /// </summary>
        private List<TaskResponse> internalTaskResponses;
        private IDeviceItem internalDevice;

        public List<TaskResponse> TaskResponses
        {
            get
            {
                return internalTaskResponses;
            }
        }

        public IDeviceItem Device
        {
            get
            {
                return internalDevice;
            }
        }

        public EventClass EventClass { get; set; }

        public TaskResponse DiagnosticResponse { get; set; }

        public OverallResult OverallResult { get; set; }

        /// <summary>
        /// Copies the list, uses its last element as the summary response, and builds the
        /// EventClass from that response.
        /// </summary>
        public BaseSolutionResult(List<TaskResponse> taskResponses, IDeviceItem device)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText355(), 0);
            Init();
            AddTaskResponses(taskResponses);

            internalDevice = new DeviceItem(device, StringTable.LocalText058());
            if (taskResponses != null && taskResponses.Count > 0)
            {
                // This is the caller's last list element itself, not the copy stored in
                // TaskResponses; with an empty or null list, DiagnosticResponse keeps the blank
                // response from Init.
                DiagnosticResponse = taskResponses.Last();
            }

            this.EventClass = new EventClass(DiagnosticResponse);
        }

        public BaseSolutionResult(List<TaskResponse> taskResponses, IDeviceItem device, EventClass eventClass)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText356(), 0);
            Init();
            AddTaskResponses(taskResponses);

            internalDevice = new DeviceItem(device, StringTable.LocalText058());
            if (taskResponses != null && taskResponses.Count > 0)
            {
                DiagnosticResponse = taskResponses.Last();
            }

            this.EventClass = new EventClass(eventClass);
        }

        /// <summary>
        /// The summary response is copied from diagnosticResponse, while the EventClass is built
        /// from the original argument.
        /// </summary>
        public BaseSolutionResult(List<TaskResponse> taskResponses, IDeviceItem device, TaskResponse diagnosticResponse)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText357(), 0);
            Init();
            AddTaskResponses(taskResponses);

            internalDevice = new DeviceItem(device, StringTable.LocalText058());
            DiagnosticResponse = new TaskResponse(diagnosticResponse);

            this.EventClass = new EventClass(diagnosticResponse);
        }

        /// <summary>
        /// Init is not called here, so TaskResponses stays null, and DiagnosticResponse is the
        /// caller's instance, stored without copying.
        /// </summary>
        public BaseSolutionResult(DeviceItem device, TaskResponse diagnosticResponse, EventClass eventClass)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText358(), 0);
            internalDevice = new DeviceItem(device, StringTable.LocalText058());
            DiagnosticResponse = diagnosticResponse;

            this.EventClass = new EventClass(eventClass);
        }

        /// <summary>
        /// Copies another solution result. A null inComing leaves the blank values that Init set.
        /// </summary>
        public BaseSolutionResult(BaseSolutionResult inComing)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText359(), 0);
            Init();

            if (inComing != null)
            {
                AddTaskResponses(inComing.TaskResponses);
                internalDevice = new DeviceItem(inComing.Device, StringTable.LocalText058());
                this.EventClass = new EventClass(inComing.EventClass);
                DiagnosticResponse = new TaskResponse(inComing.DiagnosticResponse);
            }
        }

        /// <summary>
        /// Fills the device, the EventClass and the summary response from CoreData exactly as
        /// BaseDiagnosticResult does, leaving TaskResponses empty.
        /// </summary>
        public BaseSolutionResult(CDXDataContract inComing)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText360(), 0);
            Init();

            if (inComing != null)
            {
                if (inComing.CoreData.DeviceInfo != null)
                {
                    internalDevice = new DeviceItem();
                    internalDevice.DeviceID = inComing.CoreData.DeviceInfo.DeviceID;
                    internalDevice.DeviceInstanceID = inComing.CoreData.DeviceInfo.DeviceInstanceID;
                    internalDevice.DUID = inComing.CoreData.DeviceInfo.DUID;
                    internalDevice.Name = inComing.CoreData.DeviceInfo.Name;
                    internalDevice.Type = inComing.CoreData.DeviceInfo.Type;
                }

                this.EventClass = new EventClass(inComing);



                Guid testId = new Guid();
                Guid.TryParse(inComing.CoreData.TestID, out testId);
                
                string uiMsg = string.Empty;

                if (inComing.CoreData.UIRendering != null)
                {
                    uiMsg = inComing.CoreData.UIRendering.Message;
                }

                DiagnosticResponse = new TaskResponse(inComing.CoreData.TaskName, uiMsg, inComing.CoreData.ReturnMessage, UtilitiesHelper.ParseUTCNowTimeString(inComing.CoreData.StateInfo.StartTime), UtilitiesHelper.ParseUTCNowTimeString(inComing.CoreData.TimeStamp), testId, inComing.CoreData.TaskVersion, GetStatusId(inComing), inComing.CoreData.ReturnCode, SolutionType.Undefined, StringTable.LocalText058(), 0, StringTable.LocalText058());
            }
        }

        /// <summary>
        /// Like the constructor above, but a non-null ReturnCode supplies the description in place
        /// of the UI rendering message.
        /// </summary>
        public BaseSolutionResult(CDXDataContract inComing, ReturnCode inCode)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText360(), 0);
            Init();

            if (inComing != null)
            {
                if (inComing.CoreData.DeviceInfo != null)
                {
                    internalDevice = new DeviceItem();
                    internalDevice.DeviceID = inComing.CoreData.DeviceInfo.DeviceID;
                    internalDevice.DeviceInstanceID = inComing.CoreData.DeviceInfo.DeviceInstanceID;
                    internalDevice.DUID = inComing.CoreData.DeviceInfo.DUID;
                    internalDevice.Name = inComing.CoreData.DeviceInfo.Name;
                    internalDevice.Type = inComing.CoreData.DeviceInfo.Type;
                }

                this.EventClass = new EventClass(inComing);



                Guid testId = new Guid();
                Guid.TryParse(inComing.CoreData.TestID, out testId);

                string uiMsg = string.Empty;

                // inCode's ErrorDescription wins over the UIRendering message; with neither
                // present, the description stays empty.
                if (inCode != null)
                {
                    uiMsg = inCode.ErrorDescription;
                }
                else if (inComing.CoreData.UIRendering != null)
                {
                    uiMsg = inComing.CoreData.UIRendering.Message;
                }

                DiagnosticResponse = new TaskResponse(inComing.CoreData.TaskName, uiMsg, inComing.CoreData.ReturnMessage, UtilitiesHelper.ParseUTCNowTimeString(inComing.CoreData.StateInfo.StartTime), UtilitiesHelper.ParseUTCNowTimeString(inComing.CoreData.TimeStamp), testId, inComing.CoreData.TaskVersion, GetStatusId(inComing), inComing.CoreData.ReturnCode, SolutionType.Undefined, StringTable.LocalText058(), 0, StringTable.LocalText058());
            }
        }

        /// <summary>
        /// Uses the same two-stage mapping as BaseDiagnosticResult.GetStatusId: the severity of a
        /// positive ReturnCode first, then the Result string, and -1 when neither applies.
        /// </summary>
        private int GetStatusId(CDXDataContract coreData)
        {
            #region Check assigned return code first
            int returnValue = -1;

            int iSeverityCode = -1;
            bool bSeverityCodeFound = false;

            // A positive return code settles the status here, even when its severity maps to
            // Undefined.
            if (coreData.CoreData.ReturnCode > 0)
            {
                iSeverityCode = CDXCmnData.GetInstance().LogOut.GetSeverityFromReturnCode(coreData.CoreData.ReturnCode);
                bSeverityCodeFound = true;

                switch (iSeverityCode)
                {
                    case LogLevel.Debug:
                    case LogLevel.Information:
                    case LogLevel.Notify:
                    case LogLevel.Notice:
                    case LogLevel.Warning:
                    case LogLevel.Success:
                        returnValue = (int)StatusId.Pass;
                        break;
                    case LogLevel.Failure:
                    case LogLevel.Error:
                        returnValue = (int)StatusId.Fail;
                        break;
                    case LogLevel.Abort:
                        returnValue = (int)StatusId.Cancel;
                        break;
                    default:
                        returnValue = (int)StatusId.Undefined;
                        break;
                }
            }
            #endregion
            #region If the assigned return code isn't help continue
            // A null Result falls through to default and gives Undefined; an empty Result skips
            // this block and leaves -1.
            if (!bSeverityCodeFound && coreData.CoreData.Result != string.Empty)
            {

                switch (coreData.CoreData.Result)
                {
                    case string result when result == StringTable.LocalText303():
                        returnValue = (int)StatusId.Pass;
                        break;
                    case string result when result == StringTable.LocalText304():
                        returnValue = (int)StatusId.Fail;
                        break;
                    case string result when result == StringTable.LocalText305():
                        returnValue = (int)StatusId.Cancel;
                        break;
                    case string result when result == StringTable.LocalText306():
                        returnValue = (int)StatusId.Cancel;
                        break;
                    case string result when result == StringTable.LocalText307():
                        returnValue = (int)StatusId.Information;
                        break;
                    case string result when result == StringTable.LocalText308():
                        returnValue = (int)StatusId.Fail;
                        break;
                    case string result when result == StringTable.LocalText309():
                        returnValue = (int)StatusId.Warning;
                        break;
                    case string result when result == StringTable.LocalText310():
                        returnValue = (int)StatusId.Error;
                        break;
                    case string result when result == StringTable.LocalText311():
                        returnValue = (int)StatusId.Error;
                        break;
                    default:
                        returnValue = (int)StatusId.Undefined;
                        break;
                }
            }

            #endregion

            return returnValue;
        }

        /// <summary>
        /// Gives every member a non-null starting value before the constructors copy data in.
        /// </summary>
        private void Init()
        {
            internalTaskResponses = new List<TaskResponse>();
            internalDevice = new DeviceItem();
            this.EventClass = new EventClass();
            DiagnosticResponse = new TaskResponse();
        }

        /// <summary>
        /// A null list is ignored. A null element is turned into a blank TaskResponse by the copy
        /// constructor instead of being stored as null.
        /// </summary>
        private void AddTaskResponses(List<TaskResponse> inComing)
        {
            if (inComing != null)
            {
                foreach (TaskResponse response in inComing)
                {
                    internalTaskResponses.Add(new TaskResponse(response));
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Describes the outcome of one task. Every property is read-only, and SetServiceCode is the
    /// only way to change a field after construction.
    /// </summary>
    public class TaskResponse 
    {
        private string _name = string.Empty;
        private string _duid = string.Empty;
        private string _description = string.Empty;
        private string _errorDescription = string.Empty;
        private DateTime _startTime = DateTime.MinValue;
        private DateTime _endTime = DateTime.MinValue;
        private Guid _testId = Guid.Empty;
        private string _version = string.Empty;
        /// <summary>
        /// The status, result and service codes start at -1, the times at DateTime.MinValue and the
        /// test ID at Guid.Empty whenever a constructor leaves them unassigned.
        /// </summary>
        private int _statusId = -1;
        private int _resultCode = -1;
        private int _serviceCode = -1;
        private string _taskVersion = string.Empty;

        private SolutionType _solutionType = SolutionType.Undefined;

        public TaskResponse()
        {

        }

        /// <summary>
        /// Fills the name, description and version only when task is non-null. The error
        /// description, test ID, duid, service code, task version and solution type keep their
        /// defaults.
        /// </summary>
        public TaskResponse(BaseTask task, int returnCode, StatusId statusId, DateTime startTime, DateTime stopTime)
        {
            if (task != null)
            {
                _name = task.Name;
                _description = task.Description;
                // Version is converted with ToString, so the task's version object is stored as
                // text.
                _version = task.Version.ToString();
            }
            _startTime = startTime;
            _endTime = stopTime;
            _resultCode = returnCode;
            _statusId = (int)statusId;
        }

        /// <summary>
        /// Assigns all fields directly. The last three parameters are optional, so when they are
        /// omitted the duid and task version are empty strings and the service code is 0, not -1.
        /// </summary>
        public TaskResponse(string name, string description, string errorDescription, DateTime startTime, DateTime endTime, Guid testId, string version, int statusId, int resultCode, SolutionType solutionType, string duid = "", int serviceCode = 0, string taskVersion = "")
        {
            _name = name;
            _description = description;
            _errorDescription = errorDescription;
            _startTime = startTime;
            _endTime = endTime;
            _version = version;
            _testId = testId;
            _statusId = statusId;
            _resultCode = resultCode;
            _solutionType = solutionType;
            _duid = duid;
            _serviceCode = serviceCode;
            _taskVersion = taskVersion;
        }

        /// <summary>
        /// Copies all thirteen fields from another response. A null argument produces a response
        /// holding only the defaults.
        /// </summary>
        public TaskResponse(TaskResponse inComing)
        {
            if (inComing != null)
            {
                _name = inComing.Name;
                _description = inComing.Description;
                _duid = inComing.DUID;
                _errorDescription = inComing.ErrorDescription;
                _startTime = inComing.StartTime;
                _endTime = inComing.EndTime;
                _testId = inComing.TestId;
                _version = inComing.Version;
                _statusId = inComing.StatusId;
                _serviceCode = inComing.ServiceCode;
                _resultCode = inComing.ResultCode;
                _solutionType = inComing.SolutionType;
                _taskVersion = inComing.TaskVersion;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
        }

        public string ErrorDescription
        {
            get
            {
                return _errorDescription;
            }
        }

        public DateTime StartTime
        {
            get
            {
                return _startTime;
            }
        }

        public DateTime EndTime
        {
            get
            {
                return _endTime;
            }
        }

        public Guid TestId
        {
            get
            {
                return _testId;
            }
        }

        public string Version
        {
            get
            {
                return _version;
            }
        }
        public int StatusId
        {
            get
            {
                return _statusId;
            }
        }

        public int ResultCode
        {
            get
            {
                return _resultCode;
            }
        }

        public int ServiceCode
        {
            get
            {
                return _serviceCode;
            }
        }

        public string DUID
        {
            get
            {
                return _duid;
            }
        }

        public string TaskVersion
        {
            get
            {
                return _taskVersion;
            }
        }

        public SolutionType SolutionType
        {
            get
            {
                return _solutionType;
            }
        }

        /// <summary>
        /// The only way to change a response after construction. Because responses used as
        /// dictionary keys are compared by reference, changing this does not disturb a dictionary
        /// that holds it.
        /// </summary>
        public void SetServiceCode(int servicecode)
        {
            _serviceCode = servicecode;
        }
    }

    /// <summary>
    /// A placeholder response with empty text and status and result codes of -1, built entirely
    /// through the full constructor.
    /// </summary>
    public class NullTaskResponse : TaskResponse
    {
        /// <summary>
        /// Unlike the parameterless TaskResponse, both times are set to the current UTC moment at
        /// construction, the service code is 0 rather than -1, and duid and task version take
        /// StringTable.LocalText058().
        /// </summary>
        public NullTaskResponse(): base(string.Empty, string.Empty,
            string.Empty, DateTime.UtcNow, DateTime.UtcNow, Guid.Empty,
            string.Empty, -1, -1, SolutionType.Undefined, StringTable.LocalText058(), 0, StringTable.LocalText058())
        {
        }
    }
}
