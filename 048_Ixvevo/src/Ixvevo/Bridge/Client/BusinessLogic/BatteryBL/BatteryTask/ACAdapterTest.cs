/*
 * Runs an AC adapter check as an async task and returns its outcome as an ACAdapterTestResponse.
 * ExecuteAsync first logs the system details and returns a not-supported response if the system ID
 * is on the list held by BattData. It then reads the adapter type and AC power state through the
 * PowerState helpers. If the machine is on AC power, BatteryTest.TryReadChargeControlStatus
 * decides between a Green status (result 2) and a Red status (result 1); with no AC power the
 * status is Yellow (result 0). The return code from the status log call is mapped through
 * ReturnCodeMapper into the response's code and description. Cancellation is checked between
 * steps, and BatteryCancelResult or BatteryUnsupportedResult build the short-circuit responses,
 * with empty adapter results.
 */
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using BatteryAdapterHelpers;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using Resources;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask
{
    /// <summary>
    /// ACAdapterTest Task
    /// </summary>
    public class ACAdapterTest : ICDXTask<Object, ACAdapterTestResponse, ITaskMetaData>
    {
        //for reporting Progress
        private const int NUM_OF_PROGRESS_COUNTS = 20;
        private const int MAX_BAT_NUM = 3;
        private const int BATTERIES_SUPPORTED_INDEX = 106;
        /// <summary>
        /// Completion percent shared by UpdateBatteryProgress and the result paths: it is set to 95
        /// when a smart adapter is found and to 99 by both early-exit helpers.
        /// </summary>
        public int m_acAdapterCheckProgress { get; set; }
        /// <summary>
        /// Stamped in UTC at the start of ExecuteAsync, before any early return, so cancel and
        /// unsupported responses carry the same start time.
        /// </summary>
        public DateTime m_ACAdapterTestStartTime { get; set; }
        /// <summary>
        /// Set in UTC once the adapter checks finish; the response built afterwards takes its own
        /// DateTime.UtcNow as its end time.
        /// </summary>
        public DateTime m_AdapterTestStopTime { get; set; }

        /// <summary>
        /// Created per task instance in the constructor; every method here writes through it.
        /// </summary>
        public IXVEVO.Vision.Utils.Logging.ILogger LogOut;

        /// <summary>
        /// _metaData readonly TaskMetaData object to provide 
        /// the task related information like Name, Description,
        /// Guid, and Version
        /// </summary>
        public ITaskMetaData MetaData
        {
            // Builds a new TaskMetaData from the four private fields on each read, so callers
            // never share one instance.
            get
            {
                return new TaskMetaData(_taskName, _taskDescription, _taskGuid, _taskVersion);
            }
        }

        /// <summary>
        /// Turns a zero-based step index into a percent of NUM_OF_PROGRESS_COUNTS steps and reports
        /// it only if an IProgress is given. Step 9 gives 10/20 = 0.5, which is 50; step 0 gives 5;
        /// step 25 gives 1.3, which is capped to 1 and becomes 100.
        /// </summary>
        public void UpdateBatteryProgress(int progressIncrement, IProgress<int> Iprogress = null)
        { 
                // The cast to double avoids integer division; without it, steps 0 to 18 would all
                // come out as 0.
                double progress = ((double)(progressIncrement + 1)) / (NUM_OF_PROGRESS_COUNTS);
                if (progress > 1)
                    progress = 1;

                // The cast truncates rather than rounds: 0.999 becomes 99.
                m_acAdapterCheckProgress = (int)(progress * 100);

                if (Iprogress != null)
                {
                    Iprogress.Report(m_acAdapterCheckProgress);
                }
        }

        /// <summary>
        /// Private member to hold Task name
        /// </summary>
        private string _taskName = StringTable.GetString128();

        /// <summary>
        /// Private member to hold Task description
        /// </summary>
        private string _taskDescription = StringTable.GetString129();

        /// <summary>
        /// Private member to hold Task Guid
        /// </summary>
        private Guid _taskGuid = new Guid(StringTable.GetString130());

        /// <summary>
        /// Private member to hold Task Version
        /// </summary>
        private Version _taskVersion = new Version(StringTable.GetString127());

        /// <summary>
        /// Holds the WinDiagsCode of the most recent mapped return code, whether from the main path
        /// or from either early-exit helper.
        /// </summary>
        private String WinDiagsErrorCode = String.Empty;

        private IBattSystemInformation battSystemInformation;
        /// <summary>
        /// Stays null unless the object passed to the constructor also implements
        /// IBatteryInformation; the PowerState calls receive this field as it is.
        /// </summary>
        private IBatteryInformation batteryInformation;

        /// <summary>
        /// Constructor with prerequisite data as a parameter
        /// required for ACAdapterTest Task.
        /// </summary>
        /// <param name="battSystemInformation">IBattSystemInformation object</param>
        public ACAdapterTest(IBattSystemInformation battSystemInformation)
        {
            LogOut = new IXVEVO.Vision.Utils.Logging.LoggerEngine(StringTable.GetString43(), Business.LogHelper.LogFileNamePath(), 0);

            LogOut.SetLogSeverity(-1);

            this.battSystemInformation = battSystemInformation;
            // The same object is kept under both interfaces, so system details and power readings
            // come from one source.
            if(battSystemInformation is IBatteryInformation)
            {
                this.batteryInformation = battSystemInformation as IBatteryInformation;
            }
        }
        

        /// <summary>
        /// ExecuteAsync - Implementation of Execute method from ITask interface.
        /// This is the main entry point for the task execution.
        /// </summary>
        /// <param name="cancellationToken">CancellationToken object,
        /// to send cancellation request from the calling program.</param>
        /// <param name="progress">Progress object to report the progress
        /// of the task being executed.</param>
        /// <param name="inputArgs">Object to enable input parameteres to the task.</param>
        /// <returns>Returns ACAdapterTestResponse object.</returns>
        public async Task<ACAdapterTestResponse> ExecuteAsync(CancellationToken cancellationToken,
            IProgress<int> progress, Object inputArgs)
        {
            // Writes the executing assembly's name and version before any test step runs.
            LogAssembly(System.Reflection.Assembly.GetExecutingAssembly());

            LogOut.Dbg2(555303, StringTable.GetString371(), 0.0);

            m_ACAdapterTestStartTime = DateTime.UtcNow;

            // Both codes start at 0 and both strings come from the same string table entry; each
            // branch below overwrites the codes it uses.
            BatteryAcAdapterResult batteryAcAdapterResult = new BatteryAcAdapterResult(0, 0, StringTable.GetString5(), StringTable.GetString5());

            StatusId statusId = StatusId.NoValue;
            bool isACAdaptorPlugged;
            int code = -1;
            bool isSmartAdapter;
            // Starts at 1 and is passed by ref, so whatever TryReadChargeControlStatus leaves in
            // it becomes m_smartAdapterStatus on the AC path.
            int isSmartAdapterTestResult = 1;


            // These four strings start from one string table entry and are overwritten from
            // battSystemInformation before use.
            string ComputerSystemID = StringTable.GetString136();

            string BiosVersion = StringTable.GetString136();

            string FamilyID = StringTable.GetString136();

            string ProductName = StringTable.GetString136();
            int FamilyType = 0; //default value

            // Used both to resolve the family type name and to read the charge control status.
            BatteryTest batteryTest = new BatteryTest(battSystemInformation, false);

            Business.LogHelper logVariableclass = new Business.LogHelper();
            // If the first log write throws, the log file is redirected to a path under the UWP
            // local state folder, and every later write goes there; the failed line is not
            // retried.
            try
            {
                LogOut.Normal(0, StringTable.GetString372());
            }
            catch (Exception ex)
            {
                LogOut.SetLogFileName((UwpDectionHelper.GetUWPLocalStateFilePath() + StringTable.GetString373()));
            }

            //ACAdapter test module Start message
            LogOut.Normal(0, StringTable.GetString374());

            ComputerSystemID = battSystemInformation.SystemID;

            LogOut.Normal(0, StringTable.GetString375() + ComputerSystemID);
                    
           // The unsupported-system check runs before the first cancellation check, so a listed
           // system gets NotSupported even when cancellation has already been requested.
           if(BattData.GetInstance().NotApplicationARMSystemIDList.Contains(ComputerSystemID) == true)
            {
                return this.BatteryUnsupportedResult(m_ACAdapterTestStartTime);
            }

            // Each cancellation check returns at once with a Cancelled response and an empty
            // adapter result, discarding everything read so far.
            if (cancellationToken.IsCancellationRequested)
            {
                return this.BatteryCancelResult(m_ACAdapterTestStartTime, StatusId.Cancelled);
            }

            BiosVersion = battSystemInformation.BiosVerison;
            LogOut.Normal(0, StringTable.GetString376() + BiosVersion);

            ProductName = battSystemInformation.ProductName;
            LogOut.Normal(0, StringTable.GetString377() + ProductName);

            FamilyID = battSystemInformation.FamilyID;

            // An empty family ID skips the family lookup, and FamilyType stays 0.
            if (FamilyID != String.Empty)
            {
                string familyID = FamilyID;
                string familyIDCode;
                try
                {
                    // Keeps the text before the first space, so "AB12 X" gives "AB12". With no
                    // space, IndexOf returns -1 and Substring throws; the catch then uses the
                    // whole ID.
                    familyIDCode = familyID.Substring(0, familyID.IndexOf(' '));
                }
                catch
                {
                    familyIDCode = familyID;
                    LogOut.Normal(0, StringTable.GetString378());
                }

                familyID = familyIDCode;

                // The family type is used here only to log its name; it is not put into the
                // response.
                FamilyType = batteryTest.GetFamilyType(familyID);

                string familyTypeString = batteryTest.GetBatteryTypeName(FamilyType);

                LogOut.Normal(0, StringTable.GetString379() + familyTypeString);
            }

            if (cancellationToken.IsCancellationRequested)
            {
                return this.BatteryCancelResult(m_ACAdapterTestStartTime, StatusId.Cancelled);
            }


            // The adapter type is read before the plug check, so it is recorded in the result even
            // when no adapter is plugged in.
            batteryAcAdapterResult.m_acAdapterType = DataTypes.BatteryTest.PowerState.GetAcAdapterType(batteryInformation);

            isACAdaptorPlugged = DataTypes.BatteryTest.PowerState.GetACPowerStatus(batteryInformation);
            

            if (cancellationToken.IsCancellationRequested)
            {
                return this.BatteryCancelResult(m_ACAdapterTestStartTime, StatusId.Cancelled);
            }

            // With no AC power, the adapter result is 0, the smart status is 6 and the status is
            // Yellow. The charge control read is skipped.
            if (!isACAdaptorPlugged)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BatteryCancelResult(m_ACAdapterTestStartTime, StatusId.Cancelled);
                }

                batteryAcAdapterResult.m_acAdapterTestResult = 0;
                batteryAcAdapterResult.m_smartAdapterStatus = 6;
                statusId = StatusId.Yellow;


                // The code comes from the return code of this first log call, converted by
                // LogHelper; the return value of the second log call is discarded.
                var result = LogOut.Normal(14032, StringTable.GetString380());
                LogOut.Normal(14032, StringTable.GetString381());
                code = logVariableclass.ConvertLogReturnCodeToInt(result.ReturnCode);
            }
            else
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BatteryCancelResult(m_ACAdapterTestStartTime, StatusId.Cancelled);
                }

                // The bool return decides the outcome, while the ref argument carries a separate
                // status value that is copied into the result below.
                isSmartAdapter = batteryTest.TryReadChargeControlStatus(ref isSmartAdapterTestResult);

                // A smart adapter gives result 2 and Green; otherwise the result is 1 and Red, and
                // the code comes from the error log call.
                if (isSmartAdapter ==true)
                {
                    batteryAcAdapterResult.m_acAdapterTestResult = 2;
                    statusId = StatusId.Green;

                    var logResult = LogOut.Normal(0, StringTable.GetString382());

                    code = logVariableclass.ConvertLogReturnCodeToInt(logResult.ReturnCode);
                    m_acAdapterCheckProgress = 95;
                }
                else
                {
                    batteryAcAdapterResult.m_acAdapterTestResult = 1;
                    statusId = StatusId.Red;


                    var result = LogOut.Error(14004, StringTable.GetString383());

                    code = logVariableclass.ConvertLogReturnCodeToInt(result.ReturnCode);
                }
                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BatteryCancelResult(m_ACAdapterTestStartTime, StatusId.Cancelled);
                }

                // Copied only after the cancellation check, so cancelling at this point discards
                // the smart status.
                batteryAcAdapterResult.m_smartAdapterStatus = isSmartAdapterTestResult;
                LogOut.Normal(0, StringTable.GetString189() + (isACAdaptorPlugged ? StringTable.GetString177() : StringTable.GetString176()));
                LogOut.Normal(0, StringTable.GetString384() + (isSmartAdapter ? StringTable.GetString177() : StringTable.GetString176()));
                LogOut.Normal(0, StringTable.GetString385() + isSmartAdapterTestResult.ToString());

            }

            m_AdapterTestStopTime = DateTime.UtcNow;

            TotalAcAdapterInfo totalAcadapterInfo = new TotalAcAdapterInfo(batteryAcAdapterResult);

            String localCode = String.Empty;
            // A default ReturnCode exists before mapping, so the catch below has an object to fill
            // in.
            ReturnCode returnCode = new ReturnCode(StringTable.GetString15(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5());

            if (cancellationToken.IsCancellationRequested)
            {
                return this.BatteryCancelResult(m_ACAdapterTestStartTime, StatusId.Cancelled);
            }

            try
            {
                // The integer code is turned back into a string, converted to a local code and
                // then mapped. If either step throws, the code and the description both become the
                // raw number; for example, 14032 becomes "14032".
                localCode = IXVEVO.Vision.Utils.Logging.LoggerEngine.GetLocalCodeStringFromReturnCodeString(code.ToString());
               
                
                
                returnCode = ((IReturnCodeMapper)new ReturnCodeMapper()).MapReturnCode(localCode);

                if (returnCode != null)
                {
                    WinDiagsErrorCode = returnCode.WinDiagsCode;
                }
            }
            catch
            {
                returnCode.Code = code.ToString();
                returnCode.Description = code.ToString();
            }

            LogOut.Normal(0, StringTable.GetString386() + returnCode.Code + StringTable.GetString387() + returnCode.Description);

            try
            {
                LogOut.Normal(0, StringTable.GetString388() + returnCode.Description);
                int resultCode;
                // If the code is not numeric, TryParse leaves resultCode at 0.
                int.TryParse(returnCode.Code, out resultCode);

                return new ACAdapterTestResponse(m_ACAdapterTestStartTime, DateTime.UtcNow, statusId, resultCode, returnCode.Description, batteryAcAdapterResult, MetaData);
            }
            catch (Exception ex)
            {
                // If building the response throws, the method returns ImplementationError with
                // code 0, a fresh empty adapter result and no MetaData.
                LogOut.Error(986, StringTable.GetString819() + ex.ToString());
                return new ACAdapterTestResponse(m_ACAdapterTestStartTime, DateTime.UtcNow, StatusId.ImplementationError, 0, StringTable.GetString820(), new BatteryAcAdapterResult(0, 0, StringTable.GetString5(), StringTable.GetString5()));
            }
        }
        /// <summary>
        /// Private Method BatteryCancelResult to return the response object in Cancel scenario to save the duplicate code.
        /// </summary>
        /// <returns>ACAdapterTestResponse object</returns>
        private ACAdapterTestResponse BatteryCancelResult(DateTime dateTime, StatusId statusId)
        {
            //Completion progress of the task executed.
            m_acAdapterCheckProgress = 99;

            // Maps one fixed string table entry, so every cancelled run reports the same code and
            // description. A code that cannot be parsed becomes 0.
            LogOut.Normal(0, StringTable.GetString131());

            var result = ((IReturnCodeMapper)new ReturnCodeMapper()).MapReturnCode(StringTable.GetString12());
            WinDiagsErrorCode = result.WinDiagsCode;
            int resultCode;

            int.TryParse(result.Code, out resultCode);

            return new ACAdapterTestResponse(dateTime, DateTime.UtcNow, statusId, resultCode, result.Description, new BatteryAcAdapterResult(0, 0, StringTable.GetString5(), StringTable.GetString5()), MetaData);
        }

        private ACAdapterTestResponse BatteryUnsupportedResult(DateTime dateTime)
        {
            //Completion progress of the task executed.
            m_acAdapterCheckProgress = 99;

            // Works like BatteryCancelResult but maps a different fixed entry and always reports
            // StatusId.NotSupported.
            LogOut.Normal(0, StringTable.GetString132());

            var result = ((IReturnCodeMapper)new ReturnCodeMapper()).MapReturnCode(StringTable.GetString133());
            WinDiagsErrorCode = result.WinDiagsCode;
            int resultCode;

            int.TryParse(result.Code, out resultCode);

            return new ACAdapterTestResponse(dateTime, DateTime.UtcNow, StatusId.NotSupported, resultCode, result.Description, new BatteryAcAdapterResult(0, 0, StringTable.GetString5(), StringTable.GetString5()), MetaData);
        }

        /// <summary>
        /// Private Method LogAssembly to Log the Module and in-context process assembly version details,
        /// The assembly names of all the modules and its dependents are published.
        /// </summary>
        /// <param name="assembly">System.Reflection.Assembly object</param>
        private void LogAssembly(System.Reflection.Assembly assembly)
        {

            // Only the name and version are logged; the assembly's dependencies are not listed
            // here.
            string AssemblyName = assembly.GetName().Name;
            string AssemblyVersion = assembly.GetName().Version.ToString();

            LogOut.Normal(4321, StringTable.GetString134() + AssemblyName + StringTable.GetString135() + AssemblyVersion);
        }

        /// <summary>
        /// Inside ACAdapterTest, the name TotalAcAdapterInfo resolves to this nested struct rather
        /// than to the namespace-level one of the same shape.
        /// </summary>
        public struct TotalAcAdapterInfo
        {
            public BatteryAcAdapterResult BatteryDiagsnoticAcAdapterResult;
            public TotalAcAdapterInfo(BatteryAcAdapterResult batteryDiagsnoticAcAdapterResult)
            {
                BatteryDiagsnoticAcAdapterResult = batteryDiagsnoticAcAdapterResult;
            }
        }
       
    }
}
